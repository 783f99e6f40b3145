/*
 * Shows a list of transaction records received as one delimited string, works out per-row value,
 * commission and gain figures, colours each row by markers in its code field, and writes four
 * summary labels. The period buttons build a from/to date pair as yyyy-MM-dd, keep it in the
 * public fields and in the period text, and ask FrmMain to search. Results arrive through
 * SetResult, which stores the raw string in m_transactions. LoadTransactions re-parses that string
 * on every filter change, so the toggle buttons switch views without a new search. Clicking a row
 * opens FrmChoiceAction and sends the chosen action back to the main form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    public partial class vwTransaction : UserControl
    {
        /// <summary>
        /// Host form that every button hands its work to (searching, reports, tickets, barcode,
        /// surveys). The handlers call it without checking, so the constructor must receive a
        /// non-null form.
        /// </summary>
        FrmMain m_main = null;

        /// <summary>
        /// Last raw result string, kept so LoadTransactions can apply another filter to it without
        /// searching again. It is also passed unchanged to PrepareReport.
        /// </summary>
        string m_transactions = "";
        /// <summary>
        /// Text of the form "dal &lt;from&gt; al &lt;to&gt;", set by each period button and used as
        /// the printed report header. It stays empty until one of those buttons is pressed.
        /// </summary>
        string m_period = "";
        /// <summary>
        /// Tracks the pnDetailOut toggle: it is true after the "TP" view has been loaded and false
        /// after the full list.
        /// </summary>
        bool m_stp = false;
        /// <summary>
        /// True while the "1" filter is shown. It is sent to PrepareReport and reset to false by
        /// LoadTransactions whenever rows are found.
        /// </summary>
        bool m_selection = false;
        /// <summary>
        /// Bounds of the last search as yyyy-MM-dd strings, written by the period handlers just
        /// before they call SearchTransaction.
        /// </summary>
        public string toDate = "";
        public string fromDate = "";

        /// <summary>
        /// A false status hides the date pickers and the range button and replaces the subtitle,
        /// leaving only the fixed-period buttons to trigger a search.
        /// </summary>
        public vwTransaction(FrmMain main, Size theSize, bool status)
        {
            m_main = main;

            // Runs before SetPanelSize and the column setup because it creates the controls they
            // use.
            InitializeComponent();

            SetPanelSize(theSize);

            lvTransaction.LargeImageList = imLevel3;

            // Eight headers are shown, but each row gets eleven cells (its text plus ten
            // sub-items). Cells 8 to 10 (phone, code, item code) have no column and exist only for
            // lvTransaction_Click to read. Cell 4 holds amtGain and cell 5 holds amtComm.
            lvTransaction.Columns.Add("", 32, HorizontalAlignment.Center);
            lvTransaction.Columns.Add("Data", 150, HorizontalAlignment.Left);
            lvTransaction.Columns.Add("Descrizione", 160, HorizontalAlignment.Left);
            lvTransaction.Columns.Add("Valore", 60, HorizontalAlignment.Left);
            lvTransaction.Columns.Add("Commissioni", 60, HorizontalAlignment.Left);
            lvTransaction.Columns.Add("Guadagno", 60, HorizontalAlignment.Left);
            lvTransaction.Columns.Add("Telefono", 100, HorizontalAlignment.Left);
            lvTransaction.Columns.Add("VPTPlus Code", 150, HorizontalAlignment.Center);

            // The start date can be at most yesterday and the end date at most now.
            // dtPickFrom_ValueChanged also keeps the end date from falling before the start.
            dtPickFrom.MaxDate = DateTime.Now.AddDays(-1);
            dtPickTo.MaxDate = DateTime.Now;

            // Attivo pannello viewer periodo
            pnFrom.Visible = status;
            dtPickTo.Visible = status;
            dtPickFrom.Visible = status;

            if (!status)
                lbSubTitle.Text = "Sistema bloccato: effettuare i pagamenti sotto elencati";
        }

        /// <summary>
        /// Replaces the stored result and reloads the full, unfiltered list.
        /// </summary>
        public void SetResult(string result)
        {
            m_transactions = result;
            LoadTransactions("");
        }

        /// <summary>
        /// Fits the view to the given size. The list starts at y 137 and is height minus 260 tall,
        /// so it ends at height minus 123, just above the labels stacked every 30 px from height
        /// minus 120. For example, a height of 530 gives a list from 137 to 407 and the first label
        /// at 410.
        /// </summary>
        private void SetPanelSize(Size theSize)
        {
            this.Size = new Size(theSize.Width, theSize.Height);
            this.Location = new Point(0, 0);

            // set locations
            lvTransaction.Size = new Size(theSize.Width, theSize.Height - 260);
            label1.Location = new Point(3, theSize.Height - 120);
            label2.Location = new Point(3, theSize.Height - 90);
            label3.Location = new Point(3, theSize.Height - 60);
            label4.Location = new Point(3, theSize.Height - 30);

            // The two 90 px buttons sit 100 and 200 px from the right edge, leaving a 10 px gap
            // after each.
            pnInbound.Location = new Point(theSize.Width - 100, 14);
            pnSurveys.Location = new Point(theSize.Width - 200, 14);
        }

        /// <summary>
        /// Filter "" shows everything, "1" keeps the top-up records, and "TP" lists only rows with
        /// an empty code. Every call rebuilds the list and the summary labels from m_transactions.
        /// </summary>
        private void LoadTransactions(string filter)
        {
            // cnt and cntP count rows. cartSum, cartSumP and sumCommission are in hundredths of a
            // euro, and sumGain is in euros.
            int cnt = 0;
            int cntP = 0;
            int cartSum = 0;
            int cartSumP = 0;
            int sumCommission = 0;
            double sumGain = 0;

            lvTransaction.Items.Clear();

            // m_transactions holds records separated by "|s3p@r|", each with fields separated by
            // "|s3p@|". Every record must carry at least ten fields (indexes 0 to 9), or the field
            // reads below throw IndexOutOfRangeException; empty records are dropped by
            // RemoveEmptyEntries.
            string[] logWS = m_transactions.Split(new string[] { "|s3p@r|" }, StringSplitOptions.RemoveEmptyEntries);
            for (int idx = 0; idx < logWS.Length; idx++)
            {
                // StringSplitOptions.None keeps empty fields, so each field stays at its fixed
                // index.
                string[] details = logWS[idx].Split(new string[] { "|s3p@|" }, StringSplitOptions.None);

                string item = details[0];
                string label = details[1];
                // An empty value becomes "0000". That parses as 0 and is later formatted as
                // "0,00".
                string theCart = details[2] == "" ? "0000" : details[2];
                string theDate = details[3];
                string theErr = details[4];
                string theTopUp = details[6];
                string thePhone = details[7];
                string theCode = details[8];
                string theAmount = details[9];
                string theParamCode = details[5];

                // trap CRM
                bool crmPay = false;
                // Only a match after the first character sets crmPay, because the test is greater
                // than zero.
                int posCRM = theCode.IndexOf("CLICCA PER LA RICEVUTA");
                if (posCRM > 0)
                    crmPay = true;

                // Empty filter and "TP" keep every record at this point; filter "1" keeps only
                // records whose top-up flag is "0" or "1" and skips all others.
                if (!filter.Equals("") &&
                    !filter.Equals("TP") &&
                    !(filter.Equals("1") && (theTopUp == "0" || theTopUp == "1")))
                    continue;

                // amtGain is a fixed gain written with a decimal comma. thePerc is the gain that
                // is added to sumGain and shown as amtComm. Its default of 1.0 stays for item
                // codes that none of the branches below match.
                string amtGain = "";
                string amtComm = "";
                double thePerc = 1.0;

                // theCart must parse as an integer, in thousandths.
                double otp_amt = Convert.ToInt32(theCart) / 1000.0;

                // An amount of "0" means the gain comes from a fixed table keyed by item code. Any
                // other amount is read as a percentage rate of the value.
                if (theAmount == "0")
                {
                    if (item == "BOL001")
                    {
                        amtGain = "2,30";
                        thePerc = 0.50;
                    }
                    else if (item == "BOL002")
                    {
                        if (crmPay)
                        {
                            amtGain = "2,00";
                            thePerc = 0.70;
                        }
                        else
                        {
                            amtGain = "2,30";
                            thePerc = 0.50;
                        }
                    }
                    else if (item == "BOL003")
                    {
                        if (crmPay)
                        {
                            amtGain = "2,00";
                            thePerc = 0.65;
                        }
                        else
                        {
                            amtGain = "2,50";
                            thePerc = 0.50;
                        }
                    }
                    else if (item == "BOL004")
                    {
                        if (crmPay)
                        {
                            amtGain = "2,00";
                            thePerc = 0.65;
                        }
                        else
                        {
                            amtGain = "2,50";
                            thePerc = 0.50;
                        }
                    }
                    else if (item == "BOL006")
                    {
                        amtGain = "2,50";
                        thePerc = 0.50;
                    }
                    else if (item == "BOL007")
                    {
                        amtGain = "2,00";
                        thePerc = 0.60;
                    }
                    else if (item == "RPP001")
                    {
                        amtGain = "2,00";
                        thePerc = 0.50;
                    }
                    else if (item == "BTK001")
                    {
                        amtGain = "2,00";
						thePerc = 0;
                    }
                    else if (item == "AMZ000")
                    {
                        amtGain = "0";
						// The gain is 1.5% of the value, e.g. a value of 20.000 gives 0.30.
						thePerc = otp_amt * 0.015;
                    }
                    else if (item == "TST001")
                    {
                        amtGain = "2,00";
                        thePerc = 0.50;
                    }
                    else if (item == "CEK001")
                    {
                        // No amtGain is set here, so the empty string leaves sumCommission
                        // unchanged for this row.
                        thePerc = 0.50;
                    }
                    else if (item.StartsWith("SPD"))
                    {
                        amtGain = "0,50";
                        thePerc = 0;
                    }
					
					// Formatted with the current culture, so the decimal mark may be a dot or a
					// comma.
					amtComm = thePerc.ToString("0.00");
                }
				else
				{
                    if (item.StartsWith("CRP0"))
                    {
                        // theAmount must parse with the invariant culture (a dot as decimal mark),
                        // or a FormatException is thrown. For example, a value of 50 and an amount
                        // of "2.5" give 50 / 100 * 2.5 = 1.25.
                        double comm = Double.Parse(theAmount, System.Globalization.CultureInfo.InvariantCulture);
                        thePerc = otp_amt / 100 * comm;
                        amtComm = thePerc.ToString("0.00");
                        // The gain is a tenth of the value, written with a decimal comma like
                        // the fixed gains above, e.g. otp_amt 50 gives "5,00" whatever the
                        // machine culture. That string then goes through the comma-stripping sum
                        // below.
                        amtGain = (otp_amt / 10).ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("it-IT"));
                    }
                    else
                    {
                        double comm = Double.Parse(theAmount, System.Globalization.CultureInfo.InvariantCulture);
                        thePerc = otp_amt / 100 * comm;
                        amtComm = thePerc.ToString("0.00");
                    }
				}

                // Drops the last of the three thousandths digits without rounding, then puts a
                // comma before the final two. For example, "12345" becomes "1234" and then
                // "12,34", and "0000" becomes "0,00". Any value other than "0" needs at least
                // three characters for the Insert.
                if (!theCart.Equals("0"))
                {
                    theCart = theCart.Substring(0, theCart.Length - 1);
                    theCart = theCart.Insert(theCart.Length - 2, ",");
                }

                // The Telefono column shows the phone only when the top-up flag is "1". The full
                // phone is always kept in the hidden cell 8.
                string codeRicaricaTop = "";
                if (theTopUp.Equals("1"))
                    codeRicaricaTop = thePhone;

                // The order of the sub-items is fixed, because lvTransaction_Click reads cells 7
                // to 10 by index.
                ListViewItem lvItem = new ListViewItem();
                lvItem.ImageIndex = 0;
                lvItem.SubItems.Add(theDate);
                lvItem.SubItems.Add(label);
                lvItem.SubItems.Add(theCart);
                lvItem.SubItems.Add(amtGain);
                lvItem.SubItems.Add(amtComm);
                lvItem.SubItems.Add(codeRicaricaTop);
                lvItem.SubItems.Add(theParamCode);
                lvItem.SubItems.Add(thePhone);
                lvItem.SubItems.Add(theCode);
                lvItem.SubItems.Add(item);

                // set colour row by code
                if (theErr.Equals(""))
                    lvItem.ForeColor = Color.Gold;  // pay
                else if (theCode.Contains(":OTP:"))
                    lvItem.ForeColor = Color.Cyan;  // ricetta
                else if (theCode.Contains(":T*S:"))
                    lvItem.BackColor = Color.Gold;  // STP
                else if (theCode.Contains(":VERIFICARE:ESITO:TRANSAZIONE:"))
                {
                    lvItem.BackColor = Color.Yellow;  // Esito transazione
                    lvItem.ForeColor = Color.Blue;
                }
                else if (theCode.Contains(":ESITO:OPERAZIONE:NOK"))
                {
                    lvItem.BackColor = Color.Red;     // Esito operazione negativo
                    lvItem.ForeColor = Color.Yellow;
                }
                else
                {
                    lvItem.BackColor = Color.Black;  // default
                    lvItem.ForeColor = Color.Silver;
                }

                // This reduces to: any filter other than "TP" passes every row, and "TP" passes
                // only rows with an empty code.
                if (filter != "TP" || (filter == "TP" && theCode == ""))
                {
                    // Rows marked as STP are still listed but are left out of every total.
                    if (!theCode.Contains(":T*S:"))     // escludo STP dai summary
                    {
                        cnt++;
                        // Removing the comma turns "12,34" into 1234 hundredths, and a value of
                        // "0" counts as 0.
                        cartSum += Convert.ToInt32(theCart.Replace(",", ""));

                        // The fixed gains use a comma, so "2,30" adds 230 hundredths and "0" adds
                        // nothing.
                        if (amtGain != "")
                            sumCommission += Convert.ToInt32(amtGain.Replace(",", ""));
                        // A row with an empty code is counted among those "da pagare".
                        if (theCode.Equals(""))
                        {
                            cntP++;
                            cartSumP += Convert.ToInt32(theCart.Replace(",", ""));
                        }
                        // thePerc is added in euros whether or not amtGain was set.
                        sumGain += thePerc;
                    }

                    lvTransaction.Items.Add(lvItem);
                }
            }

            label1.Text = "Transazioni eseguite: " + cnt + " (di cui " + cntP + " da pagare)";
            label2.Text = "Valore Transazioni: " + TPString(cartSum) + " Euro (di cui " + TPString(cartSumP) + " Euro da pagare)";
            // The total adds value and commission in hundredths before formatting, e.g. 1234 + 230
            // = 1464 gives "14,64".
            label3.Text = "Totale Transazioni: " + TPString(cartSum + sumCommission) + " Euro (di cui " + TPString(sumCommission) + " Euro di commissioni)";
            // Formatted with the current culture, unlike the TPString figures above, which always
            // use a comma.
            label4.Text = "Guadagno derivante: " + sumGain.ToString("0.00") + " Euro";

            // With no rows the summary labels and buttons keep their previous visibility.
            if (lvTransaction.Items.Count > 0)
            {
                label1.Visible = true;
                label2.Visible = true;
                label3.Visible = true;
                label4.Visible = true;
                m_selection = false;
                pnSelection.BackgroundImage = imSelection.Images[0];
                pnSelection.Visible = true;
                pnPrintList.Visible = true;
                pnDetailOut.Visible = true;
            }
        }

        private void pnThisMonth_Click(object sender, EventArgs e)
        {
            DateTime today = DateTime.Now;

            // The range runs from the first of the current month to today.
            toDate = new DateTime(today.Year, today.Month, today.Day).ToString("yyyy-MM-dd");
            fromDate = new DateTime(today.Year, today.Month, 1).ToString("yyyy-MM-dd");

            m_period = "dal " + fromDate + " al " + toDate;

            m_main.SearchTransaction(fromDate, toDate);
        }

        private void pnThisWeek_Click(object sender, EventArgs e)
        {
            DateTime today = DateTime.Now;
            // DayOfWeek counts Sunday as 0, so the week starts on Sunday. On a Wednesday three
            // days are subtracted, and on a Sunday the range is today alone.
            DateTime firstdayofweek = today.AddDays(-(int)(today.DayOfWeek));

            toDate = new DateTime(today.Year, today.Month, today.Day).ToString("yyyy-MM-dd");
            fromDate = new DateTime(firstdayofweek.Year, firstdayofweek.Month, firstdayofweek.Day).ToString("yyyy-MM-dd");

            m_period = "dal " + fromDate + " al " + toDate;

            m_main.SearchTransaction(fromDate, toDate);
        }

        private void pnYesterday_Click(object sender, EventArgs e)
        {
            DateTime yesterday = DateTime.Now.AddDays(-1);

            // Start and end are the same day, so the search covers yesterday only.
            toDate = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day).ToString("yyyy-MM-dd");
            fromDate = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day).ToString("yyyy-MM-dd");

            m_period = "dal " + fromDate + " al " + toDate;

            m_main.SearchTransaction(fromDate, toDate);
        }

        private void pnToday_Click(object sender, EventArgs e)
        {
            DateTime today = DateTime.Now;

            toDate = new DateTime(today.Year, today.Month, today.Day).ToString("yyyy-MM-dd");
            fromDate = new DateTime(today.Year, today.Month, today.Day).ToString("yyyy-MM-dd");

            m_period = "dal " + fromDate + " al " + toDate;

            m_main.SearchTransaction(fromDate, toDate);
        }

        private void pnFrom_Click(object sender, EventArgs e)
        {
            // Only the date part is kept, so any time of day in the pickers is ignored.
            toDate = dtPickTo.Value.ToString("yyyy-MM-dd");
            fromDate = dtPickFrom.Value.ToString("yyyy-MM-dd");

            m_period = "dal " + fromDate + " al " + toDate;

            m_main.SearchTransaction(fromDate, toDate);
        }
        
        private void dtPickFrom_ValueChanged(object sender, EventArgs e)
        {
            // Stops the end picker from being set before the start.
            dtPickTo.MinDate = dtPickFrom.Value;
        }

        /// <summary>
        /// Toggles between the "1" filter and the full list. The image index tracks
        /// m_selection, and LoadTransactions resets both when it finds rows.
        /// </summary>
        private void pnSelection_Click(object sender, EventArgs e)
        {
            if (!m_selection)
            {
                LoadTransactions("1");
                m_selection = true;
                pnSelection.BackgroundImage = imSelection.Images[1];
            }
            else
            {
                LoadTransactions("");
                m_selection = false;
                pnSelection.BackgroundImage = imSelection.Images[0];
            }
        }

        private void pnPrintList_Click(object sender, EventArgs e)
        {
            // Builds an HTML fragment from the current label texts. It therefore reflects
            // whichever filter was last loaded, not just the raw data sent with it.
            string labels = "Transazioni del periodo<br />";
            labels += "<b>" + m_period + "</b><br /><br />";
            labels += label1.Text + "<br />";
            labels += label2.Text + "<br />";
            labels += "<b>" + label3.Text + "</b><br />";
            labels += "<b>" + label4.Text + "</b><br /><br />";

            m_main.PrepareReport(m_transactions, labels, m_selection);
        }

        private void pnDetailOut_Click(object sender, EventArgs e)
        {
            // Switches between the "TP" view and the full list. The image index follows the view
            // being loaded.
            if (!m_stp)
            {
                LoadTransactions("TP");
                pnDetailOut.BackgroundImage = imShow.Images[1];
            }
            else
            {
                LoadTransactions("");
                pnDetailOut.BackgroundImage = imShow.Images[0];
            }
            // The flag flips even when LoadTransactions finds no rows.
            m_stp = !m_stp;
        }

        
        private void pnSearchEAN_Click(object sender, EventArgs e)
        {
            // The view does nothing more here; FrmMain takes over.
            m_main.UseBarcode(true);
        }
        
        private void pnInbound_Click(object sender, EventArgs e)
        {
            m_main.GetInbound();
        }
        
        private void pnSurveys_Click(object sender, EventArgs e)
        {
            m_main.Surveys("0", false);
        }

        /// <summary>
        /// The first selected row is read, and FullRowSelect lets a click anywhere on the row
        /// select it.
        /// </summary>
        private void lvTransaction_Click(object sender, EventArgs e)
        {
            // 7: VPTP, 8: PHONE, 9: CODE
            string param = lvTransaction.SelectedItems[0].SubItems[7].Text;
            string phone = lvTransaction.SelectedItems[0].SubItems[8].Text;
            string code = lvTransaction.SelectedItems[0].SubItems[9].Text;
            string idProd = lvTransaction.SelectedItems[0].SubItems[10].Text;

            // The first flag is true when the row has a code. The second is true for codes marked
            // ":OTP:" or for items whose code starts with "CRP0".
            FrmChoiceAction frmAction = new FrmChoiceAction(!code.Equals(""), code.Contains(":OTP:") || idProd.StartsWith("CRP0"));
            frmAction.ShowDialog();

            string action = frmAction.m_returned;
            // "pay" sends the VPTPlus code with the request, while "repeat" sends an empty one.
            // "async" treats items starting with "CRP0" like a repeat and sends every other item
            // to CallAsyncVerify with its code.
            if (action.Equals("pay"))
            {
                m_main.RetrieveRechargeViews(idProd, phone, param);
            }
            else if (action.Equals("print"))
            {
                m_main.PrepareTicket(code, false);
            }
            else if (action.Equals("repeat"))
            {
                m_main.RetrieveRechargeViews(idProd, phone, "");
            }
            else if (action.Equals("async"))
            {
                if (idProd.StartsWith("CRP0"))
                    m_main.RetrieveRechargeViews(idProd, phone, "");
                else
                    m_main.CallAsyncVerify(code, param);
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // once m_returned has been read.
            frmAction.Dispose();
            frmAction = null;
        }

        /// <summary>
        /// This formats a value held in hundredths with a comma before the last two digits, e.g.
        /// 1234 gives "12,34". A value under 100 is padded to three digits, so 0 gives "0,00" and
        /// 50 gives "0,50". A negative value puts the comma after the minus sign.
        /// </summary>
        private string TPString(int value)
        {
            string tmp = "" + value;

            if (tmp.Length < 3)
                tmp = tmp.PadLeft(3, '0');

            int len = tmp.Length;
            return tmp.Insert(len - 2, ",");
        }
    }
}
