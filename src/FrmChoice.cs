/*
 * Turns a list of options into a column of buttons and returns the pressed one through m_choice.
 * The constructor adds one button per non-empty option, stores its index in Tag, moves Esci below
 * the last button and resizes the form to fit. btOption_Click passes the index and text to the
 * virtual Choice, so a subclass can return something other than the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    /// <summary>
    /// Scelta tra piu' opzioni: un pulsante per ogni voce di options (separate da "|s3p|").
    /// m_choice e' la voce scelta, "" se il form viene chiuso senza scegliere.
    /// </summary>
    public class FrmChoice : Form
    {
        private IContainer components = null;
        private Label lbTitle;
        private Button btExit;

        public string m_choice = "";

        public FrmChoice(string title, string options)
        {
            InitializeComponent();
            lbTitle.Text = title;
            // Empty entries are dropped before indexing, so Tag indexes the filtered list.
            // Example: "a|s3p||s3p|b" gives two buttons with tags 0 and 1.
            string[] op = (options ?? "").Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < op.Length; i++)
            {
                Button bt = new Button();
                bt.BackColor = Color.FromArgb(64, 64, 64);
                bt.FlatStyle = FlatStyle.Flat;
                bt.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                bt.ForeColor = Color.White;
                bt.Location = new Point(20, 65 + i * 48);
                bt.Name = "btOption" + i;
                bt.Size = new Size(458, 42);
                bt.TabIndex = i;
                bt.Tag = i;
                bt.Text = op[i];
                // Without this, an '&' in an option would become a mnemonic underline instead of a
                // literal character.
                bt.UseMnemonic = false;
                bt.UseVisualStyleBackColor = false;
                bt.Click += new EventHandler(this.btOption_Click);
                this.Controls.Add(bt);
            }
            // Example with two options: the buttons sit at y 65 and 113, the second ending at 155.
            // Esci goes to 171, and the form height becomes 171 + 60 + 20 = 251. With no options,
            // Esci sits at 75.
            btExit.Location = new Point(186, 75 + op.Length * 48);
            btExit.TabIndex = op.Length;
            this.ClientSize = new Size(498, btExit.Bottom + 20);
        }
        /// <summary>
        /// Valore restituito per l'opzione i: la voce stessa (FrmChoiceBollo lo ridefinisce).
        /// </summary>
        protected virtual string Choice(int i, string label)
        {
            return label;
        }
        private void btOption_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            m_choice = Choice((int)bt.Tag, bt.Text);
            this.DialogResult = DialogResult.OK;
        }
        private void btExit_Click(object sender, EventArgs e)
        {
            m_choice = "";
            this.DialogResult = DialogResult.Cancel;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmChoice));
            this.lbTitle = new Label();
            this.btExit = new Button();
            this.SuspendLayout();
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = Color.Silver;
            this.lbTitle.Location = new Point(12, 12);
            this.lbTitle.Name = "lbTitle";
            this.btExit.BackColor = Color.Red;
            this.btExit.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btExit.ForeColor = Color.Black;
            this.btExit.Name = "btExit";
            this.btExit.Size = new Size(126, 60);
            this.btExit.Text = "Esci";
            this.btExit.UseVisualStyleBackColor = false;
            this.btExit.Click += new EventHandler(this.btExit_Click);
            this.CancelButton = this.btExit;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.ClientSize = new Size(498, 200);
            this.ControlBox = false;
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.btExit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmChoice";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
