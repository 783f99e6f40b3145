/*
 * Collects an account and an amount, can be prefilled from "account|s3p|amount", and is read
 * through IsOk. IsOk turns the amount into an integer in thousandths, checks it lies in
 * 5000–500000 (5,00–500,00), and on success stores "account|s3p|amount" in m_result. It returns an
 * error message, or "" when the input is valid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;				// for the Printer stuffs
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace SelteRio
{
    public class vwERAMZ : UserControl
    {
		private Label lbInfo1;
		private Label lbInfo2;
		private Label lbInfo3;
		private Label lbAccount;
		private Label lbValue;
		private TextBox txAccount;
		private TextBox txValue;
    	public string m_result = "";
		private IContainer components = null;
		public vwERAMZ(string parms)
		{
			InitializeComponent();
			if(!parms.Equals("")) {
				string[] fields = parms.Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);
				if(fields.Length == 2) {
					txAccount.Text = fields[0];
					// Drops the last digit and puts a comma before the final two, so "12500"
					// becomes "12,50".
					string tmp = fields[1].Substring(0, fields[1].Length-1);
					txValue.Text = tmp.Insert(tmp.Length-2, ",");
				}
			}
		}
		public string IsOk()
		{
			string r = "";
			string tmp;
			
			if(txAccount.Text.Length < 5 ) r = "Inserire Account Amazon";
			else if( txValue.Text.Length == 0 ) r = "Inserire importo";
			else {
				tmp = txValue.Text.Replace(".", ",");
				// Pads to three decimal places. "7" becomes "7000", "12,5" becomes "12500",
				// "12,345" is cut to "12340", and ",5" becomes "0500".
				if(!tmp.Contains(",")) tmp += "000";
				else {
					string[] parts = tmp.Split(',');
					if(parts[0].Length == 0) tmp = "0" + tmp;
					if(parts[1].Length == 0) tmp += "000";
					else if(parts[1].Length == 1) tmp += "00";
					else if(parts[1].Length == 2) tmp += "0";
					else if(parts[1].Length > 2) tmp = tmp.Substring(0, tmp.IndexOf(',') + 3) + "0";

					tmp = tmp.Replace(",", "");
				}
				long i = Convert.ToInt64(tmp);
				if( i < 5000 || i > 500000) r = "Importo deve essere compreso tra 5,00 e 500,00 Euro";
				else m_result = txAccount.Text + "|s3p|" + tmp;
			}
			return r;
		}
		void txValue_TextChanged(object sender, EventArgs e)
		{
			try {
				string tmp = txValue.Text;
				// Allows at most one '.' or ',' and only plain digits on each side, otherwise the
				// box is cleared. Clearing fires this handler again, but an empty part counts as
				// "0", so it stops there.
				tmp = tmp.Replace(".", ",");
				string[] parts = tmp.Split(',');
				if(parts.Length < 3) {
					for(int i=0; i < parts.Length; i++) {
						string s = parts[i];
						if(s.Length == 0) s = "0";
						Int32.Parse(s, System.Globalization.NumberStyles.None);
					}
				}
				else txValue.Text = "";
			}
			catch(Exception ) {
				txValue.Text = "";
			}
		}
		void vwERAMZ_Load(object sender, EventArgs e)
		{
			txAccount.Select(0,0);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(vwERAMZ));
			this.lbInfo1 = new Label();
			this.lbInfo2 = new Label();
			this.lbInfo3 = new Label();
			this.lbAccount = new Label();
			this.lbValue = new Label();
			this.txAccount = new TextBox();
			this.txValue = new TextBox();
			this.SuspendLayout();
			// 
			// lbInfo1
			// 
			this.lbInfo1.AutoSize = true;
			this.lbInfo1.BackColor = Color.Transparent;
			this.lbInfo1.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lbInfo1.ForeColor = Color.Lime;
			this.lbInfo1.Location = new Point(40, 145);
			this.lbInfo1.Name = "lbInfo1";
			this.lbInfo1.Size = new Size(527, 25);
			this.lbInfo1.TabIndex = 10;
			this.lbInfo1.Text = "Con 'Amazon Ricarica in Cassa' ottieni un buono regalo";
			// 
			// lbInfo2
			// 
			this.lbInfo2.AutoSize = true;
			this.lbInfo2.BackColor = Color.Transparent;
			this.lbInfo2.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lbInfo2.ForeColor = Color.Lime;
			this.lbInfo2.Location = new Point(53, 174);
			this.lbInfo2.Name = "lbInfo2";
			this.lbInfo2.Size = new Size(505, 25);
			this.lbInfo2.TabIndex = 11;
			this.lbInfo2.Text = "del valore da te scelto (*) per il tuo account Amazon";
			// 
			// lbInfo3
			// 
			this.lbInfo3.AutoSize = true;
			this.lbInfo3.BackColor = Color.Transparent;
			this.lbInfo3.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lbInfo3.ForeColor = Color.GreenYellow;
			this.lbInfo3.Location = new Point(134, 217);
			this.lbInfo3.Name = "lbInfo3";
			this.lbInfo3.Size = new Size(334, 19);
			this.lbInfo3.TabIndex = 12;
			this.lbInfo3.Text = "(*) Importo compreso tra 5,00 e 500,00 Euro";
			// 
			// lbAccount
			// 
			this.lbAccount.AutoSize = true;
			this.lbAccount.BackColor = Color.Transparent;
			this.lbAccount.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbAccount.ForeColor = Color.Lime;
			this.lbAccount.Location = new Point(39, 262);
			this.lbAccount.Name = "lbAccount";
			this.lbAccount.Size = new Size(528, 50);
			this.lbAccount.TabIndex = 13;
			this.lbAccount.Text = "Inserisci il tuo numero di account Amazon o il tuo\n  numero di cellulare se abbinato al tuo account";
			// 
			// lbValue
			// 
			this.lbValue.AutoSize = true;
			this.lbValue.BackColor = Color.Transparent;
			this.lbValue.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValue.ForeColor = Color.Lime;
			this.lbValue.Location = new Point(136, 401);
			this.lbValue.Name = "lbValue";
			this.lbValue.Size = new Size(333, 25);
			this.lbValue.TabIndex = 14;
			this.lbValue.Text = "Inseriscil'importo da ricaricare";
			// 
			// txAccount
			// 
			this.txAccount.BackColor = Color.LightGray;
			this.txAccount.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txAccount.ForeColor = Color.Black;
			this.txAccount.Location = new Point(138, 318);
			this.txAccount.Name = "txAccount";
			this.txAccount.Size = new Size(330, 33);
			this.txAccount.TabIndex = 0;
			this.txAccount.TextAlign = HorizontalAlignment.Center;
			// 
			// txValue
			// 
			this.txValue.BackColor = Color.LightGray;
			this.txValue.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txValue.ForeColor = Color.Black;
			this.txValue.Location = new Point(138, 455);
			this.txValue.Name = "txValue";
			this.txValue.Size = new Size(330, 33);
			this.txValue.TabIndex = 15;
			this.txValue.TextAlign = HorizontalAlignment.Center;
			this.txValue.TextChanged += new EventHandler(this.txValue_TextChanged);
			// 
			// vwERAMZ
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = ImageLayout.Center;
			this.Controls.Add(this.txValue);
			this.Controls.Add(this.txAccount);
			this.Controls.Add(this.lbValue);
			this.Controls.Add(this.lbAccount);
			this.Controls.Add(this.lbInfo3);
			this.Controls.Add(this.lbInfo2);
			this.Controls.Add(this.lbInfo1);
			this.DoubleBuffered = true;
			this.Name = "vwERAMZ";
			this.Size = new Size(600, 555);
			this.Load += new EventHandler(this.vwERAMZ_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
