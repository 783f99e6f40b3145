namespace SelteRio
{
    partial class vwERBOL6
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwERBOL6));
            this.txTipo = new System.Windows.Forms.TextBox();
            this.txProv = new System.Windows.Forms.TextBox();
            this.txLocalita = new System.Windows.Forms.TextBox();
            this.txCap = new System.Windows.Forms.TextBox();
            this.txViaPiazza = new System.Windows.Forms.TextBox();
            this.txEseguito = new System.Windows.Forms.TextBox();
            this.txImpInt = new System.Windows.Forms.TextBox();
            this.txImpSan = new System.Windows.Forms.TextBox();
            this.txImpTas = new System.Windows.Forms.TextBox();
            this.txValidita = new System.Windows.Forms.TextBox();
            this.txRiduzione = new System.Windows.Forms.TextBox();
            this.txScadenza = new System.Windows.Forms.TextBox();
            this.txCodFisc = new System.Windows.Forms.TextBox();
            this.txIntestato = new System.Windows.Forms.TextBox();
            this.txCategoria = new System.Windows.Forms.TextBox();
            this.txTarga = new System.Windows.Forms.TextBox();
            this.txEuro = new System.Windows.Forms.TextBox();
            this.txCC = new System.Windows.Forms.TextBox();
            this.btTipo = new System.Windows.Forms.Button();
            this.btCategoria = new System.Windows.Forms.Button();
            this.btRiduzione = new System.Windows.Forms.Button();
            this.btAci = new System.Windows.Forms.Button();
            this.btAE = new System.Windows.Forms.Button();
            this.btPayment = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txTipo
            // 
            this.txTipo.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txTipo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txTipo.Location = new System.Drawing.Point(523, 231);
            this.txTipo.MaxLength = 8;
            this.txTipo.Name = "txTipo";
            this.txTipo.Size = new System.Drawing.Size(25, 26);
            this.txTipo.TabIndex = 8;
            this.txTipo.Text = "F";
            // 
            // txProv
            // 
            this.txProv.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txProv.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txProv.Location = new System.Drawing.Point(499, 297);
            this.txProv.MaxLength = 2;
            this.txProv.Name = "txProv";
            this.txProv.Size = new System.Drawing.Size(76, 26);
            this.txProv.TabIndex = 14;
            this.txProv.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txLocalita
            // 
            this.txLocalita.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txLocalita.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txLocalita.Location = new System.Drawing.Point(107, 330);
            this.txLocalita.MaxLength = 40;
            this.txLocalita.Name = "txLocalita";
            this.txLocalita.Size = new System.Drawing.Size(316, 26);
            this.txLocalita.TabIndex = 15;
            this.txLocalita.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txCap
            // 
            this.txCap.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txCap.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCap.Location = new System.Drawing.Point(499, 330);
            this.txCap.MaxLength = 5;
            this.txCap.Name = "txCap";
            this.txCap.Size = new System.Drawing.Size(76, 26);
            this.txCap.TabIndex = 16;
            this.txCap.TextChanged += new System.EventHandler(this.number_TextChanged);
            // 
            // txViaPiazza
            // 
            this.txViaPiazza.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txViaPiazza.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txViaPiazza.Location = new System.Drawing.Point(107, 297);
            this.txViaPiazza.MaxLength = 40;
            this.txViaPiazza.Multiline = true;
            this.txViaPiazza.Name = "txViaPiazza";
            this.txViaPiazza.Size = new System.Drawing.Size(316, 27);
            this.txViaPiazza.TabIndex = 13;
            this.txViaPiazza.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txEseguito
            // 
            this.txEseguito.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txEseguito.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txEseguito.Location = new System.Drawing.Point(278, 231);
            this.txEseguito.MaxLength = 40;
            this.txEseguito.Name = "txEseguito";
            this.txEseguito.Size = new System.Drawing.Size(207, 26);
            this.txEseguito.TabIndex = 7;
            this.txEseguito.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txImpInt
            // 
            this.txImpInt.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txImpInt.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txImpInt.Location = new System.Drawing.Point(499, 443);
            this.txImpInt.MaxLength = 8;
            this.txImpInt.Name = "txImpInt";
            this.txImpInt.Size = new System.Drawing.Size(76, 26);
            this.txImpInt.TabIndex = 20;
            this.txImpInt.Text = "0,00";
            this.txImpInt.TextChanged += new System.EventHandler(this.txImpInt_TextChanged);
            // 
            // txImpSan
            // 
            this.txImpSan.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txImpSan.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txImpSan.Location = new System.Drawing.Point(363, 443);
            this.txImpSan.MaxLength = 8;
            this.txImpSan.Name = "txImpSan";
            this.txImpSan.Size = new System.Drawing.Size(76, 26);
            this.txImpSan.TabIndex = 19;
            this.txImpSan.Text = "0,00";
            this.txImpSan.TextChanged += new System.EventHandler(this.txImpSan_TextChanged);
            // 
            // txImpTas
            // 
            this.txImpTas.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txImpTas.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txImpTas.Location = new System.Drawing.Point(225, 443);
            this.txImpTas.MaxLength = 8;
            this.txImpTas.Name = "txImpTas";
            this.txImpTas.Size = new System.Drawing.Size(76, 26);
            this.txImpTas.TabIndex = 18;
            this.txImpTas.Text = "0,00";
            this.txImpTas.TextChanged += new System.EventHandler(this.txImpTas_TextChanged);
            // 
            // txValidita
            // 
            this.txValidita.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txValidita.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txValidita.Location = new System.Drawing.Point(499, 478);
            this.txValidita.MaxLength = 2;
            this.txValidita.Name = "txValidita";
            this.txValidita.Size = new System.Drawing.Size(76, 26);
            this.txValidita.TabIndex = 24;
            this.txValidita.TextChanged += new System.EventHandler(this.txValidita_TextChanged);
            // 
            // txRiduzione
            // 
            this.txRiduzione.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txRiduzione.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txRiduzione.Location = new System.Drawing.Point(98, 478);
            this.txRiduzione.MaxLength = 8;
            this.txRiduzione.Name = "txRiduzione";
            this.txRiduzione.Size = new System.Drawing.Size(95, 26);
            this.txRiduzione.TabIndex = 21;
            // 
            // txScadenza
            // 
            this.txScadenza.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txScadenza.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txScadenza.Location = new System.Drawing.Point(309, 478);
            this.txScadenza.MaxLength = 8;
            this.txScadenza.Name = "txScadenza";
            this.txScadenza.Size = new System.Drawing.Size(100, 26);
            this.txScadenza.TabIndex = 23;
            this.txScadenza.Text = "MMAAAA";
            // 
            // txCodFisc
            // 
            this.txCodFisc.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txCodFisc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCodFisc.Location = new System.Drawing.Point(376, 264);
            this.txCodFisc.MaxLength = 16;
            this.txCodFisc.Multiline = true;
            this.txCodFisc.Name = "txCodFisc";
            this.txCodFisc.Size = new System.Drawing.Size(199, 26);
            this.txCodFisc.TabIndex = 12;
            this.txCodFisc.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txIntestato
            // 
            this.txIntestato.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txIntestato.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txIntestato.Location = new System.Drawing.Point(260, 142);
            this.txIntestato.MaxLength = 70;
            this.txIntestato.Multiline = true;
            this.txIntestato.Name = "txIntestato";
            this.txIntestato.Size = new System.Drawing.Size(315, 26);
            this.txIntestato.TabIndex = 5;
            this.txIntestato.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txCategoria
            // 
            this.txCategoria.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txCategoria.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCategoria.Location = new System.Drawing.Point(107, 264);
            this.txCategoria.MaxLength = 8;
            this.txCategoria.Name = "txCategoria";
            this.txCategoria.Size = new System.Drawing.Size(136, 26);
            this.txCategoria.TabIndex = 10;
            // 
            // txTarga
            // 
            this.txTarga.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txTarga.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txTarga.Location = new System.Drawing.Point(107, 231);
            this.txTarga.MaxLength = 8;
            this.txTarga.Name = "txTarga";
            this.txTarga.Size = new System.Drawing.Size(86, 26);
            this.txTarga.TabIndex = 6;
            this.txTarga.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txEuro
            // 
            this.txEuro.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txEuro.Enabled = false;
            this.txEuro.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txEuro.Location = new System.Drawing.Point(98, 443);
            this.txEuro.MaxLength = 8;
            this.txEuro.Name = "txEuro";
            this.txEuro.Size = new System.Drawing.Size(76, 26);
            this.txEuro.TabIndex = 17;
            this.txEuro.Text = "0,00";
            this.txEuro.TextChanged += new System.EventHandler(this.txEuro_TextChanged);
            // 
            // txCC
            // 
            this.txCC.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txCC.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCC.Location = new System.Drawing.Point(260, 109);
            this.txCC.MaxLength = 12;
            this.txCC.Name = "txCC";
            this.txCC.Size = new System.Drawing.Size(315, 26);
            this.txCC.TabIndex = 4;
            this.txCC.TextChanged += new System.EventHandler(this.number_TextChanged);
            // 
            // btTipo
            // 
            this.btTipo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btTipo.Location = new System.Drawing.Point(554, 231);
            this.btTipo.Name = "btTipo";
            this.btTipo.Size = new System.Drawing.Size(21, 27);
            this.btTipo.TabIndex = 9;
            this.btTipo.Text = "?";
            this.btTipo.UseVisualStyleBackColor = true;
            this.btTipo.Click += new System.EventHandler(this.btTipo_Click);
            // 
            // btCategoria
            // 
            this.btCategoria.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCategoria.Location = new System.Drawing.Point(249, 264);
            this.btCategoria.Name = "btCategoria";
            this.btCategoria.Size = new System.Drawing.Size(21, 27);
            this.btCategoria.TabIndex = 11;
            this.btCategoria.Text = "?";
            this.btCategoria.UseVisualStyleBackColor = true;
            this.btCategoria.Click += new System.EventHandler(this.btCategoria_Click);
            // 
            // btRiduzione
            // 
            this.btRiduzione.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btRiduzione.Location = new System.Drawing.Point(199, 478);
            this.btRiduzione.Name = "btRiduzione";
            this.btRiduzione.Size = new System.Drawing.Size(21, 27);
            this.btRiduzione.TabIndex = 22;
            this.btRiduzione.Text = "?";
            this.btRiduzione.UseVisualStyleBackColor = true;
            this.btRiduzione.Click += new System.EventHandler(this.btRiduzione_Click);
            // 
            // btAci
            // 
            this.btAci.BackColor = System.Drawing.Color.Gold;
            this.btAci.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAci.Location = new System.Drawing.Point(3, 17);
            this.btAci.Name = "btAci";
            this.btAci.Size = new System.Drawing.Size(80, 50);
            this.btAci.TabIndex = 1;
            this.btAci.Text = "Calcola Bollo ACI";
            this.btAci.UseVisualStyleBackColor = false;
            this.btAci.Click += new System.EventHandler(this.btAci_Click);
            // 
            // btAE
            // 
            this.btAE.BackColor = System.Drawing.Color.Gold;
            this.btAE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAE.Location = new System.Drawing.Point(517, 17);
            this.btAE.Name = "btAE";
            this.btAE.Size = new System.Drawing.Size(80, 50);
            this.btAE.TabIndex = 2;
            this.btAE.Text = "Calcola Bollo Ag.Entrate";
            this.btAE.UseVisualStyleBackColor = false;
            this.btAE.Click += new System.EventHandler(this.btAE_Click);
            // 
            // btPayment
            // 
            this.btPayment.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPayment.Location = new System.Drawing.Point(56, 109);
            this.btPayment.Name = "btPayment";
            this.btPayment.Size = new System.Drawing.Size(77, 59);
            this.btPayment.TabIndex = 3;
            this.btPayment.Text = "Verifica Estremi";
            this.btPayment.UseVisualStyleBackColor = true;
            this.btPayment.Click += new System.EventHandler(this.btPayment_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(44, 411);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(530, 16);
            this.label1.TabIndex = 25;
            this.label1.Text = "Il valore di IMPORTO viene calcolato dalla somma di TASSA + SANZIONI + INTERESSI";
            // 
            // vwERBOL6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btPayment);
            this.Controls.Add(this.btAE);
            this.Controls.Add(this.btAci);
            this.Controls.Add(this.btRiduzione);
            this.Controls.Add(this.btCategoria);
            this.Controls.Add(this.btTipo);
            this.Controls.Add(this.txTipo);
            this.Controls.Add(this.txProv);
            this.Controls.Add(this.txLocalita);
            this.Controls.Add(this.txCap);
            this.Controls.Add(this.txViaPiazza);
            this.Controls.Add(this.txEseguito);
            this.Controls.Add(this.txImpInt);
            this.Controls.Add(this.txImpSan);
            this.Controls.Add(this.txImpTas);
            this.Controls.Add(this.txValidita);
            this.Controls.Add(this.txRiduzione);
            this.Controls.Add(this.txScadenza);
            this.Controls.Add(this.txCodFisc);
            this.Controls.Add(this.txIntestato);
            this.Controls.Add(this.txCategoria);
            this.Controls.Add(this.txTarga);
            this.Controls.Add(this.txEuro);
            this.Controls.Add(this.txCC);
            this.DoubleBuffered = true;
            this.Name = "vwERBOL6";
            this.Size = new System.Drawing.Size(600, 555);
            this.Load += new System.EventHandler(this.vwERBOL6_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public string m_result = "";
        public string m_value = "";
        
        private System.Windows.Forms.TextBox txTipo;
        private System.Windows.Forms.TextBox txProv;
        private System.Windows.Forms.TextBox txLocalita;
        private System.Windows.Forms.TextBox txCap;
        private System.Windows.Forms.TextBox txViaPiazza;
        private System.Windows.Forms.TextBox txEseguito;
        private System.Windows.Forms.TextBox txImpInt;
        private System.Windows.Forms.TextBox txImpSan;
        private System.Windows.Forms.TextBox txImpTas;
        private System.Windows.Forms.TextBox txValidita;
        private System.Windows.Forms.TextBox txRiduzione;
        private System.Windows.Forms.TextBox txScadenza;
        private System.Windows.Forms.TextBox txCodFisc;
        private System.Windows.Forms.TextBox txIntestato;
        private System.Windows.Forms.TextBox txCategoria;
        private System.Windows.Forms.TextBox txTarga;
        private System.Windows.Forms.TextBox txEuro;
        private System.Windows.Forms.TextBox txCC;
        private System.Windows.Forms.Button btTipo;
        private System.Windows.Forms.Button btCategoria;
        private System.Windows.Forms.Button btRiduzione;
        private System.Windows.Forms.Button btAci;
        private System.Windows.Forms.Button btAE;
        private System.Windows.Forms.Button btPayment;
        private System.Windows.Forms.Label label1;
    }
}
