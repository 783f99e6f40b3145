/*
 * Dialog that waits for a 50-character barcode in its text box, splits it into four
 * length-prefixed fields and stores them in the public m_ strings. Every edit of the box is
 * checked. A full-length code that parses closes the form. One that does not parse is wiped, so
 * the next scan starts fresh. The caller reads m_codice, m_cc, m_importo and m_tipo after the
 * dialog closes; they keep their empty defaults if the user leaves with the exit button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    public class FrmBOLBarcode : Form
    {
        private Button btExit;
        private Label lbTitle;
        private Panel pnImage;
        private TextBox txBarcode;
        private IContainer components = null;
        public string m_cc = "";
        public string m_codice = "";
        public string m_importo = "";
        public string m_tipo = "";
        public FrmBOLBarcode()
        {
            this.InitializeComponent();
            this.txBarcode.Focus();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmBOLBarcode));
            this.btExit = new Button();
            this.lbTitle = new Label();
            this.pnImage = new Panel();
            this.txBarcode = new TextBox();
            this.SuspendLayout();
            this.btExit.BackColor = Color.Red;
            this.btExit.Font = new Font("Tahoma", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btExit.ForeColor = Color.Black;
            this.btExit.Location = new Point(184, 361);
            this.btExit.Name = "btExit";
            this.btExit.Size = new Size(126, 60);
            this.btExit.TabIndex = 4;
            this.btExit.Text = "Esci";
            this.btExit.UseVisualStyleBackColor = false;
            this.btExit.Click += new EventHandler(this.btExit_Click);
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = Color.Transparent;
            this.lbTitle.Font = new Font("Tahoma", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lbTitle.ForeColor = Color.Silver;
            this.lbTitle.Location = new Point(48, 9);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(411, 39);
            this.lbTitle.TabIndex = 2;
            this.lbTitle.Text = "Leggi Barcode del Bollettino";
            this.pnImage.BackgroundImage = (Image)resources.GetObject("pnImage.BackgroundImage");
            this.pnImage.Location = new Point(101, 75);
            this.pnImage.Name = "pnImage";
            this.pnImage.Size = new Size(301, 193);
            this.pnImage.TabIndex = 3;
            this.txBarcode.BackColor = Color.Black;
            this.txBarcode.Font = new Font("Tahoma", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txBarcode.ForeColor = Color.Silver;
            this.txBarcode.Location = new Point(12, 297);
            this.txBarcode.MaxLength = 50;
            this.txBarcode.Name = "txBarcode";
            this.txBarcode.Size = new Size(474, 30);
            this.txBarcode.TabIndex = 1;
            this.txBarcode.TextChanged += new EventHandler(this.txBarcode_TextChanged);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.ClientSize = new Size(498, 438);
            this.ControlBox = false;
            this.Controls.Add(this.txBarcode);
            this.Controls.Add(this.pnImage);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.lbTitle);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximumSize = new Size(500, 440);
            this.MinimumSize = new Size(500, 440);
            this.Name = "FrmBOLBarcode";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private void btExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        private void txBarcode_TextChanged(object sender, EventArgs e)
        {
            bool parsed = false;
            // Parsing waits until the text is exactly 50 characters, the box's MaxLength, so
            // shorter input is left alone.
            if (this.txBarcode.Text.Length == 50)
            {
                try
                {
                    string barcode = this.txBarcode.Text;
                    int pos = 0;
                    int length = 0;
                    // Each field is a decimal length followed by that many characters: two-digit
                    // lengths for the first three fields and one digit for the last. For example,
                    // text starting "03ABC" gives m_codice "ABC", and the next length is read from
                    // position 5.
                    length = Convert.ToInt32(barcode.Substring(pos, 2));
                    pos += 2;
                    this.m_codice = barcode.Substring(pos, length);
                    pos += length;
                    length = Convert.ToInt32(barcode.Substring(pos, 2));
                    pos += 2;
                    this.m_cc = barcode.Substring(pos, length);
                    pos += length;
                    length = Convert.ToInt32(barcode.Substring(pos, 2));
                    pos += 2;
                    this.m_importo = barcode.Substring(pos, length);
                    pos += length;
                    length = Convert.ToInt32(barcode.Substring(pos, 1));
                    pos++;
                    this.m_tipo = barcode.Substring(pos, length);
                    parsed = true;
                }
                catch (Exception)
                {
                    // A non-numeric length or a length that runs past the end throws. Clearing the
                    // box raises TextChanged again with empty text, which does nothing.
                    this.txBarcode.Text = "";
                }
            }
            if (parsed)
            {
                // Reuses the exit handler to close the form once all four fields are stored.
                this.btExit_Click(this, null);
            }
        }
    }
}
