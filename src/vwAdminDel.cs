/*
 * Shows a list of suspended transactions parsed from one delimited string and lets the user cancel
 * one by clicking it. The owner passes the main form to the constructor and later hands the raw
 * data to SetResult, which stores it and fills the list through LoadTransactions. Each filter text
 * box calls LoadTransactions again with a "U:" or "B:" prefixed filter, and the stored string is
 * re-parsed each time. A confirmed row click hands that row's code to the main form's DoAdminDel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
	public class vwAdminDel : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.ListView lvTransaction;
        private System.Windows.Forms.ImageList imLevel3;
        private System.Windows.Forms.Label lbTitle;
        private TextBox txFilterUsername;
        private TextBox txFilterBarcode;

        /// <summary>
        /// Disposing the components container also releases imLevel3, which InitializeComponent
        /// creates inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti
        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwAdminDel));
            this.lvTransaction = new System.Windows.Forms.ListView();
            this.imLevel3 = new System.Windows.Forms.ImageList(this.components);
            this.lbTitle = new System.Windows.Forms.Label();
            this.txFilterUsername = new System.Windows.Forms.TextBox();
            this.txFilterBarcode = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lvTransaction
            // 
            this.lvTransaction.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            this.lvTransaction.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lvTransaction.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.lvTransaction.FullRowSelect = true;
            this.lvTransaction.Location = new System.Drawing.Point(0, 97);
            this.lvTransaction.Name = "lvTransaction";
            this.lvTransaction.Size = new System.Drawing.Size(635, 219);
            this.lvTransaction.SmallImageList = this.imLevel3;
            this.lvTransaction.TabIndex = 0;
            this.lvTransaction.UseCompatibleStateImageBehavior = false;
            this.lvTransaction.View = System.Windows.Forms.View.Details;
            this.lvTransaction.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvTransaction_ColumnWidthChanging);
            this.lvTransaction.Click += new System.EventHandler(this.lvTransaction_Click);
            // 
            // imLevel3
            // 
            this.imLevel3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imLevel3.ImageStream")));
            this.imLevel3.TransparentColor = System.Drawing.Color.Transparent;
            this.imLevel3.Images.SetKeyName(0, "empty.png");
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.lbTitle.Location = new System.Drawing.Point(8, 4);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(340, 33);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "Elenco Transazioni Sospese";
            // 
            // txFilterUsername
            // 
            this.txFilterUsername.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txFilterUsername.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txFilterUsername.Location = new System.Drawing.Point(39, 61);
            this.txFilterUsername.MaxLength = 12;
            this.txFilterUsername.Name = "txFilterUsername";
            this.txFilterUsername.Size = new System.Drawing.Size(79, 27);
            this.txFilterUsername.TabIndex = 10;
            this.txFilterUsername.TextChanged += new System.EventHandler(this.txFilterUsername_TextChanged);
            // 
            // txFilterBarcode
            // 
            this.txFilterBarcode.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txFilterBarcode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txFilterBarcode.Location = new System.Drawing.Point(719, 61);
            this.txFilterBarcode.MaxLength = 13;
            this.txFilterBarcode.Name = "txFilterBarcode";
            this.txFilterBarcode.Size = new System.Drawing.Size(98, 27);
            this.txFilterBarcode.TabIndex = 11;
            this.txFilterBarcode.TextChanged += new System.EventHandler(this.txFilterBarcode_TextChanged);
            // 
            // vwAdminDel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            this.Controls.Add(this.txFilterBarcode);
            this.Controls.Add(this.txFilterUsername);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lvTransaction);
            this.Name = "vwAdminDel";
            this.Size = new System.Drawing.Size(887, 529);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Main form that receives the code of each transaction the user confirms for cancellation.
        /// </summary>
        private FrmMain m_main=null;
        /// <summary>
        /// InitializeComponent must run first, because SetPanelSize and the column setup both use
        /// lvTransaction. The seven columns follow the item layout built in LoadTransactions: an
        /// empty 32-pixel image column, then user, phone, date, description, amount and code.
        /// </summary>
        public  vwAdminDel(FrmMain main,Size theSize)
        {
            m_main = main;
            InitializeComponent();

            SetPanelSize(theSize);

            lvTransaction.LargeImageList = imLevel3;

            lvTransaction.Columns.Add("", 32, System.Windows.Forms.HorizontalAlignment.Center);

            lvTransaction.Columns.Add("Username", 200, System.Windows.Forms.HorizontalAlignment.Left);
            lvTransaction.Columns.Add("Telefono", 100, System.Windows.Forms.HorizontalAlignment.Left);
            lvTransaction.Columns.Add("Data", 150, System.Windows.Forms.HorizontalAlignment.Left);
            lvTransaction.Columns.Add("Descrizione", 160, System.Windows.Forms.HorizontalAlignment.Left);
            lvTransaction.Columns.Add("Valore", 60, System.Windows.Forms.HorizontalAlignment.Left);
            lvTransaction.Columns.Add("LorveTra Code", 130, System.Windows.Forms.HorizontalAlignment.Center); 
        }

        /// <summary>
        /// Raw data from SetResult, kept so that a filter change can re-parse it; until SetResult
        /// runs it is empty and the list stays empty.
        /// </summary>
        private string m_transactions = "";
        private string m_period   = "";

        private bool m_stp=false;
        private bool m_selection=false;

        public string toDate = "";
        public string fromDate = "";

        /// <summary>
        /// The list always reloads unfiltered here, even if a filter box still holds text.
        /// </summary>
        public void SetResult(string result)
        {
             m_transactions=result;
             LoadTransactions("");
        }

        /// <summary>
        /// The list takes the full width and the height minus 100, which leaves the top strip for
        /// the title and filters; 887 by 529 gives a list of 887 by 429.
        /// </summary>
        private void SetPanelSize(Size theSize)
        {
            this.Size=new Size(theSize.Width,theSize.Height);
            this.Location=new System.Drawing.Point(0,0);
            lvTransaction.Size=new Size(theSize.Width,theSize.Height-100);
        }

        /// <summary>
        /// An empty filter shows every record. "B:" matches the code as a case-sensitive substring,
        /// and "U:" matches the user ignoring case. A bare prefix such as "U:" matches every
        /// record, since Contains of an empty string is true.
        /// </summary>
        private void LoadTransactions(string filter)
        {
            lvTransaction.Items.Clear();
            // Records are separated by "|s3p@r|" and fields by "|s3p@|". Each record must have at
            // least six fields: user, date, description, amount, code and phone.
            string[] records = m_transactions.Split(new string[] { "|s3p@r|" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < records.Length; i++)
            {
                // None keeps empty fields, so each field stays at a fixed position.
                String[] fields = records[i].Split(new string[] { "|s3p@|" }, StringSplitOptions.None);
                String user = fields[0];
                String date = fields[1];
                String descri = fields[2];
                String amount = fields[3];
                // An empty amount is replaced so the trimming below has at least four characters to
                // work on.
                if (amount.Equals("")) amount = "0000";
                String code = fields[4];
                String phone = fields[5];
                bool showThis = false;
                if (filter.Equals("")) showThis = true;
                else if (filter.StartsWith("B:") && code.Contains(filter.Substring(2))) showThis = true;
                else if (filter.StartsWith("U:") && user.ToUpper().Contains(filter.Substring(2).ToUpper())) showThis = true;
                    
                if (showThis)
                {

                    // The last character of the amount is dropped and a comma is inserted before the
                    // final two, so "12345" becomes "12,34". An amount shorter than three characters
                    // after the drop throws.
                    amount = amount.Substring(0, amount.Length - 1);
                    // The empty-amount default "0000" becomes "000" and then "0,00".
                    amount = amount.Insert(amount.Length - 2, ",");
                    ListViewItem item = new System.Windows.Forms.ListViewItem();
                    item.ImageIndex = 0;
                    item.SubItems.Add(user.ToUpper());
                    // Sub-item 6 holds the code, which the click handler reads as the id.
                    item.SubItems.Add(phone);
                    item.SubItems.Add(date);
                    item.SubItems.Add(descri);
                    item.SubItems.Add(amount);
                    item.SubItems.Add(code);
                    lvTransaction.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Takes the first selected row. DoAdminDel runs only on Yes, and the list is not reloaded
        /// here afterwards.
        /// </summary>
        private void lvTransaction_Click(object sender, System.EventArgs e)
        {
            string id=lvTransaction.SelectedItems[0].SubItems[6].Text;
            DialogResult res = MessageBox.Show("Vuoi annullare la transazione selezionata ("+id+")?", "Annulla transazione", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                m_main.DoAdminDel(id);
            }
        }

        /// <summary>
        /// Each keystroke re-parses every stored record. The two filters do not combine: the box
        /// edited last decides the list, and the other box's text is ignored.
        /// </summary>
        private void txFilterUsername_TextChanged(object sender, EventArgs e)
        {
            LoadTransactions("U:" + txFilterUsername.Text);
        }

        private void txFilterBarcode_TextChanged(object sender, EventArgs e)
        {
            LoadTransactions("B:" + txFilterBarcode.Text);
        }

        /// <summary>
        /// Resetting NewWidth to the current width and cancelling keeps every column at its set
        /// width.
        /// </summary>
        private void lvTransaction_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            e.NewWidth = lvTransaction.Columns[e.ColumnIndex].Width;
            e.Cancel = true;
        }
    }

}
