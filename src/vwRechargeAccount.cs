/*
 * Shows the operator's recharge account code and the recharge service address as large labels. The
 * code comes from the main form's m_rechargeAccountCode and the address from the constructor
 * argument. Both are read once, at construction, so the labels do not follow later changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Riepilogo del conto ricarica online: il codice conto dell'operatore e l'indirizzo del servizio
    /// </summary>
    public class vwRechargeAccount : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbCodeTitle;
        private System.Windows.Forms.Label lbCode;
        private System.Windows.Forms.Label lbUrlTitle;
        private System.Windows.Forms.Label lbUrl;
        private System.ComponentModel.IContainer components = null;
        private FrmMain m_main = null;

        public vwRechargeAccount(FrmMain main, Size theSize, string wsUrl)
        {
            m_main = main;
            InitializeComponent();

            SetPanelSize(theSize);
            // InitializeComponent must run first, because it creates the labels filled here.
            lbCode.Text = m_main.m_rechargeAccountCode;
            lbUrl.Text = wsUrl;
        }

        private void SetPanelSize(Size theSize)
        {
            this.Size = new Size(theSize.Width, theSize.Height);
            this.Location = new System.Drawing.Point(0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates an auto-sized transparent label at the left margin. The y argument stacks the
        /// labels so that each title sits above the value it describes.
        /// </summary>
        private Label NewLabel(string name, float size, FontStyle style, Color color, int y, string text)
        {
            Label l = new System.Windows.Forms.Label();
            l.AutoSize = true;
            l.BackColor = System.Drawing.Color.Transparent;
            l.Font = new System.Drawing.Font("Tahoma", size, style, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            l.ForeColor = color;
            l.Location = new System.Drawing.Point(12, y);
            l.Name = name;
            l.Text = text;
            return l;
        }

        #region Codice generato da Progettazione componenti
        private void InitializeComponent()
        {
            Color grey = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.SuspendLayout();
            this.lbTitle = NewLabel("lbTitle", 20.25F, FontStyle.Regular, grey, 4, "Conto ricarica online");
            this.lbCodeTitle = NewLabel("lbCodeTitle", 12F, FontStyle.Regular, grey, 70, "Codice conto da indicare per la ricarica:");
            this.lbCode = NewLabel("lbCode", 27.75F, FontStyle.Bold, System.Drawing.Color.White, 100, "");
            this.lbUrlTitle = NewLabel("lbUrlTitle", 12F, FontStyle.Regular, grey, 170, "Servizio di ricarica:");
            this.lbUrl = NewLabel("lbUrl", 14.25F, FontStyle.Regular, System.Drawing.Color.White, 200, "");
            // 
            // vwRechargeAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            this.Controls.Add(this.lbUrl);
            this.Controls.Add(this.lbUrlTitle);
            this.Controls.Add(this.lbCode);
            this.Controls.Add(this.lbCodeTitle);
            this.Controls.Add(this.lbTitle);
            this.Name = "vwRechargeAccount";
            this.Size = new System.Drawing.Size(887, 529);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
