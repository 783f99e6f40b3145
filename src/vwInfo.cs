/*
 * A WinForms side panel that shows a welcome title, version, credit, action and admin buttons, and
 * support contacts. The constructor builds the controls, sizes the panel and stacks its
 * sub-panels. The action and admin panels start hidden. The host FrmMain reveals them by calling
 * SetUserName after login and then SetUserType. Button clicks are passed back to FrmMain as Login,
 * Minimize, Exit or Recharge calls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SelteRio
{
	/// <summary>
	/// Side panel with general info, actions and support contacts.
	/// </summary>
	public class vwInfo : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.Panel pnImage;
        private System.Windows.Forms.Panel pnAssistenza;
		private System.Windows.Forms.Label lbAssistenzaMail;
		private System.Windows.Forms.Label lbAssistenzaFax;
		private System.Windows.Forms.Label lbAssistenzaTel;
		private System.Windows.Forms.Label lbAssistenzaTitolo;
		private System.Windows.Forms.Panel pnGeneralInfo;
		private System.Windows.Forms.Label lbGInfoTit;
		private System.Windows.Forms.Label lbGInfoVer;
		private System.Windows.Forms.Button btLogin;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Button btMinimize;
		private System.Windows.Forms.Label lbCredito;
		private System.Windows.Forms.Panel pnAction;
		private System.Windows.Forms.Button btRicBorsell;
		private System.Windows.Forms.Button btAnnunci;
		private System.Windows.Forms.Button btSetting;
		private System.Windows.Forms.Label lbATitle;
		private System.Windows.Forms.Button btRicEsegui;
		private System.Windows.Forms.Button btTransaz;
        private System.Windows.Forms.Button btBarcode;
		private System.Windows.Forms.Panel pnAdmin;
		private System.Windows.Forms.Button btVerTransaz;
		private System.Windows.Forms.Button btGestAvvisi;
		private System.Windows.Forms.Button btGestAccount;
		private System.Windows.Forms.Label lbAdTitle;

		/// <summary>
		/// Host form that receives every request forwarded by the click handlers.
		/// </summary>
		FrmMain m_main = null;
		string m_username = "";
		string m_usertype = "";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public vwInfo(FrmMain main, System.Drawing.Size theSize, string version)
		{
			m_main = main;
			// InitializeComponent must run first, because both layout calls read designer-created
			// panel sizes. SetPanelSize must precede SetPanelPosition, because the support panel's
			// position is derived from this control's height.
			InitializeComponent();

			SetPanelSize(theSize);
			SetPanelPosition();
			pnAction.Visible = false;
			pnAdmin.Visible = false;
			this.lbGInfoVer.Text = "v. " + version;
		}
		public void SetUserName(string name) {
			this.btLogin.Enabled = false;
			// Appends to the current title, so "Benvenuto" becomes "Benvenuto " plus the name; a
			// second call appends another name.
			this.lbGInfoTit.Text += " " + name;
			m_username = name;
			this.pnAction.Visible = true;
		}
		public void SetUserType(string uType) {
			m_usertype = uType;
			// Only an exact, case-sensitive "A" shows the admin panel; other values never hide it
			// again.
			if (m_usertype.Equals("A")) 
				this.pnAdmin.Visible = true;
		}
        public void SetCredit(string credit)
        {
            // Treats the last two digits as decimals: "1234" becomes "12,34", "50" becomes "0,50"
            // and "7" becomes "0,07". An empty string is left as is and shows "Credito: ", while
            // null throws on Length.
            if (credit.Length > 2)
                credit = credit.Insert(credit.Length - 2, ",");
            else if (credit.Length == 2)
                credit = "0," + credit;
            else if (credit.Length == 1)
                credit = "0,0" + credit;
            this.lbCredito.Text = "Credito: " + credit;
        }
		private void SetPanelSize(System.Drawing.Size theSize) {
			this.Size = new Size(theSize.Width, theSize.Height);
		}
		private void SetPanelPosition() {
			// Each panel sits 10 px below the previous one: image height 90 puts general info at y
			// 100, its height 183 puts actions at 293, and 276 more puts admin at 579. Hidden
			// panels still keep their slots.
			this.pnGeneralInfo.Location = new Point(4, this.pnImage.Size.Height+10);
			this.pnAction.Location = new Point(4, this.pnGeneralInfo.Location.Y + 
				this.pnGeneralInfo.Size.Height+10);
			this.pnAdmin.Location = new Point(4, this.pnAction.Location.Y + 
				this.pnAction.Size.Height+10);
            // Pinned 10 px above the bottom: with height 874 and panel height 120, y is 744.
            this.pnAssistenza.Location = new Point(4, this.Size.Height - this.pnAssistenza.Size.Height - 10);
		}
		private void btLogin_Click(object sender, System.EventArgs e)
		{
			m_main.Login("");
		}

		private void btMinimize_Click(object sender, System.EventArgs e)
		{
			m_main.Minimize();
		}

		private void btClose_Click(object sender, System.EventArgs e)
		{
			m_main.Exit();
		}
		private void btAnnunci_Click(object sender, System.EventArgs e)
		{
		}

		private void btSetting_Click(object sender, System.EventArgs e)
		{
			
		}

		private void btElenco_Click(object sender, System.EventArgs e)
		{
		}

		private void btRicEsegui_Click(object sender, System.EventArgs e)
		{
			m_main.Recharge();
		}

		private void btRicBorsell_Click(object sender, System.EventArgs e)
		{
			
		}

		private void btTransaz_Click(object sender, System.EventArgs e)
		{
			
		}

		private void btGestAccount_Click(object sender, System.EventArgs e)
		{
			
		}

		private void btGestAvvisi_Click(object sender, System.EventArgs e)
		{
			
		}

		private void btVerTransaz_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released when disposing is true; base cleanup runs
			// either way.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// The locations set here are replaced at runtime by SetPanelPosition; sizes and texts are
		/// kept.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwInfo));
			this.pnImage = new System.Windows.Forms.Panel();
			this.pnAssistenza = new System.Windows.Forms.Panel();
			this.lbAssistenzaMail = new System.Windows.Forms.Label();
			this.lbAssistenzaFax = new System.Windows.Forms.Label();
			this.lbAssistenzaTel = new System.Windows.Forms.Label();
			this.lbAssistenzaTitolo = new System.Windows.Forms.Label();
			this.pnGeneralInfo = new System.Windows.Forms.Panel();
			this.lbCredito = new System.Windows.Forms.Label();
			this.btClose = new System.Windows.Forms.Button();
			this.btMinimize = new System.Windows.Forms.Button();
			this.btLogin = new System.Windows.Forms.Button();
			this.lbGInfoVer = new System.Windows.Forms.Label();
			this.lbGInfoTit = new System.Windows.Forms.Label();
			this.pnAction = new System.Windows.Forms.Panel();
			this.btTransaz = new System.Windows.Forms.Button();
			this.btBarcode = new System.Windows.Forms.Button();
			this.btRicEsegui = new System.Windows.Forms.Button();
			this.btRicBorsell = new System.Windows.Forms.Button();
			this.btAnnunci = new System.Windows.Forms.Button();
			this.btSetting = new System.Windows.Forms.Button();
			this.lbATitle = new System.Windows.Forms.Label();
			this.pnAdmin = new System.Windows.Forms.Panel();
			this.btVerTransaz = new System.Windows.Forms.Button();
			this.btGestAvvisi = new System.Windows.Forms.Button();
			this.btGestAccount = new System.Windows.Forms.Button();
			this.lbAdTitle = new System.Windows.Forms.Label();
			this.pnAssistenza.SuspendLayout();
			this.pnGeneralInfo.SuspendLayout();
			this.pnAction.SuspendLayout();
			this.pnAdmin.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnImage
			// 
			this.pnImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnImage.BackgroundImage")));
			this.pnImage.Location = new System.Drawing.Point(0, 0);
			this.pnImage.Name = "pnImage";
			this.pnImage.Size = new System.Drawing.Size(270, 90);
			this.pnImage.TabIndex = 0;
			// 
			// pnAssistenza
			// 
			this.pnAssistenza.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.pnAssistenza.Controls.Add(this.lbAssistenzaMail);
			this.pnAssistenza.Controls.Add(this.lbAssistenzaFax);
			this.pnAssistenza.Controls.Add(this.lbAssistenzaTel);
			this.pnAssistenza.Controls.Add(this.lbAssistenzaTitolo);
			this.pnAssistenza.Location = new System.Drawing.Point(0, 745);
			this.pnAssistenza.Name = "pnAssistenza";
			this.pnAssistenza.Size = new System.Drawing.Size(269, 120);
			this.pnAssistenza.TabIndex = 1;
			// 
			// lbAssistenzaMail
			// 
			this.lbAssistenzaMail.AutoSize = true;
			this.lbAssistenzaMail.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAssistenzaMail.Location = new System.Drawing.Point(28, 92);
			this.lbAssistenzaMail.Name = "lbAssistenzaMail";
			this.lbAssistenzaMail.Size = new System.Drawing.Size(227, 19);
			this.lbAssistenzaMail.TabIndex = 3;
			this.lbAssistenzaMail.Text = "Mail: assistenza@helpdesk.example";
			// 
			// lbAssistenzaFax
			// 
			this.lbAssistenzaFax.AutoSize = true;
			this.lbAssistenzaFax.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAssistenzaFax.Location = new System.Drawing.Point(64, 65);
			this.lbAssistenzaFax.Name = "lbAssistenzaFax";
			this.lbAssistenzaFax.Size = new System.Drawing.Size(139, 19);
			this.lbAssistenzaFax.TabIndex = 2;
			this.lbAssistenzaFax.Text = "Fax: 00 00000000";
			// 
			// lbAssistenzaTel
			// 
			this.lbAssistenzaTel.AutoSize = true;
			this.lbAssistenzaTel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAssistenzaTel.Location = new System.Drawing.Point(66, 37);
			this.lbAssistenzaTel.Name = "lbAssistenzaTel";
			this.lbAssistenzaTel.Size = new System.Drawing.Size(137, 19);
			this.lbAssistenzaTel.TabIndex = 1;
			this.lbAssistenzaTel.Text = "Tel: 0000 000000";
			// 
			// lbAssistenzaTitolo
			// 
			this.lbAssistenzaTitolo.AutoSize = true;
			this.lbAssistenzaTitolo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAssistenzaTitolo.Location = new System.Drawing.Point(3, 8);
			this.lbAssistenzaTitolo.Name = "lbAssistenzaTitolo";
			this.lbAssistenzaTitolo.Size = new System.Drawing.Size(96, 19);
			this.lbAssistenzaTitolo.TabIndex = 0;
			this.lbAssistenzaTitolo.Text = "Assistenza";
			// 
			// pnGeneralInfo
			// 
			this.pnGeneralInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.pnGeneralInfo.Controls.Add(this.lbCredito);
			this.pnGeneralInfo.Controls.Add(this.btClose);
			this.pnGeneralInfo.Controls.Add(this.btMinimize);
			this.pnGeneralInfo.Controls.Add(this.btLogin);
			this.pnGeneralInfo.Controls.Add(this.lbGInfoVer);
			this.pnGeneralInfo.Controls.Add(this.lbGInfoTit);
			this.pnGeneralInfo.Location = new System.Drawing.Point(0, 99);
			this.pnGeneralInfo.Name = "pnGeneralInfo";
			this.pnGeneralInfo.Size = new System.Drawing.Size(269, 183);
			this.pnGeneralInfo.TabIndex = 4;
			// 
			// lbCredito
			// 
			this.lbCredito.AutoSize = true;
			this.lbCredito.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbCredito.Location = new System.Drawing.Point(16, 158);
			this.lbCredito.Name = "lbCredito";
			this.lbCredito.Size = new System.Drawing.Size(0, 19);
			this.lbCredito.TabIndex = 6;
			// 
			// btClose
			// 
			this.btClose.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btClose.Location = new System.Drawing.Point(32, 118);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(196, 33);
			this.btClose.TabIndex = 5;
			this.btClose.Text = "Esci";
			this.btClose.UseVisualStyleBackColor = true;
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btMinimize
			// 
			this.btMinimize.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btMinimize.Location = new System.Drawing.Point(32, 79);
			this.btMinimize.Name = "btMinimize";
			this.btMinimize.Size = new System.Drawing.Size(196, 33);
			this.btMinimize.TabIndex = 4;
			this.btMinimize.Text = "Nascondi";
			this.btMinimize.UseVisualStyleBackColor = true;
			this.btMinimize.Click += new System.EventHandler(this.btMinimize_Click);
			// 
			// btLogin
			// 
			this.btLogin.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btLogin.Location = new System.Drawing.Point(32, 40);
			this.btLogin.Name = "btLogin";
			this.btLogin.Size = new System.Drawing.Size(196, 33);
			this.btLogin.TabIndex = 3;
			this.btLogin.Text = "Login";
			this.btLogin.UseVisualStyleBackColor = true;
			this.btLogin.Click += new System.EventHandler(this.btLogin_Click);
			// 
			// lbGInfoVer
			// 
			this.lbGInfoVer.AutoSize = true;
			this.lbGInfoVer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbGInfoVer.Location = new System.Drawing.Point(201, 158);
			this.lbGInfoVer.Name = "lbGInfoVer";
			this.lbGInfoVer.Size = new System.Drawing.Size(27, 19);
			this.lbGInfoVer.TabIndex = 1;
			this.lbGInfoVer.Text = "v. ";
			this.lbGInfoVer.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbGInfoTit
			// 
			this.lbGInfoTit.AutoSize = true;
			this.lbGInfoTit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbGInfoTit.Location = new System.Drawing.Point(3, 8);
			this.lbGInfoTit.Name = "lbGInfoTit";
			this.lbGInfoTit.Size = new System.Drawing.Size(96, 19);
			this.lbGInfoTit.TabIndex = 0;
			this.lbGInfoTit.Text = "Benvenuto";
			// 
			// pnAction
			// 
			this.pnAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.pnAction.Controls.Add(this.btTransaz);
			this.pnAction.Controls.Add(this.btBarcode);
			this.pnAction.Controls.Add(this.btRicEsegui);
			this.pnAction.Controls.Add(this.btRicBorsell);
			this.pnAction.Controls.Add(this.btAnnunci);
			this.pnAction.Controls.Add(this.btSetting);
			this.pnAction.Controls.Add(this.lbATitle);
			this.pnAction.Location = new System.Drawing.Point(1, 292);
			this.pnAction.Name = "pnAction";
			this.pnAction.Size = new System.Drawing.Size(269, 276);
			this.pnAction.TabIndex = 7;
			// 
			// btTransaz
			// 
			this.btTransaz.Enabled = false;
			this.btTransaz.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btTransaz.Location = new System.Drawing.Point(31, 229);
			this.btTransaz.Name = "btTransaz";
			this.btTransaz.Size = new System.Drawing.Size(196, 33);
			this.btTransaz.TabIndex = 8;
			this.btTransaz.Text = "Transazioni";
			this.btTransaz.UseVisualStyleBackColor = true;
			this.btTransaz.Click += new System.EventHandler(this.btTransaz_Click);
			// 
			// btBarcode
			// 
			this.btBarcode.Enabled = false;
			this.btBarcode.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btBarcode.Location = new System.Drawing.Point(32, 73);
			this.btBarcode.Name = "btBarcode";
			this.btBarcode.Size = new System.Drawing.Size(196, 33);
			this.btBarcode.TabIndex = 7;
			this.btBarcode.Text = "Codice a Barre";
			this.btBarcode.UseVisualStyleBackColor = true;
			this.btBarcode.Click += new System.EventHandler(this.btElenco_Click);
			// 
			// btRicEsegui
			// 
			this.btRicEsegui.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btRicEsegui.Location = new System.Drawing.Point(32, 151);
			this.btRicEsegui.Name = "btRicEsegui";
			this.btRicEsegui.Size = new System.Drawing.Size(196, 33);
			this.btRicEsegui.TabIndex = 6;
			this.btRicEsegui.Text = "Esegui Ricarica";
			this.btRicEsegui.UseVisualStyleBackColor = true;
			this.btRicEsegui.Click += new System.EventHandler(this.btRicEsegui_Click);
			// 
			// btRicBorsell
			// 
			this.btRicBorsell.Enabled = false;
			this.btRicBorsell.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btRicBorsell.Location = new System.Drawing.Point(32, 190);
			this.btRicBorsell.Name = "btRicBorsell";
			this.btRicBorsell.Size = new System.Drawing.Size(196, 33);
			this.btRicBorsell.TabIndex = 5;
			this.btRicBorsell.Text = "Ricarica Borsellino";
			this.btRicBorsell.UseVisualStyleBackColor = true;
			this.btRicBorsell.Click += new System.EventHandler(this.btRicBorsell_Click);
			// 
			// btAnnunci
			// 
			this.btAnnunci.Enabled = false;
			this.btAnnunci.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btAnnunci.Location = new System.Drawing.Point(32, 34);
			this.btAnnunci.Name = "btAnnunci";
			this.btAnnunci.Size = new System.Drawing.Size(196, 33);
			this.btAnnunci.TabIndex = 4;
			this.btAnnunci.Text = "Annunci";
			this.btAnnunci.UseVisualStyleBackColor = true;
			this.btAnnunci.Click += new System.EventHandler(this.btAnnunci_Click);
			// 
			// btSetting
			// 
			this.btSetting.Enabled = false;
			this.btSetting.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btSetting.Location = new System.Drawing.Point(32, 112);
			this.btSetting.Name = "btSetting";
			this.btSetting.Size = new System.Drawing.Size(196, 33);
			this.btSetting.TabIndex = 3;
			this.btSetting.Text = "Configurazione";
			this.btSetting.UseVisualStyleBackColor = true;
			this.btSetting.Click += new System.EventHandler(this.btSetting_Click);
			// 
			// lbATitle
			// 
			this.lbATitle.AutoSize = true;
			this.lbATitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbATitle.Location = new System.Drawing.Point(3, 8);
			this.lbATitle.Name = "lbATitle";
			this.lbATitle.Size = new System.Drawing.Size(60, 19);
			this.lbATitle.TabIndex = 0;
			this.lbATitle.Text = "Azioni";
			// 
			// pnAdmin
			// 
			this.pnAdmin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.pnAdmin.Controls.Add(this.btVerTransaz);
			this.pnAdmin.Controls.Add(this.btGestAvvisi);
			this.pnAdmin.Controls.Add(this.btGestAccount);
			this.pnAdmin.Controls.Add(this.lbAdTitle);
			this.pnAdmin.Location = new System.Drawing.Point(0, 577);
			this.pnAdmin.Name = "pnAdmin";
			this.pnAdmin.Size = new System.Drawing.Size(269, 160);
			this.pnAdmin.TabIndex = 7;
			// 
			// btVerTransaz
			// 
			this.btVerTransaz.Enabled = false;
			this.btVerTransaz.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btVerTransaz.Location = new System.Drawing.Point(32, 118);
			this.btVerTransaz.Name = "btVerTransaz";
			this.btVerTransaz.Size = new System.Drawing.Size(196, 33);
			this.btVerTransaz.TabIndex = 5;
			this.btVerTransaz.Text = "Verifica Transazioni";
			this.btVerTransaz.UseVisualStyleBackColor = true;
			this.btVerTransaz.Click += new System.EventHandler(this.btVerTransaz_Click);
			// 
			// btGestAvvisi
			// 
			this.btGestAvvisi.Enabled = false;
			this.btGestAvvisi.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btGestAvvisi.Location = new System.Drawing.Point(32, 79);
			this.btGestAvvisi.Name = "btGestAvvisi";
			this.btGestAvvisi.Size = new System.Drawing.Size(196, 33);
			this.btGestAvvisi.TabIndex = 4;
			this.btGestAvvisi.Text = "Gestione Avvisi";
			this.btGestAvvisi.UseVisualStyleBackColor = true;
			this.btGestAvvisi.Click += new System.EventHandler(this.btGestAvvisi_Click);
			// 
			// btGestAccount
			// 
			this.btGestAccount.Enabled = false;
			this.btGestAccount.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btGestAccount.Location = new System.Drawing.Point(32, 40);
			this.btGestAccount.Name = "btGestAccount";
			this.btGestAccount.Size = new System.Drawing.Size(196, 33);
			this.btGestAccount.TabIndex = 3;
			this.btGestAccount.Text = "Gestione Account";
			this.btGestAccount.UseVisualStyleBackColor = true;
			this.btGestAccount.Click += new System.EventHandler(this.btGestAccount_Click);
			// 
			// lbAdTitle
			// 
			this.lbAdTitle.AutoSize = true;
			this.lbAdTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAdTitle.Location = new System.Drawing.Point(3, 8);
			this.lbAdTitle.Name = "lbAdTitle";
			this.lbAdTitle.Size = new System.Drawing.Size(147, 19);
			this.lbAdTitle.TabIndex = 0;
			this.lbAdTitle.Text = "Amministrazione";
			// 
			// vwInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnAdmin);
			this.Controls.Add(this.pnAction);
			this.Controls.Add(this.pnGeneralInfo);
			this.Controls.Add(this.pnAssistenza);
			this.Controls.Add(this.pnImage);
			this.Name = "vwInfo";
			this.Size = new System.Drawing.Size(270, 874);
			this.pnAssistenza.ResumeLayout(false);
			this.pnAssistenza.PerformLayout();
			this.pnGeneralInfo.ResumeLayout(false);
			this.pnGeneralInfo.PerformLayout();
			this.pnAction.ResumeLayout(false);
			this.pnAction.PerformLayout();
			this.pnAdmin.ResumeLayout(false);
			this.pnAdmin.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
