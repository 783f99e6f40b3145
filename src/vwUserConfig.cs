/*
 * An operator settings page with three separate parts: a read-only summary of the user's record, a
 * password-change form, and the ticket size and printer choice. The constructor fills the print
 * controls from the main form and the installed printers. SetData and BlankPasswords are called
 * from outside to fill the summary and to clear the password boxes. The two buttons pass the
 * checked input to FrmMain, which verifies and saves it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Configurazione dell'operatore: dati utente, cambio password, formato ticket e stampante
    /// </summary>
    public class vwUserConfig : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbData;
        private System.Windows.Forms.TextBox txOldPassword;
        private System.Windows.Forms.TextBox txNewPassword;
        private System.Windows.Forms.TextBox txRepeatPassword;
        private System.Windows.Forms.Panel pnPassword;
        private System.Windows.Forms.ComboBox cbSize;
        private System.Windows.Forms.ComboBox cbPrinter;
        private System.Windows.Forms.Panel pnPrint;
        private System.ComponentModel.IContainer components = null;
        private FrmMain m_main = null;

        public vwUserConfig(FrmMain main, Size theSize)
        {
            m_main = main;
            InitializeComponent();

            SetPanelSize(theSize);

            string size = m_main.GetPrinterSize();
            // Maps the stored size to the list order built in InitializeComponent: "58" selects
            // index 1 and "80" index 2. Any other value falls back to index 0, "A4".
            cbSize.SelectedIndex = "58".Equals(size) ? 1 : "80".Equals(size) ? 2 : 0;

            try
            {
                // A failure while listing printers is swallowed and leaves the list empty or
                // partly filled. Otherwise the name of the system default printer is then
                // selected.
                foreach (string p in PrinterSettings.InstalledPrinters) cbPrinter.Items.Add(p);
                cbPrinter.SelectedItem = new PrinterSettings().PrinterName;
            }
            catch (System.Exception) { }
        }

        private void SetPanelSize(Size theSize)
        {
            this.Size = new Size(theSize.Width, theSize.Height);
            this.Location = new System.Drawing.Point(0, 0);
        }

        /// <summary>
        /// Mostra il record dell'operatore dalla lista utenti: record separati da "|s3p@|",
        /// ciascuno ustr|s3p|dstr con campi separati da '#'
        /// </summary>
        public void SetData(string res)
        {
            string[] u = null, d = null;
            foreach (string rec in res.Replace("\\'", "'").Split(new string[] { "|s3p@|" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = rec.Split(new string[] { "|s3p|" }, StringSplitOptions.None);
                string[] userFields = parts[0].Split('#');
                // The first record is kept as a fallback. Any record whose username matches the
                // logged-in one, ignoring case, replaces it, so with several matches the last one
                // wins.
                if (u == null || userFields[0].Equals(m_main.m_username, StringComparison.OrdinalIgnoreCase))
                {
                    u = userFields;
                    // A record with no "|s3p|" part gets an empty detail array, so the Field calls
                    // below return blanks.
                    d = parts.Length > 1 ? parts[1].Split('#') : new string[0];
                }
            }
            // Empty input leaves u null, and the label keeps its previous text.
            if (u == null) return;

            // The indexes follow the record layout: user fields 0, 3, 4 and 5, and detail fields
            // 1, 6, 7, 9 and 10. The status shows as enabled only for exactly "Y".
            lbData.Text = "Username:  " + Field(u, 0) + "\n"
                        + "Rag. Sociale:  " + Field(d, 1) + "\n"
                        + "Citta':  " + Field(d, 6) + " (" + Field(d, 7) + ")\n"
                        + "Rappresentante:  " + (Field(d, 9) + " " + Field(d, 10)).Trim() + "\n"
                        + "Stato:  " + (Field(u, 3).Equals("Y") ? "Abilitato" : "Disabilitato") + "\n"
                        + "Creato il:  " + Field(u, 4) + "\n"
                        + "Ultimo Accesso:  " + Field(u, 5);
        }

        private static string Field(string[] fields, int i)
        {
            // An index past the end gives an empty string, so a short record prints blank values
            // instead of throwing.
            return i < fields.Length ? fields[i] : "";
        }

        /// <summary>
        /// Svuota le caselle delle password
        /// </summary>
        public void BlankPasswords()
        {
            txOldPassword.Text = "";
            txNewPassword.Text = "";
            txRepeatPassword.Text = "";
        }

        private void pnPassword_Click(object sender, System.EventArgs e)
        {
            // The current password is checked first, so a wrong one is reported even when the new
            // passwords are missing or do not match.
            if (!m_main.VerifyPassword(txOldPassword.Text))
                MessageBox.Show("La password attuale non e' corretta", "Attenzione");
            else if (txNewPassword.Text.Equals(""))
                MessageBox.Show("Inserire la nuova password", "Attenzione");
            else if (!txNewPassword.Text.Equals(txRepeatPassword.Text))
                MessageBox.Show("La nuova password e la sua ripetizione non coincidono", "Attenzione");
            else
                m_main.UpdateUserPassword(txNewPassword.Text);
        }

        private void pnPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                // cbSize.Text is "A4", "58" or "80", the same strings the constructor maps back to
                // an index.
                m_main.SetPrinterSize(cbSize.Text);
                // The printer is saved only when one is selected. An exception from either save
                // shows the failure message in place of the confirmation.
                if (cbPrinter.SelectedItem != null) m_main.SetPrinter((string)cbPrinter.SelectedItem);
                MessageBox.Show("Impostazioni di stampa salvate");
            }
            catch (System.Exception)
            {
                MessageBox.Show("Impossibile salvare le impostazioni di stampa", "Attenzione");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti
        /// <summary>
        /// Each helper adds the control it builds to this control's Controls. The caller keeps the
        /// returned control only when it needs that field later.
        /// </summary>
        private Label Lbl(string text, int x, int y, float size)
        {
            Label l = new System.Windows.Forms.Label();
            l.AutoSize = true;
            l.BackColor = System.Drawing.Color.Transparent;
            l.Font = new System.Drawing.Font("Tahoma", size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            l.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            l.Location = new System.Drawing.Point(x, y);
            l.Text = text;
            this.Controls.Add(l);
            return l;
        }

        private T Box<T>(T c, int x, int y, int width) where T : Control
        {
            c.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            c.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            c.Location = new System.Drawing.Point(x, y);
            c.Size = new System.Drawing.Size(width, 27);
            this.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// The click handler is attached to both the panel and its label, because the label fills
        /// the panel and would otherwise receive the clicks.
        /// </summary>
        private Panel Button(System.ComponentModel.ComponentResourceManager resources, string name, string text, int x, int y, EventHandler click)
        {
            Panel p = new System.Windows.Forms.Panel();
            p.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(name + ".BackgroundImage")));
            p.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            p.Cursor = System.Windows.Forms.Cursors.Hand;
            p.Location = new System.Drawing.Point(x, y);
            p.Name = name;
            p.Size = new System.Drawing.Size(200, 40);
            p.Click += click;
            Label l = new System.Windows.Forms.Label();
            l.BackColor = System.Drawing.Color.Transparent;
            l.Dock = System.Windows.Forms.DockStyle.Fill;
            l.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            l.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            l.Text = text;
            l.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            l.Click += click;
            p.Controls.Add(l);
            this.Controls.Add(p);
            return p;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwUserConfig));
            this.SuspendLayout();
            this.lbTitle = Lbl("Configurazione", 8, 4, 20.25F);
            Lbl("Dati utente", 12, 60, 14.25F);
            this.lbData = Lbl("", 16, 95, 11.25F);
            this.lbData.MaximumSize = new System.Drawing.Size(400, 0);
            Lbl("Cambio password", 440, 60, 14.25F);
            Lbl("Password attuale", 444, 98, 11.25F);
            Lbl("Nuova password", 444, 138, 11.25F);
            Lbl("Ripeti password", 444, 178, 11.25F);
            this.txOldPassword = Box(new TextBox(), 580, 95, 200);
            this.txNewPassword = Box(new TextBox(), 580, 135, 200);
            this.txRepeatPassword = Box(new TextBox(), 580, 175, 200);
            this.txOldPassword.PasswordChar = this.txNewPassword.PasswordChar = this.txRepeatPassword.PasswordChar = '*';
            this.pnPassword = Button(resources, "pnPassword", "Aggiorna password", 580, 215, new System.EventHandler(this.pnPassword_Click));
            Lbl("Stampa", 12, 300, 14.25F);
            Lbl("Formato ticket", 16, 338, 11.25F);
            Lbl("Stampante", 16, 378, 11.25F);
            this.cbSize = Box(new ComboBox(), 160, 335, 100);
            this.cbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSize.Items.AddRange(new object[] { "A4", "58", "80" });
            this.cbPrinter = Box(new ComboBox(), 160, 375, 400);
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pnPrint = Button(resources, "pnPrint", "Salva impostazioni", 160, 415, new System.EventHandler(this.pnPrint_Click));
            // 
            // vwUserConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            this.Name = "vwUserConfig";
            this.Size = new System.Drawing.Size(887, 529);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
