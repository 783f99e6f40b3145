/*
 * Lists the BOL001 payment slips the operator has booked and hands the chosen one back to FrmMain.
 * The caller creates the control with the main form and the area size, then passes the server
 * reply to LoadPayments. LoadPayments turns each valid record into a row and keeps the raw record
 * in the row's Tag. Clicking a row passes that raw record to PayBooked, and the new-slip button
 * passes the fixed marker "NEW". Column widths stay fixed because every resize is cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Elenco dei bollettini BOL001 prenotati dall'operatore
    /// </summary>
    public class vwBookedPayment : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.ListView lvPayments;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel pnNew;
        private System.Windows.Forms.Label lbNew;
        private System.ComponentModel.IContainer components = null;
        private FrmMain m_main = null;

        public vwBookedPayment(FrmMain main, Size theSize)
        {
            m_main = main;
            InitializeComponent();

            SetPanelSize(theSize);

            lvPayments.Columns.Add("Nominativo", 260, System.Windows.Forms.HorizontalAlignment.Left);
            lvPayments.Columns.Add("Conto corrente", 150, System.Windows.Forms.HorizontalAlignment.Left);
            // The Causale column takes the width the other three columns leave (260+150+100=510,
            // plus a margin). At a width of 887 it is 347, and it never drops below 200.
            lvPayments.Columns.Add("Causale", Math.Max(200, theSize.Width - 540), System.Windows.Forms.HorizontalAlignment.Left);
            lvPayments.Columns.Add("Importo", 100, System.Windows.Forms.HorizontalAlignment.Right);
        }

        private void SetPanelSize(Size theSize)
        {
            this.Size = new Size(theSize.Width, theSize.Height);
            this.Location = new System.Drawing.Point(0, 0);
            // The list starts 100 pixels down, below the title and the new-slip button, so its
            // height is the area height minus those 100 pixels.
            lvPayments.Size = new Size(theSize.Width, theSize.Height - 100);
        }

        /// <summary>
        /// Carica i bollettini: record separati da "|s3p@|", ciascuno nel formato prenotato di vwERBOL1
        /// id|s3p|nome|s3p|cognome|s3p|importo in millesimi|s3p|CC|s3p|causale. ";" = nessun bollettino;
        /// i record che non hanno 6 campi sono scartati.
        /// </summary>
        public void LoadPayments(string res)
        {
            lvPayments.Items.Clear();
            // A null reply counts as empty. The ";" reply gives one record with a single field,
            // which the six-field check drops, so the list ends up empty.
            foreach (string rec in (res ?? "").Split(new string[] { "|s3p@|" }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Stessa divisione di vwERBOL1, che blocca il bollettino solo con 6 campi non vuoti
                string[] p = rec.Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length != 6) continue;

                // The first column shows name and surname joined by a space, with escaped
                // apostrophes turned back into plain ones.
                ListViewItem item = new ListViewItem((p[1] + " " + p[2]).Replace("\\'", "'"));
                item.SubItems.Add(p[4]);
                item.SubItems.Add(p[5].Replace("\\'", "'"));
                item.SubItems.Add(Euro(p[3]));
                // The record is kept unchanged so that a click can pass it to PayBooked as it
                // arrived.
                item.Tag = rec;
                lvPayments.Items.Add(item);
            }
        }

        /// <summary>
        /// Importo in millesimi ("12500") mostrato in euro ("12,50"); se ha gia' un separatore resta com'e'
        /// </summary>
        private string Euro(string amount)
        {
            long v;
            if (amount.Contains(",") || amount.Contains(".") || !long.TryParse(amount, out v)) return amount;
            // Example: "12500" gives 12 and 1250 % 100 = 50, so the result is "12,50". The last
            // thousandths digit is dropped, not rounded.
            return (v / 1000) + "," + ((v / 10) % 100).ToString("00");
        }

        private void lvPayments_Click(object sender, System.EventArgs e)
        {
            if (lvPayments.SelectedItems.Count == 0) return;
            // The list allows only one selection, so the first selected item is the row that was
            // clicked.
            m_main.PayBooked("BOL001", (string)lvPayments.SelectedItems[0].Tag);
        }

        private void pnNew_Click(object sender, System.EventArgs e)
        {
            // Parametro non vuoto e ne' di 6 ne' di 9 campi: vwERBOL1 apre un bollettino vuoto
            m_main.PayBooked("BOL001", "NEW");
        }

        private void lvPayments_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            e.NewWidth = lvPayments.Columns[e.ColumnIndex].Width;
            // Putting back the current width and cancelling keeps the layout set in the
            // constructor.
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti
        /// <summary>
        /// lbNew fills pnNew, so pnNew_Click is wired to both controls and the whole button
        /// responds to a click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwBookedPayment));
            this.lvPayments = new System.Windows.Forms.ListView();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnNew = new System.Windows.Forms.Panel();
            this.lbNew = new System.Windows.Forms.Label();
            this.pnNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvPayments
            // 
            this.lvPayments.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            this.lvPayments.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lvPayments.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.lvPayments.FullRowSelect = true;
            this.lvPayments.Location = new System.Drawing.Point(0, 100);
            this.lvPayments.MultiSelect = false;
            this.lvPayments.Name = "lvPayments";
            this.lvPayments.Size = new System.Drawing.Size(887, 429);
            this.lvPayments.TabIndex = 0;
            this.lvPayments.UseCompatibleStateImageBehavior = false;
            this.lvPayments.View = System.Windows.Forms.View.Details;
            this.lvPayments.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvPayments_ColumnWidthChanging);
            this.lvPayments.Click += new System.EventHandler(this.lvPayments_Click);
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.lbTitle.Location = new System.Drawing.Point(8, 4);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "Bollettini prenotati";
            // 
            // pnNew
            // 
            this.pnNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnNew.BackgroundImage")));
            this.pnNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnNew.Controls.Add(this.lbNew);
            this.pnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnNew.Location = new System.Drawing.Point(14, 52);
            this.pnNew.Name = "pnNew";
            this.pnNew.Size = new System.Drawing.Size(180, 40);
            this.pnNew.TabIndex = 2;
            this.pnNew.Click += new System.EventHandler(this.pnNew_Click);
            // 
            // lbNew
            // 
            this.lbNew.BackColor = System.Drawing.Color.Transparent;
            this.lbNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNew.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbNew.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            this.lbNew.Name = "lbNew";
            this.lbNew.Text = "Nuovo bollettino";
            this.lbNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbNew.Click += new System.EventHandler(this.pnNew_Click);
            // 
            // vwBookedPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            this.Controls.Add(this.pnNew);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lvPayments);
            this.Name = "vwBookedPayment";
            this.Size = new System.Drawing.Size(887, 529);
            this.pnNew.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
