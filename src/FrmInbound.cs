/*
 * Shows a fixed-size list of receipts built from one string of entries separated by "|s3p|". Each
 * entry is split on '_' to show a date and receipt number, and the whole entry is appended to
 * m_url and kept in the item's Tag. Checking a row passes that URL to Process.Start and then
 * unchecks the row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;				// for the Printer stuffs
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Diagnostics;
using System.Threading;
using System.Web.Services.Protocols;
using System.Web.Services;

namespace SelteRio
{
    public class FrmInbound : Form
    {
		private Button btExit;
		private Label lbTitle;
		private ListView lvTransaction;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
    	public string m_url = "http://www.payments.example/receipts/";
		private IContainer components = null;
    	
		public FrmInbound(string list)
		{
			InitializeComponent();
			string[] entries = list.Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string entry in entries) {
				string[] fields = entry.Split('_');
				// Drops the first three characters and then the leading zeros, so "ABC000123"
				// shows as "123". An all-zero number shows as empty.
				string receiptNumber = fields[1].Substring(3).TrimStart('0');
				// Reads the first eight characters as yyyymmdd and shows them as yyyy/mm/dd.
				string receiptDate = fields[2].Substring(0, 4) + "/" + fields[2].Substring(4, 2) + "/" + fields[2].Substring(6, 2);
				ListViewItem t = new ListViewItem();
				t.Tag = this.m_url+entry;
				t.SubItems.Add(receiptDate);
				t.SubItems.Add(receiptNumber);
				lvTransaction.Items.Add(t);
			}
		}
		void btExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		void lvTransaction_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			ListViewItem t = e.Item;
			if( t.Checked)
			{
				System.Diagnostics.Process.Start((string) t.Tag);
				Thread.Sleep(2000);
				// Sleep blocks the form for two seconds. Unchecking fires ItemChecked again with
				// Checked false, which this handler ignores, so a row can be opened again.
				t.Checked = false;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmInbound));
			this.btExit = new Button();
			this.lbTitle = new Label();
			this.lvTransaction = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.SuspendLayout();
			// 
			// btExit
			// 
			this.btExit.BackColor = Color.Red;
			this.btExit.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.btExit.ForeColor = Color.Black;
			this.btExit.Location = new Point(189, 355);
			this.btExit.Name = "btExit";
			this.btExit.Size = new Size(126, 60);
			this.btExit.TabIndex = 4;
			this.btExit.Text = "Esci";
			this.btExit.UseVisualStyleBackColor = false;
			this.btExit.Click += new EventHandler(this.btExit_Click);
			// 
			// lbTitle
			// 
			this.lbTitle.AutoSize = true;
			this.lbTitle.BackColor = Color.Transparent;
			this.lbTitle.Font = new Font("Tahoma", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lbTitle.ForeColor = Color.Silver;
			this.lbTitle.Location = new Point(136, 9);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new Size(234, 39);
			this.lbTitle.TabIndex = 2;
			this.lbTitle.Text = "Le mie ricevute";
			// 
			// lvTransaction
			// 
			this.lvTransaction.BackColor = Color.FromArgb(17, 17, 17);
			this.lvTransaction.CheckBoxes = true;
			this.lvTransaction.Columns.AddRange(new ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3});
			this.lvTransaction.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lvTransaction.ForeColor = Color.Silver;
			this.lvTransaction.FullRowSelect = true;
			this.lvTransaction.Location = new Point(41, 62);
			this.lvTransaction.Name = "lvTransaction";
			this.lvTransaction.Size = new Size(410, 272);
			this.lvTransaction.TabIndex = 5;
			this.lvTransaction.UseCompatibleStateImageBehavior = false;
			this.lvTransaction.View = View.Details;
			this.lvTransaction.ItemChecked += new ItemCheckedEventHandler(this.lvTransaction_ItemChecked);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Data";
			this.columnHeader2.Width = 140;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "N. Ricevuta";
			this.columnHeader3.Width = 200;
			// 
			// FrmInbound
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(17, 17, 17);
			this.ClientSize = new Size(498, 438);
			this.ControlBox = false;
			this.Controls.Add(this.lvTransaction);
			this.Controls.Add(this.btExit);
			this.Controls.Add(this.lbTitle);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new Size(500, 440);
			this.MinimumSize = new Size(500, 440);
			this.Name = "FrmInbound";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
