namespace SelteRio
{
    partial class vwTransaction
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwTransaction));
            this.lvTransaction = new System.Windows.Forms.ListView();
            this.imLevel3 = new System.Windows.Forms.ImageList(this.components);
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbSubTitle = new System.Windows.Forms.Label();
            this.pnFrom = new System.Windows.Forms.Panel();
            this.dtPickFrom = new System.Windows.Forms.DateTimePicker();
            this.dtPickTo = new System.Windows.Forms.DateTimePicker();
            this.pnSelection = new System.Windows.Forms.Panel();
            this.imSelection = new System.Windows.Forms.ImageList(this.components);
            this.pnPrintList = new System.Windows.Forms.Panel();
            this.pnToday = new System.Windows.Forms.Panel();
            this.pnYesterday = new System.Windows.Forms.Panel();
            this.pnThisWeek = new System.Windows.Forms.Panel();
            this.pnThisMonth = new System.Windows.Forms.Panel();
            this.pnDetailOut = new System.Windows.Forms.Panel();
            this.imShow = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnSearchEAN = new System.Windows.Forms.Panel();
            this.pnInbound = new System.Windows.Forms.Panel();
            this.pnSurveys = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lvTransaction
            // 
            this.lvTransaction.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.lvTransaction.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvTransaction.ForeColor = System.Drawing.Color.Silver;
            this.lvTransaction.FullRowSelect = true;
            this.lvTransaction.Location = new System.Drawing.Point(0, 137);
            this.lvTransaction.Name = "lvTransaction";
            this.lvTransaction.Size = new System.Drawing.Size(559, 256);
            this.lvTransaction.SmallImageList = this.imLevel3;
            this.lvTransaction.TabIndex = 0;
            this.lvTransaction.UseCompatibleStateImageBehavior = false;
            this.lvTransaction.View = System.Windows.Forms.View.Details;
            this.lvTransaction.Click += new System.EventHandler(this.lvTransaction_Click);
            // 
            // imLevel3
            // 
            this.imLevel3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imLevel3.ImageStream")));
            this.imLevel3.TransparentColor = System.Drawing.Color.Transparent;
            this.imLevel3.Images.SetKeyName(0, "empty.png");
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.Silver;
            this.lbTitle.Location = new System.Drawing.Point(3, 14);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(179, 25);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "Elenco Operazioni";
            // 
            // lbSubTitle
            // 
            this.lbSubTitle.AutoSize = true;
            this.lbSubTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbSubTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSubTitle.ForeColor = System.Drawing.Color.Silver;
            this.lbSubTitle.Location = new System.Drawing.Point(4, 52);
            this.lbSubTitle.Name = "lbSubTitle";
            this.lbSubTitle.Size = new System.Drawing.Size(177, 19);
            this.lbSubTitle.TabIndex = 3;
            this.lbSubTitle.Text = "Seleziona criteri ricerca:";
            // 
            // pnFrom
            // 
            this.pnFrom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnFrom.BackgroundImage")));
            this.pnFrom.Location = new System.Drawing.Point(433, 14);
            this.pnFrom.Name = "pnFrom";
            this.pnFrom.Size = new System.Drawing.Size(60, 60);
            this.pnFrom.TabIndex = 6;
            this.pnFrom.Click += new System.EventHandler(this.pnFrom_Click);
            // 
            // dtPickFrom
            // 
            this.dtPickFrom.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtPickFrom.Location = new System.Drawing.Point(199, 18);
            this.dtPickFrom.Name = "dtPickFrom";
            this.dtPickFrom.Size = new System.Drawing.Size(217, 20);
            this.dtPickFrom.TabIndex = 7;
            this.dtPickFrom.ValueChanged += new System.EventHandler(this.dtPickFrom_ValueChanged);
            // 
            // dtPickTo
            // 
            this.dtPickTo.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtPickTo.Location = new System.Drawing.Point(199, 51);
            this.dtPickTo.Name = "dtPickTo";
            this.dtPickTo.Size = new System.Drawing.Size(217, 20);
            this.dtPickTo.TabIndex = 8;
            // 
            // pnSelection
            // 
            this.pnSelection.Location = new System.Drawing.Point(513, 14);
            this.pnSelection.Name = "pnSelection";
            this.pnSelection.Size = new System.Drawing.Size(62, 62);
            this.pnSelection.TabIndex = 7;
            this.pnSelection.Visible = false;
            this.pnSelection.Click += new System.EventHandler(this.pnSelection_Click);
            // 
            // imSelection
            // 
            this.imSelection.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imSelection.ImageStream")));
            this.imSelection.TransparentColor = System.Drawing.Color.Transparent;
            this.imSelection.Images.SetKeyName(0, "bt_utrans_actc.png");
            this.imSelection.Images.SetKeyName(1, "bt_utrans_acta.png");
            // 
            // pnPrintList
            // 
            this.pnPrintList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnPrintList.BackgroundImage")));
            this.pnPrintList.Location = new System.Drawing.Point(593, 14);
            this.pnPrintList.Name = "pnPrintList";
            this.pnPrintList.Size = new System.Drawing.Size(60, 60);
            this.pnPrintList.TabIndex = 8;
            this.pnPrintList.Visible = false;
            this.pnPrintList.Click += new System.EventHandler(this.pnPrintList_Click);
            // 
            // pnToday
            // 
            this.pnToday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnToday.BackgroundImage")));
            this.pnToday.Location = new System.Drawing.Point(354, 86);
            this.pnToday.Name = "pnToday";
            this.pnToday.Size = new System.Drawing.Size(62, 42);
            this.pnToday.TabIndex = 8;
            this.pnToday.Click += new System.EventHandler(this.pnToday_Click);
            // 
            // pnYesterday
            // 
            this.pnYesterday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnYesterday.BackgroundImage")));
            this.pnYesterday.Location = new System.Drawing.Point(433, 86);
            this.pnYesterday.Name = "pnYesterday";
            this.pnYesterday.Size = new System.Drawing.Size(62, 42);
            this.pnYesterday.TabIndex = 9;
            this.pnYesterday.Click += new System.EventHandler(this.pnYesterday_Click);
            // 
            // pnThisWeek
            // 
            this.pnThisWeek.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnThisWeek.BackgroundImage")));
            this.pnThisWeek.Location = new System.Drawing.Point(513, 86);
            this.pnThisWeek.Name = "pnThisWeek";
            this.pnThisWeek.Size = new System.Drawing.Size(62, 42);
            this.pnThisWeek.TabIndex = 10;
            this.pnThisWeek.Click += new System.EventHandler(this.pnThisWeek_Click);
            // 
            // pnThisMonth
            // 
            this.pnThisMonth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnThisMonth.BackgroundImage")));
            this.pnThisMonth.Location = new System.Drawing.Point(593, 86);
            this.pnThisMonth.Name = "pnThisMonth";
            this.pnThisMonth.Size = new System.Drawing.Size(62, 42);
            this.pnThisMonth.TabIndex = 11;
            this.pnThisMonth.Click += new System.EventHandler(this.pnThisMonth_Click);
            // 
            // pnDetailOut
            // 
            this.pnDetailOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnDetailOut.BackgroundImage")));
            this.pnDetailOut.Location = new System.Drawing.Point(199, 86);
            this.pnDetailOut.Name = "pnDetailOut";
            this.pnDetailOut.Size = new System.Drawing.Size(62, 42);
            this.pnDetailOut.TabIndex = 9;
            this.pnDetailOut.Visible = false;
            this.pnDetailOut.Click += new System.EventHandler(this.pnDetailOut_Click);
            // 
            // imShow
            // 
            this.imShow.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imShow.ImageStream")));
            this.imShow.TransparentColor = System.Drawing.Color.Transparent;
            this.imShow.Images.SetKeyName(0, "bt_utrans_stp.png");
            this.imShow.Images.SetKeyName(1, "bt_utrans_sa.png");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(3, 400);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 19);
            this.label1.TabIndex = 12;
            this.label1.Text = "Seleziona criteri ricerca:";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(3, 430);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(177, 19);
            this.label2.TabIndex = 13;
            this.label2.Text = "Seleziona criteri ricerca:";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Silver;
            this.label3.Location = new System.Drawing.Point(3, 460);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 19);
            this.label3.TabIndex = 14;
            this.label3.Text = "Seleziona criteri ricerca:";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Silver;
            this.label4.Location = new System.Drawing.Point(4, 489);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(208, 19);
            this.label4.TabIndex = 15;
            this.label4.Text = "Seleziona criteri ricerca:";
            this.label4.Visible = false;
            // 
            // pnSearchEAN
            // 
            this.pnSearchEAN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnSearchEAN.BackgroundImage")));
            this.pnSearchEAN.Location = new System.Drawing.Point(276, 86);
            this.pnSearchEAN.Name = "pnSearchEAN";
            this.pnSearchEAN.Size = new System.Drawing.Size(62, 42);
            this.pnSearchEAN.TabIndex = 16;
            this.pnSearchEAN.Click += new System.EventHandler(this.pnSearchEAN_Click);
            // 
            // pnInbound
            // 
            this.pnInbound.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnInbound.BackgroundImage")));
            this.pnInbound.Location = new System.Drawing.Point(801, 14);
            this.pnInbound.Name = "pnInbound";
            this.pnInbound.Size = new System.Drawing.Size(90, 90);
            this.pnInbound.TabIndex = 17;
            this.pnInbound.Click += new System.EventHandler(this.pnInbound_Click);
            // 
            // pnSurveys
            // 
            this.pnSurveys.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnSurveys.BackgroundImage")));
            this.pnSurveys.Location = new System.Drawing.Point(705, 14);
            this.pnSurveys.Name = "pnSurveys";
            this.pnSurveys.Size = new System.Drawing.Size(90, 90);
            this.pnSurveys.TabIndex = 18;
            this.pnSurveys.Click += new System.EventHandler(this.pnSurveys_Click);
            // 
            // vwTransaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.Controls.Add(this.pnSurveys);
            this.Controls.Add(this.pnInbound);
            this.Controls.Add(this.pnSearchEAN);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnDetailOut);
            this.Controls.Add(this.pnThisMonth);
            this.Controls.Add(this.pnThisWeek);
            this.Controls.Add(this.pnYesterday);
            this.Controls.Add(this.pnToday);
            this.Controls.Add(this.pnPrintList);
            this.Controls.Add(this.pnSelection);
            this.Controls.Add(this.dtPickTo);
            this.Controls.Add(this.dtPickFrom);
            this.Controls.Add(this.pnFrom);
            this.Controls.Add(this.lbSubTitle);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lvTransaction);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "vwTransaction";
            this.Size = new System.Drawing.Size(982, 530);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lvTransaction;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbSubTitle;
        private System.Windows.Forms.Panel pnFrom;
        private System.Windows.Forms.ImageList imLevel3;
        private System.Windows.Forms.DateTimePicker dtPickFrom;
        private System.Windows.Forms.DateTimePicker dtPickTo;
        private System.Windows.Forms.Panel pnSelection;
        private System.Windows.Forms.ImageList imSelection;
        private System.Windows.Forms.Panel pnPrintList;
        private System.Windows.Forms.Panel pnToday;
        private System.Windows.Forms.Panel pnYesterday;
        private System.Windows.Forms.Panel pnThisWeek;
        private System.Windows.Forms.Panel pnThisMonth;
        private System.Windows.Forms.Panel pnDetailOut;
        private System.Windows.Forms.ImageList imShow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnSearchEAN;
        private System.Windows.Forms.Panel pnInbound;
        private System.Windows.Forms.Panel pnSurveys;
    }
}
