/*
 * Dialog for writing or editing a message. The constructor splits init on '#' and fills the
 * fields: the title comes from after the first newline of field 0, the text is field 1 on one
 * line, and the level is field 3. When toUser is set, the level buttons are hidden and the fourth
 * level is checked. OK checks the input, builds m_returned and sets DialogResult.OK. Exit sets
 * Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Nuovo messaggio o modifica di un messaggio. init e' "" oppure "timestamp#subject#id#level"
    /// come lo compone vwMessages (timestamp = data + a capo + titolo, subject = testo a righe).
    /// Con toUser il livello non si sceglie (il chiamante usa "4").
    /// Restituisce m_returned = "level#title#text" con DialogResult.OK.
    /// </summary>
    public class FrmNewMessage : Form
    {
        private IContainer components = null;
        private Label lbTitle;
        private Label lbSubject;
        private Label lbText;
        private RadioButton[] rbLevels;
        private TextBox txSubject;
        private TextBox txText;
        private Button btOK;
        private Button btExit;

        public string m_returned = "";

        private static readonly string[] s_levels = { "Bassa", "Media", "Alta", "Personale" };

        public FrmNewMessage(string init, bool toUser)
        {
            InitializeComponent();
            int level = 1;
            string[] sp = (init ?? "").Split('#');
            if (sp.Length >= 4)
            {
                string ts = sp[0].Replace("\r", "");
                int nl = ts.IndexOf('\n');
                // Only the part after the first newline becomes the title, so "x\nAvviso" gives
                // "Avviso". With no newline, the whole field is used.
                txSubject.Text = nl >= 0 ? ts.Substring(nl + 1) : ts;
                txText.Text = sp[1].Replace("\r", "").Replace("\n", " ");
                // A failed TryParse leaves level at 0, so one range check covers both bad and
                // out-of-range values. For example, "7" falls back to 1.
                if (!int.TryParse(sp[3], out level) || level < 1 || level > 4) level = 1;
                lbTitle.Text = "Modifica messaggio";
            }
            // Levels are 1-based and the array is 0-based. toUser always picks index 3.
            rbLevels[toUser ? 3 : level - 1].Checked = true;
            foreach (RadioButton rb in rbLevels) rb.Visible = !toUser;
        }
        private void btOK_Click(object sender, EventArgs e)
        {
            string title = txSubject.Text.Trim(), text = txText.Text.Replace("\r", "").Replace("\n", " ").Trim();
            if (title.Equals("") || text.Equals(""))
            {
                MessageBox.Show("Inserire titolo e testo del messaggio", "Attenzione");
                return;
            }
            // '#' separates the fields of m_returned, so it can't appear in title or text.
            if ((title + text).IndexOfAny(new char[] { '#', ';' }) >= 0)
            {
                MessageBox.Show("I caratteri # e ; non sono ammessi", "Attenzione");
                return;
            }
            int level = 1;
            // The last checked button wins. If none is checked, level stays 1.
            for (int i = 0; i < rbLevels.Length; i++) if (rbLevels[i].Checked) level = i + 1;
            // For example, level 2, "Avviso" and "Testo" give "2#Avviso#Testo".
            m_returned = level + "#" + title + "#" + text;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmNewMessage));
            this.lbTitle = new Label();
            this.lbSubject = new Label();
            this.lbText = new Label();
            this.rbLevels = new RadioButton[s_levels.Length];
            this.txSubject = new TextBox();
            this.txText = new TextBox();
            this.btOK = new Button();
            this.btExit = new Button();
            this.SuspendLayout();
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new Font("Tahoma", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = Color.Silver;
            this.lbTitle.Location = new Point(12, 9);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Text = "Nuovo messaggio";
            for (int i = 0; i < s_levels.Length; i++)
            {
                RadioButton rb = new RadioButton();
                rb.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                rb.ForeColor = Color.Silver;
                rb.Location = new Point(16 + i * 140, 60);
                rb.Name = "rbLevel" + (i + 1);
                rb.Size = new Size(130, 26);
                rb.TabIndex = i;
                rb.Text = s_levels[i];
                this.rbLevels[i] = rb;
                this.Controls.Add(rb);
            }
            this.lbSubject.AutoSize = true;
            this.lbSubject.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbSubject.ForeColor = Color.Silver;
            this.lbSubject.Location = new Point(16, 100);
            this.lbSubject.Name = "lbSubject";
            this.lbSubject.Text = "Titolo";
            this.txSubject.BackColor = Color.Black;
            this.txSubject.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txSubject.ForeColor = Color.Silver;
            this.txSubject.Location = new Point(16, 125);
            this.txSubject.MaxLength = 100;
            this.txSubject.Name = "txSubject";
            this.txSubject.Size = new Size(566, 30);
            this.txSubject.TabIndex = 4;
            this.lbText.AutoSize = true;
            this.lbText.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbText.ForeColor = Color.Silver;
            this.lbText.Location = new Point(16, 165);
            this.lbText.Name = "lbText";
            this.lbText.Text = "Testo";
            this.txText.BackColor = Color.Black;
            this.txText.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txText.ForeColor = Color.Silver;
            this.txText.Location = new Point(16, 190);
            this.txText.MaxLength = 2000;
            this.txText.Multiline = true;
            this.txText.Name = "txText";
            this.txText.ScrollBars = ScrollBars.Vertical;
            this.txText.Size = new Size(566, 160);
            this.txText.TabIndex = 5;
            this.btOK.BackColor = Color.FromArgb(0, 192, 0);
            this.btOK.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btOK.ForeColor = Color.Black;
            this.btOK.Location = new Point(160, 365);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(126, 60);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "Salva";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btExit.BackColor = Color.Red;
            this.btExit.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btExit.ForeColor = Color.Black;
            this.btExit.Location = new Point(312, 365);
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
            this.ClientSize = new Size(598, 440);
            this.ControlBox = false;
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbSubject);
            this.Controls.Add(this.txSubject);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.txText);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btExit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNewMessage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
