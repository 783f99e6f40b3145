/*
 * Asks for a month, an amount and a bonus and returns them as one semicolon-separated string. The
 * constructor fills a fixed list of twelve months. btOK_Click checks both numbers with IsAmount
 * before it builds m_returned, which otherwise stays "".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Scelta del bonus per un utente: mese (yyyy-MM), importo e bonus.
    /// Restituisce m_returned = "yyyy-MM;importo;bonus" con DialogResult.OK.
    /// </summary>
    public class FrmBonusChoice : Form
    {
        private IContainer components = null;
        private Label lbTitle;
        private Label lbMonth;
        private Label lbAmount;
        private Label lbBonus;
        private ComboBox cbMonth;
        private TextBox txAmount;
        private TextBox txBonus;
        private Button btOK;
        private Button btExit;

        public string m_returned = "";

        public FrmBonusChoice(string username)
        {
            InitializeComponent();
            lbTitle.Text = "Bonus " + username;
            // Gli ultimi 12 mesi, dal corrente.
            DateTime m = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // Items run newest first, with the current month at index 0. With DropDownList style
            // and index 0 selected, cbMonth.Text is always one of these items.
            for (int i = 0; i < 12; i++) cbMonth.Items.Add(m.AddMonths(-i).ToString("yyyy-MM"));
            cbMonth.SelectedIndex = 0;
        }
        /// <summary>
        /// Accepts digits with at most one decimal separator, comma or dot. A sign, thousands
        /// separators and empty input all fail. Example: "12,5" parses as 12.5, while "1.000,5"
        /// becomes "1.000.5" and is rejected.
        /// </summary>
        private static bool IsAmount(string s)
        {
            decimal d;
            return decimal.TryParse(s.Replace(',', '.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d);
        }
        private void btOK_Click(object sender, EventArgs e)
        {
            string amount = txAmount.Text.Trim(), bonus = txBonus.Text.Trim();
            if (!IsAmount(amount) || !IsAmount(bonus))
            {
                MessageBox.Show("Inserire importo e bonus validi", "Attenzione");
                return;
            }
            // Amounts are always returned with a comma separator, whatever the user typed: "12.5"
            // becomes "12,5".
            m_returned = cbMonth.Text + ";" + amount.Replace('.', ',') + ";" + bonus.Replace('.', ',');
            this.DialogResult = DialogResult.OK;
        }
        private void btExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmBonusChoice));
            this.lbTitle = new Label();
            this.lbMonth = new Label();
            this.lbAmount = new Label();
            this.lbBonus = new Label();
            this.cbMonth = new ComboBox();
            this.txAmount = new TextBox();
            this.txBonus = new TextBox();
            this.btOK = new Button();
            this.btExit = new Button();
            this.SuspendLayout();
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new Font("Tahoma", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = Color.Silver;
            this.lbTitle.Location = new Point(12, 9);
            this.lbTitle.Name = "lbTitle";
            Label[] lbs = { this.lbMonth, this.lbAmount, this.lbBonus };
            string[] txt = { "Mese", "Importo", "Bonus" };
            for (int i = 0; i < lbs.Length; i++)
            {
                lbs[i].AutoSize = true;
                lbs[i].Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lbs[i].ForeColor = Color.Silver;
                lbs[i].Location = new Point(16, 75 + i * 45);
                lbs[i].Name = "lb" + i;
                lbs[i].Text = txt[i];
                this.Controls.Add(lbs[i]);
            }
            this.cbMonth.BackColor = Color.Black;
            this.cbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMonth.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbMonth.ForeColor = Color.Silver;
            this.cbMonth.Location = new Point(130, 70);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new Size(200, 30);
            this.cbMonth.TabIndex = 0;
            TextBox[] txs = { this.txAmount, this.txBonus };
            for (int i = 0; i < txs.Length; i++)
            {
                txs[i].BackColor = Color.Black;
                txs[i].Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                txs[i].ForeColor = Color.Silver;
                txs[i].Location = new Point(130, 115 + i * 45);
                txs[i].MaxLength = 10;
                txs[i].Name = i == 0 ? "txAmount" : "txBonus";
                txs[i].Size = new Size(200, 30);
                txs[i].TabIndex = i + 1;
                this.Controls.Add(txs[i]);
            }
            this.btOK.BackColor = Color.FromArgb(0, 192, 0);
            this.btOK.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btOK.ForeColor = Color.Black;
            this.btOK.Location = new Point(110, 215);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(126, 60);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btExit.BackColor = Color.Red;
            this.btExit.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btExit.ForeColor = Color.Black;
            this.btExit.Location = new Point(262, 215);
            this.btExit.Name = "btExit";
            this.btExit.Size = new Size(126, 60);
            this.btExit.TabIndex = 4;
            this.btExit.Text = "Esci";
            this.btExit.UseVisualStyleBackColor = false;
            this.btExit.Click += new EventHandler(this.btExit_Click);
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btExit;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.ClientSize = new Size(498, 298);
            this.ControlBox = false;
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btExit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBonusChoice";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
