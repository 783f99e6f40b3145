/*
 * A phone-number entry page whose public m_number is kept in step with the text box, limited to
 * digits. FrmExecuteRecharge reads that field directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio {
    /// <summary>
    /// Inserimento del numero di telefono (prodotti con m_noRead "1"). FrmExecuteRecharge legge
    /// m_number direttamente: "" vuol dire numero mancante.
    /// </summary>
    public class vwER1 : UserControl {

        private IContainer components = null;
        private Label lbNumber;
        private TextBox txNumber;

        public string m_number = "";

        /// <summary>
        /// parms non vuoto e' un numero da riproporre (vendita ripetuta o barcode decodificato).
        /// </summary>
        public vwER1(string parms) {
            InitializeComponent();
            // Setting the text here already runs the digit filter. A reused number with spaces or
            // a plus sign comes through as digits only, and m_number is filled at once.
            if(!parms.Equals("")) this.txNumber.Text = parms;
        }

        /// <summary>
        /// Solo cifre: ogni altro carattere viene tolto e m_number segue il testo della casella.
        /// </summary>
        private void txNumber_TextChanged(object sender, EventArgs e) {
            string w_digits = "";
            foreach(char w_c in this.txNumber.Text) if(w_c >= '0' && w_c <= '9') w_digits += w_c;
            if(!w_digits.Equals(this.txNumber.Text)) {
                // Replacing the text raises this handler again. That second pass finds only digits
                // and sets m_number. The caret is moved to the end so that typing continues there.
                this.txNumber.Text = w_digits;
                this.txNumber.SelectionStart = w_digits.Length;
            }
            this.m_number = this.txNumber.Text;
        }
        private void vwER1_Load(object sender, EventArgs e) {
            // Places the caret after any prefilled number.
            this.txNumber.Select(this.txNumber.Text.Length, 0);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(vwER1));
            this.lbNumber = new Label();
            this.txNumber = new TextBox();
            this.SuspendLayout();
            // 
            // lbNumber
            // 
            this.lbNumber.BackColor = Color.Transparent;
            this.lbNumber.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbNumber.ForeColor = Color.Silver;
            this.lbNumber.Location = new Point(150, 295);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new Size(300, 30);
            this.lbNumber.TabIndex = 0;
            this.lbNumber.Text = "Numero di telefono";
            this.lbNumber.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txNumber
            // 
            this.txNumber.BackColor = Color.Orange;
            this.txNumber.Font = new Font("Tahoma", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txNumber.ForeColor = Color.Black;
            this.txNumber.Location = new Point(150, 345);
            this.txNumber.MaxLength = 15;
            this.txNumber.Name = "txNumber";
            this.txNumber.Size = new Size(300, 36);
            this.txNumber.TabIndex = 1;
            this.txNumber.TextAlign = HorizontalAlignment.Center;
            this.txNumber.TextChanged += new EventHandler(this.txNumber_TextChanged);
            // 
            // vwER1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Center;
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.txNumber);
            this.DoubleBuffered = true;
            this.Name = "vwER1";
            this.Size = new Size(600, 555);
            this.Load += new EventHandler(this.vwER1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
