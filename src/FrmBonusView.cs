/*
 * Shows a read-only bonus summary. The header labels show the given strings verbatim. The
 * constructor parses the records in data into list rows while summing their values as whole
 * thousandths of a euro in a long, and Euro formats them only for display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Riepilogo bonus (sola lettura): utente, importo e bonus scelti, e le transazioni del mese.
    /// data ha il formato di SearchTransaction: record separati da "|s3p@r|", campi da "|s3p@|"
    /// ([0] prodotto, [1] descrizione, [2] valore in millesimi, [3] data, [5] codice).
    /// </summary>
    public class FrmBonusView : Form
    {
        private IContainer components = null;
        private Label lbTitle;
        private Label lbInfo;
        private Label lbTotal;
        private ListView lvTransaction;
        private ColumnHeader chDate;
        private ColumnHeader chProduct;
        private ColumnHeader chDescription;
        private ColumnHeader chCode;
        private ColumnHeader chValue;
        private Button btExit;

        public FrmBonusView(string username, string bonus, string importo, string data)
        {
            InitializeComponent();
            lbTitle.Text = "Bonus " + username;
            lbInfo.Text = "Importo: " + importo + " - Bonus: " + bonus;
            long total = 0;
            // Empty records are dropped, so a trailing separator adds no row. Fields keep their
            // empty entries, so their positions stay fixed.
            foreach (string r in (data ?? "").Split(new string[] { "|s3p@r|" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = r.Split(new string[] { "|s3p@|" }, StringSplitOptions.None);
                long v;
                // A missing or non-numeric value counts as 0 and shows as "0,00". The row still
                // appears, and the operation count includes it.
                if (f.Length < 3 || !long.TryParse(f[2], out v)) v = 0;
                total += v;
                // Subitems follow the column order date, product, description, code, value. Short
                // records get "" for any absent field.
                ListViewItem item = new ListViewItem(f.Length > 3 ? f[3] : "");
                item.SubItems.Add(f[0]);
                item.SubItems.Add(f.Length > 1 ? f[1] : "");
                item.SubItems.Add(f.Length > 5 ? f[5] : "");
                item.SubItems.Add(Euro(v));
                lvTransaction.Items.Add(item);
            }
            lbTotal.Text = "Totale: " + Euro(total) + " € (" + lvTransaction.Items.Count + " operazioni)";
        }
        /// <summary>
        /// Millesimi di euro in euro con 2 decimali e virgola: 12500 diventa "12,50".
        /// </summary>
        private static string Euro(long thousandths)
        {
            // Dividing by 1000m keeps the fraction that integer division would drop. The invariant
            // format produces a dot, which is then swapped for a comma. Example: -1500 gives
            // "-1,50".
            return (thousandths / 1000m).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture).Replace('.', ',');
        }
        private void btExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmBonusView));
            this.lbTitle = new Label();
            this.lbInfo = new Label();
            this.lbTotal = new Label();
            this.lvTransaction = new ListView();
            this.chDate = new ColumnHeader();
            this.chProduct = new ColumnHeader();
            this.chDescription = new ColumnHeader();
            this.chCode = new ColumnHeader();
            this.chValue = new ColumnHeader();
            this.btExit = new Button();
            this.SuspendLayout();
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new Font("Tahoma", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = Color.Silver;
            this.lbTitle.Location = new Point(12, 9);
            this.lbTitle.Name = "lbTitle";
            this.lbInfo.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbInfo.ForeColor = Color.Silver;
            this.lbInfo.Location = new Point(16, 58);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(760, 24);
            this.chDate.Text = "Data";
            this.chDate.Width = 150;
            this.chProduct.Text = "Prodotto";
            this.chProduct.Width = 90;
            this.chDescription.Text = "Descrizione";
            this.chDescription.Width = 250;
            this.chCode.Text = "Codice";
            this.chCode.Width = 150;
            this.chValue.Text = "Importo";
            this.chValue.TextAlign = HorizontalAlignment.Right;
            this.chValue.Width = 100;
            this.lvTransaction.BackColor = Color.FromArgb(17, 17, 17);
            this.lvTransaction.Columns.AddRange(new ColumnHeader[] { this.chDate, this.chProduct, this.chDescription, this.chCode, this.chValue });
            this.lvTransaction.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lvTransaction.ForeColor = Color.Silver;
            this.lvTransaction.FullRowSelect = true;
            this.lvTransaction.Location = new Point(16, 90);
            this.lvTransaction.Name = "lvTransaction";
            this.lvTransaction.Size = new Size(766, 300);
            this.lvTransaction.TabIndex = 0;
            this.lvTransaction.UseCompatibleStateImageBehavior = false;
            this.lvTransaction.View = View.Details;
            this.lbTotal.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbTotal.ForeColor = Color.Gold;
            this.lbTotal.Location = new Point(16, 400);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new Size(766, 28);
            this.lbTotal.TextAlign = ContentAlignment.MiddleRight;
            this.btExit.BackColor = Color.Red;
            this.btExit.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btExit.ForeColor = Color.Black;
            this.btExit.Location = new Point(337, 440);
            this.btExit.Name = "btExit";
            this.btExit.Size = new Size(126, 60);
            this.btExit.TabIndex = 1;
            this.btExit.Text = "Esci";
            this.btExit.UseVisualStyleBackColor = false;
            this.btExit.Click += new EventHandler(this.btExit_Click);
            this.CancelButton = this.btExit;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.ClientSize = new Size(798, 520);
            this.ControlBox = false;
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.lvTransaction);
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.btExit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBonusView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
