/*
 * Hosts a WebBrowser that fills the control and loads the constructor's argument into it only when
 * that argument begins with "http:"; any other string leaves the browser blank.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio {
    public class vwER0 : UserControl {

        private IContainer components = null;
        private WebBrowser wbLoading;

        public string m_number = "";

        public vwER0(string parms) {

            this.InitializeComponent();

            // The prefix test is case-sensitive, so "HTTP:" or "https:" are not loaded.
            if(parms.StartsWith("http:")) {
                wbLoading.Navigate(parms);
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.wbLoading = new WebBrowser();
            this.SuspendLayout();
            // 
            // wbLoading
            // 
            this.wbLoading.Dock = DockStyle.Fill;
            this.wbLoading.Location = new Point(0, 0);
            this.wbLoading.MinimumSize = new Size(20, 20);
            this.wbLoading.Name = "wbLoading";
            this.wbLoading.ScrollBarsEnabled = false;
            this.wbLoading.Size = new Size(600, 555);
            this.wbLoading.TabIndex = 0;
            // 
            // vwER0
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.wbLoading);
            this.Name = "vwER0";
            this.Size = new Size(600, 555);
            this.ResumeLayout(false);
        }
    }
}
