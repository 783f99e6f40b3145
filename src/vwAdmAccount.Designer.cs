namespace SelteRio
{
    partial class vwAdmAccount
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwAdmAccount));
            this.lvUsers = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.imgUsers = new System.Windows.Forms.ImageList(this.components);
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnUserNew = new System.Windows.Forms.Panel();
            this.lbSubTitle = new System.Windows.Forms.Label();
            this.pnUserMod = new System.Windows.Forms.Panel();
            this.lbUsername = new System.Windows.Forms.Label();
            this.pnUserOn = new System.Windows.Forms.Panel();
            this.pnUserOff = new System.Windows.Forms.Panel();
            this.txFilterUsername = new System.Windows.Forms.TextBox();
            this.txFilterRag = new System.Windows.Forms.TextBox();
            this.txFilterCity = new System.Windows.Forms.TextBox();
            this.txFilterProv = new System.Windows.Forms.TextBox();
            this.pnUserBonus = new System.Windows.Forms.Panel();
            this.pnUserCredit = new System.Windows.Forms.Panel();
            this.pnUserMessage = new System.Windows.Forms.Panel();
            this.txFilterRap = new System.Windows.Forms.TextBox();
            this.pnReset = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lvUsers
            // 
            this.lvUsers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.lvUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader8,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvUsers.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvUsers.ForeColor = System.Drawing.Color.Silver;
            this.lvUsers.FullRowSelect = true;
            this.lvUsers.Location = new System.Drawing.Point(0, 175);
            this.lvUsers.Name = "lvUsers";
            this.lvUsers.Size = new System.Drawing.Size(1006, 256);
            this.lvUsers.SmallImageList = this.imgUsers;
            this.lvUsers.TabIndex = 0;
            this.lvUsers.UseCompatibleStateImageBehavior = false;
            this.lvUsers.View = System.Windows.Forms.View.Details;
            this.lvUsers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvUsers_ColumnClick);
            this.lvUsers.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvUsers_ColumnWidthChanging);
            this.lvUsers.Click += new System.EventHandler(this.lvUsers_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 32;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Username";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Rag. Sociale";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Rappresentante";
            this.columnHeader4.Width = 150;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Creato il";
            this.columnHeader8.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Ultimo Accesso";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Citta'";
            this.columnHeader6.Width = 150;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Prov";
            // 
            // imgUsers
            // 
            this.imgUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgUsers.ImageStream")));
            this.imgUsers.TransparentColor = System.Drawing.Color.Transparent;
            this.imgUsers.Images.SetKeyName(0, "ic_user_on.png");
            this.imgUsers.Images.SetKeyName(1, "ic_user_off.png");
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.Silver;
            this.lbTitle.Location = new System.Drawing.Point(3, 14);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(174, 25);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "Gestione Account";
            // 
            // pnUserNew
            // 
            this.pnUserNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnUserNew.BackgroundImage")));
            this.pnUserNew.Location = new System.Drawing.Point(183, 14);
            this.pnUserNew.Name = "pnUserNew";
            this.pnUserNew.Size = new System.Drawing.Size(60, 60);
            this.pnUserNew.TabIndex = 2;
            this.pnUserNew.Click += new System.EventHandler(this.pnUserNew_Click);
            // 
            // lbSubTitle
            // 
            this.lbSubTitle.AutoSize = true;
            this.lbSubTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbSubTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSubTitle.ForeColor = System.Drawing.Color.Silver;
            this.lbSubTitle.Location = new System.Drawing.Point(4, 96);
            this.lbSubTitle.Name = "lbSubTitle";
            this.lbSubTitle.Size = new System.Drawing.Size(112, 19);
            this.lbSubTitle.TabIndex = 3;
            this.lbSubTitle.Text = "Filtra Account:";
            // 
            // pnUserMod
            // 
            this.pnUserMod.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnUserMod.BackgroundImage")));
            this.pnUserMod.Location = new System.Drawing.Point(251, 14);
            this.pnUserMod.Name = "pnUserMod";
            this.pnUserMod.Size = new System.Drawing.Size(60, 60);
            this.pnUserMod.TabIndex = 3;
            this.pnUserMod.Visible = false;
            this.pnUserMod.Click += new System.EventHandler(this.pnUserMod_Click);
            // 
            // lbUsername
            // 
            this.lbUsername.AutoSize = true;
            this.lbUsername.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsername.Location = new System.Drawing.Point(4, 142);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(0, 19);
            this.lbUsername.TabIndex = 5;
            // 
            // pnUserOn
            // 
            this.pnUserOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnUserOn.BackgroundImage")));
            this.pnUserOn.Location = new System.Drawing.Point(319, 14);
            this.pnUserOn.Name = "pnUserOn";
            this.pnUserOn.Size = new System.Drawing.Size(60, 60);
            this.pnUserOn.TabIndex = 4;
            this.pnUserOn.Visible = false;
            this.pnUserOn.Click += new System.EventHandler(this.pnUserOn_Click);
            // 
            // pnUserOff
            // 
            this.pnUserOff.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnUserOff.BackgroundImage")));
            this.pnUserOff.Location = new System.Drawing.Point(387, 14);
            this.pnUserOff.Name = "pnUserOff";
            this.pnUserOff.Size = new System.Drawing.Size(60, 60);
            this.pnUserOff.TabIndex = 5;
            this.pnUserOff.Visible = false;
            this.pnUserOff.Click += new System.EventHandler(this.pnUserOff_Click);
            // 
            // txFilterUsername
            // 
            this.txFilterUsername.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txFilterUsername.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txFilterUsername.Location = new System.Drawing.Point(37, 125);
            this.txFilterUsername.MaxLength = 20;
            this.txFilterUsername.Name = "txFilterUsername";
            this.txFilterUsername.Size = new System.Drawing.Size(79, 27);
            this.txFilterUsername.TabIndex = 9;
            this.txFilterUsername.TextChanged += new System.EventHandler(this.txFilterUsername_TextChanged);
            // 
            // txFilterRag
            // 
            this.txFilterRag.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txFilterRag.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txFilterRag.Location = new System.Drawing.Point(142, 125);
            this.txFilterRag.MaxLength = 20;
            this.txFilterRag.Name = "txFilterRag";
            this.txFilterRag.Size = new System.Drawing.Size(140, 27);
            this.txFilterRag.TabIndex = 10;
            this.txFilterRag.TextChanged += new System.EventHandler(this.txFilterRag_TextChanged);
            // 
            // txFilterCity
            // 
            this.txFilterCity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txFilterCity.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txFilterCity.Location = new System.Drawing.Point(679, 125);
            this.txFilterCity.MaxLength = 20;
            this.txFilterCity.Name = "txFilterCity";
            this.txFilterCity.Size = new System.Drawing.Size(120, 27);
            this.txFilterCity.TabIndex = 12;
            this.txFilterCity.TextChanged += new System.EventHandler(this.txFilterCity_TextChanged);
            // 
            // txFilterProv
            // 
            this.txFilterProv.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txFilterProv.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txFilterProv.Location = new System.Drawing.Point(835, 125);
            this.txFilterProv.MaxLength = 20;
            this.txFilterProv.Name = "txFilterProv";
            this.txFilterProv.Size = new System.Drawing.Size(49, 27);
            this.txFilterProv.TabIndex = 13;
            this.txFilterProv.TextChanged += new System.EventHandler(this.txFilterProv_TextChanged);
            // 
            // pnUserBonus
            // 
            this.pnUserBonus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnUserBonus.BackgroundImage")));
            this.pnUserBonus.Location = new System.Drawing.Point(659, 14);
            this.pnUserBonus.Name = "pnUserBonus";
            this.pnUserBonus.Size = new System.Drawing.Size(60, 60);
            this.pnUserBonus.TabIndex = 8;
            this.pnUserBonus.Visible = false;
            this.pnUserBonus.Click += new System.EventHandler(this.pnUserBonus_Click);
            // 
            // pnUserCredit
            // 
            this.pnUserCredit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnUserCredit.BackgroundImage")));
            this.pnUserCredit.Location = new System.Drawing.Point(591, 14);
            this.pnUserCredit.Name = "pnUserCredit";
            this.pnUserCredit.Size = new System.Drawing.Size(60, 60);
            this.pnUserCredit.TabIndex = 7;
            this.pnUserCredit.Visible = false;
            this.pnUserCredit.Click += new System.EventHandler(this.pnUserCredit_Click);
            // 
            // pnUserMessage
            // 
            this.pnUserMessage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnUserMessage.BackgroundImage")));
            this.pnUserMessage.Location = new System.Drawing.Point(523, 14);
            this.pnUserMessage.Name = "pnUserMessage";
            this.pnUserMessage.Size = new System.Drawing.Size(60, 60);
            this.pnUserMessage.TabIndex = 6;
            this.pnUserMessage.Visible = false;
            this.pnUserMessage.Click += new System.EventHandler(this.pnUserMessage_Click);
            // 
            // txFilterRap
            // 
            this.txFilterRap.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txFilterRap.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txFilterRap.Location = new System.Drawing.Point(336, 125);
            this.txFilterRap.MaxLength = 20;
            this.txFilterRap.Name = "txFilterRap";
            this.txFilterRap.Size = new System.Drawing.Size(140, 27);
            this.txFilterRap.TabIndex = 11;
            this.txFilterRap.TextChanged += new System.EventHandler(this.txFilterRap_TextChanged);
            // 
            // pnReset
            // 
            this.pnReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnReset.BackgroundImage")));
            this.pnReset.Location = new System.Drawing.Point(455, 14);
            this.pnReset.Name = "pnReset";
            this.pnReset.Size = new System.Drawing.Size(60, 60);
            this.pnReset.TabIndex = 9;
            this.pnReset.Visible = false;
            this.pnReset.Click += new System.EventHandler(this.pnReset_Click);
            // 
            // vwAdmAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.Controls.Add(this.pnReset);
            this.Controls.Add(this.txFilterRap);
            this.Controls.Add(this.pnUserMessage);
            this.Controls.Add(this.pnUserBonus);
            this.Controls.Add(this.txFilterProv);
            this.Controls.Add(this.pnUserCredit);
            this.Controls.Add(this.txFilterCity);
            this.Controls.Add(this.txFilterRag);
            this.Controls.Add(this.txFilterUsername);
            this.Controls.Add(this.pnUserOff);
            this.Controls.Add(this.pnUserOn);
            this.Controls.Add(this.lbUsername);
            this.Controls.Add(this.pnUserMod);
            this.Controls.Add(this.lbSubTitle);
            this.Controls.Add(this.pnUserNew);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lvUsers);
            this.Name = "vwAdmAccount";
            this.Size = new System.Drawing.Size(1035, 596);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvUsers;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel pnUserNew;
        private System.Windows.Forms.Label lbSubTitle;
        private System.Windows.Forms.ImageList imgUsers;
        private System.Windows.Forms.Panel pnUserMod;
        private System.Windows.Forms.Label lbUsername;
        private System.Windows.Forms.Panel pnUserOn;
        private System.Windows.Forms.Panel pnUserOff;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.TextBox txFilterUsername;
        private System.Windows.Forms.TextBox txFilterRag;
        private System.Windows.Forms.TextBox txFilterCity;
        private System.Windows.Forms.TextBox txFilterProv;
        private System.Windows.Forms.Panel pnUserBonus;
        private System.Windows.Forms.Panel pnUserCredit;
        private System.Windows.Forms.Panel pnUserMessage;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TextBox txFilterRap;
        private System.Windows.Forms.Panel pnReset;
    }
}
