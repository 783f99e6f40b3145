/*
 * A data-entry page for a BOL007 payment slip. It can be prefilled from a nine-field string, and
 * once IsOk succeeds it produces the same nine-field string in m_result and the amount in
 * thousandths in m_value. Each box gets its TextChanged filter when it is created: digits only, a
 * fixed character set, or a numeric check for the amount. Callers must get "" back from IsOk
 * before they read m_result or m_value, because those fields otherwise keep their earlier values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio {
    /// <summary>
    /// Bollettino BOL007. Stessi campi, ordine, filtri e lunghezze di vwERBOL1 (forma a 9 campi):
    /// CC|importo|causale|intestatario|esecutore|via|CAP|localita|prov, separati da "|s3p|".
    /// </summary>
    public class vwERBOL7 : UserControl {

        private IContainer components = null;
        private TextBox txCC;
        private TextBox txEuro;
        private TextBox txIntestato;
        private TextBox txCausale;
        private TextBox txEseguito;
        private TextBox txViaPiazza;
        private TextBox txCap;
        private TextBox txLocalita;
        private TextBox txProv;

        public string m_result = "";
        public string m_value = "";

        /// <summary>
        /// parms con 9 campi (il formato di m_result) riempie il bollettino; altrimenti resta vuoto.
        /// </summary>
        public vwERBOL7(string parms) {
            InitializeComponent();

            if(!parms.Equals("")) {
                // The split drops empty fields. A string with a blank field therefore has fewer
                // than nine parts, and the form stays empty.
                string[] p = parms.Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);
                if(p.Length == 9) {
                    this.txCC.Text = p[0];
                    // Importo in millesimi: "12500" -> "1250" -> "12,50".
                    string w_amount = p[1].Substring(0, p[1].Length - 1);
                    this.txEuro.Text = w_amount.Insert(w_amount.Length - 2, ",");
                    this.txCausale.Text = p[2].Replace('+', ' ');
                    this.txIntestato.Text = p[3].Replace('+', ' ');
                    this.txEseguito.Text = p[4].Replace('+', ' ');
                    this.txViaPiazza.Text = p[5].Replace('+', ' ');
                    this.txCap.Text = p[6];
                    this.txLocalita.Text = p[7].Replace('+', ' ');
                    this.txProv.Text = p[8];
                }
            }
        }

        /// <summary>
        /// Restituisce "" e solo allora imposta m_value e m_result; altrimenti il messaggio del primo
        /// campo errato.
        /// </summary>
        public string IsOk() {
            // The checks run in screen order and the first failure is returned. The account needs
            // at least 3 characters, the payer at least 5, the CAP exactly 5 and the province
            // exactly 2.
            if(this.txCC.Text.Length < 3) return "Inserire numero CC";
            if(this.txEuro.Text.Length == 0) return "Inserire importo";
            if(this.txIntestato.Text.Length == 0) return "Inserire intestatario";
            if(this.txCausale.Text.Length == 0) return "Inserire causale";
            if(this.txEseguito.Text.Length < 5) return "Inserire nome dell'esecutore";
            if(this.txViaPiazza.Text.Length == 0) return "Inserire indirizzo";
            if(this.txCap.Text.Length != 5) return "Inserire CAP corretto";
            if(this.txLocalita.Text.Length == 0) return "Inserire localita'";
            if(this.txProv.Text.Length != 2) return "Inserire provincia";

            // Importo in millesimi senza separatore: "12" -> "12000", ",50" -> "0,50" -> "500",
            // "12,345" -> "12,34" + "0" -> "12340".
            string w_value = this.txEuro.Text.Replace(".", ",");
            if(!w_value.Contains(",")) w_value += "000";
            else {
                string[] w_parts = w_value.Split(',');
                if(w_parts[0].Length == 0) w_value = "0" + w_value;
                if(w_parts[1].Length == 0) w_value += "000";
                else if(w_parts[1].Length == 1) w_value += "00";
                else if(w_parts[1].Length == 2) w_value += "0";
                else w_value = w_value.Substring(0, w_value.IndexOf(',') + 3) + "0";
                // Removing the comma after padding leaves the amount in thousandths: "3,5" becomes
                // "3,500" and then "3500".
                w_value = w_value.Replace(",", "");
            }

            this.m_value = w_value;
            // The trimmed fields are joined in the same order the constructor reads them, so
            // m_result can prefill the form again.
            this.m_result = this.txCC.Text.Trim() + "|s3p|" + w_value + "|s3p|" +
                this.txCausale.Text.Trim() + "|s3p|" + this.txIntestato.Text.Trim() + "|s3p|" +
                this.txEseguito.Text.Trim() + "|s3p|" + this.txViaPiazza.Text.Trim() + "|s3p|" +
                this.txCap.Text.Trim() + "|s3p|" + this.txLocalita.Text.Trim() + "|s3p|" + this.txProv.Text.Trim();
            return "";
        }

        /// <summary>
        /// Come nei fratelli: piu' di un separatore o una parte non intera svuotano la casella.
        /// </summary>
        private void txEuro_TextChanged(object sender, EventArgs e) {
            try {
                string[] w_parts = this.txEuro.Text.Replace(".", ",").Split(',');
                // Three or more parts mean a second separator, and the box is cleared. Otherwise
                // each part must parse as an integer with no sign or spaces, and an empty part
                // counts as zero.
                if(w_parts.Length < 3) {
                    foreach(string w_s in w_parts) Int32.Parse(w_s.Length == 0 ? "0" : w_s, System.Globalization.NumberStyles.None);
                }
                else this.txEuro.Text = "";
            }
            catch(Exception) {
                // A part that does not parse, including one too large for an int, lands here, and
                // the whole amount is cleared.
                this.txEuro.Text = "";
            }
        }

        /// <summary>
        /// Toglie l'ultimo carattere se non e' tra quelli ammessi (le vocali accentate non lo sono).
        /// </summary>
        private void text_TextChanged(object sender, EventArgs e) {
            // Lowercase letters pass because FilterLast compares the uppercased character.
            FilterLast((TextBox)sender, " ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789!()*+,-.;<=>@[]{}");
        }
        private void number_TextChanged(object sender, EventArgs e) {
            FilterLast((TextBox)sender, "0123456789");
        }
        private void FilterLast(TextBox p_box, string p_allowed) {
            string w_t = p_box.Text;
            // Only the final character is checked, which covers each keystroke typed at the end.
            // Removing it raises TextChanged again, and that pass sees an allowed last character.
            if(w_t.Length > 0 && p_allowed.IndexOf(char.ToUpperInvariant(w_t[w_t.Length - 1])) < 0) {
                p_box.Text = w_t.Substring(0, w_t.Length - 1);
                p_box.SelectionStart = p_box.Text.Length;
            }
        }
        private void vwERBOL7_Load(object sender, EventArgs e) {
            this.txCC.Select(0, 0);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one entry box with the shared look. p_max caps its length, and p_filter becomes
        /// its TextChanged handler, so each field gets its filter here.
        /// </summary>
        private TextBox NewBox(string p_name, int p_x, int p_y, int p_w, int p_h, int p_max, bool p_multi, int p_tab, EventHandler p_filter) {
            TextBox w_t = new TextBox();
            w_t.BackColor = Color.PaleGoldenrod;
            w_t.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            w_t.ForeColor = Color.Black;
            w_t.Location = new Point(p_x, p_y);
            w_t.MaxLength = p_max;
            w_t.Multiline = p_multi;
            w_t.Name = p_name;
            w_t.Size = new Size(p_w, p_h);
            w_t.TabIndex = p_tab;
            w_t.TextChanged += p_filter;
            return w_t;
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(vwERBOL7));
            this.SuspendLayout();
            // Posizioni e lunghezze come in vwERBOL1.
            this.txCC = NewBox("txCC", 128, 64, 232, 27, 12, false, 1, this.number_TextChanged);
            this.txEuro = NewBox("txEuro", 474, 64, 121, 27, 8, false, 2, this.txEuro_TextChanged);
            this.txIntestato = NewBox("txIntestato", 110, 109, 485, 60, 70, true, 3, this.text_TextChanged);
            this.txCausale = NewBox("txCausale", 110, 203, 474, 56, 110, true, 4, this.text_TextChanged);
            this.txEseguito = NewBox("txEseguito", 27, 291, 557, 27, 50, false, 5, this.text_TextChanged);
            this.txViaPiazza = NewBox("txViaPiazza", 114, 327, 470, 29, 40, true, 6, this.text_TextChanged);
            this.txCap = NewBox("txCap", 65, 397, 56, 27, 5, false, 7, this.number_TextChanged);
            this.txLocalita = NewBox("txLocalita", 202, 397, 276, 27, 30, false, 8, this.text_TextChanged);
            this.txProv = NewBox("txProv", 533, 397, 51, 27, 2, false, 9, this.text_TextChanged);
            // 
            // vwERBOL7
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Center;
            this.Controls.AddRange(new Control[] { this.txProv, this.txLocalita, this.txCap, this.txViaPiazza,
                this.txEseguito, this.txCausale, this.txIntestato, this.txEuro, this.txCC });
            this.DoubleBuffered = true;
            this.Name = "vwERBOL7";
            this.Size = new Size(600, 555);
            this.Load += new EventHandler(this.vwERBOL7_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
