/*
 * A vertical sidebar control that the host FrmMain fills in as a session progresses. After
 * construction only the image, welcome and support areas show. SetUserName reveals the action
 * tiles, and SetUserType then adds the admin group or trims the actions. SetCredit and the refresh
 * tile keep the credit label current. Each click handler passes control back to the host form held
 * in m_main.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace SelteRio
{
    public partial class vwInfoGraf : UserControl
    {
        private FrmMain m_main = null;

        private string m_username = "";
        private string m_usertype = "";
        private string m_userpos = "";



        public vwInfoGraf(FrmMain main, Size theSize, string version)
        {
            m_main = main;               

            InitializeComponent();

            // SetPanelSize must run before SetPanelPosition, because pnSupport is placed from
            // this.Size.Height. With height 874, pnSupport lands at y = 874 - 66 = 808.
            SetPanelSize(theSize);
            SetPanelPosition();

            pnAction.Visible = false;
            pnAdmin.Visible = false;

            lbGInfoVer.Text = "v. " + version;
        }

        public void setUserPos(string value)
        {
            // Takes the first 12 characters, so a value shorter than 12 throws
            // ArgumentOutOfRangeException. Each call appends again to the existing label text.
            m_userpos = value.Substring(0, 12);
            lbPos.Text = lbPos.Text + " " + m_userpos;
            lbPos.Visible = true;
        }

        public string GetUserPos()
        {
            return m_userpos;
        }


        public void SetUserName(string name)
        {
            pnLogin.Visible = false;
            // The name is appended to the current title, so a second call would add a second name.
            lbGInfoTit.Text = lbGInfoTit.Text + " " + name;
            m_username = name;

            pnAction.Visible = true;
        }


        public void SetUserType(string uType)
        {
            m_usertype = uType;

            // "A" shows the admin group. "X" hides five action tiles, leaving only pnRecCount, and
            // shows pnAction. Any other type changes no visibility.
            if (m_usertype.Equals("A"))
                pnAdmin.Visible = true;
            else if (m_usertype.Equals("X"))
            {
                pnMessage.Visible = false;
                pnConfig.Visible = false;
                pnBarCode.Visible = false;
                pnExRecharge.Visible = false;
                pnTransaction.Visible = false;

                pnAction.Visible = true;
            }
        }

        public void SetCredit(string credit)
        {
            // The credit string is read as whole cents, and a comma goes before the last two
            // digits. For example, "12345" becomes "123,45", "45" becomes "0,45" and "5" becomes
            // "0,05". An empty string gives just "Credito: ". "N.D." shows the connecting text
            // instead.
            if (!credit.Equals("N.D."))
            {
                if (credit.Length > 2)
                    credit = credit.Insert(credit.Length - 2, ",");
                else if (credit.Length == 2)
                    credit = "0," + credit;
                else if (credit.Length == 1)
                    credit = "0,0" + credit;

                lbCredito.Text = "Credito: " + credit;
            }
            else
                lbCredito.Text = "Connessione in corso";
        }

        public void SetRefreshVisible(bool value)
        {
            pnRefreshCredit.Visible = value;
        }

        private void SetPanelSize(Size theSize)
        {
            this.Size = new Size(theSize.Width, theSize.Height);
        }

        private void SetPanelPosition()
        {
            // Each group is stacked 5 pixels below the one above. With the designer sizes,
            // pnGeneralInfo sits at y = 140 + 5 = 145, pnAction at 145 + 170 + 5 = 320, and
            // pnAdmin at 320 + 208 + 5 = 533.
            pnGeneralInfo.Location = new Point(4, pnImage.Size.Height + 5);
            pnAction.Location = new Point(4, pnGeneralInfo.Location.Y + pnGeneralInfo.Size.Height + 5);
            pnAdmin.Location = new Point(4, pnAction.Location.Y + pnAction.Size.Height + 5);
            pnSupport.Location = new Point(4, this.Size.Height - 66);
        }


        private void pnLogin_Click(object sender, EventArgs e)
        {
            m_main.Login("");
        }

        private void pnHide_Click(object sender, EventArgs e)
        {
            m_main.Minimize();
        }

        private void pnClose_Click(object sender, EventArgs e)
        {
            m_main.Exit();
        }


        private void pnExRecharge_Click(object sender, EventArgs e)
        {
            m_main.Recharge();
        }

        private void pnBarCode_Click(object sender, EventArgs e)
        {
           m_main.UseBarcode(false);
        }


        private void pnRecCount_Click(object sender, EventArgs e)
        {
            m_main.ShowRechargeAccount();
        }

        private void pnMessage_Click(object sender, EventArgs e)
        {
            m_main.ShowMessages(false);
        }

        private void pnTransaction_Click(object sender, EventArgs e)
        {
            m_main.ShowTransaction(true);
        }

        private void pnConfig_Click(object sender, EventArgs e)
        {
            m_main.Configuration();
        }

        private void pnAccount_Click(object sender, EventArgs e)
        {
            m_main.AdmAccount();
        }

        private void pnManageMsg_Click(object sender, EventArgs e)
        {
            m_main.ShowMessages(true);
        }

        private void pnManageOp_Click(object sender, EventArgs e)
        {
            m_main.AdminDel();
        }

        private void pnLogin_Paint(object sender, PaintEventArgs e)
        {
            pnLogin.Focus();
        }

        private void pnRefreshCredit_Click(object sender, EventArgs e)
        {
            // The refresh tile stays hidden until SetRefreshVisible(true) is called again, so it
            // cannot be clicked twice during one refresh.
            lbCredito.Text = "Connessione in corso";
            pnRefreshCredit.Visible = false;
            m_main.RefreshCredit();
        }
    }
}
