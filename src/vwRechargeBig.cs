/*
 * Tile view for one level of a three-level recharge menu driven by FrmMain. Levels 1 and 2 show
 * csCat names; level 3 shows csProd names with a caption taken from each description. Each entry
 * becomes a flat 90x90 button, four per row, whose image is images/<tag>.png under
 * FrmMain.m_appPath when that file exists. A click stores the tile's tag in m_choice, or marks a
 * back request, and starts tmClose. The tick then calls FrmMain to open the next level, go back
 * one level, or run the recharge.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace SelteRio
{
    public class vwRechargeBig : UserControl
    {
        private Button btUp;

        private Timer tmClose;

        private IContainer components = null;

        public string m_choice = "";

        private FrmMain m_main = null;

        /// <summary>
        /// Button tags for levels 1 and 2. At level 3 each entry is "name#caption" and is split
        /// again in CreateButtons.
        /// </summary>
        private ArrayList m_list = null;

        private bool m_back = false;

        private int m_level = -1;

        public vwRechargeBig(FrmMain main, Size theSize, int level, ArrayList theList)
        {
            this.m_main = main;
            this.m_level = level;
            this.InitializeComponent();
            this.SetPanelSize(theSize, theList.Count);
            // Levels below 3 expect csCat items and level 3 expects csProd items; any other type
            // makes the cast throw.
            if (level < 3)
            {
                this.m_back = false;
                this.m_list = new ArrayList();
                int i = 0;
                while (i < theList.Count)
                {
                    this.m_list.Add(((csCat)theList[i]).m_name);
                    i++;
                }
            }
            else
            {
                this.m_list = new ArrayList();
                int i = 0;
                while (i < theList.Count)
                {
                    // The caption is the description text before the first "===", so "abc===def"
                    // gives "abc".
                    string entry = ((csProd)theList[i]).m_name + "#" + ((csProd)theList[i]).m_descript.Split(new string[]
					{
						"==="
					}, StringSplitOptions.None)[0];
                    this.m_list.Add(entry);
                    i++;
                }
            }
            this.CreateButtons();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The tiles' images, loaded from images/, are released with the view.
            if (disposing)
            {
                foreach (Control c in base.Controls)
                    if (c.BackgroundImage != null) c.BackgroundImage.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(vwRechargeBig));
            this.btUp = new Button();
            this.tmClose = new Timer(this.components);
            this.SuspendLayout();
            this.btUp.BackColor = Color.Transparent;
            this.btUp.BackgroundImage = (Image)resources.GetObject("btUp.BackgroundImage");
            this.btUp.BackgroundImageLayout = ImageLayout.Center;
            this.btUp.Location = new Point(14, 26);
            this.btUp.Name = "btUp";
            this.btUp.Size = new Size(40, 40);
            this.btUp.TabIndex = 0;
            this.btUp.UseVisualStyleBackColor = false;
            this.btUp.Click += new EventHandler(this.btUp_Click);
            this.tmClose.Tick += new EventHandler(this.tmClose_Tick);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.Controls.Add(this.btUp);
            this.Name = "vwRechargeBig";
            this.Size = new Size(665, 345);
            this.ResumeLayout(false);
        }
        private void SetPanelSize(Size theSize, int noElems)
        {
            // One 150-pixel row for every four tiles, plus one more row: 5 items give
            // 150*(1+1)=300, and 8 items give 150*(2+1)=450.
            base.Size = new Size(theSize.Width, 150 * (noElems / 4 + 1));
            base.Location = new Point(0, 10);
        }
        private void CreateButtons()
        {
            int index = 0;
            while (index < this.m_list.Count)
            {
                Button button = new Button();
                button.Size = new Size(90, 90);
                // Tile i goes to row i/4 and column i%4, with 190 pixels between columns and 150
                // between rows; tile 5 sits at (300, 160).
                int row = index / 4;
                int column = index - row * 4;
                string tag = (string)this.m_list[index];
                if (this.m_level == 3)
                {
                    string prodName = ((string)this.m_list[index]).Split(new char[]
					{
						'#'
					})[0];
                    Label label = new Label();
                    label.Text = ((string)this.m_list[index]).Split(new char[]
					{
						'#'
					})[1];
                    label.AutoSize = true;
                    // The caption sits 100 pixels below the top of its button, which leaves 10
                    // pixels under the 90-pixel button.
                    label.Location = new Point(60 + 190 * column + 50, 10 + 150 * row + 100);
                    label.Font = new Font("Tahoma", 9.75f);
                    label.ForeColor = Color.Silver;
                    base.Controls.Add(label);
                    // At level 3 the tag and the image file name use only the product name before
                    // the '#'.
                    tag = prodName;
                }
                button.Location = new Point(60 + 190 * column + 50, 10 + 150 * row);
                button.Visible = true;
                button.BackColor = Color.Transparent;
                button.FlatAppearance.BorderSize = 0;
                button.FlatStyle = FlatStyle.Flat;
                button.Tag = tag;
                button.Click += new EventHandler(this.bt_Click);
                string path = this.m_main.m_appPath + "images/" + tag + ".png";
                // A tile with no matching PNG keeps a transparent, borderless face.
                if (System.IO.File.Exists(path))
                {
                    button.BackgroundImage = new Bitmap(path);
                }
                base.Controls.Add(button);
                index++;
            }
            this.btUp.Location = new Point(10, 10);
            // Level 1 is the top level, so the back button is hidden there.
            if (this.m_level == 1)
            {
                this.btUp.Visible = false;
            }
        }
        /// <summary>
        /// Back clicks and tile clicks both hand their action to tmClose, so the Click handler
        /// returns before FrmMain is called.
        /// </summary>
        private void btUp_Click(object sender, EventArgs e)
        {
            this.m_back = true;
            this.tmClose.Start();
        }
        private void bt_Click(object sender, EventArgs e)
        {
            this.m_choice = (string)((Button)sender).Tag;
            this.tmClose.Start();
        }
        private void tmClose_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so each click leads to one navigation call.
            this.tmClose.Stop();
            if (this.m_back)
            {
                // Back from level 2 returns to level 1, and back from level 3 reloads level 2 with
                // m_choice; back at level 1 does nothing. m_back is then cleared, so a later tile
                // click moves forward.
                if (this.m_level == 2)
                {
                    this.m_main.RechargeLevel1();
                }
                else
                {
                    if (this.m_level == 3)
                    {
                        this.m_main.RechargeLevel2(this.m_choice);
                    }
                }
                this.m_back = false;
                return;
            }
            if (this.m_level == 1)
            {
                this.m_main.RechargeLevel2(this.m_choice);
                return;
            }
            if (this.m_level == 2)
            {
                this.m_main.RechargeLevel3(this.m_choice);
                return;
            }
            if (this.m_level == 3)
            {
                // At level 3, m_choice holds the product name, which is passed to
                // FrmMain.ExecuteRecharge.
                this.m_main.ExecuteRecharge(this.m_choice);
            }
        }
    }
}
