/*
 * Shows accounts parsed from the delimited string m_users in a list, filters and sorts the rows,
 * and passes actions on the selected row to the FrmMain given to the constructor. Callers set
 * m_users and then call LoadUsers; each row keeps its raw record in sub-item 8 and its username in
 * sub-item 1, which the action panels read. Clicking a row shows the action panels.
 * pnUserBonus_Click sets m_importo and m_bonus before asking the main form for transactions, and
 * BonusReturned reads those two fields and needs a row still selected, so it relies on that click
 * having run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;


namespace SelteRio
{
    public partial class vwAdmAccount : UserControl
    {
        #region PrivateClass

        /// <summary>
        /// Orders ListViewItems ascending by the text of sub-item col, with dates in the dd/MM/yyyy
        /// shape ordered by date. Column 0 is the default.
        /// </summary>
        private class ListViewItemComparerAsc : System.Collections.IComparer
        {
            /// <summary>
            /// Must be below every compared item's sub-item count or Compare throws. Rows built in
            /// this control have nine sub-items, indexes 0 to 8.
            /// </summary>
            private int col;
            public ListViewItemComparerAsc()
            {
                col = 0;
            }
            public ListViewItemComparerAsc(int column)
            {
                col = column;
            }
            public int Compare(object x, object y)
            {
                string xText = ((ListViewItem)x).SubItems[col].Text;
                string yText = ((ListViewItem)y).SubItems[col].Text;

                // Only xText is tested for a dd/MM/yyyy date shape. If it matches, both texts are
                // rearranged to yyyyMMdd plus time, so a plain string compare orders them by date.
                // For example, "05/03/2021 10:00" becomes "20210305 10:00", and a date without
                // its time becomes "20210305".
                if (xText.IndexOf('/') == 2)
                {
                    // If either text is shorter than the date, Substring throws. The exception is
                    // swallowed before either text is rewritten, so both are compared as they are.
                    try
                    {
                        string d1 = xText.Substring(0, 2);
                        string m1 = xText.Substring(3, 2);
                        string y1 = xText.Substring(6, 4);
                        string t1 = xText.Substring(10);

                        string d2 = yText.Substring(0, 2);
                        string m2 = yText.Substring(3, 2);
                        string y2 = yText.Substring(6, 4);
                        string t2 = yText.Substring(10);

                        xText = y1 + m1 + d1 + t1;
                        yText = y2 + m2 + d2 + t2;
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // String.Compare uses the current culture. Because year, month and day are fixed
                // width after rewriting, "20210305" sorts before "20210401".
                return String.Compare(xText, yText);
            }
        }
        /// <summary>
        /// Does the same date rewriting as the ascending comparer; only the argument order of the
        /// final compare differs.
        /// </summary>
        private class ListViewItemComparerDsc : System.Collections.IComparer
        {
            private int col;
            public ListViewItemComparerDsc()
            {
                col = 0;
            }
            public ListViewItemComparerDsc(int column)
            {
                col = column;
            }
            public int Compare(object x, object y)
            {
                string xText = ((ListViewItem)x).SubItems[col].Text;
                string yText = ((ListViewItem)y).SubItems[col].Text;

                if (xText.IndexOf('/') == 2)
                {
                    try
                    {
                        string d1 = xText.Substring(0, 2);
                        string m1 = xText.Substring(3, 2);
                        string y1 = xText.Substring(6, 4);
                        string t1 = xText.Substring(10);

                        string d2 = yText.Substring(0, 2);
                        string m2 = yText.Substring(3, 2);
                        string y2 = yText.Substring(6, 4);
                        string t2 = yText.Substring(10);

                        xText = y1 + m1 + d1 + t1;
                        yText = y2 + m2 + d2 + t2;
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // Swapping the arguments reverses the result, so rows come out in descending
                // order.
                return String.Compare(yText, xText);
            }
        }

        #endregion

        /// <summary>
        /// Set once in the constructor; every account action is delegated to it.
        /// </summary>
        private FrmMain m_main = null;

        //Tutti gli utenti prelevati dal database
        public string m_users = "";

        //Stringa transazioni da associare ad un bonus
        public string m_ustr = "";

        //Stringa date transazioni
        public string m_dstr = "";

        //Stringa importi transazioni
        public string m_importo = "";

        //Stringa bonus da associare ad un account
        public string m_bonus = "";

        /// <summary>
        /// Index of the last clicked column. -1 means none yet, so the first click on any column
        /// sorts ascending.
        /// </summary>
        private int m_col = -1;        

        /// <summary>
        /// InitializeComponent must run before SetPanelSize, because SetPanelSize resizes lvUsers.
        /// </summary>
        public vwAdmAccount(FrmMain main, Size theSize)
        {
            m_main = main;
            
            InitializeComponent();

            SetPanelSize(theSize);

            // Gives the list the same icon set in both image slots.
            lvUsers.LargeImageList = imgUsers;
        }
        /// <summary>
        /// Rebuilds every row from m_users. Records are split on "|s3p@|", each record into two
        /// parts on "|s3p|", and each part into '#' fields, called u and d. An empty m_users leaves
        /// the list empty. A record missing its second part or a needed field throws
        /// IndexOutOfRangeException, which is not caught here.
        /// </summary>
        public void LoadUsers()
        {
            lvUsers.Items.Clear();

            //Suddivide in singoli utenti
            string[] users = m_users.Split(new string[] { "|s3p@|" }, StringSplitOptions.RemoveEmptyEntries);

            //Popola la tabella utenti
            for (int i = 0; i < users.Length; i++)
            {
                string[] user = users[i].Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);

                //Dati sull'utente
                string[] u = user[0].Split('#');
                string[] d = user[1].Split('#');


                //Crea la riga
                ListViewItem row = new ListViewItem();

                // Image 0 is ic_user_on when u[3] is "Y"; anything else gets image 1.
                // lvUsers_Click reads this index to choose between the On and Off panels.
                if (u[3].Equals("Y")) row.ImageIndex = 0; else row.ImageIndex = 1;

                // Sub-item 0 is the item's own empty text under the icon column, so the added
                // values fill sub-items 1 to 7 in column order: username, d[1], d[9] and d[10]
                // joined by a space, u[4], u[5], d[6], d[7].
                row.SubItems.Add(u[0]);
                row.SubItems.Add(d[1]);
                row.SubItems.Add(d[9] + " " + d[10]);
                row.SubItems.Add(u[4]);
                row.SubItems.Add(u[5]);
                row.SubItems.Add(d[6]);
                row.SubItems.Add(d[7]);
                // Sub-item 8 has no column header; it keeps the whole raw record for
                // pnUserMod_Click.
                row.SubItems.Add(users[i]);

                lvUsers.Items.Add(row);
            }
        }
        /// <summary>
        /// Opens FrmBonusView modally with the selected username, the m_bonus and m_importo stored
        /// by pnUserBonus_Click, and parms. With no selected row, SelectedItems[0] throws, and
        /// nothing here catches it.
        /// </summary>
        public void BonusReturned(string parms)
        {
            FrmBonusView frm = new FrmBonusView(lvUsers.SelectedItems[0].SubItems[1].Text, m_bonus, m_importo, parms);
            frm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frm.Dispose();
            frm = null;
        }
        /// <summary>
        /// The control fills the given size at the origin. The list, placed at y 175, keeps full
        /// width and takes the height minus 180; a height of 596 gives a list 416 high.
        /// </summary>
        private void SetPanelSize(Size theSize)
        {
            this.Size = new Size(theSize.Width, theSize.Height);
            this.Location = new Point(0, 0);

            lvUsers.Size = new Size(theSize.Width, theSize.Height - 180);
        }
        private void pnUserNew_Click(object sender, EventArgs e)
        {
            // Does not depend on a selected row, so this panel is visible from the start.
            m_main.AdmAccountCreate("");
        }
        private void pnUserOn_Click(object sender, EventArgs e)
        {
            // With no selected row, SelectedItems[0] throws ArgumentOutOfRangeException; the empty
            // catch swallows it and the click does nothing. The other action handlers below work
            // the same way.
            try
            {
                string username = lvUsers.SelectedItems[0].SubItems[1].Text;
                // "Y" is the same value LoadUsers tests in u[3] to choose the on icon.
                m_main.AdmAccountStatus(username, "Y");
            }
            catch(Exception)
            {
            }
        }
        private void pnUserMod_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the raw record kept in sub-item 8, not just the username.
                string record = lvUsers.SelectedItems[0].SubItems[8].Text;
                m_main.AdmAccountModify(record);
            }
            catch(Exception)
            {
            }
        }
        private void pnUserOff_Click(object sender, EventArgs e)
        {
            try
            {
                string username = lvUsers.SelectedItems[0].SubItems[1].Text;
                m_main.AdmAccountStatus(username, "N");
            }
            catch(Exception)
            {
            }
        }
        private void pnUserBonus_Click(object sender, EventArgs e)
        {
            try
            {
                string username = lvUsers.SelectedItems[0].SubItems[1].Text;

                FrmBonusChoice frm = new FrmBonusChoice(username);
                DialogResult result = frm.ShowDialog();

                if (result == DialogResult.OK)
                {
                    string user_name = lvUsers.SelectedItems[0].SubItems[1].Text;

                    // m_returned is read as three ';' parts: a year-month, an amount and a bonus.
                    // For "2021-12", fromDate is "2021-12-01" and date2 is "2022-1-01"; the month
                    // in date2 is not zero-padded.
                    string[] sp = frm.m_returned.Split(';');

                    //Data inizio
                    string fromDate = sp[0] + "-01";
                    // A non-numeric part makes Convert.ToInt32 throw; the outer catch ends the
                    // handler before the fields are set or GetUserTrans4Bonus is called.
                    DateTime date1 = new DateTime(Convert.ToInt32(fromDate.Split('-')[0]), Convert.ToInt32(fromDate.Split('-')[1]), Convert.ToInt32(fromDate.Split('-')[2]));

                    //Data fine
                    string date2 = "" + date1.AddMonths(1).Year + "-" + date1.AddMonths(1).Month + "-01";

                    // Stored in fields so BonusReturned can pass them to FrmBonusView.
                    m_importo = sp[1];
                    m_bonus = sp[2];

                    m_main.GetUserTrans4Bonus(user_name, fromDate, date2);                    
                }

                frm.Dispose();
                frm = null;
            }
            catch(Exception)
            {
            }
        }
        private void pnUserCredit_Click(object sender, EventArgs e)
        {
            try
            {
                string username = lvUsers.SelectedItems[0].SubItems[1].Text;
                m_main.AdmAccountSettlement(username);
            }
            catch(Exception)
            {
            }
        }

        private void pnUserMessage_Click(object sender, EventArgs e)
        {
            try
            {
                string username = lvUsers.SelectedItems[0].SubItems[1].Text;

                FrmNewMessage frm = new FrmNewMessage("", true);
                DialogResult result = frm.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // Only sp[1] and sp[2] are used. Each single quote is prefixed with a
                    // backslash before the strings are passed on.
                    string[] sp = frm.m_returned.Split('#');
                    m_main.InsertMessage("4", sp[1].Replace("'", "\\'"), sp[2].Replace("'", "\\'"), username);
                }

                frm.Dispose();
                frm = null;
            }
            catch(Exception)
            {
            }
        }
        private void pnReset_Click(object sender, EventArgs e)
        {
            try
            {
                string username = lvUsers.SelectedItems[0].SubItems[1].Text;
                m_main.ResetUserPassword(username);
            }
            catch(Exception)
            {
            }
        }
        /// <summary>
        /// This throws if the click leaves no selected item, since nothing guards it.
        /// </summary>
        private void lvUsers_Click(object sender, EventArgs e)
        {       
            // An image index of 1 means u[3] was not "Y", so only the On panel is shown; any other
            // index shows only Off. The other panels become visible on any row click, and no code
            // in this control hides them again.
            int imgIdx = lvUsers.SelectedItems[0].ImageIndex;

            pnUserMod.Visible = true;

            if (imgIdx == 1)
            { 
                pnUserOn.Visible = true;
                pnUserOff.Visible = false;
            }
            else
            {
                pnUserOn.Visible = false;
                pnUserOff.Visible = true;
            }

            pnUserCredit.Visible = true;
            pnUserMessage.Visible = true;
            pnUserBonus.Visible = true;

            pnReset.Visible = true;
        }
        /// <summary>
        /// Each filter handler rebuilds from the full m_users, not from the rows now shown, so only
        /// the box just edited decides; text in the other boxes is ignored. Matching is
        /// case-insensitive Contains, so "ma" keeps "Mario" and "Emma", and an empty box shows
        /// every row.
        /// </summary>
        private void txFilterUsername_TextChanged(object sender, EventArgs e)
        {
            lvUsers.Items.Clear();

            //Suddivide in singoli utenti
            string[] users = m_users.Split(new string[] { "|s3p@|" }, StringSplitOptions.RemoveEmptyEntries);

            //Popola la tabella utenti
            for (int i = 0; i < users.Length; i++)
            {
                string[] user = users[i].Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);

                //Dati sull'utente
                string[] u = user[0].Split('#');
                string[] d = user[1].Split('#');
                
                if (u[0].ToLower().Contains(txFilterUsername.Text.ToLower()))
                {
                    //Crea la riga
                    ListViewItem row = new ListViewItem();

                    if (u[3].Equals("Y")) row.ImageIndex = 0; else row.ImageIndex = 1;

                    row.SubItems.Add(u[0]);
                    row.SubItems.Add(d[1]);
                    row.SubItems.Add(d[9] + " " + d[10]);
                    row.SubItems.Add(u[4]);
                    row.SubItems.Add(u[5]);
                    row.SubItems.Add(d[6]);
                    row.SubItems.Add(d[7]);
                    row.SubItems.Add(users[i]);

                    lvUsers.Items.Add(row);
                }
            }
        }
        private void txFilterRag_TextChanged(object sender, EventArgs e)
        {
            lvUsers.Items.Clear();

            //Suddivide in singoli utenti
            string[] users = m_users.Split(new string[] { "|s3p@|" }, StringSplitOptions.RemoveEmptyEntries);

            //Popola la tabella utenti
            for (int i = 0; i < users.Length; i++)
            {
                string[] user = users[i].Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);

                //Dati sull'utente
                string[] u = user[0].Split('#');
                string[] d = user[1].Split('#');

                // Matches on d[1], the second column.
                if (d[1].ToLower().Contains(txFilterRag.Text.ToLower()))
                {
                    //Crea la riga
                    ListViewItem row = new ListViewItem();

                    if (u[3].Equals("Y")) row.ImageIndex = 0; else row.ImageIndex = 1;

                    row.SubItems.Add(u[0]);
                    row.SubItems.Add(d[1]);
                    row.SubItems.Add(d[9] + " " + d[10]);
                    row.SubItems.Add(u[4]);
                    row.SubItems.Add(u[5]);
                    row.SubItems.Add(d[6]);
                    row.SubItems.Add(d[7]);
                    row.SubItems.Add(users[i]);

                    lvUsers.Items.Add(row);
                }
            }
        }
        private void txFilterCity_TextChanged(object sender, EventArgs e)
        {
            lvUsers.Items.Clear();

            //Suddivide in singoli utenti
            string[] users = m_users.Split(new string[] { "|s3p@|" }, StringSplitOptions.RemoveEmptyEntries);

            //Popola la tabella utenti
            for (int i = 0; i < users.Length; i++)
            {
                string[] user = users[i].Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);

                //Dati sull'utente
                string[] u = user[0].Split('#');
                string[] d = user[1].Split('#');

                // Matches on d[6], the city column.
                if (d[6].ToLower().Contains(txFilterCity.Text.ToLower()))
                {
                    //Crea la riga
                    ListViewItem row = new ListViewItem();

                    if (u[3].Equals("Y")) row.ImageIndex = 0; else row.ImageIndex = 1;

                    row.SubItems.Add(u[0]);
                    row.SubItems.Add(d[1]);
                    row.SubItems.Add(d[9] + " " + d[10]);
                    row.SubItems.Add(u[4]);
                    row.SubItems.Add(u[5]);
                    row.SubItems.Add(d[6]);
                    row.SubItems.Add(d[7]);
                    row.SubItems.Add(users[i]);

                    lvUsers.Items.Add(row);
                }
            }
        }
        private void txFilterProv_TextChanged(object sender, EventArgs e)
        {
            lvUsers.Items.Clear();

            //Suddivide in singoli utenti
            string[] users = m_users.Split(new string[] { "|s3p@|" }, StringSplitOptions.RemoveEmptyEntries);

            //Popola la tabella utenti
            for (int i = 0; i < users.Length; i++)
            {
                string[] user = users[i].Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);

                //Dati sull'utente
                string[] u = user[0].Split('#');
                string[] d = user[1].Split('#');

                // Matches on d[7], the province column.
                if (d[7].ToLower().Contains(txFilterProv.Text.ToLower()))
                {
                    //Crea la riga
                    ListViewItem row = new ListViewItem();

                    if (u[3].Equals("Y")) row.ImageIndex = 0; else row.ImageIndex = 1;

                    row.SubItems.Add(u[0]);
                    row.SubItems.Add(d[1]);
                    row.SubItems.Add(d[9] + " " + d[10]);
                    row.SubItems.Add(u[4]);
                    row.SubItems.Add(u[5]);
                    row.SubItems.Add(d[6]);
                    row.SubItems.Add(d[7]);
                    row.SubItems.Add(users[i]);

                    lvUsers.Items.Add(row);
                }
            }
        }
        private void txFilterRap_TextChanged(object sender, EventArgs e)
        {
            lvUsers.Items.Clear();

            //Suddivide in singoli utenti
            string[] users = m_users.Split(new string[] { "|s3p@|" }, StringSplitOptions.RemoveEmptyEntries);

            //Popola la tabella utenti
            for (int i = 0; i < users.Length; i++)
            {
                string[] user = users[i].Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);

                //Dati sull'utente
                string[] u = user[0].Split('#');
                string[] d = user[1].Split('#');

                // d[9] and d[10] are tested separately, so a filter spanning the space between
                // them, such as "o R" for a shown "Mario Rossi", matches neither part and hides
                // the row.
                if (d[9].ToLower().Contains(txFilterRap.Text.ToLower()) || d[10].ToLower().Contains(txFilterRap.Text.ToLower()))
                {
                    //Crea la riga
                    ListViewItem row = new ListViewItem();

                    if (u[3].Equals("Y")) row.ImageIndex = 0; else row.ImageIndex = 1;

                    row.SubItems.Add(u[0]);
                    row.SubItems.Add(d[1]);
                    row.SubItems.Add(d[9] + " " + d[10]);
                    row.SubItems.Add(u[4]);
                    row.SubItems.Add(u[5]);
                    row.SubItems.Add(d[6]);
                    row.SubItems.Add(d[7]);
                    row.SubItems.Add(users[i]);

                    lvUsers.Items.Add(row);
                }
            }
        }       

        /// <summary>
        /// Setting ListViewItemSorter sorts the list at once. A click on a new column sorts
        /// ascending, and any further click on the same column sorts descending, since m_col then
        /// stays equal: clicks on column 2 give ascending, descending, descending.
        /// </summary>
        private void lvUsers_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (m_col != e.Column)
                lvUsers.ListViewItemSorter = new ListViewItemComparerAsc(e.Column);
            else
                lvUsers.ListViewItemSorter = new ListViewItemComparerDsc(e.Column);

            m_col = e.Column;
        }
        /// <summary>
        /// Cancels every drag by restoring the current width, so columns keep their designer
        /// widths.
        /// </summary>
        private void lvUsers_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            e.NewWidth = lvUsers.Columns[e.ColumnIndex].Width;
            e.Cancel = true;
        }
    }
}
