/*
 * Borderless, fixed-size wait window that shows an image resource under a message label;
 * newMessage can replace the text while the window is open.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SelteRio
{
    public class FrmLoading : Form
    {
        private Label lbLoading;
        private PictureBox pbLoading;
        private IContainer components = null;
        public FrmLoading(string message)
        {
            this.InitializeComponent();
            this.lbLoading.Text = message;
            // Recentres the auto-sized label from its new width; a 100-pixel label in the 330-wide
            // form goes to x = 115.
            this.lbLoading.Location = new Point(base.Size.Width / 2 - this.lbLoading.Size.Width / 2, 10);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmLoading));
            this.lbLoading = new Label();
            this.pbLoading = new PictureBox();
            ((ISupportInitialize)this.pbLoading).BeginInit();
            this.SuspendLayout();
            this.lbLoading.AutoSize = true;
            this.lbLoading.BackColor = Color.Transparent;
            this.lbLoading.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lbLoading.ForeColor = Color.Silver;
            this.lbLoading.Location = new Point(43, 10);
            this.lbLoading.Name = "lbLoading";
            this.lbLoading.Size = new Size(70, 19);
            this.lbLoading.TabIndex = 0;
            this.lbLoading.Text = "message";
            this.pbLoading.Image = (Image)resources.GetObject("pbLoading.Image");
            this.pbLoading.InitialImage = null;
            this.pbLoading.Location = new Point(17, 42);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new Size(300, 300);
            this.pbLoading.TabIndex = 1;
            this.pbLoading.TabStop = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.ClientSize = new Size(330, 350);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.lbLoading);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximumSize = new Size(330, 350);
            this.MinimumSize = new Size(330, 350);
            this.Name = "FrmLoading";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((ISupportInitialize)this.pbLoading).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        public void newMessage(string message)
        {
            this.lbLoading.Text = message;
            // Refresh repaints at once, so the new text shows even while the calling thread is
            // busy.
            this.Refresh();
        }
    }
}
