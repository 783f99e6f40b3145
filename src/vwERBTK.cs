/*
 * Amount-entry view with one text box. The constructor pre-fills the box from a digit string, and
 * the TextChanged handler empties the box whenever its text stops being plain digits. IsOk turns
 * the text back into a digit string with three decimal digits and stores it in m_result; read
 * m_result only after IsOk returns an empty message.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace SelteRio {
    public class vwERBTK : UserControl {

        private IContainer components = null;
        private TextBox txEuro;

        public string m_result = "";

        public vwERBTK(string parms) {

            InitializeComponent();

            // Example: "12340" drops its last character to give "1234", then gets a comma before
            // the last two digits, showing "12,34".
            if(!parms.Equals("")) {
                string w_v = parms.Substring(0, parms.Length - 1);
                this.txEuro.Text = w_v.Insert(w_v.Length - 2, ",");
            }
        }
        public string IsOk() {
            string w_return = "";

            if(this.txEuro.Text.Length == 0) w_return = "Inserire importo";
            else {
                string w_value = this.txEuro.Text;
                w_value = w_value.Replace(".", ",");
                // Worked cases: "12" gives "12000", "12,5" gives "12500", ",5" gives "0500", and
                // "12,345" is cut to two decimals and padded to "12340".
                if(!w_value.Contains(",")) w_value += "000";
                else {
                    string[] w_splitted = w_value.Split(',');
                    if(w_splitted[0].Length == 0) w_value = "0" + w_value;
                    if(w_splitted[1].Length == 0) w_value += "000";
                    else {
                        if(w_splitted[1].Length == 1) w_value += "00";
                        else {
                            if(w_splitted[1].Length == 2) w_value += "0";
                            else {
                                if(w_splitted[1].Length > 2) w_value = w_value.Substring(0, w_value.IndexOf(',') + 3) + "0";
                            }
                        }
                    }
                    w_value = w_value.Replace(",", "");
                }
                this.m_result = w_value;
            }

            return w_return;
        }
        /// <summary>
        /// Dot and comma count alike. More than one separator, or any part that is not digits only,
        /// empties the box; NumberStyles.None allows no sign or spaces. An empty part counts as
        /// "0", so "12," is kept.
        /// </summary>
        private void txEuro_TextChanged(object sender, EventArgs e) {
            try {
                string w_text = this.txEuro.Text;
                w_text = w_text.Replace(".", ",");
                string[] w_num = w_text.Split(',');
                if(w_num.Length < 3) {
                    for(int w_i = 0; w_i < w_num.Length; w_i++) {
                        string w_v = w_num[w_i];
                        if(w_v.Length == 0) w_v = "0";
                        Int32.Parse(w_v, System.Globalization.NumberStyles.None);
                    }
                }
                else
                    this.txEuro.Text = "";
            }
            catch(Exception) {
                this.txEuro.Text = "";
            }
        }
        private void vwERBTK_Load(object sender, EventArgs e) {
            this.txEuro.Select(0, 0);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(vwERBTK));
            this.txEuro = new TextBox();
            this.SuspendLayout();
            // 
            // txEuro
            // 
            this.txEuro.BackColor = Color.Orange;
            this.txEuro.Font = new Font("Tahoma", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txEuro.ForeColor = Color.Black;
            this.txEuro.Location = new Point(194, 345);
            this.txEuro.MaxLength = 8;
            this.txEuro.Name = "txEuro";
            this.txEuro.Size = new Size(203, 36);
            this.txEuro.TabIndex = 3;
            this.txEuro.TextAlign = HorizontalAlignment.Center;
            this.txEuro.TextChanged += new EventHandler(this.txEuro_TextChanged);
            // 
            // vwERBTK
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Center;
            this.Controls.Add(this.txEuro);
            this.DoubleBuffered = true;
            this.Name = "vwERBTK";
            this.Size = new Size(600, 555);
            this.Load += new EventHandler(this.vwERBTK_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
