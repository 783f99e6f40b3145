/*
 * Shows announcements parsed from a '#'-separated string whose entries are ';'-separated fields,
 * with one icon per level from 1 to 4. Non-admins get the level filter panels, which call
 * LoadMessages with a level string. Admins get the New panel, and a list click then shows Delete
 * and Update. New and Update open FrmNewMessage, split its '#'-separated result and pass the parts
 * to the main form's InsertMessage or UpdateMessage. Delete passes the selected id to
 * DeleteMessage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace SelteRio
{
    public class vwMessages : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.ListView lvMessages;
        private System.Windows.Forms.Label   lbTitle;
        private System.Windows.Forms.Panel  pnAll;
        private System.Windows.Forms.Label   lbSubTitle;
        private System.Windows.Forms.Panel  pnMessageH;
        private System.Windows.Forms.Panel  pnMessageM;
        private System.Windows.Forms.Panel  pnMessageL;
        private System.Windows.Forms.ImageList imgMessages;
        private System.Windows.Forms.Panel  pnDelete;
        private System.Windows.Forms.Panel  pnNew;
        private System.Windows.Forms.Panel  pnMessageP;
        private System.Windows.Forms.Panel  pnUpdate;
        /// <summary>
        /// Raw announcement data; it is public, so a caller can replace it and then call
        /// LoadMessages.
        /// </summary>
        public string m_messages = "";
        private FrmMain m_main=null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The text column gets the width minus 300, so at 835 pixels it is 535 wide next to the 66
        /// and 200 pixel columns.
        /// </summary>
        public  vwMessages(FrmMain main,Size theSize,string messages,bool admin)
        {
            m_main=main;
            m_messages=messages;
            InitializeComponent(); 

            SetPanelSize(theSize);

            lvMessages.LargeImageList=imgMessages;

            lvMessages.Columns.Add("",66,System.Windows.Forms.HorizontalAlignment.Center);      
            lvMessages.Columns.Add("Titolo",200,System.Windows.Forms.HorizontalAlignment.Left);      
            lvMessages.Columns.Add("Testo",theSize.Width-300,System.Windows.Forms.HorizontalAlignment.Left);   

            pnAll.Visible=!admin;
            pnMessageP.Visible=!admin;
            pnMessageH.Visible=!admin;
            pnMessageL.Visible=!admin;
            pnMessageM.Visible=!admin;
            pnNew.Visible=admin;
            pnDelete.Visible=false;

            LoadMessages("");
        }
        /// <summary>
        /// In each entry, field 0 is the id, field 1 the level, fields 2 and 3 form the first
        /// column and field 4 is the text; fewer than five fields throws. An empty level shows
        /// every entry with wrapped text. Any other level shows only entries whose field 1 equals
        /// its integer form, unwrapped.
        /// </summary>
        public void LoadMessages(string level)
        {
            lvMessages.Items.Clear();
            string[] things = m_messages.Split('#');
            for(int i=0;i<things.Length;i++)
            {
                // Empty pieces, such as the one after a trailing '#', are skipped.
                if (!things[i].Equals(""))
                {
                    if (level.Equals(""))
                    {
                        string[] pars = things[i].Split(';');
                        ListViewItem item = new System.Windows.Forms.ListViewItem();
                        // Levels 1 to 4 map to images 0 to 3; any other value sets no image here.
                        if (pars[1].Equals("1")) item.ImageIndex = 0;
                        else if (pars[1].Equals("2")) item.ImageIndex = 1;
                        else if (pars[1].Equals("3")) item.ImageIndex = 2;
                        else if (pars[1].Equals("4")) item.ImageIndex = 3;
                        // Only the first space-separated token of field 2 is kept, placed above
                        // field 3. A pair of backslashes followed by a quote becomes a plain
                        // quote.
                        string theTime = pars[2].Split(' ')[0] + System.Environment.NewLine + pars[3].Replace("\\\\'", "'");
                        String testoQuadrato = "";
                        // Line breaks are flattened first, so the only breaks in the shown text
                        // are the ones the wrap adds.
                        String testoLungo = pars[4].Replace("\\\\'", "'").Replace("\r\n"," ");
                        if (testoLungo.Length <= 100) 
                            testoQuadrato = testoLungo;
                        else
                        {
                            // LastIndexOf searches back from index 100 for a space; the line ends
                            // before that space and the space is dropped. With no space, a hard
                            // cut is made at 100. For 150 characters whose last space in the first
                            // 101 is at index 90, the first line gets 90 characters and 59 remain.
                            while (testoLungo.Length > 100)
                            {
                                int j = testoLungo.LastIndexOf(' ', 100); 
                                if (j < 0)
                                {
                                    testoQuadrato += testoLungo.Substring(0, 100) + System.Environment.NewLine;
                                    testoLungo = testoLungo.Substring(100);
                                    continue;
                                }
                                testoQuadrato += testoLungo.Substring(0, j) + System.Environment.NewLine;
                                testoLungo = testoLungo.Substring(j + 1);
                            }
                            testoQuadrato += testoLungo;
                        }
                        
                        item.SubItems.Add(theTime);
                        item.SubItems.Add(testoQuadrato);
                        // Sub-item 3 holds the id that Delete and Update read back.
                        item.SubItems.Add(pars[0]);
                        item.ToolTipText = pars[4].Replace("\\\\'", "'");
                        
                        lvMessages.Items.Add(item);
                    }
                    else
                    {
                        // A non-numeric level throws here, while "03" parses to 3 and matches "3".
                        int theLevel=Convert.ToInt32(level);
                        string [] pars = things[i].Split(';');
                        if (pars[1].Equals(""+theLevel))
                        {
                            ListViewItem item = new System.Windows.Forms.ListViewItem();
                            if (pars[1].Equals("1")) item.ImageIndex = 0;
                            else if (pars[1].Equals("2")) item.ImageIndex = 1;
                            else if (pars[1].Equals("3")) item.ImageIndex = 2;
                            else if (pars[1].Equals("4")) item.ImageIndex = 3;
                            // This branch joins with "\n" rather than Environment.NewLine and
                            // leaves the text unwrapped.
                            string theTime = pars[2].Split(' ')[0] + "\n" + pars[3].Replace("\\\\'", "'");

                            item.SubItems.Add(theTime);
                            item.SubItems.Add(pars[4].Replace("\\\\'", "'"));
                            item.SubItems.Add(pars[0]);
                            item.ToolTipText = pars[4].Replace("\\\\'", "'");
                            lvMessages.Items.Add(item);
                        }
                    }
                }
            }
        }
        private void SetPanelSize(Size theSize)
        {
            this.Size=new Size(theSize.Width,theSize.Height);
            this.Location=new System.Drawing.Point(0,0);
            lvMessages.Size=new Size(theSize.Width,theSize.Height-100);
        }

        private void pnAll_Click(object sender, System.EventArgs e)
        {
            LoadMessages("");
        }

        private void pnMessageH_Click(object sender, System.EventArgs e)
        {
            LoadMessages("3");
        }

        private void pnMessageM_Click(object sender, System.EventArgs e)
        {
            LoadMessages("2");
        }

        private void pnMessageL_Click(object sender, System.EventArgs e)
        {
            LoadMessages("1");
        }

        private void pnMessageP_Click(object sender, System.EventArgs e)
        {
            LoadMessages("4");
        }

        private void pnNew_Click(object sender, System.EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly below.
            FrmNewMessage frm=new FrmNewMessage("",false);
            DialogResult res=frm.ShowDialog();
            if (res==DialogResult.OK)
            {
                // Fewer than three '#'-separated parts throws. Parts 1 and 2 get a backslash
                // before each quote, part 0 passes unchanged and the fourth argument is empty.
                string[] parsed=frm.m_returned.Split('#');
                m_main.InsertMessage(parsed[0],parsed[1].Replace("'","\\'"),parsed[2].Replace("'","\\'"),"");
            }
            frm.Dispose();
            frm=null;
        }

        private void pnDelete_Click(object sender, System.EventArgs e)
        {
            // There is no confirmation step, and the list is not refreshed here.
            string id=lvMessages.SelectedItems[0].SubItems[3].Text;
            m_main.DeleteMessage(id);
        }

        private void pnUpdate_Click(object sender, System.EventArgs e)
        {
            // Any failure, including having no selected item, is shown in a message box instead of
            // propagating.
            try
            {
                string timestamp = lvMessages.SelectedItems[0].SubItems[1].Text;
                // The tooltip holds the text as stored; sub-item 2 shows it wrapped.
                string subject = lvMessages.SelectedItems[0].ToolTipText;
                string id = lvMessages.SelectedItems[0].SubItems[3].Text;
                // Adding one reverses the level-to-image mapping, so image 2 gives level 3.
                int level = lvMessages.SelectedItems[0].ImageIndex + 1;
                FrmNewMessage frm = new FrmNewMessage(timestamp + "#" + subject + "#" + id + "#" + level, false);
                DialogResult res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    String[] parsed = frm.m_returned.Split('#');
                    m_main.UpdateMessage(id, parsed[0], parsed[1].Replace("'", "\\'"), parsed[2].Replace("'", "\\'"));
                }
                frm.Dispose();
                frm = null;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Contattare il supporto tecnico");
            }
        }

        /// <summary>
        /// Delete and Update follow New, so they appear only in admin mode, and nothing here hides
        /// them again.
        /// </summary>
        private void lvMessages_Click(object sender, System.EventArgs e)
        {
            pnDelete.Visible=pnNew.Visible;
            pnUpdate.Visible = pnNew.Visible;
        }

        #region Codice generato da Progettazione componenti
       

        /// <summary>
        /// Disposing the container also releases imgMessages, which was created inside it.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Codice generato da Progettazione componenti
        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwMessages));
            this.lvMessages = new System.Windows.Forms.ListView();
            this.imgMessages = new System.Windows.Forms.ImageList(this.components);
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnAll = new System.Windows.Forms.Panel();
            this.lbSubTitle = new System.Windows.Forms.Label();
            this.pnMessageH = new System.Windows.Forms.Panel();
            this.pnMessageM = new System.Windows.Forms.Panel();
            this.pnMessageL = new System.Windows.Forms.Panel();
            this.pnDelete = new System.Windows.Forms.Panel();
            this.pnNew = new System.Windows.Forms.Panel();
            this.pnMessageP = new System.Windows.Forms.Panel();
            this.pnUpdate = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lvMessages
            // 
            this.lvMessages.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            this.lvMessages.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lvMessages.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.lvMessages.FullRowSelect = true;
            this.lvMessages.Location = new System.Drawing.Point(0, 100);
            this.lvMessages.Name = "lvMessages";
            this.lvMessages.ShowItemToolTips = true;
            this.lvMessages.Size = new System.Drawing.Size(559, 256);
            this.lvMessages.SmallImageList = this.imgMessages;
            this.lvMessages.TabIndex = 0;
            this.lvMessages.UseCompatibleStateImageBehavior = false;
            this.lvMessages.View = System.Windows.Forms.View.Details;
            this.lvMessages.Click += new System.EventHandler(this.lvMessages_Click);
            // 
            // imgMessages
            // 
            this.imgMessages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMessages.ImageStream")));
            this.imgMessages.TransparentColor = System.Drawing.Color.Transparent;
            this.imgMessages.Images.SetKeyName(0, "bt_message_l.png");
            this.imgMessages.Images.SetKeyName(1, "bt_message_m.png");
            this.imgMessages.Images.SetKeyName(2, "bt_message_h.png");
            this.imgMessages.Images.SetKeyName(3, "bt_message_p.png");
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.lbTitle.Location = new System.Drawing.Point(3, 14);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(88, 25);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "Annunci";
            // 
            // pnAll
            // 
            this.pnAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnAll.BackgroundImage")));
            this.pnAll.Location = new System.Drawing.Point(135, 14);
            this.pnAll.Name = "pnAll";
            this.pnAll.Size = new System.Drawing.Size(60, 60);
            this.pnAll.TabIndex = 2;
            this.pnAll.Click += new System.EventHandler(this.pnAll_Click);
            // 
            // lbSubTitle
            // 
            this.lbSubTitle.AutoSize = true;
            this.lbSubTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbSubTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbSubTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.lbSubTitle.Location = new System.Drawing.Point(4, 52);
            this.lbSubTitle.Name = "lbSubTitle";
            this.lbSubTitle.Size = new System.Drawing.Size(110, 19);
            this.lbSubTitle.TabIndex = 3;
            this.lbSubTitle.Text = "Filtra annunci:";
            // 
            // pnMessageH
            // 
            this.pnMessageH.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnMessageH.BackgroundImage")));
            this.pnMessageH.Location = new System.Drawing.Point(271, 14);
            this.pnMessageH.Name = "pnMessageH";
            this.pnMessageH.Size = new System.Drawing.Size(60, 60);
            this.pnMessageH.TabIndex = 3;
            this.pnMessageH.Click += new System.EventHandler(this.pnMessageH_Click);
            // 
            // pnMessageM
            // 
            this.pnMessageM.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnMessageM.BackgroundImage")));
            this.pnMessageM.Location = new System.Drawing.Point(339, 14);
            this.pnMessageM.Name = "pnMessageM";
            this.pnMessageM.Size = new System.Drawing.Size(60, 60);
            this.pnMessageM.TabIndex = 4;
            this.pnMessageM.Click += new System.EventHandler(this.pnMessageM_Click);
            // 
            // pnMessageL
            // 
            this.pnMessageL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnMessageL.BackgroundImage")));
            this.pnMessageL.Location = new System.Drawing.Point(407, 14);
            this.pnMessageL.Name = "pnMessageL";
            this.pnMessageL.Size = new System.Drawing.Size(60, 60);
            this.pnMessageL.TabIndex = 5;
            this.pnMessageL.Click += new System.EventHandler(this.pnMessageL_Click);
            // 
            // pnDelete
            // 
            this.pnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnDelete.BackgroundImage")));
            this.pnDelete.Location = new System.Drawing.Point(543, 14);
            this.pnDelete.Name = "pnDelete";
            this.pnDelete.Size = new System.Drawing.Size(60, 60);
            this.pnDelete.TabIndex = 7;
            this.pnDelete.Visible = false;
            this.pnDelete.Click += new System.EventHandler(this.pnDelete_Click);
            // 
            // pnNew
            // 
            this.pnNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnNew.BackgroundImage")));
            this.pnNew.Location = new System.Drawing.Point(475, 14);
            this.pnNew.Name = "pnNew";
            this.pnNew.Size = new System.Drawing.Size(60, 60);
            this.pnNew.TabIndex = 6;
            this.pnNew.Visible = false;
            this.pnNew.Click += new System.EventHandler(this.pnNew_Click);
            // 
            // pnMessageP
            // 
            this.pnMessageP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnMessageP.BackgroundImage")));
            this.pnMessageP.Location = new System.Drawing.Point(203, 14);
            this.pnMessageP.Name = "pnMessageP";
            this.pnMessageP.Size = new System.Drawing.Size(60, 60);
            this.pnMessageP.TabIndex = 3;
            this.pnMessageP.Click += new System.EventHandler(this.pnMessageP_Click);
            // 
            // pnUpdate
            // 
            this.pnUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnUpdate.BackgroundImage")));
            this.pnUpdate.Location = new System.Drawing.Point(611, 14);
            this.pnUpdate.Name = "pnUpdate";
            this.pnUpdate.Size = new System.Drawing.Size(60, 60);
            this.pnUpdate.TabIndex = 8;
            this.pnUpdate.Visible = false;
            this.pnUpdate.Click += new System.EventHandler(this.pnUpdate_Click);
            // 
            // vwMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(17)), ((System.Byte)(17)), ((System.Byte)(17)));
            this.Controls.Add(this.pnUpdate);
            this.Controls.Add(this.pnMessageP);
            this.Controls.Add(this.pnDelete);
            this.Controls.Add(this.pnNew);
            this.Controls.Add(this.pnMessageL);
            this.Controls.Add(this.pnMessageM);
            this.Controls.Add(this.pnMessageH);
            this.Controls.Add(this.lbSubTitle);
            this.Controls.Add(this.pnAll);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lvMessages);
            this.Name = "vwMessages";
            this.Size = new System.Drawing.Size(835, 530);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
