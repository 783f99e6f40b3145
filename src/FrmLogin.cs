/*
 * Collects a username and password and can show the error from a previous attempt. The public
 * fields are filled only when OK passes its check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Form di accesso: username e password, con l'eventuale errore del tentativo precedente.
    /// OK restituisce DialogResult.OK con username e password valorizzati (mai null);
    /// Esci restituisce DialogResult.Cancel e chiude il ciclo di login.
    /// </summary>
    public class FrmLogin : Form
    {
        private IContainer components = null;
        private Label lbTitle;
        private Label lbUser;
        private Label lbPass;
        private Label lbError;
        private TextBox txUser;
        private TextBox txPass;
        private Button btOK;
        private Button btExit;

        public string username = "";
        public string password = "";

        /// <summary>
        /// Apre il form con utente e password precompilati; error viene mostrato se non vuoto.
        /// </summary>
        public FrmLogin(string username, string password, string error)
        {
            InitializeComponent();
            // The parameters shadow the public fields of the same names, so these lines fill the
            // text boxes and leave the fields at "".
            txUser.Text = username ?? "";
            txPass.Text = password ?? "";
            lbError.Text = error ?? "";
            // A null or empty error hides the label entirely.
            lbError.Visible = lbError.Text.Length > 0;
        }
        private void btOK_Click(object sender, EventArgs e)
        {
            // Only the username is trimmed: a password made of spaces passes this check and is
            // returned unchanged.
            if (txUser.Text.Trim().Equals("") || txPass.Text.Equals(""))
            {
                MessageBox.Show("Inserire username e password", "Attenzione");
                return;
            }
            username = txUser.Text.Trim();
            password = txPass.Text;
            this.DialogResult = DialogResult.OK;
        }
        private void btExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmLogin));
            this.lbTitle = new Label();
            this.lbUser = new Label();
            this.lbPass = new Label();
            this.lbError = new Label();
            this.txUser = new TextBox();
            this.txPass = new TextBox();
            this.btOK = new Button();
            this.btExit = new Button();
            this.SuspendLayout();
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new Font("Tahoma", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = Color.Silver;
            this.lbTitle.Location = new Point(12, 9);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Text = "Accesso";
            this.lbUser.AutoSize = true;
            this.lbUser.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbUser.ForeColor = Color.Silver;
            this.lbUser.Location = new Point(16, 75);
            this.lbUser.Name = "lbUser";
            this.lbUser.Text = "Username";
            this.txUser.BackColor = Color.Black;
            this.txUser.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txUser.ForeColor = Color.Silver;
            this.txUser.Location = new Point(130, 70);
            this.txUser.MaxLength = 50;
            this.txUser.Name = "txUser";
            this.txUser.Size = new Size(340, 30);
            this.txUser.TabIndex = 0;
            this.lbPass.AutoSize = true;
            this.lbPass.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbPass.ForeColor = Color.Silver;
            this.lbPass.Location = new Point(16, 125);
            this.lbPass.Name = "lbPass";
            this.lbPass.Text = "Password";
            this.txPass.BackColor = Color.Black;
            this.txPass.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txPass.ForeColor = Color.Silver;
            this.txPass.Location = new Point(130, 120);
            this.txPass.MaxLength = 50;
            this.txPass.Name = "txPass";
            this.txPass.PasswordChar = '*';
            this.txPass.Size = new Size(340, 30);
            this.txPass.TabIndex = 1;
            this.lbError.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbError.ForeColor = Color.Red;
            this.lbError.Location = new Point(16, 165);
            this.lbError.Name = "lbError";
            this.lbError.Size = new Size(454, 25);
            this.lbError.TextAlign = ContentAlignment.MiddleCenter;
            this.btOK.BackColor = Color.FromArgb(0, 192, 0);
            this.btOK.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btOK.ForeColor = Color.Black;
            this.btOK.Location = new Point(110, 205);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(126, 60);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "Accedi";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btExit.BackColor = Color.Red;
            this.btExit.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btExit.ForeColor = Color.Black;
            this.btExit.Location = new Point(262, 205);
            this.btExit.Name = "btExit";
            this.btExit.Size = new Size(126, 60);
            this.btExit.TabIndex = 3;
            this.btExit.Text = "Esci";
            this.btExit.UseVisualStyleBackColor = false;
            this.btExit.Click += new EventHandler(this.btExit_Click);
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btExit;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.ClientSize = new Size(498, 288);
            this.ControlBox = false;
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbUser);
            this.Controls.Add(this.txUser);
            this.Controls.Add(this.lbPass);
            this.Controls.Add(this.txPass);
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btExit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
