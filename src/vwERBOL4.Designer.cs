using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Net.Security;

using Newtonsoft.Json;

namespace SelteRio
{
    public partial class vwERBOL4 : UserControl
    {
        #region Disposing

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwERBOL4));
            this.txEuro = new System.Windows.Forms.TextBox();
            this.txCMAV = new System.Windows.Forms.TextBox();
            this.txSurname = new System.Windows.Forms.TextBox();
            this.txName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txEuro
            // 
            this.txEuro.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txEuro.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txEuro.ForeColor = System.Drawing.Color.Black;
            this.txEuro.Location = new System.Drawing.Point(474, 64);
            this.txEuro.MaxLength = 6;
            this.txEuro.Name = "txEuro";
            this.txEuro.Size = new System.Drawing.Size(121, 27);
            this.txEuro.TabIndex = 2;
            this.txEuro.TextChanged += new System.EventHandler(this.txEuro_TextChanged);
            // 
            // txCMAV
            // 
            this.txCMAV.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txCMAV.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCMAV.Location = new System.Drawing.Point(222, 204);
            this.txCMAV.MaxLength = 17;
            this.txCMAV.Multiline = true;
            this.txCMAV.Name = "txCMAV";
            this.txCMAV.Size = new System.Drawing.Size(362, 24);
            this.txCMAV.TabIndex = 3;
            this.txCMAV.TextChanged += new System.EventHandler(this.number_TextChanged);
            // 
            // txSurname
            // 
            this.txSurname.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txSurname.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txSurname.Location = new System.Drawing.Point(365, 291);
            this.txSurname.MaxLength = 30;
            this.txSurname.Multiline = true;
            this.txSurname.Name = "txSurname";
            this.txSurname.Size = new System.Drawing.Size(219, 27);
            this.txSurname.TabIndex = 5;
            this.txSurname.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txName
            // 
            this.txName.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txName.Location = new System.Drawing.Point(86, 291);
            this.txName.MaxLength = 30;
            this.txName.Multiline = true;
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(184, 27);
            this.txName.TabIndex = 4;
            this.txName.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // vwERBOL4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.txSurname);
            this.Controls.Add(this.txName);
            this.Controls.Add(this.txCMAV);
            this.Controls.Add(this.txEuro);
            this.DoubleBuffered = true;
            this.Name = "vwERBOL4";
            this.Size = new System.Drawing.Size(600, 555);
            this.Load += new System.EventHandler(this.vwERBOL4_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox txEuro;
        private TextBox txCMAV;
        private TextBox txSurname;
        private TextBox txName;
    }
}
