using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Mostra lo scontrino HTML appena scritto e lo stampa sulla stampante predefinita scelta da
    /// FrmMain.SetPrinter. Non restituisce nulla al chiamante.
    /// Dell'HTML scritto da FrmMain legge solo le righe di testo e le immagini, e le disegna con
    /// lo stesso metodo (DrawTicket) a video e sulla pagina stampata.
    /// </summary>
    public class FrmPrint : Form
    {
        private IContainer components = null;
        private Panel pnTicket;
        private PictureBox pbTicket;
        private Button btPrint;
        private Button btExit;

        private ArrayList m_lines = new ArrayList();    // righe dello scontrino: string o Image
        private Font m_font = new Font("Arial", 9f);
        private int m_next = 0;                         // prima riga ancora da disegnare

        public FrmPrint(string htmlPath)
        {
            InitializeComponent();
            ReadTicket(File.ReadAllText(htmlPath), Path.GetDirectoryName(Path.GetFullPath(htmlPath)));

            RectangleF area = new RectangleF(0, 0, this.pnTicket.ClientSize.Width - SystemInformation.VerticalScrollBarWidth, short.MaxValue);
            float height;
            using (Bitmap probe = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(probe))
                height = DrawTicket(g, area);

            Bitmap bmp = new Bitmap((int)area.Width, (int)Math.Ceiling(height) + 1);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                m_next = 0;
                DrawTicket(g, area);
            }
            this.pbTicket.Image = bmp;
        }

        /// <summary>
        /// Righe dell'HTML: br e /tr chiudono una riga, /td separa le celle, img ne occupa una,
        /// gli altri tag sono tolti e le entita' decodificate.
        /// </summary>
        private void ReadTicket(string html, string dir)
        {
            string line = "";
            bool image = false;     // la riga corrente e' un'immagine
            int pos = 0;
            foreach (Match m in Regex.Matches(html, "<br\\s*/?>|</tr>|</td>|<img src=\"([^\"]*)\"[^>]*>|<[^>]*>", RegexOptions.IgnoreCase))
            {
                line += WebUtility.HtmlDecode(html.Substring(pos, m.Index - pos).Replace("\r", "").Replace("\n", " "));
                pos = m.Index + m.Length;

                string tag = m.Value.ToLower();
                if (tag.StartsWith("</td")) line += " | ";
                else if (tag.StartsWith("<img"))
                {
                    if (line.Trim().Length > 0) m_lines.Add(line);
                    string src = Path.Combine(dir, m.Groups[1].Value);
                    if (File.Exists(src)) m_lines.Add(Image.FromFile(src));
                    line = "";
                    image = true;
                }
                else if (tag.StartsWith("<br") || tag.StartsWith("</tr"))
                {
                    if (!image || line.Length > 0) m_lines.Add(line.TrimEnd(' ', '|'));
                    line = "";
                    image = false;
                }
            }
            line += WebUtility.HtmlDecode(html.Substring(pos));
            if (line.Trim().Length > 0) m_lines.Add(line);
        }

        /// <summary>
        /// Disegna le righe da m_next in poi dall'alto di area finche' ci stanno (almeno una);
        /// le immagini piu' larghe dell'area sono ridotte. Restituisce il fondo raggiunto.
        /// Lo spazio aggiunto alla misura da' l'altezza di una riga anche alle righe vuote.
        /// </summary>
        private float DrawTicket(Graphics g, RectangleF area)
        {
            float y = area.Top;
            for (; m_next < m_lines.Count; m_next++)
            {
                Image img = m_lines[m_next] as Image;
                SizeF size = img == null ? g.MeasureString(m_lines[m_next] + " ", m_font, (int)area.Width)
                    : new SizeF(Math.Min(img.Width, area.Width), img.Height * Math.Min(img.Width, area.Width) / img.Width);
                if (y + size.Height > area.Bottom && y > area.Top) break;

                if (img == null) g.DrawString((string)m_lines[m_next], m_font, Brushes.Black, new RectangleF(area.Left, y, area.Width, size.Height));
                else g.DrawImage(img, area.Left, y, size.Width, size.Height);
                y += size.Height;
            }
            return y;
        }

        /// <summary>
        /// Stampa senza finestra di dialogo. Se la stampa non riesce lo dice e la form resta aperta.
        /// </summary>
        private void btPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocument doc = new PrintDocument();
                doc.PrintPage += new PrintPageEventHandler(this.doc_PrintPage);
                m_next = 0;
                doc.Print();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Stampa non riuscita: " + Ex.Message, "Attenzione");
            }
        }
        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // In punti, come libgdiplus mette sempre il testo sulla pagina; i margini sono in centesimi di pollice
            e.Graphics.PageUnit = GraphicsUnit.Point;
            Rectangle m = e.MarginBounds;
            DrawTicket(e.Graphics, new RectangleF(m.X * 0.72f, m.Y * 0.72f, m.Width * 0.72f, m.Height * 0.72f));
            e.HasMorePages = m_next < m_lines.Count;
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
            this.pnTicket = new Panel();
            this.pbTicket = new PictureBox();
            this.btPrint = new Button();
            this.btExit = new Button();
            this.SuspendLayout();
            this.pnTicket.AutoScroll = true;
            this.pnTicket.BackColor = Color.White;
            this.pnTicket.Controls.Add(this.pbTicket);
            this.pnTicket.Location = new Point(12, 12);
            this.pnTicket.Name = "pnTicket";
            this.pnTicket.Size = new Size(474, 480);
            this.pnTicket.TabIndex = 0;
            this.pbTicket.Location = new Point(0, 0);
            this.pbTicket.Name = "pbTicket";
            this.pbTicket.SizeMode = PictureBoxSizeMode.AutoSize;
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
            this.Controls.Add(this.pnTicket);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmPrint";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
