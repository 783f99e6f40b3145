/*
 * A user control that reads a barcode, typed or scanned, and passes it to the main form's
 * SearchBarcode. A flag fixed at construction chooses between a transaction search and a plain
 * read, and sets the title to match. Pressing Enter in the text box, or clicking the search panel
 * or its label, queues Search with BeginInvoke, so it runs after the current event handler
 * returns. Search warns and stops when the trimmed code is empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Lettura di un codice a barre, digitato o letto da uno scanner che termina con Invio
    /// </summary>
    public class vwBarcode : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbCode;
        private System.Windows.Forms.TextBox txBarcode;
        private System.Windows.Forms.Panel pnSearch;
        private System.Windows.Forms.Label lbSearch;
        private System.ComponentModel.IContainer components = null;
        private FrmMain m_main = null;
        /// <summary>
        /// Set only in the constructor, passed unchanged to SearchBarcode.
        /// </summary>
        private bool m_transaction = false;

        public vwBarcode(FrmMain main, Size theSize, bool transaction)
        {
            m_main = main;
            m_transaction = transaction;
            InitializeComponent();

            // Must follow InitializeComponent, which sets the designer size of 887x529 and would
            // overwrite an earlier call.
            SetPanelSize(theSize);
            lbTitle.Text = transaction ? "Ricerca transazione da codice a barre" : "Lettura codice a barre";
            // Focuses the box so scanner keystrokes land in it without a click.
            this.ActiveControl = txBarcode;
        }

        private void SetPanelSize(Size theSize)
        {
            this.Size = new Size(theSize.Width, theSize.Height);
            this.Location = new System.Drawing.Point(0, 0);
        }

        /// <summary>
        /// Avvia la ricerca. SearchBarcode chiude questa vista (Release) prima di tornare:
        /// dopo la chiamata non si tocca piu' nulla della vista.
        /// </summary>
        private void Search()
        {
            // A code of only spaces trims to empty and takes the warning path.
            string code = txBarcode.Text.Trim();
            if (code.Equals(""))
            {
                MessageBox.Show("Inserire o leggere il codice a barre", "Attenzione");
                return;
            }
            m_main.SearchBarcode(code, m_transaction);
        }

        private void txBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter key from reaching the TextBox itself.
                e.SuppressKeyPress = true;
                // La ricerca parte dopo la gestione del tasto, non dentro la casella che verra' chiusa
                BeginInvoke(new MethodInvoker(Search));
            }
        }

        private void pnSearch_Click(object sender, System.EventArgs e)
        {
            // The label fills the whole panel, so its Click is wired to this handler too.
            BeginInvoke(new MethodInvoker(Search));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwBarcode));
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbCode = new System.Windows.Forms.Label();
            this.txBarcode = new System.Windows.Forms.TextBox();
            this.pnSearch = new System.Windows.Forms.Panel();
            this.lbSearch = new System.Windows.Forms.Label();
            this.pnSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.lbTitle.Location = new System.Drawing.Point(8, 4);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.TabIndex = 0;
            // 
            // lbCode
            // 
            this.lbCode.AutoSize = true;
            this.lbCode.BackColor = System.Drawing.Color.Transparent;
            this.lbCode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCode.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.lbCode.Location = new System.Drawing.Point(12, 70);
            this.lbCode.Name = "lbCode";
            this.lbCode.TabIndex = 1;
            this.lbCode.Text = "Codice VPTPLUS (digitare o leggere con lo scanner):";
            // 
            // txBarcode
            // 
            this.txBarcode.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txBarcode.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txBarcode.Location = new System.Drawing.Point(16, 100);
            this.txBarcode.MaxLength = 32;
            this.txBarcode.Name = "txBarcode";
            this.txBarcode.Size = new System.Drawing.Size(320, 40);
            this.txBarcode.TabIndex = 2;
            this.txBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txBarcode_KeyDown);
            // 
            // pnSearch
            // 
            this.pnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnSearch.BackgroundImage")));
            this.pnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnSearch.Controls.Add(this.lbSearch);
            this.pnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnSearch.Location = new System.Drawing.Point(352, 100);
            this.pnSearch.Name = "pnSearch";
            this.pnSearch.Size = new System.Drawing.Size(120, 40);
            this.pnSearch.TabIndex = 3;
            this.pnSearch.Click += new System.EventHandler(this.pnSearch_Click);
            // 
            // lbSearch
            // 
            this.lbSearch.BackColor = System.Drawing.Color.Transparent;
            this.lbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSearch.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbSearch.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            this.lbSearch.Name = "lbSearch";
            this.lbSearch.Text = "Cerca";
            this.lbSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSearch.Click += new System.EventHandler(this.pnSearch_Click);
            // 
            // vwBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            this.Controls.Add(this.pnSearch);
            this.Controls.Add(this.txBarcode);
            this.Controls.Add(this.lbCode);
            this.Controls.Add(this.lbTitle);
            this.Name = "vwBarcode";
            this.Size = new System.Drawing.Size(887, 529);
            this.pnSearch.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
