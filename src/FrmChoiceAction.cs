/*
 * Modal action picker: the constructor chooses which of five image panels are visible from two
 * flags. Clicking a visible panel stores a keyword in m_returned and sets DialogResult to OK,
 * which closes the form when it was opened with ShowDialog. The caller then reads m_returned to
 * learn which action was chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    public class FrmChoiceAction : Form
    {
        private IContainer components = null;
        private Panel pnPay;
        private Panel pnRepeat;
        private Panel pnPrint;
        private Panel pnCancel;
        private Panel pnAsync;

        /// <summary>
        /// Stays empty until a panel is clicked. Every handler, cancel included, sets DialogResult
        /// to OK, so callers must tell cancel apart by this string, not by the dialog result.
        /// </summary>
        public string m_returned = "";
        
        /// <summary>
        /// Panels start visible from the designer, and pnCancel is never hidden. With verify true,
        /// only pnAsync, pnPrint and pnCancel remain. With verify false, pnAsync is hidden;
        /// paid=true shows print and repeat, and paid=false shows pay.
        /// </summary>
        public FrmChoiceAction(bool paid, bool verify) {
            InitializeComponent();
            pnAsync.Visible = verify;
            if(verify) {
                pnPay.Visible = !verify;
                pnRepeat.Visible = !verify;
            } else {
                pnPay.Visible = !(paid);
                pnPrint.Visible = (paid);
                pnRepeat.Visible = (paid);
            }
        }
        private void pnPay_Click(object sender, EventArgs e) {
            this.m_returned = "pay";
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void pnRepeat_Click(object sender, EventArgs e) {
            this.m_returned = "repeat";
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void pnPrint_Click(object sender, EventArgs e) {
            this.m_returned = "print";
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void pnCancel_Click(object sender, EventArgs e) {
            this.m_returned = "cancel";
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void pnAsync_Click(object sender, EventArgs e) {
            m_returned = "async";
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmChoiceAction));
            this.pnPay = new Panel();
            this.pnRepeat = new Panel();
            this.pnPrint = new Panel();
            this.pnCancel = new Panel();
            this.pnAsync = new Panel();
            this.SuspendLayout();
            // 
            // pnPay
            // 
            this.pnPay.BackgroundImage = ((Image)(resources.GetObject("pnPay.BackgroundImage")));
            this.pnPay.BackgroundImageLayout = ImageLayout.Center;
            this.pnPay.Location = new Point(16, 51);
            this.pnPay.Name = "pnPay";
            this.pnPay.Size = new Size(92, 92);
            this.pnPay.TabIndex = 0;
            this.pnPay.Click += new EventHandler(this.pnPay_Click);
            // 
            // pnRepeat
            // 
            this.pnRepeat.BackgroundImage = ((Image)(resources.GetObject("pnRepeat.BackgroundImage")));
            this.pnRepeat.BackgroundImageLayout = ImageLayout.Center;
            this.pnRepeat.Location = new Point(134, 51);
            this.pnRepeat.Name = "pnRepeat";
            this.pnRepeat.Size = new Size(92, 92);
            this.pnRepeat.TabIndex = 1;
            this.pnRepeat.Click += new EventHandler(this.pnRepeat_Click);
            // 
            // pnPrint
            // 
            this.pnPrint.BackgroundImage = ((Image)(resources.GetObject("pnPrint.BackgroundImage")));
            this.pnPrint.BackgroundImageLayout = ImageLayout.Center;
            this.pnPrint.Location = new Point(370, 51);
            this.pnPrint.Name = "pnPrint";
            this.pnPrint.Size = new Size(92, 92);
            this.pnPrint.TabIndex = 1;
            this.pnPrint.Click += new EventHandler(this.pnPrint_Click);
            // 
            // pnCancel
            // 
            this.pnCancel.BackgroundImage = ((Image)(resources.GetObject("pnCancel.BackgroundImage")));
            this.pnCancel.BackgroundImageLayout = ImageLayout.Center;
            this.pnCancel.Location = new Point(489, 51);
            this.pnCancel.Name = "pnCancel";
            this.pnCancel.Size = new Size(92, 92);
            this.pnCancel.TabIndex = 1;
            this.pnCancel.Click += new EventHandler(this.pnCancel_Click);
            // 
            // pnAsync
            // 
            this.pnAsync.BackgroundImage = ((Image)(resources.GetObject("pnAsync.BackgroundImage")));
            this.pnAsync.BackgroundImageLayout = ImageLayout.Center;
            this.pnAsync.Location = new Point(252, 51);
            this.pnAsync.Name = "pnAsync";
            this.pnAsync.Size = new Size(92, 92);
            this.pnAsync.TabIndex = 2;
            this.pnAsync.Click += new EventHandler(this.pnAsync_Click);
            // 
            // FrmChoiceAction
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.ClientSize = new Size(598, 198);
            this.ControlBox = false;
            this.Controls.Add(this.pnAsync);
            this.Controls.Add(this.pnCancel);
            this.Controls.Add(this.pnPrint);
            this.Controls.Add(this.pnRepeat);
            this.Controls.Add(this.pnPay);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(600, 200);
            this.MinimumSize = new Size(600, 200);
            this.Name = "FrmChoiceAction";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
