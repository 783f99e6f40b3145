namespace SelteRio
{
    partial class vwERBOL2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwERBOL2));
            this.txProv = new System.Windows.Forms.TextBox();
            this.txLocalita = new System.Windows.Forms.TextBox();
            this.txCap = new System.Windows.Forms.TextBox();
            this.txViaPiazza = new System.Windows.Forms.TextBox();
            this.txEuro = new System.Windows.Forms.TextBox();
            this.txCC = new System.Windows.Forms.TextBox();
            this.txCI = new System.Windows.Forms.TextBox();
            this.txCausale = new System.Windows.Forms.TextBox();
            this.txName = new System.Windows.Forms.TextBox();
            this.txSurname = new System.Windows.Forms.TextBox();
            this.lbTipologia = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txProv
            // 
            this.txProv.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txProv.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txProv.ForeColor = System.Drawing.Color.Black;
            this.txProv.Location = new System.Drawing.Point(533, 397);
            this.txProv.MaxLength = 2;
            this.txProv.Name = "txProv";
            this.txProv.Size = new System.Drawing.Size(51, 27);
            this.txProv.TabIndex = 9;
            this.txProv.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txLocalita
            // 
            this.txLocalita.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txLocalita.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txLocalita.ForeColor = System.Drawing.Color.Black;
            this.txLocalita.Location = new System.Drawing.Point(202, 397);
            this.txLocalita.MaxLength = 30;
            this.txLocalita.Name = "txLocalita";
            this.txLocalita.Size = new System.Drawing.Size(276, 27);
            this.txLocalita.TabIndex = 8;
            this.txLocalita.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txCap
            // 
            this.txCap.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txCap.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCap.ForeColor = System.Drawing.Color.Black;
            this.txCap.Location = new System.Drawing.Point(65, 397);
            this.txCap.MaxLength = 5;
            this.txCap.Name = "txCap";
            this.txCap.Size = new System.Drawing.Size(56, 27);
            this.txCap.TabIndex = 7;
            this.txCap.TextChanged += new System.EventHandler(this.number_TextChanged);
            // 
            // txViaPiazza
            // 
            this.txViaPiazza.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txViaPiazza.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txViaPiazza.ForeColor = System.Drawing.Color.Black;
            this.txViaPiazza.Location = new System.Drawing.Point(114, 327);
            this.txViaPiazza.MaxLength = 30;
            this.txViaPiazza.Multiline = true;
            this.txViaPiazza.Name = "txViaPiazza";
            this.txViaPiazza.Size = new System.Drawing.Size(470, 29);
            this.txViaPiazza.TabIndex = 6;
            this.txViaPiazza.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txEuro
            // 
            this.txEuro.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txEuro.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txEuro.ForeColor = System.Drawing.Color.Black;
            this.txEuro.Location = new System.Drawing.Point(474, 64);
            this.txEuro.MaxLength = 6;
            this.txEuro.Name = "txEuro";
            this.txEuro.Size = new System.Drawing.Size(121, 27);
            this.txEuro.TabIndex = 2;
            this.txEuro.TextChanged += new System.EventHandler(this.txEuro_TextChanged);
            // 
            // txCC
            // 
            this.txCC.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txCC.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCC.ForeColor = System.Drawing.Color.Black;
            this.txCC.Location = new System.Drawing.Point(128, 64);
            this.txCC.MaxLength = 12;
            this.txCC.Name = "txCC";
            this.txCC.Size = new System.Drawing.Size(232, 27);
            this.txCC.TabIndex = 1;
            this.txCC.TextChanged += new System.EventHandler(this.number_TextChanged);
            // 
            // txCI
            // 
            this.txCI.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txCI.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCI.Location = new System.Drawing.Point(65, 514);
            this.txCI.MaxLength = 18;
            this.txCI.Name = "txCI";
            this.txCI.Size = new System.Drawing.Size(276, 27);
            this.txCI.TabIndex = 10;
            this.txCI.TextChanged += new System.EventHandler(this.number_TextChanged);
            // 
            // txCausale
            // 
            this.txCausale.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txCausale.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCausale.ForeColor = System.Drawing.Color.Black;
            this.txCausale.Location = new System.Drawing.Point(128, 202);
            this.txCausale.MaxLength = 50;
            this.txCausale.Name = "txCausale";
            this.txCausale.Size = new System.Drawing.Size(456, 27);
            this.txCausale.TabIndex = 3;
            this.txCausale.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txName
            // 
            this.txName.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txName.ForeColor = System.Drawing.Color.Black;
            this.txName.Location = new System.Drawing.Point(84, 291);
            this.txName.MaxLength = 30;
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(193, 27);
            this.txName.TabIndex = 4;
            this.txName.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txSurname
            // 
            this.txSurname.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txSurname.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txSurname.ForeColor = System.Drawing.Color.Black;
            this.txSurname.Location = new System.Drawing.Point(369, 291);
            this.txSurname.MaxLength = 30;
            this.txSurname.Name = "txSurname";
            this.txSurname.Size = new System.Drawing.Size(215, 27);
            this.txSurname.TabIndex = 5;
            this.txSurname.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // lbTipologia
            // 
            this.lbTipologia.AutoSize = true;
            this.lbTipologia.BackColor = System.Drawing.Color.Transparent;
            this.lbTipologia.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTipologia.Location = new System.Drawing.Point(470, 516);
            this.lbTipologia.Name = "lbTipologia";
            this.lbTipologia.Size = new System.Drawing.Size(113, 19);
            this.lbTipologia.TabIndex = 11;
            this.lbTipologia.Text = "Tipologia: 897";
            // 
            // vwERBOL2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.lbTipologia);
            this.Controls.Add(this.txSurname);
            this.Controls.Add(this.txName);
            this.Controls.Add(this.txCausale);
            this.Controls.Add(this.txCI);
            this.Controls.Add(this.txProv);
            this.Controls.Add(this.txLocalita);
            this.Controls.Add(this.txCap);
            this.Controls.Add(this.txViaPiazza);
            this.Controls.Add(this.txEuro);
            this.Controls.Add(this.txCC);
            this.DoubleBuffered = true;
            this.Name = "vwERBOL2";
            this.Size = new System.Drawing.Size(600, 555);
            this.Load += new System.EventHandler(this.vwERBOL2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txProv;
        private System.Windows.Forms.TextBox txLocalita;
        private System.Windows.Forms.TextBox txCap;
        private System.Windows.Forms.TextBox txViaPiazza;
        private System.Windows.Forms.TextBox txEuro;
        private System.Windows.Forms.TextBox txCC;
        private System.Windows.Forms.TextBox txCI;
        private System.Windows.Forms.TextBox txCausale;
        private System.Windows.Forms.TextBox txName;
        private System.Windows.Forms.TextBox txSurname;
        private System.Windows.Forms.Label lbTipologia;
    }
}
