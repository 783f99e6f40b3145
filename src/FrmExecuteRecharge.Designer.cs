namespace SelteRio
{
    partial class FrmExecuteRecharge
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The product image loaded from images/ is released with the form.
            if (disposing && (pnLevel3.BackgroundImage != null))
                pnLevel3.BackgroundImage.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExecuteRecharge));
            this.pnImage = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnOK = new System.Windows.Forms.Panel();
            this.pnOKDF = new System.Windows.Forms.Panel();
            this.pnNOK = new System.Windows.Forms.Panel();
            this.txCondition = new System.Windows.Forms.TextBox();
            this.lbCondition = new System.Windows.Forms.Label();
            this.pnPre = new System.Windows.Forms.Panel();
            this.pnLevel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnBar = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnImage
            // 
            this.pnImage.Location = new System.Drawing.Point(9, 45);
            this.pnImage.Name = "pnImage";
            this.pnImage.Size = new System.Drawing.Size(600, 555);
            this.pnImage.TabIndex = 0;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.Silver;
            this.lbTitle.Location = new System.Drawing.Point(12, 9);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(75, 29);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "label1";
            // 
            // pnOK
            // 
            this.pnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnOK.BackgroundImage")));
            this.pnOK.Location = new System.Drawing.Point(633, 174);
            this.pnOK.Name = "pnOK";
            this.pnOK.Size = new System.Drawing.Size(120, 90);
            this.pnOK.TabIndex = 2;
            this.pnOK.Click += new System.EventHandler(this.pnOK_Click);
            // 
            // pnOKDF
            // 
            this.pnOKDF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnOKDF.BackgroundImage")));
            this.pnOKDF.Location = new System.Drawing.Point(633, 274);
            this.pnOKDF.Name = "pnOKDF";
            this.pnOKDF.Size = new System.Drawing.Size(120, 90);
            this.pnOKDF.TabIndex = 3;
            this.pnOKDF.Click += new System.EventHandler(this.pnOKDF_Click);
            // 
            // pnNOK
            // 
            this.pnNOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnNOK.BackgroundImage")));
            this.pnNOK.Location = new System.Drawing.Point(633, 599);
            this.pnNOK.Name = "pnNOK";
            this.pnNOK.Size = new System.Drawing.Size(120, 90);
            this.pnNOK.TabIndex = 3;
            this.pnNOK.Click += new System.EventHandler(this.pnNOK_Click);
            // 
            // txCondition
            // 
            this.txCondition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.txCondition.ForeColor = System.Drawing.Color.Silver;
            this.txCondition.Location = new System.Drawing.Point(103, 609);
            this.txCondition.Multiline = true;
            this.txCondition.Name = "txCondition";
            this.txCondition.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txCondition.Size = new System.Drawing.Size(506, 77);
            this.txCondition.TabIndex = 4;
            // 
            // lbCondition
            // 
            this.lbCondition.AutoSize = true;
            this.lbCondition.BackColor = System.Drawing.Color.Transparent;
            this.lbCondition.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCondition.ForeColor = System.Drawing.Color.Silver;
            this.lbCondition.Location = new System.Drawing.Point(8, 609);
            this.lbCondition.Name = "lbCondition";
            this.lbCondition.Size = new System.Drawing.Size(89, 19);
            this.lbCondition.TabIndex = 5;
            this.lbCondition.Text = "Condizioni:";
            // 
            // pnPre
            // 
            this.pnPre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnPre.BackgroundImage")));
            this.pnPre.Location = new System.Drawing.Point(633, 374);
            this.pnPre.Name = "pnPre";
            this.pnPre.Size = new System.Drawing.Size(120, 90);
            this.pnPre.TabIndex = 4;
            this.pnPre.Click += new System.EventHandler(this.pnPre_Click);
            // 
            // pnLevel3
            // 
            this.pnLevel3.Location = new System.Drawing.Point(649, 45);
            this.pnLevel3.Name = "pnLevel3";
            this.pnLevel3.Size = new System.Drawing.Size(90, 90);
            this.pnLevel3.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(599, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 19);
            this.label1.TabIndex = 6;
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(599, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 19);
            this.label2.TabIndex = 7;
            this.label2.Visible = false;
            // 
            // pnBar
            // 
            this.pnBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnBar.BackgroundImage")));
            this.pnBar.Location = new System.Drawing.Point(633, 479);
            this.pnBar.Name = "pnBar";
            this.pnBar.Size = new System.Drawing.Size(120, 90);
            this.pnBar.TabIndex = 3;
            this.pnBar.Visible = false;
            this.pnBar.Click += new System.EventHandler(this.pnBar_Click);
            // 
            // FrmExecuteRecharge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.ClientSize = new System.Drawing.Size(798, 698);
            this.ControlBox = false;
            this.Controls.Add(this.pnBar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnLevel3);
            this.Controls.Add(this.pnPre);
            this.Controls.Add(this.lbCondition);
            this.Controls.Add(this.txCondition);
            this.Controls.Add(this.pnOKDF);
            this.Controls.Add(this.pnNOK);
            this.Controls.Add(this.pnOK);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.pnImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(800, 700);
            this.MinimumSize = new System.Drawing.Size(800, 700);
            this.Name = "FrmExecuteRecharge";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pnImage;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel pnOK;
        private System.Windows.Forms.Panel pnOKDF;
        private System.Windows.Forms.Panel pnNOK;
        private System.Windows.Forms.TextBox txCondition;
        private System.Windows.Forms.Label lbCondition;
        private System.Windows.Forms.Panel pnPre;
        private System.Windows.Forms.Panel pnLevel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnBar;
    }
}
