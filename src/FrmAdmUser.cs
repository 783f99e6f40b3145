/*
 * Edits one account record held as two '#'-joined strings. The constructor splits parms into a
 * user part and a detail part and pads them to at least 6 and 11 fields. It then copies six fields
 * into text boxes through the table formed by s_captions, s_parts and s_index. btOK_Click reads
 * the boxes back through the same table into the same arrays, so fields not shown keep their
 * loaded values, and then rejoins both arrays into m_ustr and m_dstr.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Creazione o modifica di un account. parms e' "" (nuovo account) oppure un record
    /// "ustr|s3p|dstr" come in vwAdmAccount.LoadUsers (anche il proprio output dopo un
    /// salvataggio rifiutato). Modifica solo i campi mostrati nella lista e lascia invariati
    /// tutti gli altri; restituisce m_ustr (almeno 6 campi) e m_dstr (almeno 11) uniti da '#'.
    /// </summary>
    public class FrmAdmUser : Form
    {
        private IContainer components = null;
        private Label lbTitle;
        private Label lbInfo;
        private Label[] lbFields;
        private TextBox[] txFields;
        private Button btOK;
        private Button btExit;

        /// <summary>
        /// Both stay "" until a save passes validation, so the caller should read them only after
        /// DialogResult.OK.
        /// </summary>
        public string m_ustr = "";
        public string m_dstr = "";

        private string[] m_u;
        private string[] m_d;
        private bool m_modify;

        // Etichetta, parte ('u' o 'd') e indice di ogni campo modificabile.
        private static readonly string[] s_captions = { "Username", "Rag. Sociale", "Nome rappr.", "Cognome rappr.", "Citta'", "Prov" };
        /// <summary>
        /// s_parts and s_index need one entry per caption, because txFields is sized from
        /// s_captions and both copy loops index these arrays by text box position. Position 5 is
        /// treated as the province: InitializeComponent limits it to two uppercase characters and
        /// btOK_Click uppercases v[5].
        /// </summary>
        private static readonly char[] s_parts = { 'u', 'd', 'd', 'd', 'd', 'd' };
        private static readonly int[] s_index = { 0, 1, 9, 10, 6, 7 };

        /// <summary>
        /// modify=true blocca lo username, che e' la chiave dell'account.
        /// </summary>
        public FrmAdmUser(string parms, bool modify)
        {
            InitializeComponent();
            m_modify = modify;
            // Split always yields at least one element, so parts[0] exists even for an empty
            // parms. A missing detail part becomes "", which Pad turns into 11 empty fields.
            string[] parts = (parms ?? "").Split(new string[] { "|s3p|" }, StringSplitOptions.None);
            m_u = Pad(parts[0], 6);
            m_d = Pad(parts.Length > 1 ? parts[1] : "", 11);
            if (!modify)
            {
                // Nuovo account: abilitato e creato adesso, se non gia' indicato.
                if (m_u[3].Equals("")) m_u[3] = "Y";
                if (m_u[4].Equals("")) m_u[4] = DateTime.Now.ToString("dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            }
            for (int i = 0; i < txFields.Length; i++)
                txFields[i].Text = (s_parts[i] == 'u' ? m_u : m_d)[s_index[i]];
            if (modify)
            {
                // The username box cannot be edited or reached with Tab, so a save writes back the
                // loaded key, only trimmed and stripped of separators.
                txFields[0].ReadOnly = true;
                txFields[0].TabStop = false;
                txFields[0].ForeColor = Color.Gray;
            }
            lbTitle.Text = modify ? "Modifica account" : "Nuovo account";
            lbInfo.Visible = modify;
            lbInfo.Text = (m_u[3].Equals("Y") ? "Abilitato" : "Disabilitato") + " - Creato il: " + m_u[4] + " - Ultimo accesso: " + m_u[5];
        }
        /// <summary>
        /// Splits on '#' and pads with "" up to n fields, so every fixed index below n is readable.
        /// Longer input is returned as it is. Example: Pad("a#b", 6) gives a, b and four empty
        /// strings.
        /// </summary>
        private static string[] Pad(string s, int n)
        {
            string[] f = s.Split('#');
            if (f.Length >= n) return f;
            string[] r = new string[n];
            for (int i = 0; i < n; i++) r[i] = i < f.Length ? f[i] : "";
            return r;
        }
        private void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '#' e '|' separano i campi del record: non si possono digitare.
            if (e.KeyChar == '#' || e.KeyChar == '|') e.Handled = true;
        }
        private void btOK_Click(object sender, EventArgs e)
        {
            string[] v = new string[txFields.Length];
            // Separators are stripped again here because KeyPress does not see pasted text.
            for (int i = 0; i < v.Length; i++)
                v[i] = txFields[i].Text.Replace("#", "").Replace("|", "").Trim();
            if (v[0].Equals("") || v[1].Equals(""))
            {
                MessageBox.Show("Inserire username e ragione sociale", "Attenzione");
                return;
            }
            v[5] = v[5].ToUpper();
            // Values are written back only after validation, so a rejected save leaves m_u and m_d
            // as they were loaded.
            for (int i = 0; i < v.Length; i++)
                (s_parts[i] == 'u' ? m_u : m_d)[s_index[i]] = v[i];
            m_ustr = string.Join("#", m_u);
            m_dstr = string.Join("#", m_d);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmAdmUser));
            this.lbTitle = new Label();
            this.lbInfo = new Label();
            this.lbFields = new Label[s_captions.Length];
            this.txFields = new TextBox[s_captions.Length];
            this.btOK = new Button();
            this.btExit = new Button();
            this.SuspendLayout();
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new Font("Tahoma", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = Color.Silver;
            this.lbTitle.Location = new Point(12, 9);
            this.lbTitle.Name = "lbTitle";
            this.lbInfo.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbInfo.ForeColor = Color.Gray;
            this.lbInfo.Location = new Point(16, 55);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(560, 20);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbInfo);
            for (int i = 0; i < s_captions.Length; i++)
            {
                Label lb = new Label();
                lb.AutoSize = true;
                lb.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lb.ForeColor = Color.Silver;
                lb.Location = new Point(16, 90 + i * 42);
                lb.Name = "lbField" + i;
                lb.Text = s_captions[i];
                TextBox tx = new TextBox();
                tx.BackColor = Color.Black;
                tx.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                tx.ForeColor = Color.Silver;
                tx.Location = new Point(170, 85 + i * 42);
                tx.MaxLength = i == 5 ? 2 : 60;
                tx.CharacterCasing = i == 5 ? CharacterCasing.Upper : CharacterCasing.Normal;
                tx.Name = "txField" + i;
                tx.Size = new Size(i == 5 ? 60 : 400, 30);
                tx.TabIndex = i;
                tx.KeyPress += new KeyPressEventHandler(this.tx_KeyPress);
                this.lbFields[i] = lb;
                this.txFields[i] = tx;
                this.Controls.Add(lb);
                this.Controls.Add(tx);
            }
            this.btOK.BackColor = Color.FromArgb(0, 192, 0);
            this.btOK.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btOK.ForeColor = Color.Black;
            this.btOK.Location = new Point(160, 350);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(126, 60);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "Salva";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btExit.BackColor = Color.Red;
            this.btExit.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btExit.ForeColor = Color.Black;
            this.btExit.Location = new Point(312, 350);
            this.btExit.Name = "btExit";
            this.btExit.Size = new Size(126, 60);
            this.btExit.TabIndex = 7;
            this.btExit.Text = "Esci";
            this.btExit.UseVisualStyleBackColor = false;
            this.btExit.Click += new EventHandler(this.btExit_Click);
            this.CancelButton = this.btExit;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.ClientSize = new Size(598, 430);
            this.ControlBox = false;
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btExit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAdmUser";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
