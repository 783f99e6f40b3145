/*
 * Shows a web page inside the action area. The constructor sizes the control to the given area and
 * sends the docked browser to the given address.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Pagina web mostrata dentro l'area azioni
    /// </summary>
    public class vwBrowser : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.WebBrowser wbPage;
        private System.ComponentModel.IContainer components = null;
        private FrmMain m_main = null;

        public vwBrowser(FrmMain main, Size theSize, string url)
        {
            m_main = main;
            InitializeComponent();

            SetPanelSize(theSize);
            // If navigation throws, the exception is swallowed and the page stays blank; the view
            // is still created.
            try { wbPage.Navigate(url); }
            catch (System.Exception) { }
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

        #region Codice generato da Progettazione componenti
        /// <summary>
        /// The browser is docked to fill the control, so it follows the size set by SetPanelSize.
        /// Script errors on the page raise no dialogs.
        /// </summary>
        private void InitializeComponent()
        {
            this.wbPage = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wbPage
            // 
            this.wbPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbPage.Name = "wbPage";
            this.wbPage.ScriptErrorsSuppressed = true;
            this.wbPage.TabIndex = 0;
            // 
            // vwBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            this.Controls.Add(this.wbPage);
            this.Name = "vwBrowser";
            this.Size = new System.Drawing.Size(887, 529);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
