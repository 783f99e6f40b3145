using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Mostra lo scontrino HTML appena scritto e lo stampa sulla stampante predefinita scelta da
    /// FrmMain.SetPrinter. Non restituisce nulla al chiamante.
    /// </summary>
    public class FrmPrint : Form
    {
        private IContainer components = null;
        private WebBrowser wbTicket;
        private Button btPrint;
        private Button btExit;

        public FrmPrint(string htmlPath)
        {
            InitializeComponent();
            this.wbTicket.Navigate(new Uri(Path.GetFullPath(htmlPath)));
        }

        /// <summary>
        /// Stampa senza finestra di dialogo. Se la stampa non riesce lo dice e la form resta aperta.
        /// </summary>
        private void btPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.wbTicket.Print();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Stampa non riuscita: " + Ex.Message, "Attenzione");
            }
        }
        private void btExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPrint));
            this.wbTicket = new WebBrowser();
            this.btPrint = new Button();
            this.btExit = new Button();
            this.SuspendLayout();
            this.wbTicket.Location = new Point(12, 12);
            this.wbTicket.MinimumSize = new Size(20, 20);
            this.wbTicket.Name = "wbTicket";
            this.wbTicket.Size = new Size(474, 480);
            this.wbTicket.TabIndex = 0;
            this.btPrint.BackColor = Color.LimeGreen;
            this.btPrint.Font = new Font("Tahoma", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btPrint.ForeColor = Color.Black;
            this.btPrint.Location = new Point(100, 506);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new Size(126, 60);
            this.btPrint.TabIndex = 1;
            this.btPrint.Text = "Stampa";
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Click += new EventHandler(this.btPrint_Click);
            this.btExit.BackColor = Color.Red;
            this.btExit.Font = new Font("Tahoma", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btExit.ForeColor = Color.Black;
            this.btExit.Location = new Point(272, 506);
            this.btExit.Name = "btExit";
            this.btExit.Size = new Size(126, 60);
            this.btExit.TabIndex = 2;
            this.btExit.Text = "Chiudi";
            this.btExit.UseVisualStyleBackColor = false;
            this.btExit.Click += new EventHandler(this.btExit_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.ClientSize = new Size(498, 578);
            this.ControlBox = false;
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.wbTicket);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmPrint";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
