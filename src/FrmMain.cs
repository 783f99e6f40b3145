/*
 * Runs the full-screen main window of a terminal client that logs a user in to a web service,
 * shows an info panel on the left and action views on the right, and processes recharges and
 * payment slips from a three-level catalogue. Most server calls encrypt each argument, subscribe a
 * Completed handler on a fresh client, start the Async call and wait in a modal FrmLoading that
 * the handler closes. Handlers decrypt the reply, split it on markers such as "::" and "|s3p|",
 * and fill views or write HTML tickets for FrmPrint. Deferred work is queued by setting m_action
 * and starting tmAction, whose tick dispatches on that code.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

using Microsoft.Win32;

using SelteRio.tordalorCard;

namespace SelteRio
{
    /// <summary>
    /// Holds the whole session: credentials kept in plain text and re-encrypted for each request,
    /// the parsed catalogue, the pending action code and the cached views. Nearly every public
    /// method is called back by the views and forms it creates, which receive this form as their
    /// first constructor argument.
    /// </summary>
    public class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Declares the Win32 spooler entry point that changes the current user's default printer.
        /// SetLastError lets a caller read the failure code with Marshal.GetLastWin32Error when the
        /// bool result is false.
        /// </summary>
        public static class myPrinters
        {
            [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool SetDefaultPrinter(string Name);
        }
        /// <summary>
        /// Set once in the constructor; tmStartTime_Tick measures the elapsed hours from this
        /// moment to decide when to close the program.
        /// </summary>
        private System.DateTime m_startTime;
        /// <summary>
        /// Left panel, 280 pixels wide after SetPanelSize, which holds only the info view.
        /// </summary>
        private System.Windows.Forms.Panel pnInfo;
        /// <summary>
        /// Right panel where exactly one action view is added after its controls are cleared; its
        /// size is passed to every view constructor so views fill it.
        /// </summary>
        private System.Windows.Forms.Panel pnAction;
        /// <summary>
        /// One-shot dispatcher: a caller stores a code in m_action and calls Start, and the tick
        /// stops the timer before running the branch for that code. The designer leaves its
        /// interval at the WinForms default.
        /// </summary>
        private System.Windows.Forms.Timer tmAction;

        /// <summary>
        /// Restart watchdog; the constructor raises its interval from the designer's 6000 ms to one
        /// hour.
        /// </summary>
        private System.Windows.Forms.Timer tmStartTime;
        /// <summary>
        /// Retry timer for the credit query, started when the server answers "N.D."; the designer's
        /// 30000 ms interval sends a new request 30 seconds later.
        /// </summary>
        private System.Windows.Forms.Timer tmCredit;

        /// <summary>
        /// Constant sent as the first argument of every web service call in this form and appended
        /// to the survey parameters.
        /// </summary>
        private string suffix = "VPTPLUS";

        #region Public vars
        /// <summary>
        /// Written by SearchBarcode: true when the last barcode lookup was a transaction search,
        /// false when it was a product decode.
        /// </summary>
        public bool m_transaction      = false;
        /// <summary>
        /// Folder of the executable including its trailing separator. Local paths for images,
        /// tickets, settings files and error dumps are built by plain string concatenation onto it.
        /// </summary>
        public string m_appPath        = "";
        /// <summary>
        /// Catalogue built by CreateProdList: csCat categories whose m_list holds csCat
        /// subcategories, whose m_list holds csProd products. Callers index it as category,
        /// subcategory, product and cast each element accordingly.
        /// </summary>
        public ArrayList m_prodList    = null;
        /// <summary>
        /// HTML fragment taken from the login reply and written at the top of each ticket and
        /// report.
        /// </summary>
        public string m_printHeader    = "";

        /// <summary>
        /// Login name kept for the session; it is encrypted again for each request, upper-cased
        /// into partner links and added to survey parameters.
        /// </summary>
        public string m_username       = "";
        public string m_printerName    = "";
        /// <summary>
        /// Fifth field of the login reply. Its first 12 characters are sent to the info view as the
        /// user position and to GetInbound; a shorter value makes Substring throw.
        /// </summary>
        public string m_rechargeAccountCode = "";
        #endregion

        #region Private vars
        /// <summary>
        /// Primary screen working area, read once in the constructor; SetPanelSize derives both
        /// panel sizes from these two values.
        /// </summary>
        private int m_deskHeight = 0;
        private int m_deskWidth  = 0;

        /// <summary>
        /// Both values come from the encrypted sin.fo file. m_wsUrl is the server root that
        /// m_wsLink and the image folder name are appended to, so it must end with a slash.
        /// </summary>
        private string m_version = "";
        private string m_wsUrl   = "";

        /// <summary>
        /// Keeps Login's dialog loop running. loginCompleted clears it on success, on a disabled
        /// account and on an exception; a reply without separators leaves it set so the dialog
        /// comes back.
        /// </summary>
        private bool m_semaphore = true;
        /// <summary>
        /// Set by loginCompleted for a disabled account or a failed reply; Login closes the form
        /// after its loop when it is true.
        /// </summary>
        private bool m_closeAfterLogin = false;
        /// <summary>
        /// Pending tmAction code: "DI" downloads catalogue images, "DP" a partner page, "DL" the
        /// logo, "ER", "RR" and "CV" open the purchase form, "RW" clears the action panel and "RB"
        /// rebuilds the views for a booked payment. Any other value makes the tick do nothing.
        /// </summary>
        private string m_action  = "";

        /// <summary>
        /// The session password in plain text, compared by VerifyPassword and encrypted for each
        /// call; m_newPassword holds a requested change until ChangeUserPasswordCompleted confirms
        /// it and copies it here.
        /// </summary>
        private string m_password   = "";
        private string m_newPassword = "";

        /// <summary>
        /// Relative path of the service endpoint appended to m_wsUrl in CreateWebServiceRef.
        /// </summary>
        private string m_wsLink     = "cardwsspsnewserver/tordalorWScard.asmx";
        /// <summary>
        /// Message list text from the login reply, or from a successful message insert, update or
        /// delete; "EMPTY" from the login reply is stored as an empty string.
        /// </summary>
        private string m_messageList = "";
        /// <summary>
        /// Pre-filled purchase details handed to FrmExecuteRecharge. ExecuteRecharge clears it,
        /// while barcode and booked-payment paths fill it; for BOL001 an empty value sends the tick
        /// to the booking list instead of the form.
        /// </summary>
        private string m_parms = "";

        /// <summary>
        /// Barcode that started a purchase through RetrieveRechargeViews. After a successful BOL
        /// reply it is reported with DeleteUnesedBarcode and reset to empty, so each barcode is
        /// reported once.
        /// </summary>
        private string m_barcode = "";

        /// <summary>
        /// Ticket format: "58" and "80" add page CSS to tickets, while "A4" or any other value adds
        /// none. It is persisted encrypted in pin.fo.
        /// </summary>
        private string m_printerSize = "A4";

        /// <summary>
        /// Product the pending action refers to; it is set before tmAction starts for ER, RR, CV
        /// and RB and read by SendRecharge, SendRechargeDF and the ticket builders.
        /// </summary>
        private csProd m_prod       = null;
        /// <summary>
        /// File names or URLs for the next download tick; DownloadImages and the constructor
        /// replace the list, and AddToDownload clears it and adds one entry.
        /// </summary>
        private ArrayList m_toDownload     = null;

        //Classes
        private csUtils m_utils;

        //WS
        private tordalorWScard m_service = null;

        //Views
        private vwInfoGraf m_vwInfo         = null;
        /// <summary>
        /// The three catalogue levels: all categories, the subcategories of one category, and the
        /// products of one subcategory. RechargeLevel3 copies m_choice down from level one to level
        /// three.
        /// </summary>
        private vwRechargeBig m_vwRecharge1 = null;
        private vwRechargeBig m_vwRecharge2 = null;
        private vwRechargeBig m_vwRecharge3 = null;
        private vwBarcode m_vwBarcode                = null;
        private vwMessages m_vwMessages              = null;
        private vwRechargeAccount m_vwRecAccount     = null;
        private vwBrowser m_vwBrowser                = null;
        private vwTransaction m_vwTransaction        = null;
        private vwAdmAccount m_vwAdmAccount          = null;
        private vwUserConfig m_vwUserConfig          = null;
        private vwAdminDel m_vwAdminDel              = null;
        private vwBookedPayment m_vwBookedPayment    = null;

        //Forms
        private FrmExecuteRecharge frmExecuteRecharge    = null;
        private FrmLogin frmLogin                        = null;
        /// <summary>
        /// Shared modal wait dialog: the method that opens it blocks in ShowDialog, and the
        /// matching Completed handler or tmAction tick closes it, which lets that method continue.
        /// </summary>
        private FrmLoading frmLoading                    = null;
        private FrmAdmUser frmAdmUser                    = null;
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Sizes the window, prepares folders, loads settings and the info view, and fetches the
        /// logo if missing; login happens later through Login.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();

            // Any exception during startup is written with its stack trace to a timestamped core_
            // file, reported as code 0200x, and the form closes.
            try
            {
                // Writes the same browser emulation value for Starter.exe under both the current
                // user and the local machine hives. The local machine write can fail without
                // enough rights, which ends startup through the catch below.
                RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION");
                rk.SetValue("Starter.exe", 11001, RegistryValueKind.DWord);
                RegistryKey rk2 = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION");
                rk2.SetValue("Starter.exe", 11001, RegistryValueKind.DWord);

                // The one-hour interval set here replaces the designer's 6000 ms, because this
                // runs after InitializeComponent.
                m_startTime = System.DateTime.Now;
                tmStartTime.Interval = 3600000;
                tmStartTime.Start();

                //--------------------------------------------------
                //--- Desktop info
                //--------------------------------------------------
                m_deskHeight = Screen.PrimaryScreen.WorkingArea.Height;
                // Setting Size, MinimumSize and MaximumSize to the same working-area size pins the
                // borderless window so it cannot be resized.
                m_deskWidth  = Screen.PrimaryScreen.WorkingArea.Width;

                // The window is placed at the top-left corner of the screen.
                this.Location    = new System.Drawing.Point(0, 0);
                this.Size             = new System.Drawing.Size(m_deskWidth, m_deskHeight);
                this.MinimumSize      = new System.Drawing.Size(m_deskWidth, m_deskHeight);
                this.MaximumSize      = new System.Drawing.Size(m_deskWidth, m_deskHeight);

                m_appPath = Application.ExecutablePath;
                // Keeps everything up to and including the last separator, so a path like
                // C:\App\run.exe gives C:\App\ for later concatenation.
                int pos = m_appPath.LastIndexOf(Path.DirectorySeparatorChar);
                m_appPath = m_appPath.Substring(0, pos + 1);

                RegistryKey rkRun = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers");
                // Adds a compatibility-layer entry asking Windows to run the other executable in
                // the same folder with elevation.
                rkRun.SetValue(m_appPath + "VPTPlus.exe", "~ RUNASADMIN");
                
                //--- Libs
                if (m_utils == null) m_utils = new csUtils();
                //--- End libs

                //--- Directory
                if (!Directory.Exists(m_appPath + "images"))
                    Directory.CreateDirectory(m_appPath + "images");
                else
                {
                    // The marker file gates a one-time cleanup: while it is missing, every png in
                    // images is deleted and the marker is written, so later starts keep the cache.
                    // A folder created on this start gets no marker, so that cleanup runs on the
                    // next start.
                    if (!File.Exists(m_appPath + "images/3wn"))
                    {
                        string[] fileToDelete = Directory.GetFiles(m_appPath + "images", "*.png");
                        for (int i = 0; i < fileToDelete.Length; i++)
                        {
                            string s = fileToDelete[i];
                            File.Delete(s);
                        }
                        File.WriteAllText(m_appPath + "images/3wn", "3wn");
                    }
                }

                // Holds generated ticket HTML, barcode and QR images, and the logo that
                // PrepareReport references.
                if (!Directory.Exists(m_appPath + "tickets"))
                    Directory.CreateDirectory(m_appPath + "tickets");
                //--- End directory

                //--- Set panels
                SetPanelSize();
                //--- End panels

                if (GetStartInfo())
                {
                    //--- Views
                    if (m_vwInfo == null) m_vwInfo = new vwInfoGraf(this, pnInfo.Size, m_version);

                    // The info panel is emptied first so only the one info view is shown.
                    pnInfo.Controls.Clear();
                    pnInfo.Controls.Add(m_vwInfo);

                    //---- Logo
                    if (!File.Exists(m_appPath + "tickets/logo_telritia.png"))
                    {
                        // Queues the logo for the "DL" branch, which saves it under tickets where
                        // reports look for it. The timer starts before ShowDialog, so its tick
                        // runs inside the dialog's message loop, downloads, and then closes the
                        // dialog.
                        m_toDownload = new ArrayList();
                        m_toDownload.Add("logo_telritia.png");

                        m_action = "DL";

                        tmAction.Start();

                        frmLoading = new FrmLoading("Download logos");
                        frmLoading.ShowDialog();
                        // Only the reference is dropped here; closing is done by the tick.
                        frmLoading = null;
                    }
                    //---- End logo

                    //--- end views
                }
                else
                {
                    // GetStartInfo returned false: the dump file gets a fixed text instead of a
                    // stack trace, and the form closes with code 0100x.
                    File.AppendAllText(m_appPath + "core_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff"), "Errore file di configurazione");

                    MessageBox.Show("Errore software codice: 0100x, contattare assistenza", "ERR");
                    Close();
                }
            }
            catch (Exception Ex)
            {
                // The file name is kept so the message can tell the operator which dump to send.
                string fileName = m_appPath + "core_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
                File.AppendAllText(fileName, Ex.Message + "\n\n" + Ex.StackTrace);

                MessageBox.Show("Errore software codice: 0200x, contattare assistenza allegando il file: " + fileName, "ERR");
                Close();
            }
        }

        /// <summary>
        /// Setta il riferimento al client WebService
        /// </summary>
        public void CreateWebServiceRef()
        {
            // Each call disposes the previous client and builds a new one, so subscriptions made
            // on the old client are not carried over; every caller subscribes its handler again
            // after this call. RefreshCredit, tmCredit_Tick and the barcode cleanup reuse the
            // current client instead.
            if (m_service != null) m_service.Dispose();

            m_service = new tordalorWScard ();
            // Server root plus the fixed endpoint path.
            m_service.Url = m_wsUrl + m_wsLink;
        }


        /// <summary>
        /// Recupera la risposta del metodo Login del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        private void loginCompleted(object sender, loginCompletedEventArgs value)
        {
            try
            {
                // The login dialog has already returned OK by now, so it is only disposed here.
                if (frmLogin != null)
                {
                    frmLogin.Dispose();
                    frmLogin = null;
                }
                // Closing the wait dialog lets Login continue past ShowDialog and re-check
                // m_semaphore.
                frmLoading.Close();

                string enc = value.Result;
                string res = m_utils.Decrypt (enc);

                // Fields are separated by "|s3p|": [0] holds one type character, one status
                // character and the display name, then catalogue, message list, print header and
                // recharge account code. For example "AYShop 1" gives type "A", status "Y", name
                // "Shop 1".
                string[] parseR = res.Split(new string[] { "|s3p|" }, StringSplitOptions.None);
                // A reply without any separator is treated as rejected credentials; a reply with
                // fewer than five fields throws on indexing and lands in the catch.
                if (parseR.Length > 1)
                {
                    string code = parseR[0].Substring(0, 1);
                    string done = parseR[0].Substring(1, 1);

                    if (done.Equals("Y"))
                    {
                        // Server text escapes apostrophes as backslash-quote; each text field is
                        // unescaped before display.
                        string name = parseR[0].Substring(2).Replace("\\'", "'");

                        // Fills m_prodList; on a parse failure the list is left empty and the rest
                        // of the login still proceeds.
                        bool prodListResult = CreateProdList(parseR[1]);

                        m_messageList = parseR[2].Replace("\\'", "'");
                        // The server sends "EMPTY" when there are no messages; it becomes an empty
                        // string for the message view.
                        if (m_messageList.Equals("EMPTY")) m_messageList = "";

                        m_printHeader = parseR[3].Replace("\\'", "'"); 
                        m_rechargeAccountCode = parseR[4];

                        if (m_vwInfo != null) m_vwInfo.setUserPos (m_rechargeAccountCode.Substring(0, 12));
                        if (m_vwInfo != null) {
                            m_vwInfo.SetUserName(name);
                            m_vwInfo.SetUserType(code);
                        }
                        // Clearing the flag here lets Login's loop end once the wait dialog
                        // closes.
                        m_semaphore            = false;

                        // Removing before adding keeps a single subscription of this handler on
                        // the current client, even if it was added before.
                        m_service.GetSettlementCompleted -= new GetSettlementCompletedEventHandler(GetSettlementCompleted);
                        m_service.GetSettlementCompleted += new GetSettlementCompletedEventHandler(GetSettlementCompleted);

                        string enUsername = m_utils.Encrypt(m_username);
                        string enPassword = m_utils.Encrypt(m_password);
                        // The credit request starts without waiting; its reply arrives later in
                        // GetSettlementCompleted.
                        m_service.GetSettlementAsync(suffix, enUsername, enPassword);

                        // Type "X" users go straight to the transaction view, with a search where
                        // both bounds are tomorrow's date; other users get missing catalogue
                        // images fetched and then the message view.
                        if (!code.Equals("X"))
                        {
                            DownloadImages();

                            ShowMessages(false);
                        }
                        else
                        {
                            ShowTransaction(false);

                            System.DateTime date = System.DateTime.Now;
                            date = date.AddDays(1);
                            // Both dates are built as today plus one day in yyyy-MM-dd form, e.g.
                            // a login on the 9th searches from the 10th to the 10th.
                            string fromDate = date.ToString("yyyy-MM-dd");
                            date = System.DateTime.Now;
                            date = date.AddDays(1);

                            SearchTransaction(fromDate, date.ToString("yyyy-MM-dd"));
                        }
                    }
                    else
                    {
                        // Status other than "Y": credentials are cleared, the loop is released and
                        // Login closes the form.
                        m_username = "";
                        m_password = "";

                        MessageBox.Show("Il tuo account è disabilitato. Contattare l'assistenza", "Attenzione");
                        m_semaphore = false;
                        m_closeAfterLogin = true;
                    }
                }
                else
                {
                    // Credentials are cleared but m_semaphore stays set, so Login shows the dialog
                    // again with its error text.
                    m_username = "";
                    m_password = "";
                }
            }
            catch (System.Exception Ex)
            {
                // Any parse or view error ends the session: the dump is written, the loop is
                // released and Login closes the form.
                string fileName = m_appPath + "core_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
                File.AppendAllText(fileName, Ex.Message + "\n\n" + Ex.StackTrace);

                MessageBox.Show("Errore software codice: 0300x, contattare assistenza inviando file: " + fileName, "ERR");
                m_semaphore = false;
                m_closeAfterLogin = true;
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo GetSettlement del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetSettlementCompleted(object sender, GetSettlementCompletedEventArgs e)
        {
            try
            {
                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // The decrypted text is shown as is; "N.D." means no value yet and starts the
                // 30-second retry instead of enabling refresh.
                if (m_vwInfo != null) m_vwInfo.SetCredit(res);

                if (res.Equals("N.D."))
                    tmCredit.Start();
                else
                    m_vwInfo.SetRefreshVisible(true);
            }
            catch (Exception Ex)
            {
                // Errors here are ignored, so a failed credit reply leaves the previous value on
                // screen.
                string message = Ex.Message;
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo Recharge del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExecuteRechargeCompleted(object sender, ExecuteRechargeCompletedEventArgs e)
        {
            try
            {
                // Replies can come while the wait dialog is open; closing it lets SendRecharge
                // continue and dispose it.
                if (frmLoading != null) frmLoading.Close();
                
                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // Passing true makes PrepareTicket also request an updated credit value before
                // building the ticket.
                PrepareTicket(res, true);
            }
            catch (System.Exception Ex)
            {
                string fileName = m_appPath + "core_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
                File.AppendAllText(fileName, Ex.Message + "\n\n" + Ex.StackTrace);

                MessageBox.Show("Errore software codice: 0904x, contattare assistenza inviando file: " + fileName, "ERR");
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo Recharge del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExecuteRechargeBOLCompleted(object sender, ExecuteRechargeBOLCompletedEventArgs e)
        {
            try
            {
                // Payment slip replies share this handler with RPP001, as routed by SendRecharge.
                if (frmLoading != null) frmLoading.Close();
                
                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // Runs only when the purchase started from a barcode and succeeded; for "OK::a::b"
                // the split gives three parts and "m_barcode;b" is encrypted and sent.
                if (!m_barcode.Equals("") && res.StartsWith("OK::"))
                {
                    string[] p = res.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                    string encData = m_utils.Encrypt(m_barcode + ";" + p[2]);

                    // Uses the client that carried the payment request, without creating a new
                    // one.
                    m_service.DeleteUnesedBarcodeCompleted += new DeleteUnesedBarcodeCompletedEventHandler(DeleteUnesedBarcodeCompleted);
                    m_service.DeleteUnesedBarcodeAsync(suffix, encData);

                    // Cleared so the same barcode is not reported again by a later purchase.
                    m_barcode = "";
                }

                // An "ERR:" reply prints nothing and warns that the outcome must be checked with
                // support; any other reply is printed.
                if (res.StartsWith("ERR:"))
                {
                    MessageBox.Show("CONTATTARE ASSISTENZA PER VERIFICARE ESITO  DELLA TRANSAZIONE", "ATTENZIONE");
                }
                else
                    PrepareTicket(res, true);
            }
            catch (System.Exception Ex)
            {
                // This dump records the inner exception and source instead of the stack trace.
                string errorMsg = "ExecuteRechargeBOLCompleted" + System.Environment.NewLine +
                    Ex.Message + System.Environment.NewLine +
                    Ex.InnerException + System.Environment.NewLine +
                    Ex.Source;
                string fileName = m_appPath + "core_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
                File.AppendAllText(fileName, errorMsg);

                MessageBox.Show("Errore software codice: 0500x, contattare assistenza inviando il file:" + fileName, "ERR");
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo DeleteUnesedBarcode del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteUnesedBarcodeCompleted(object sender, DeleteUnesedBarcodeCompletedEventArgs e)
        {
            try
            {
                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // Only a "NOK::" reply is surfaced; the raw reply is written to a dump file so
                // support can see it, and any other reply or exception passes silently.
                if (res.StartsWith("NOK::"))
                {
                    string fileName = m_appPath + "core_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    File.AppendAllText(fileName, res);

                    MessageBox.Show("Errore software codice: 0900x, contattare assistenza allegando file:" + fileName, "ERR");
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo Recharge del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExecuteRechargeBTKCompleted(object sender, ExecuteRechargeBTKCompletedEventArgs e)
        {
            try
            {
                // BTK001 purchases end here and share the generic ticket layout.
                if (frmLoading != null) frmLoading.Close();
                
                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                PrepareTicket(res, true);
            }
            catch (System.Exception Ex)
            {
                string fileName = m_appPath + "core_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
                File.AppendAllText(fileName, Ex.Message + "\n\n" + Ex.StackTrace);

                MessageBox.Show("Errore software codice: 0904x, contattare assistenza inviando file: " + fileName, "ERR");
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo Recharge del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExecuteRechargeTSTCompleted(object sender, ExecuteRechargeTSTCompletedEventArgs e)
        {
            try
            {
                // TST00 products end here; the ticket layout is the generic one.
                if (frmLoading != null) frmLoading.Close();
                
                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                PrepareTicket(res, true);
            }
            catch (System.Exception Ex)
            {
                string fileName = m_appPath + "core_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
                File.AppendAllText(fileName, Ex.Message + "\n\n" + Ex.StackTrace);

                MessageBox.Show("Errore software codice: 0904x, contattare assistenza inviando file: " + fileName, "ERR");
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo Recharge del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExecuteRechargeDFCompleted(object sender, ExecuteRechargeDFCompletedEventArgs e)
        {
            try
            {
                // DF purchases end here and use PrepareTicketDF, which lays out fields by product
                // code instead of printing the server text.
                if (frmLoading != null) frmLoading.Close();
                
                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                PrepareTicketDF(res);
            }
            catch (System.Exception Ex)
            {
                string fileName = m_appPath + "core_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
                File.AppendAllText(fileName, Ex.Message + "\n\n" + Ex.StackTrace);

                MessageBox.Show("Errore software codice: 0904x, contattare assistenza inviando file: " + fileName, "ERR");
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo Recharge del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExecuteRechargeELKCompleted(object sender, ExecuteRechargeELKCompletedEventArgs e)
        {
            try
            {
                // CEK001 purchases end here; its error code differs from the other recharge
                // handlers.
                if (frmLoading != null) frmLoading.Close();
                
                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                PrepareTicket(res, true);
            }
            catch (System.Exception Ex)
            {
                string fileName = m_appPath + "core_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
                File.AppendAllText(fileName, Ex.Message + "\n\n" + Ex.StackTrace);

                MessageBox.Show("Errore software codice: 0902x, contattare assistenza inviando file: " + fileName, "ERR");
            }
        }
        
        //--- Public functions
        /// <summary>
        /// Login dell'utente
        /// </summary>
        /// <param name="error"></param>
        public void Login(string error)
        {
            // Any exception in the loop, including one from encryption, ends Login silently.
            try
            {
                //--- Visualizza form di accesso
                while (m_semaphore){
                    // The loop repeats while m_semaphore is set; Cancel breaks out, and after each
                    // failed attempt the error text shown in the dialog becomes the fixed
                    // bad-credentials message.
                    frmLogin = new FrmLogin("", "", error);
                    DialogResult result = frmLogin.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        m_username    = frmLogin.username;
                        m_password    = frmLogin.password;

                        //--- Verifica login con WebService
                        string enUsername = m_utils.Encrypt (m_username);
                        string enPassword = m_utils.Encrypt (m_password);

                        // A new client is built for each attempt and the handler is subscribed
                        // before the call starts.
                        CreateWebServiceRef ();
                        m_service.loginCompleted += new loginCompletedEventHandler(loginCompleted);
                        m_service.loginAsync(suffix, enUsername, enPassword);

                        // Blocks until loginCompleted closes this dialog, which also decides
                        // whether the loop runs again.
                        frmLoading = new FrmLoading("Attendere la risposta del server");
                        frmLoading.ShowDialog();
                        
                        if (frmLoading != null)
                        {
                            frmLoading.Dispose();
                            frmLoading = null;
                        }
                        //--- End Verifica login
                    }
                    else
                        break;

                    error = "Username o password errate";
                }
                //--- End form di accesso

                if (m_closeAfterLogin) Close();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo DecodeBarcode del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DecodeBarcodeCompleted(object sender, DecodeBarcodeCompletedEventArgs e)
        {
            try
            {
                // Closing the wait dialog lets SearchBarcode continue to its dispose step.
                if (frmLoading != null) frmLoading.Close();

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // "NOK::" means the code is unknown; a reply with neither prefix is ignored.
                if (res.StartsWith("NOK::"))
                    MessageBox.Show("Codice non trovato", "Attenzione");
                else
                {
                    if (res.StartsWith("OK::"))
                    {
                        res = res.Substring(4);
                        // After the "OK::" prefix, fields are split on "|s3p@|": det[0] is the
                        // product code and det[4] the purchase details; other fields are not read
                        // here.
                        string[] det = res.Split(new string[]{"|s3p@|"}, StringSplitOptions.None);

                        // Empty position means the product is not in this user's catalogue, so
                        // nothing is opened.
                        string pos = ProductPosition(det[0]);
                        if (pos.Equals(""))
                        {
                            MessageBox.Show("Prodotto non disponibile", "Attenzione");
                            return;
                        }

                        // Release disposes the barcode view and any other cached view before the
                        // catalogue views are rebuilt.
                        Release();
                        pnAction.Controls.Clear();

                        // The "i;j;k" position from ProductPosition, e.g. "2;0;5", gives the
                        // category, subcategory and product indices.
                        string[] posInList = pos.Split(';');
                        int pos1 = Convert.ToInt32(posInList[0]);
                        int pos2 = Convert.ToInt32(posInList[1]);
                        int pos3 = Convert.ToInt32(posInList[2]);

                        // All three levels are rebuilt so the user can navigate back from the
                        // product list, but only level three is placed on the panel.
                        m_vwRecharge1 = new vwRechargeBig(this, pnAction.Size, 1, m_prodList);

                        csCat category = (csCat)m_prodList[pos1];
                        m_vwRecharge2 = new vwRechargeBig(this, pnAction.Size, 2, category.m_list);

                        csCat subCategory = (csCat)category.m_list[pos2];
                        m_vwRecharge3 = new vwRechargeBig(this, pnAction.Size, 3, subCategory.m_list);

                        pnAction.Controls.Add(m_vwRecharge3);

                        // The purchase form is opened by the next tick, with the decoded details
                        // as pre-filled parameters.
                        m_action = "ER";
                        m_prod = (csProd)subCategory.m_list[pos3];
                        m_parms = det[4];
                        tmAction.Start();
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo SearchTransaction del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchTransactionCompleted(object sender, SearchTransactionCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.Close();

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // Escaped apostrophes are restored before the text goes to the transaction view,
                // which is filled only if it still exists.
                if (m_vwTransaction != null) m_vwTransaction.SetResult (res.Replace("\\'", "'"));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo CreateUser del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateUserCompleted(object sender, tordalorCard.CreateUserCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.Close();

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // Any reply other than "OK::" reopens the create form pre-filled with the values
                // the user just entered, which AdmAccountCreate saved on the view, so the user can
                // correct them.
                if (res.StartsWith("OK::"))
                    MessageBox.Show("Salvataggio effettuato", "OK");
                else
                {
                    // Rebuilds the parameter string FrmAdmUser takes, joining the two saved values
                    // with "|s3p|".
                    string parms = m_vwAdmAccount.m_ustr + "|s3p|" + m_vwAdmAccount.m_dstr;

                    AdmAccountCreate(parms);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo UpdateUser del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateUserCompleted(object sender, tordalorCard.UpdateUserCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.Close();

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                if (res.StartsWith("OK::"))
                    MessageBox.Show("Salvataggio effettuato", "OK");
                else
                {
                    // Same retry as creation: a failed update reopens the edit form with the last
                    // entered values.
                    string parms = m_vwAdmAccount.m_ustr + "|s3p|" + m_vwAdmAccount.m_dstr;

                    AdmAccountModify(parms);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo UpdateUserStatus del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateUserStatusCompleted(object sender, tordalorCard.UpdateUserStatusCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.Close();

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // On failure the decrypted server text is shown to the user unchanged.
                if (res.StartsWith("OK::"))
                    MessageBox.Show("Salvataggio effettuato", "OK");
                else
                    MessageBox.Show(res, "Attenzione");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo GetUserList del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetUserListCompleted(object sender, tordalorCard.GetUserListCompletedEventArgs e)
        {
            try
            {
                // Setting DialogResult on a modal form also closes it, so this ends the caller's
                // wait the same way Close does.
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // The list goes to the account view when it exists, otherwise to the configuration
                // view; both callers run Release first, so at most one of them is alive.
                if (!res.Equals(""))
                {
                    if (m_vwAdmAccount != null)
                    {
                        // The account view is given the unescaped raw text and parses it itself in
                        // LoadUsers.
                        m_vwAdmAccount.m_users = res.Replace("\\'", "'");
                        m_vwAdmAccount.LoadUsers();
                    }
                    else if (m_vwUserConfig != null)
                    {
                        m_vwUserConfig.SetData (res);
                    }
                }
                else
                    MessageBox.Show("Errore Server", "Attenzione");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo DeleteMessage del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteMessageCompleted(object sender, tordalorCard.DeleteMessageCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // A successful reply carries the whole refreshed message list after "OK::", which
                // replaces the cached list and reloads the view if it is open.
                if (res.StartsWith("OK::"))
                {
                    m_messageList = res.Substring(4);

                    if (m_vwMessages != null)
                    {
                        m_vwMessages.m_messages = m_messageList;
                        m_vwMessages.LoadMessages("");
                    }
                }
                else
                    MessageBox.Show("Errore Server", "Attenzione");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo InsertMessage del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InsertMessageCompleted(object sender, tordalorCard.InsertMessageCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // Same contract as deletion: after "OK::" comes the full updated list, not just
                // the new message.
                if (res.StartsWith("OK::"))
                {
                    m_messageList = res.Substring(4);

                    if (m_vwMessages != null)
                    {
                        m_vwMessages.m_messages = m_messageList;
                        m_vwMessages.LoadMessages("");
                    }
                }
                else
                    MessageBox.Show("Errore Server", "Attenzione");
            }
            catch (System.Exception)
            {
            }
        }


        /// <summary>
        /// Recupera la risposta del metodo UpdateMessage del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateMessageCompleted(object sender, tordalorCard.UpdateMessageCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // Same contract as insertion and deletion: the reply replaces the whole cached
                // list.
                if (res.StartsWith("OK::"))
                {
                    m_messageList = res.Substring(4);

                    if (m_vwMessages != null)
                    {
                        m_vwMessages.m_messages = m_messageList;
                        m_vwMessages.LoadMessages("");
                    }
                }
                else
                    MessageBox.Show("Errore Server", "Attenzione");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo UserSettlement del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserSettlementCompleted(object sender, tordalorCard.UserSettlementCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // The reply is an amount in cents without a separator; a comma is inserted before
                // the last two digits, e.g. "1234" gives "12,34", "12" gives "0,12", "5" gives
                // "0,05", and an empty reply shows "Errore Server".
                if (res.Length > 2)
                    res = res.Insert(res.Length - 2, ",");
                else
                {
                    if (res.Length == 2)
                        res = "0," + res;
                    else
                    {
                        if (res.Length == 1)
                            res = "0,0" + res;
                        else
                            res = "Errore Server";
                    }
                }

                MessageBox.Show(res, "Risultato");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo GetuserTransaction del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void GetuserTransactionCompleted(object sender, tordalorCard.GetuserTransactionCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // An empty or "NOK" reply means no transactions in the chosen period; otherwise
                // the raw text goes to the account view.
                if (res.Equals("") || res.Equals("NOK"))
                    MessageBox.Show("Nessuna transazione per il periodo indicato", "Attenzione");
                else
                {
                    if (m_vwAdmAccount != null)
                        m_vwAdmAccount.BonusReturned(res);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo ChangeUserPassword del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeUserPasswordCompleted(object sender, tordalorCard.ChangeUserPasswordCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // Only an exact "OK" counts as success; the session password is then switched so
                // later requests authenticate with the new one.
                if (res.Equals("OK"))
                {
                    m_password = m_newPassword;
                    if (m_vwUserConfig != null) m_vwUserConfig.BlankPasswords();

                    MessageBox.Show("Password Resettata");
                }
                else
                    MessageBox.Show("Errore Server", "Attenzione");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo ResetUserPassword del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetUserPasswordCompleted(object sender, tordalorCard.ResetUserPasswordCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // This resets another user's password, so the session password is left unchanged.
                if (res.Equals("OK"))
                {
                    if (m_vwUserConfig != null) m_vwUserConfig.BlankPasswords();

                    MessageBox.Show("Password aggiornata");
                }
                else
                    MessageBox.Show("Errore Server", "Attenzione");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo AsyncVerify del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AsyncVerifyCompleted(object sender, tordalorCard.AsyncVerifyCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // A reply starting with "::" carries an error text after those two characters;
                // anything else is a ticket to print.
                if (res.StartsWith("::")) {
                    MessageBox.Show(res.Substring(2), "Errore");
                }
                else {
                    PrepareAsyncTicket(res);

                    // Re-runs the search with the dates stored on the view, so the list reflects
                    // the verified transaction.
                    if (m_vwTransaction != null) SearchTransaction(m_vwTransaction.fromDate, m_vwTransaction.toDate);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo GetDelayed del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetDelayedCompleted(object sender, tordalorCard.GetDelayedCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // An empty reply also clears the view, so old rows do not stay visible.
                if (res.Equals(""))
                {
                    if (m_vwAdminDel != null) m_vwAdminDel.SetResult ("");
                    MessageBox.Show("", "Nessuna operazione");
                }
                else
                {
                    if (m_vwAdminDel != null) m_vwAdminDel.SetResult (res);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo DeleteTransaction del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteTransactionCompleted(object sender, tordalorCard.DeleteTransactionCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // On success AdminDel runs again, which reloads the delayed list in the same view.
                if (res.StartsWith("OK::"))
                {
                    AdminDel();
                }
                else
                {
                    MessageBox.Show(res, "Errore");
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo SearchTransactionEAN del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchTransactionEANCompleted(object sender, tordalorCard.SearchTransactionEANCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.Close();

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // A new transaction view is built before filling it, because the barcode view was
                // the one on screen.
                ShowTransaction(true);
                if (m_vwTransaction != null) m_vwTransaction.SetResult (res.Replace("\\'", "'"));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo GetInbound del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetInboundCompleted(object sender, tordalorCard.GetInboundCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // On success the text after "OK::" is shown in a separate modal window; otherwise
                // the raw reply is displayed.
                if (res.StartsWith("OK::")) {
                    FrmInbound f = new FrmInbound (res.Substring (4));
                    f.ShowDialog ();
                }
                else {
                    MessageBox.Show (res, "Errore");
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo Surveys del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SurveysCompleted(object sender, tordalorCard.SurveysCompletedEventArgs e)
        {
            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                string res = m_utils.Decrypt(enc);

                // The decrypted text is inserted into the message without any check.
                MessageBox.Show ("Hai accumulato un totale di: " + res + " VELLELIN COIN", "Sondaggi");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Recupera la risposta del metodo BookedPayment del WebService
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BookedPaymentCompleted(object sender, tordalorCard.BookedPaymentCompletedEventArgs e)
        {
            // Default used when the call fails or throws: one separator and no data, so the view
            // is still built and shows an empty list.
            string res = ";";

            try
            {
                if (frmLoading != null) frmLoading.DialogResult = DialogResult.OK;

                string enc = e.Result;
                res = m_utils.Decrypt(enc);

                // Only the part after "OK::" is passed on; any other reply falls back to the
                // default.
                if (res.StartsWith("OK::"))
                    res = res.Substring(4);
                else
                    res = ";";
            }
            catch (System.Exception)
            {
            }

            // The view is added without clearing the panel, which GetBookingList already emptied.
            m_vwBookedPayment = new vwBookedPayment(this, pnAction.Size);
            m_vwBookedPayment.LoadPayments (res);
            pnAction.Controls.Add(m_vwBookedPayment);
        }

        /// <summary>
        /// Mostra il form di caricamento
        /// </summary>
        public void ShowLoading()
        {
            try
            {
                // Blocks until another part of the form closes frmLoading, as
                // BookedPaymentCompleted does for GetBookingList.
                frmLoading = new FrmLoading("Caricamento Web");
                frmLoading.ShowDialog();

                // The reference is dropped only after the dialog returns, so handlers can still
                // close it while it is shown.
                if (frmLoading != null)
                {
                    frmLoading.Dispose();
                    frmLoading = null;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Nasconde la form di caricamento
        /// </summary>
        public void HideLoading()
        {
            // A null or already disposed dialog throws, and the exception is ignored.
            try { frmLoading.Close(); }
            catch (System.Exception) {}
        }

        /// <summary>
        /// Minimize the application
        /// </summary>
        public void Minimize()
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Setta la stampante
        /// </summary>
        public void SetPrinter(string pname)
        {
            // Changes the Windows default printer for the current user; the returned bool is not
            // checked.
            myPrinters.SetDefaultPrinter(pname);
        }

        /// <summary>
        /// Setta la dimensione di stampa
        /// </summary>
        public void SetPrinterSize(string paperSize)
        {
            // The size is saved to pin.fo at once, so it survives a restart.
            m_printerSize = paperSize;
            SavePinFo();
        }

        /// <summary>
        /// Reperisce la dimensione di stampa
        /// </summary>
        public string GetPrinterSize()
        {
            return m_printerSize;
        }

        /// <summary>
        /// Uscita dall'applicazione
        /// </summary>
        public void Exit()
        {
            Close();
        }

        /// <summary>
        /// Visualizzazione pannello ammininistrativo dei conti
        /// </summary>
        public void AdmAccount()
        {
            try
            {
                // Release runs first, so GetUserListCompleted finds the account view and no
                // configuration view.
                Release();
                pnAction.Controls.Clear();

                m_vwAdmAccount = new vwAdmAccount(this, pnAction.Size);
                pnAction.Controls.Add(m_vwAdmAccount);

                // The user list is requested with the session credentials; the reply fills the
                // view just added.
                CreateWebServiceRef();

                string enUsername = m_utils.Encrypt(m_username);
                string enPassword = m_utils.Encrypt(m_password);

                m_service.GetUserListCompleted += new tordalorCard.GetUserListCompletedEventHandler(GetUserListCompleted);
                m_service.GetUserListAsync(suffix, enUsername, enPassword);

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();

                if (frmLoading != null)
                {
                    frmLoading.Dispose();
                    frmLoading = null;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Cambia lo stato dell'account
        /// </summary>
        public void AdmAccountStatus(string user, string status)
        {
            try
            {
                // User and status are encrypted separately, with no session credentials in this
                // call.
                string enUstr    = m_utils.Encrypt (user);
                string enDstr    = m_utils.Encrypt (status);

                CreateWebServiceRef();
                m_service.UpdateUserStatusCompleted += new tordalorCard.UpdateUserStatusCompletedEventHandler(UpdateUserStatusCompleted);
                m_service.UpdateUserStatusAsync(suffix, enUstr, enDstr);

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();
                
                if (frmLoading != null)
                {
                    frmLoading.Dispose();
                    frmLoading = null;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Creazione account
        /// </summary>
        public void AdmAccountCreate(string parms)
        {
            try
            {
                // FrmAdmUser receives the pre-filled parameters; false here and true in
                // AdmAccountModify are passed through unchanged.
                frmAdmUser = new FrmAdmUser (parms, false);
                DialogResult result = frmAdmUser.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // The entered values are saved on the account view so CreateUserCompleted can
                    // reopen the form with them on failure.
                    m_vwAdmAccount.m_ustr = frmAdmUser.m_ustr;
                    m_vwAdmAccount.m_dstr = frmAdmUser.m_dstr;

                    // The part of m_ustr before the first '#' is sent as its own argument, e.g.
                    // "u7#Shop" sends "u7"; the full strings follow with apostrophes escaped as
                    // backslash-quote.
                    string enUstr    = m_utils.Encrypt (frmAdmUser.m_ustr.Split('#')[0]);
                    string enUuser   = m_utils.Encrypt (frmAdmUser.m_ustr.Replace("'", "\\'"));
                    string enUdesc   = m_utils.Encrypt (frmAdmUser.m_dstr.Replace("'", "\\'"));

                    CreateWebServiceRef();
                    m_service.CreateUserCompleted += new tordalorCard.CreateUserCompletedEventHandler(CreateUserCompleted);
                    m_service.CreateUserAsync(suffix, enUstr, enUuser, enUdesc);

                    frmLoading = new FrmLoading("Attendere la risposta del server");
                    frmLoading.ShowDialog();
                
                    if (frmLoading != null)
                    {
                        frmLoading.Dispose();
                        frmLoading = null;
                    }
                }

                // The form is disposed after the wait ends, whether or not the user confirmed it.
                frmAdmUser.Dispose();
                frmAdmUser = null;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Modifica account
        /// </summary>
        public void AdmAccountModify(string parms)
        {
            try
            {
                frmAdmUser = new FrmAdmUser (parms, true);
                DialogResult result = frmAdmUser.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // Saved on the view so UpdateUserCompleted can reopen the edit form with these
                    // values.
                    m_vwAdmAccount.m_ustr = frmAdmUser.m_ustr;
                    m_vwAdmAccount.m_dstr = frmAdmUser.m_dstr;

                    // Same key and escaping rules as account creation, sent to the update call.
                    string enUstr    = m_utils.Encrypt (frmAdmUser.m_ustr.Split('#')[0]);
                    string enUuser   = m_utils.Encrypt (frmAdmUser.m_ustr.Replace("'", "\\'"));
                    string enUdesc   = m_utils.Encrypt (frmAdmUser.m_dstr.Replace("'", "\\'"));

                    CreateWebServiceRef();
                    m_service.UpdateUserCompleted += new tordalorCard.UpdateUserCompletedEventHandler(UpdateUserCompleted);
                    m_service.UpdateUserAsync(suffix, enUstr, enUuser, enUdesc);

                    frmLoading = new FrmLoading("Attendere la risposta del server");
                    frmLoading.ShowDialog();
                
                    if (frmLoading != null)
                    {
                        frmLoading.Dispose();
                        frmLoading = null;
                    }
                }

                frmAdmUser.Dispose();
                frmAdmUser = null;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Richeista liquidazione conto
        /// </summary>
        public void AdmAccountSettlement(string parms)
        {
            try
            {
                // parms is encrypted as one string; the caller decides its content.
                string enUsername = m_utils.Encrypt(m_username);
                string enPassword = m_utils.Encrypt(m_password);
                string encParms = m_utils.Encrypt (parms);

                CreateWebServiceRef();
                m_service.UserSettlementCompleted += new tordalorCard.UserSettlementCompletedEventHandler(UserSettlementCompleted);
                m_service.UserSettlementAsync(suffix, enUsername, enPassword, encParms);

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();
                    
                if (frmLoading != null)
                {
                    frmLoading.Dispose();
                    frmLoading = null;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Visualizzazione messaggi
        /// </summary>
        public void ShowMessages(bool admin)
        {
            // Release disposes the cached views, including any previous message view, before the
            // new one is made.
            Release();

            // The admin flag is passed through to the view together with the cached message list.
            m_vwMessages = new vwMessages(this, pnAction.Size, m_messageList, admin);
            
            pnAction.Controls.Clear();
            pnAction.Controls.Add(m_vwMessages);
        }

        /// <summary>
        /// Cancellazione messaggi
        /// </summary>
        public void DeleteMessage(string parms)
        {
            try
            {
                // parms is sent as one encrypted string built by the caller.
                CreateWebServiceRef();

                string encData = m_utils.Encrypt(parms);

                m_service.DeleteMessageCompleted += new tordalorCard.DeleteMessageCompletedEventHandler(DeleteMessageCompleted);
                m_service.DeleteMessageAsync (suffix, encData);

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();
                frmLoading.Dispose();
                frmLoading = null;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Inserimento messaggi
        /// </summary>
        public void InsertMessage(string level, string title, string subtitle, string audience)
        {
            try
            {
                CreateWebServiceRef();

                // Each of the four values is encrypted separately and sent as its own argument.
                string enLev = m_utils.Encrypt(level);
                string enTit = m_utils.Encrypt(title);
                string enSub = m_utils.Encrypt(subtitle);
                string enAct = m_utils.Encrypt(audience);

                m_service.InsertMessageCompleted += new tordalorCard.InsertMessageCompletedEventHandler(InsertMessageCompleted);
                m_service.InsertMessageAsync(suffix, enLev, enTit, enSub, enAct);

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();
                frmLoading.Dispose();
                frmLoading = null;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Modifica messaggi
        /// </summary>
        public void UpdateMessage(string id, string level, string title, string subtitle)
        {
            try
            {
                CreateWebServiceRef();

                // Joined as id#level#title#subtitle, e.g. "7#1#Hi#Text"; the fields themselves are
                // not escaped.
                string dati = id + "#" + level + "#" + title + "#" + subtitle;
                string enDati = m_utils.Encrypt(dati);

                m_service.UpdateMessageCompleted += new tordalorCard.UpdateMessageCompletedEventHandler(UpdateMessageCompleted);
                m_service.UpdateMessageAsync(suffix, enDati);

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();
                frmLoading.Dispose();
                frmLoading = null;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Visualizza la form di ricerca delle transazioni
        /// </summary>
        public void ShowTransaction(bool status)
        {
            // The status flag is passed to the new view; SearchTransactionEANCompleted passes
            // true, and the login path passes false.
            Release();

            m_vwTransaction = new vwTransaction(this, pnAction.Size, status);
            
            pnAction.Controls.Clear();
            pnAction.Controls.Add(m_vwTransaction);
        }

        /// <summary>
        /// Ricerca delle transazioni
        /// </summary>
        public void SearchTransaction(string fromdate, string todate)
        {
            try
            {
                // Both dates are required; an empty bound skips the request without any message.
                if (!fromdate.Equals("") && !todate.Equals(""))
                {
                    CreateWebServiceRef();

                    string encUsername = m_utils.Encrypt(m_username);
                    string endFromDate = m_utils.Encrypt(fromdate);
                    string endToDate   = m_utils.Encrypt(todate);

                    m_service.SearchTransactionCompleted += new SearchTransactionCompletedEventHandler(SearchTransactionCompleted);
                    // Only the user name is sent with the dates, not the password, and the last
                    // argument is an empty string.
                    m_service.SearchTransactionAsync(suffix, encUsername, endFromDate, endToDate, "");

                    frmLoading = new FrmLoading("Attendere la risposta del server");
                    frmLoading.ShowDialog();

                    if (frmLoading != null)
                    {
                        frmLoading.Dispose();
                        frmLoading = null;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Visualizza la form di ricerca barcode
        /// </summary>
        public void UseBarcode(bool transaction)
        {
            // The barcode view is disposed here before Release runs, so a new barcode view is
            // always built.
            if (m_vwBarcode != null)
            {
                m_vwBarcode.Dispose();
                m_vwBarcode = null;
            }
            Release();

            pnAction.Controls.Clear();
            m_vwBarcode = new vwBarcode(this, pnAction.Size, transaction);
            pnAction.Controls.Add(m_vwBarcode);
        }

        /// <summary>
        /// Ricerca barcode
        /// </summary>
        public void SearchBarcode(string barcode, bool transaction)
        {
            try
            {
                CreateWebServiceRef();

                // Stored on the form before the call, recording which search the last barcode
                // started.
                m_transaction = transaction;

                string enUsername = m_utils.Encrypt(m_username);
                string enPassword = m_utils.Encrypt(m_password);
                string enBarcode  = m_utils.Encrypt(barcode);

                // false decodes the barcode into a product to buy; true looks up the transaction
                // it belongs to.
                if (!transaction)
                {
                    m_service.DecodeBarcodeCompleted += new DecodeBarcodeCompletedEventHandler(DecodeBarcodeCompleted);
                    m_service.DecodeBarcodeAsync(suffix, enUsername, enPassword, enBarcode);
                }
                else
                {
                    m_service.SearchTransactionEANCompleted += new SearchTransactionEANCompletedEventHandler(SearchTransactionEANCompleted);
                    m_service.SearchTransactionEANAsync(suffix, enUsername, enBarcode, "");
                }

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();

                if (frmLoading != null)
                {
                    frmLoading.Dispose();
                    frmLoading = null;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Mostra la form di riepilogo conto ricarica online
        /// </summary>
        public void ShowRechargeAccount()
        {
            Release();

            // Release has just nulled m_vwRecAccount, so this check always creates a new view.
            if (m_vwRecAccount == null)  m_vwRecAccount = new vwRechargeAccount(this, pnAction.Size, m_wsUrl);
            
            pnAction.Controls.Clear();
            pnAction.Controls.Add(m_vwRecAccount);
        }

        public void ShowBrowser(string url)
        {
            // f holds the target to open; it starts as the raw argument and is changed by the
            // branches below.
            string f = url;
            // A "WB" prefix is stripped and the rest is loaded in an embedded view on the action
            // panel.
            if (url.StartsWith("WB"))
            {
                url = url.Substring(2);
                Release();

                if (m_vwBrowser != null) m_vwBrowser.Dispose();
                m_vwBrowser = new vwBrowser(this, pnAction.Size, url);

                pnAction.Controls.Clear();
                pnAction.Controls.Add(m_vwBrowser);
            }
            else
            {
                // A "DP" prefix downloads the page through AddToDownload, with placeholders filled
                // in, and then opens the local copy.
                if (url.StartsWith("DP"))
                {
                    url = url.Substring(2);

                    AddToDownload(url);
                    f = GetLocalHtmlName(url);
                }
                else
                {
                    // Only one placeholder is replaced: "=USER_POS" takes precedence, and
                    // "=USER_NAME" is handled only when no position placeholder is present.
                    if (url.Contains("=USER_POS"))
                        f = url.Replace("=USER_POS", "=" + GetUserPos());
                    else
                    {
                        if (url.Contains("=USER_NAME"))
                            f = url.Replace("=USER_NAME", "=" + m_username.ToUpper ());
                    }

                    // After substitution only an absolute http or https address is opened;
                    // anything else returns without effect.
                    if (!IsWebUrl(f)) return;
                }
                
                // Hands the target to the shell, which opens it with the default handler for that
                // address or file.
                Process.Start(f);
            }
        }

        private static bool IsWebUrl(string url)
        {
            // Both conditions must hold: TryCreate with UriKind.Absolute rejects relative text,
            // and the scheme check rejects file, ftp and other schemes.
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Recupera le schermate di acquisto per abilitare la ricarica telefonica
        /// </summary>
        public void RetrieveRechargeViews(string product, string detailin, string barcode)
        {
            // The product must be in the catalogue: an empty position makes Convert.ToInt32 throw,
            // and nothing here catches it.
            string pos = ProductPosition(product);

            string[] position = pos.Split(';');
            int pos1 = Convert.ToInt32(position[0]);
            int pos2 = Convert.ToInt32(position[1]);
            int pos3 = Convert.ToInt32(position[2]);

            csCat category = (csCat)m_prodList[pos1];
            csCat subCategory = (csCat)category.m_list[pos2];

            // The default action is a plain purchase with pre-filled details.
            m_action = "ER";

            // With a barcode, "CRP0" products use "CV" and all others "RR"; the barcode is kept
            // for the cleanup call after a successful payment.
            if (!barcode.Equals(""))
            {
                m_barcode = barcode;

                if (product.StartsWith("CRP0"))
                    m_action = "CV";
                else
                    m_action = "RR";
            }

            m_prod = (csProd)subCategory.m_list[pos3];
            // detailin becomes the pre-filled details that the tick hands to the purchase form.
            m_parms = detailin;

            tmAction.Start();
        }

        public void CallAsyncVerify(string detailout, string barcode)
        {
            try{
                CreateWebServiceRef();

                string encUsername = m_utils.Encrypt(m_username);
                string encPassword = m_utils.Encrypt(m_password);
                string encBarcode  = m_utils.Encrypt(barcode);

                // Parses the printed transaction text, e.g. "x :ID: 123\n:OTP: 456 AB\n..." gives
                // id "123" and operator code "456". A missing marker throws an index error and
                // shows code 0700x.
                string[] id = detailout.Split(new string[] { " :ID:" }, StringSplitOptions.RemoveEmptyEntries);
                string[] otp = id[1].Split(new string[] { ":OTP:" }, StringSplitOptions.RemoveEmptyEntries);
                string[] codOper = otp[1].Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);

                // Newlines are removed and spaces trimmed from the ID part before it is encrypted.
                string idTransazione = otp[0].Replace("\n", "").Trim();
                // Only the first word of the first line after the OTP marker is kept as the
                // operator code.
                string codiceOper = codOper[0].Trim().Split(' ')[0];

                string encIdTransazione = m_utils.Encrypt(idTransazione);
                string encCodiceOper = m_utils.Encrypt(codiceOper);

                m_service.AsyncVerifyCompleted += new AsyncVerifyCompletedEventHandler (AsyncVerifyCompleted);
                m_service.AsyncVerifyAsync(suffix, encUsername, encPassword, encBarcode, encIdTransazione, encCodiceOper);

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();

                if (frmLoading != null)
                {
                    frmLoading.Dispose();
                    frmLoading = null;
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Errore software codice: 0700x, contattare assistenza", "ERR");
            }
        }

        /// <summary>
        /// Mostra la form per le ricariche telefoniche
        /// </summary>
        public void Recharge()
        {
            // Reuses the cached level-one view when one exists, so its state is kept; otherwise a
            // new one is built from the full catalogue.
            if (m_vwRecharge1 == null) m_vwRecharge1 = new vwRechargeBig(this, pnAction.Size, 1, m_prodList);

            pnAction.Controls.Clear();
            pnAction.Controls.Add(m_vwRecharge1);
        }

        /// <summary>
        /// Visualizzazione della ricarica, pannello singolo
        /// </summary>
        public void RechargeLevel1()
        {
            if (m_vwRecharge1 == null) m_vwRecharge1 = new vwRechargeBig(this, pnAction.Size, 1, m_prodList);

            pnAction.Controls.Clear();
            pnAction.Controls.Add(m_vwRecharge1);

            // With more than 16 categories, AutoScroll is switched off and on to reset the panel's
            // scrolling for the new view.
            if (m_prodList.Count > 16)
            {
                pnAction.AutoScroll = false;
                pnAction.AutoScroll = true;
            }
        }

        /// <summary>
        /// Visualizzazione della ricarica, elenco prodotti primo livello
        /// </summary>
        public void RechargeLevel2(string choice)
        {
            // A non-empty choice may name a category, a subcategory or a product; the first
            // category that contains it is shown.
            if (!choice.Equals(""))
            {
                for (int i = 0; i < m_prodList.Count; i++)
                {
                    csCat c = (csCat)m_prodList[i];

                    // CatContainProd searches all three levels of this category for the name.
                    if (CatContainProd(c, choice))
                    {
                        if (m_vwRecharge2 != null) m_vwRecharge2.Dispose();
                        // Any previous level-two view is disposed and replaced by one built from
                        // the matching category's subcategories.
                        m_vwRecharge2 = new vwRechargeBig(this, pnAction.Size, 2, ((csCat)m_prodList[i]).m_list);

                        pnAction.Controls.Clear();
                        pnAction.Controls.Add(m_vwRecharge2);
                    
                        if (((csCat)m_prodList[i]).m_list.Count > 16)
                        {
                            pnAction.AutoScroll = false;
                            pnAction.AutoScroll = true;
                        }

                        // Stops at the first match, so a name present in two categories opens the
                        // earlier one.
                        break;
                    }
                }
            }
            else
            {
                // An empty choice redisplays the cached level-two view, which serves back
                // navigation from level three.
                if (m_vwRecharge2 != null)
                {
                    pnAction.Controls.Clear();
                    pnAction.Controls.Add(m_vwRecharge2);
                }
            }
        }

        /// <summary>
        /// Visualizzazione della ricarica, elenco prodotti secondo livello
        /// </summary>
        public void RechargeLevel3(string choice)
        {
            // Searches every category for a subcategory with this name; the loops do not stop, so
            // with duplicate names the last match is the one shown.
            for (int i = 0; i < m_prodList.Count; i++)
            {
                csCat category = (csCat)m_prodList[i];

                for (int j = 0; j < category.m_list.Count; j++)
                {
                    csCat subCategory = (csCat)category.m_list[j];

                    if (subCategory.m_name.Equals(choice))
                    {
                        if (m_vwRecharge3 != null) m_vwRecharge3.Dispose();
                        m_vwRecharge3 = new vwRechargeBig(this, pnAction.Size, 3, subCategory.m_list);

                        // Copies the level-one choice down to levels two and three; both cached
                        // views must exist here.
                        m_vwRecharge2.m_choice = m_vwRecharge1.m_choice;
                        m_vwRecharge3.m_choice = m_vwRecharge2.m_choice;

                        pnAction.Controls.Clear();
                        pnAction.Controls.Add(m_vwRecharge3);
                    
                        // Same scroll reset as the other levels, for subcategories with more than
                        // 16 products.
                        if (subCategory.m_list.Count > 16)
                        {
                            pnAction.AutoScroll = false;
                            pnAction.AutoScroll = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Visualizzazione della ricarica, elenco prodotti
        /// </summary>
        public void ExecuteRecharge(string choice)
        {
            for (int i = 0; i < m_prodList.Count; i++)
            {
                csCat category = (csCat)m_prodList[i];

                for (int j = 0; j < category.m_list.Count; j++)
                {
                    csCat subCategory = (csCat)category.m_list[j];

                    for (int k = 0; k < subCategory.m_list.Count; k++)
                    {
                        csProd prod = (csProd)subCategory.m_list[k];

                        if (prod.m_name.Equals(choice))
                        {
                            // A description with exactly one "===" separator, e.g. "Gift
                            // card===WBsomething", sends the part after it to ShowBrowser instead
                            // of buying.
                            string[] webdets = prod.m_descript.Split(new string[] { "===" }, StringSplitOptions.None);
                            if (webdets.Length == 2)
                            {
                                ShowBrowser(webdets[1]);
                            }
                            else
                            {
                                // Setting both outer indices to 99, together with the break below,
                                // ends the search after the first product with this name, as long
                                // as both lists have at most 100 entries.
                                i = 99;
                                j = 99;

                                m_action = "ER";
                                m_parms = "";
                                m_prod = prod;

                                // The purchase form opens on the next tick with empty pre-filled
                                // details.
                                tmAction.Start();
                            }

                            // In the browser case this break leaves only the product loop, so the
                            // outer loops keep searching.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recuperi informazioni per la liquidazione
        /// </summary>
        public void GetUserTrans4Bonus(string username, string fromdate, string todate)
        {
            try
            {
                CreateWebServiceRef();

                // The target user and both dates are encrypted separately; no session credentials
                // are sent.
                string enUser = m_utils.Encrypt(username);
                string enFdat = m_utils.Encrypt(fromdate);
                string enTdat = m_utils.Encrypt(todate);

                m_service.GetuserTransactionCompleted += new tordalorCard.GetuserTransactionCompletedEventHandler(GetuserTransactionCompleted);
                m_service.GetuserTransactionAsync(suffix, enUser, enFdat, enTdat);

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();
                
                if (frmLoading != null)
                {
                    frmLoading.Dispose();
                    frmLoading = null;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Visualizzazione configurazione
        /// </summary>
        public void Configuration()
        {
            try
            {
                // Release runs first, so GetUserListCompleted sees no account view and sends the
                // data to the configuration view.
                Release();
                pnAction.Controls.Clear();

                m_vwUserConfig = new vwUserConfig(this, pnAction.Size);
                pnAction.Controls.Add(m_vwUserConfig);

                string encUsername = m_utils.Encrypt(m_username);
                string encPassword = m_utils.Encrypt(m_password);

                CreateWebServiceRef();
                m_service.GetUserListCompleted += new tordalorCard.GetUserListCompletedEventHandler(GetUserListCompleted);
                m_service.GetUserListAsync(suffix, encUsername, encPassword);

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();
                if (frmLoading != null)
                {
                    frmLoading.Dispose();
                    frmLoading = null;
                }
            }
            catch (System.Exception)
            {
            }
        }

        public bool VerifyPassword(string password)
        {
            // Checked against the session copy without contacting the server; string.Equals is
            // ordinal, so case matters.
            return password.Equals(m_password);
        }

        public void UpdateUserPassword(string password)
        {
            try
            {
                string enUsername = m_utils.Encrypt(m_username);
                // The old password authenticates the request, and the new one is kept unencrypted
                // for the completion handler.
                string enPassword = m_utils.Encrypt(m_password);
                string encPassword = m_utils.Encrypt(password);
                m_newPassword = password;

                CreateWebServiceRef();
                m_service.ChangeUserPasswordCompleted += new tordalorCard.ChangeUserPasswordCompletedEventHandler(ChangeUserPasswordCompleted);
                m_service.ChangeUserPasswordAsync(suffix, enUsername, enPassword, encPassword);

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();
                
                if (frmLoading != null)
                {
                    frmLoading.Dispose();
                    frmLoading = null;
                }
            }
            catch (System.Exception)
            {
            }
        }

        public void ResetUserPassword(string user)
        {
            try
            {
                // The request is sent only if the operator confirms with OK.
                DialogResult result = MessageBox.Show("Eseguire reset della password dell'utente " + user, "Reset", MessageBoxButtons.OKCancel);

                if (result == DialogResult.OK)
                {
                    string encUser = m_utils.Encrypt(user);

                    CreateWebServiceRef();
                    m_service.ResetUserPasswordCompleted += new tordalorCard.ResetUserPasswordCompletedEventHandler(ResetUserPasswordCompleted);
                    m_service.ResetUserPasswordAsync(suffix, encUser);

                    frmLoading = new FrmLoading("Attendere la risposta del server");
                    frmLoading.ShowDialog();
                    if (frmLoading != null)
                    {
                        frmLoading.Dispose();
                        frmLoading = null;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Reperisce le informazioni relative alle ricariche in entrata per l'account
        /// </summary>
        public void GetInbound()
        {
            try
            {
                // The first 12 characters of the account code are sent; a shorter code throws and
                // shows code 0800x.
                string info = m_rechargeAccountCode.Substring(0, 12);
                string encInfo = m_utils.Encrypt(info);

                CreateWebServiceRef();
                m_service.GetInboundCompleted += new tordalorCard.GetInboundCompletedEventHandler(GetInboundCompleted);
                m_service.GetInboundAsync(suffix, encInfo);

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();
                
                if (frmLoading != null)
                {
                    frmLoading.Dispose();
                    frmLoading = null;
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Errore software codice: 0800x, contattare assistenza", "ERR");
            }
        }

        /// <summary>
        /// Verifica in delayed
        /// </summary>
        public void AdminDel()
        {
            // No Release and no try block here; an existing delayed view is reused and refilled,
            // which DeleteTransactionCompleted relies on to refresh the list.
            if (m_vwAdminDel == null) m_vwAdminDel = new vwAdminDel(this, pnAction.Size);

            pnAction.Controls.Clear();
            pnAction.Controls.Add(m_vwAdminDel);

            string encUsername = m_utils.Encrypt(m_username);

            CreateWebServiceRef();
            m_service.GetDelayedCompleted += new tordalorCard.GetDelayedCompletedEventHandler(GetDelayedCompleted);
            m_service.GetDelayedAsync(suffix, encUsername);

            frmLoading = new FrmLoading("Attendere la risposta del server");
            frmLoading.ShowDialog();
                
            if (frmLoading != null)
            {
                frmLoading.Dispose();
                frmLoading = null;
            }
        }

        /// <summary>
        /// Cancellazione transazione in delayed
        /// </summary>
        public void DoAdminDel(string barcode)
        {
            // The barcode identifies the delayed transaction to delete; session credentials
            // authenticate the call.
            string encUsername = m_utils.Encrypt(m_username);
            string encPassword = m_utils.Encrypt(m_password);
            string encBarcode = m_utils.Encrypt(barcode);

            CreateWebServiceRef();
            m_service.DeleteTransactionCompleted += new tordalorCard.DeleteTransactionCompletedEventHandler(DeleteTransactionCompleted);
            m_service.DeleteTransactionAsync(suffix, encUsername, encPassword, encBarcode);

            frmLoading = new FrmLoading("Attendere la risposta del server");
            frmLoading.ShowDialog();
                
            if (frmLoading != null)
            {
                frmLoading.Dispose();
                frmLoading = null;
            }
        }

        public void ReleaseViews()
        {
            // Clearing is deferred to the next tick, which calls Release and empties the action
            // panel.
            m_action = "RW";
            tmAction.Start();
        }

        /// <summary>
        /// Richeita credito aggiornato
        /// </summary>
        public void RefreshCredit()
        {
            try
            {
                string enUsername = m_utils.Encrypt(m_username);
                string enPassword = m_utils.Encrypt(m_password);

                // Uses the current client without creating a new one, so it needs a prior server
                // call; a null client throws and the exception is ignored.
                m_service.GetSettlementCompleted -= new tordalorCard.GetSettlementCompletedEventHandler(GetSettlementCompleted);
                m_service.GetSettlementCompleted += new tordalorCard.GetSettlementCompletedEventHandler(GetSettlementCompleted);
                m_service.GetSettlementAsync(suffix, enUsername, enPassword);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Reperimento nome del file html locale a partire dalla URL
        /// </summary>
        public string GetLocalHtmlName(string url)
        {
            string fileName = "";

            // Takes the text after the last backslash, or if there is none after the last slash,
            // e.g. ".../offer/page.html" gives images/page.html under the application folder; with
            // neither, the whole URL is used.
            int pos = url.LastIndexOf('\\');
            if (pos == -1) pos = url.LastIndexOf('/');

            fileName = m_appPath + "images/" + url.Substring(pos + 1);

            return fileName;
        }

        /// <summary>
        /// Reperisce la posizione dell'utente
        /// </summary>
        public string GetUserPos()
        {
            // Fallback text returned when the info view does not exist.
            string userPos = "DEFAUL_USER";
            if (m_vwInfo != null) userPos = m_vwInfo.GetUserPos();

            return userPos;
        }

        /// <summary>
        /// Aggiunge una URL di download
        /// </summary>
        public void AddToDownload(string url)
        {
            // The list is reset to hold only this URL, then the "DP" tick downloads it while the
            // wait dialog is shown.
            if (m_toDownload == null) m_toDownload = new ArrayList();
            else m_toDownload.Clear();

            m_toDownload.Add(url);

            m_action = "DP";
            tmAction.Start();

            frmLoading = new FrmLoading("Redirect to partner");
            frmLoading.ShowDialog();
            // Only the reference is dropped; the tick has already closed and left the dialog to be
            // collected.
            frmLoading = null;
        }

        /// <summary>
        /// Sondaggi
        /// </summary>
        public void Surveys(string value, bool release)
        {
            // With release set, the action panel is cleared on the next tick, after this request's
            // wait has ended.
            if (release) ReleaseViews();

            try
            {
                string encUsername = m_utils.Encrypt(m_username);
                string encPassword = m_utils.Encrypt(m_password);
                string actVal = m_utils.Encrypt(value);

                CreateWebServiceRef();
                m_service.SurveysCompleted += new tordalorCard.SurveysCompletedEventHandler(SurveysCompleted);
                m_service.SurveysAsync(suffix, encUsername, encPassword, actVal);

                frmLoading = new FrmLoading("Attendere la risposta del server");
                frmLoading.ShowDialog();
                
                if (frmLoading != null)
                {
                    frmLoading.Dispose();
                    frmLoading = null;
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Errore software codice: 0800x, contattare assistenza", "ERR");
            }
        }

        /// <summary>
        /// Fornisce i parametri necessari per la form dei sondaggi
        /// </summary>
        public string GetSurveyParms()
        {
            // Builds "u=" plus the user name and "&c=" plus the suffix constant; the values are
            // not URL-encoded.
            return "u=" + m_username + "&c=" + suffix;
        }

        /// <summary>
        /// Ricarica di un prodotto prenotato
        /// </summary>
        public void PayBooked(string prod, string parms)
        {
            // Queues "RB": the tick rebuilds the catalogue views for BOL001 and re-queues "ER"
            // with these details, so the purchase form opens pre-filled.
            m_action = "RB";
            m_parms  = parms;

            tmAction.Start();
        }

        /// <summary>
        /// Prepara il ticket di stampa in formato A4
        /// </summary>
        public void PrepareTicketDF(string execRes)
        {
            try
            {
                // The tick count gives each ticket a distinct base name; the HTML and barcode PNG
                // share it.
                string fileName = m_appPath + "tickets/" + DateTime.Now.Ticks;

                string code = "<html>";
                code += "<head><meta charset=\"UTF-8\"><meta http-equiv=\"Content-type\" content=\"text/html; charset=UTF-8\"></head>";
                code += "<body style=\"width: 320px; text-align: center; font-family: Arial;\">";
                code += "<font size=\"2\">";
                code += m_printHeader;
                code += "<br />";

                // The reply is split on "::" with empty entries dropped: fewer than two parts
                // prints a system error heading, the second part holds the fields, and a third
                // part becomes a barcode.
                string[] parts = execRes.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2)
                {
                    code += "<h3>ATTENZIONE: ERRORE DI SISTEMA<h3/>";
                }
                else if (m_prod != null)
                {
                    // With no current product, only the header is printed.
                    csProd prod = m_prod;

                    // Fields are split on "|s3p|" with empty ones dropped, so an empty field
                    // shifts the indices that follow it.
                    string[] res = parts[1].Replace ("\\'", "'").Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);

                    code += "PROMEMORIA DI ACQUISTO<br />";
                    code += "Prodotto: " + prod.m_descript + "<br />";
                    code += "Dettagli acquisto:<br /><br />";

                    if (prod.m_name.Equals("BOL001"))
                    {
                        //--- BOLLETTINO DI POSTA (BIANCO)
                        if (res.Length == 6)
                        {
                            code += "CC: " + res[4] + "<br />";
                            // The last digit is dropped and a comma placed before the final two,
                            // e.g. "12340" becomes "1234" and then "12,34".
                            string value = res[3].Substring(0, res[3].Length - 1);
                            code += "Importo: " + value.Insert(value.Length - 2, ",") + "<br />";
                            code += "Causale: " + res[5].Replace("+", " ") + "<br />";
                            code += "Esecutore: " + res[1].Replace("+", " ") + " " + res[2].Replace("+", " ") + "<br />";
                        }
                        else
                        {
                            code += "CC: " + res[0] + "<br />";
                            string value = res[1].Substring(0, res[1].Length - 1);
                            code += "Importo: " + value.Insert(value.Length - 2, ",") + "<br />";
                            code += "Intestatario: " + res[3].Replace("+", " ") + "<br />";
                            code += "Causale: " + res[2].Replace("+", " ") + "<br />";
                            code += "Esecutore: " + res[4].Replace("+", " ") + "<br />";
                            code += "Indirizzo: " + res[5].Replace("+", " ") + "<br />";
                            code += "CAP: " + res[6] + "<br />";
                            code += "Localita': " + res[7].Replace("+", " ") + "<br />";
                            code += "Provincia: " + res[8] + "<br />";
                        }
                    }
                    else
                    {
                        if (prod.m_name.Equals("BOL002"))
                        {
                            //--- BOLLETTINO DI POSTA (VERDE)
                            code += "CC: " + res[0] + "<br />";
                            // The comma goes before the last three digits, e.g. "12345" prints as
                            // "12,345".
                            code += "Importo: " + res[1].Insert(res[1].Length - 3, ",") + "<br />";
                            code += "Codice Identificativo: " + res[2] + "<br />";
                            code += "Tipologia: " + res[3] + "<br />";
                            code += "Esecutore: " + res[4].Replace("+", " ").Replace ("*", " ") + "<br />";
                            code += "Indirizzo: " + res[5].Replace("+", " ") + "<br />";
                            code += "CAP: " + res[6] + "<br />";
                            code += "Localita': " + res[7].Replace("+", " ") + "<br />";
                            code += "Provincia: " + res[8] + "<br />";
                        }
                        else
                        {
                            if (prod.m_name.Equals("BOL003"))
                            {
                                //--- BOLLETTINO RAV
                                code += "CC: " + res[0] + "<br />";
                                code += "Importo: " + res[1].Insert(res[1].Length - 3, ",") + "<br />";
                                code += "Codice RAV: " + res[2] + "<br />";
                                // "%2F" in URL-encoded dates is turned back into a slash, e.g.
                                // "01%2F02" prints as "01/02".
                                code += "Scadenza: " + res[3].Replace ("%2F", "/") + "<br />";
                                code += "Esecutore: " + res[4].Replace("+", " ").Replace ("*", " ") + "<br />";
                                code += "Localita': " + res[5].Replace("+", " ") + "<br />";
                                code += "Provincia: " + res[6] + "<br />";
                                code += "Codice Fiscale: " + res[7] + "<br />";
                                code += "Numero Documento: " + res[8] + "<br />";
                            }
                            else
                            {
                                if (prod.m_name.Equals("BOL004"))
                                {
                                    //--- BOLLETTINO MAV
                                    code += "CC: " + res[0] + "<br />";
                                    code += "Importo: " + res[1].Insert(res[1].Length - 3, ",") + "<br />";
                                    code += "Codice MAV: " + res[2] + "<br />";
                                    code += "Scadenza: " + res[3].Replace ("%2F", "/") + "<br />";
                                    code += "Esecutore: " + res[4].Replace("+", " ").Replace ("*", " ") + "<br />";
                                    code += "Indirizzo: " + res[5].Replace("+", " ") + "<br />";
                                    code += "CAP: " + res[6] + "<br />";
                                    code += "Localita': " + res[7].Replace("+", " ") + "<br />";
                                    code += "Provincia: " + res[8] + "<br />";
                                    code += "Riferimento: " + res[9] + "<br />";
                                }
                                else
                                {
                                    if (prod.m_name.Equals("BOL006"))
                                    {
                                        //--- BOLLETTINO BOLLO AUTO
                                        code += "CC: " + res[0] + "<br />";
                                        code += "Importo: " + res[1].Insert (res[1].Length - 3, ",") + "<br />";
                                        code += "Tipo Soggetto: " + res[2] + "<br />";
                                        code += "Intestato a: " + res[3] + "<br />";
                                        code += "Eseguito da: " + res[4] + "<br />";
                                        code += "Indirizzo: " + res[5] + "<br />";
                                        code += "CAP: " + res[6] + "<br />";
                                        code += "Localita': " + res[7] + "<br />";
                                        code += "Provincia: " + res[8] + "<br />";
                                        code += "Riduzione: " + res[9] + "<br />";
                                        code += "Targa: " + res[10] + "<br />";
                                        code += "Codice Fisclae: " + res[11] + "<br />";
                                        code += "Categoria Veicolo: " + res[12] + "<br />";
                                        code += "Mese Scadenza: " + res[13] + "<br />";
                                        code += "Anno Scadenza: " + res[14] + "<br />";
                                        code += "Validita': " + res[15] + "<br />";
                                        code += "Importo Tassa: " + res[16] + "<br />";
                                        code += "Importo Sanzioni: " + res[17] + "<br />";
                                        code += "Importo Interessi: " + res[18] + "<br />";
                                    }
                                    else
                                    {
                                        // Card top-up: the card number is printed first, then the
                                        // amount from res[0] with a comma before the last three
                                        // digits.
                                        if (prod.m_name.Equals("RPP001")) {
                                            code += "Numero Carta: " + res[5] + "<br />";
                                            code += "Importo: " + res[0].Insert (res[0].Length - 3, ",") + "<br />";
                                            code += "Intestatario: " + res[1].Replace ('+', ' ') + "<br />";
                                            code += "Codice Fiscale Intestatario: " + res[2] + "<br />";
                                            code += "Ordinante: " + res[3].Replace ('+', ' ') + "<br />";
                                            code += "Codice Fiscale Ordinante: " + res[4] + "<br />";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Fixed fee lines: 2,00 for RPP001, 2,30 for BOL001 and BOL002, and 2,50 for
                    // any other product.
                    if (prod.m_name.Equals("RPP001")) code += "<br />Commissioni: 2,00 Euro<br />";
                    else {
                        if (prod.m_name.Equals("BOL001")) code += "<br />Commissioni: 2,30 Euro<br />";
                        else {
                            if (prod.m_name.Equals("BOL002")) code += "<br />Commissioni: 2,30 Euro<br />";
                            else code += "<br />Commissioni: 2,50 Euro<br />";
                        }
                    }

                    code += "GRAZIE E ARRIVEDERCI<br /><br />";

                    // A third reply part is encoded as an EAN-13 barcode saved next to the ticket;
                    // data that EAN-13 cannot encode throws, and the catch shows the error without
                    // printing.
                    if (parts.Length == 3)
                    {
                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                        // Scales the barcode image to 30 percent of its default height.
                        barcode.Height = (int)(barcode.Height * 0.3);
                        barcode.Width = barcode.Width;
                        Image img = barcode.Encode(BarcodeLib.TYPE.EAN13, parts[2]);
                        barcode.IncludeLabel = true;
                        barcode.SaveImage(fileName + ".png", BarcodeLib.SaveTypes.PNG);
                        code += "<img src=\"" + fileName + ".png\">";
                        code += "<br />VPTPLUS Code: <br /><b>" + parts[2] + "</b>";
                    }
                }
                code += "</font>";
                code += "</body>";
                code += "</html>";
                // The ticket is written as an HTML file and FrmPrint is given its path.
                File.WriteAllText(fileName + ".html", code);

                FrmPrint frmPrint = new FrmPrint(fileName + ".html");
                frmPrint.ShowDialog();

                if (frmPrint != null)
                {
                    frmPrint.Dispose();
                    frmPrint = null;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Contattare il supporto tecnico");
            }
        }

        public void PrePrint(string execRes)
        {
            try
            {
                // Prints a verification slip before a purchase; without a current product nothing
                // is printed.
                if (m_prod != null)
                {
                    csProd prod = m_prod;

                    // The details are split on "|s3p|" with empty fields dropped, so index
                    // positions assume every field was filled.
                    string[] res = execRes.Replace ("\\'", "'").Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);

                    string addCSS = "";
                    // "58" and "80" add the same page style, while "A4" and any other value add
                    // none.
                    if (m_printerSize.Equals("58"))
                        addCSS = "size:0.8; @page {size: 8.5in 8.5in; margin: 0;}";
                    else
                    {
                        if (m_printerSize.Equals("80"))
                            addCSS = "size:0.8; @page {size: 8.5in 8.5in; margin: 0;}";
                    }

                    string fileName = m_appPath + "tickets/" + DateTime.Now.Ticks;

                    string code = "<html>";
                    code += "<head><meta charset=\"UTF-8\"><meta http-equiv=\"Content-type\" content=\"text/html; charset=UTF-8\"></head>";
                    code += "<body style=\"margin:0;padding:0; " + addCSS + "\">";
                    code += "<font size=\"2\">";
                    code += m_printHeader;
                    code += "<br />";
                    code += "SCONTRINO VERIFICA<br />";
                    code += "Prodotto: " + prod.m_descript + "<br /><br />";

                    // Products with m_noRead "1" print only the phone number, in a large heading.
                    if (prod.m_noRead.Equals("1"))
                    {
                        code += "Numero di telefono: <h2>" + res[0] + "</h2>";
                    }
                    else
                    {
                        if (prod.m_name.Equals("BOL001"))
                        {
                            code += "CC: " + res[0] + "<br />";
                            // Same three-digit comma rule as the DF ticket, e.g. "12345" prints as
                            // "12,345".
                            code += "Importo: " + res[1].Insert(res[1].Length - 3, ",") + "<br />";
                            code += "Intestatario: " + res[3].Replace("+", " ") + "<br />";
                            code += "Causale: " + res[2].Replace("+", " ") + "<br />";
                            code += "Esecutore: " + res[4].Replace("+", " ").Replace ("*", " ") + "<br />";
                            code += "Indirizzo: " + res[5].Replace("+", " ") + "<br />";
                            code += "CAP: " + res[6] + "<br />";
                            code += "Localita': " + res[7].Replace("+", " ") + "<br />";
                            code += "Provincia: " + res[8] + "<br />";
                        }
                        else
                        {
                            if (prod.m_name.Equals("BOL002"))
                            {
                                code += "CC: " + res[0] + "<br />";
                                code += "Importo: " + res[1].Insert(res[1].Length - 3, ",") + "<br />";
                                code += "Codice Identificativo: " + res[2] + "<br />";
                                code += "Causale: " + res[3] + "<br />";
                                code += "Esecutore: " + res[4].Replace("+", " ").Replace ("*", " ") + "<br />";
                                code += "Indirizzo: " + res[5].Replace("+", " ") + "<br />";
                                code += "CAP: " + res[6] + "<br />";
                                code += "Localita': " + res[7].Replace("+", " ") + "<br />";
                                code += "Provincia: " + res[8] + "<br />";
                            }
                            else
                            {
                                if (prod.m_name.Equals("BOL003"))
                                {
                                    code += "Importo: " + res[1].Insert(res[1].Length - 3, ",") + "<br />";
                                    code += "Codice RAV: " + res[2] + "<br />";
                                    code += "Esecutore: " + res[4].Replace("+", " ").Replace ("*", " ") + "<br />";
                                }
                                else
                                {
                                    if (prod.m_name.Equals("BOL004"))
                                    {
                                        code += "Importo: " + res[1].Insert(res[1].Length - 3, ",") + "<br />";
                                        code += "Codice MAV: " + res[2] + "<br />";
                                        code += "Esecutore: " + res[4].Replace("+", " ") + "<br />";
                                    }
                                    else
                                    {
                                        if (prod.m_name.Equals("BOL006"))
                                        {
                                            //--- BOLLETTINO BOLLO AUTO
                                            code += "CC: " + res[0] + "<br />";
                                            code += "Importo: " + res[1].Insert (res[1].Length - 3, ",") + "<br />";
                                            code += "Tipo Soggetto: " + res[2] + "<br />";
                                            code += "Intestato a: " + res[3] + "<br />";
                                            code += "Eseguito da: " + res[4] + "<br />";
                                            code += "Indirizzo: " + res[5] + "<br />";
                                            code += "CAP: " + res[6] + "<br />";
                                            code += "Localita': " + res[7] + "<br />";
                                            code += "Provincia: " + res[8] + "<br />";
                                            code += "Riduzione: " + res[9] + "<br />";
                                            code += "Targa: " + res[10] + "<br />";
                                            code += "Codice Fisclae: " + res[11] + "<br />";
                                            code += "Categoria Veicolo: " + res[12] + "<br />";
                                            code += "Mese Scadenza: " + res[13] + "<br />";
                                            code += "Anno Scadenza: " + res[14] + "<br />";
                                            code += "Validita': " + res[15] + "<br />";
                                            code += "Importo Tassa: " + res[16] + "<br />";
                                            code += "Importo Sanzioni: " + res[17] + "<br />";
                                            code += "Importo Interessi: " + res[18] + "<br />";
                                        }
                                        else
                                        {
                                            if (prod.m_name.Equals("BTK001"))
                                            {
                                                code += "Importo: " + res[0].Insert(res[0].Length - 3, ",") + "<br />";
                                                code += "<br /><b>Costo ricarica: 2,00 Euro</b>";
                                            }
                                            else
                                            {
                                                if (prod.m_name.Equals("AMZ000"))
                                                {
                                                    code += "Codice Utente Amazon: " + res[0] + "<br />";
                                                    code += "Importo: " + res[1].Insert(res[1].Length - 3, ",") + "<br />";
                                                }
                                                else
                                                {
                                                    if (prod.m_name.Equals("CEK001"))
                                                    {
                                                        code += "Numero Carta: " + res[0] + "<br />";
                                                        code += "Importo: " + res[1].Insert(res[1].Length - 3, ",") + " Euro (*)<br />";
                                                        code += "<br />(*) Di cui costi ricarica: 2,50 Euro";
                                                    }
                                                    else
                                                    {
                                                        if (prod.m_name.Equals("RPP001"))
                                                        {
                                                            code += "Importo: " + res[0].Insert (res[0].Length - 3, ",") + "<br />";
                                                            code += "Intestatario: " + res[1].Replace ('+', ' ') + "<br />";
                                                            code += "CF Intestatario: " + res[2] + "<br />";
                                                            code += "Ordinante: " + res[3].Replace ('+', ' ') + "<br />";
                                                            code += "CR Ordinante: " + res[4] + "<br />";
                                                            code += "Numero Carta: " + res[5] + "<br />";
                                                            code += "<br /><b>Costo ricarica: 2,00 Euro</b>";
                                                        }
                                                        else
                                                        {
                                                            if (prod.m_name.StartsWith ("CRP0"))
                                                            {
                                                                // "CRP0" products keep empty fields and print each
                                                                // field on its own line, replacing the recipient
                                                                // wallet line with a QR image when one can be
                                                                // fetched.
                                                                string[] att = execRes.Replace ("\\'", "'").Split(new string[] { "|s3p|" }, StringSplitOptions.None);

                                                                for (int k = 0; k < att.Length; k++)
                                                                {
                                                                    if (att[k].StartsWith ("Wallet Destinatario: "))
                                                                    {
                                                                        string ins = att[k].Replace ("Wallet Destinatario: ", "").Trim();
                                                                        // An empty result means the QR image could not be
                                                                        // fetched, and the line is printed as text.
                                                                        string qrcode = PrepareQRCodeForPrint (ins);

                                                                        if (!qrcode.Equals (""))
                                                                        {
                                                                            code += "Wallet Destinatario: <br />";
                                                                            code += "<img src=\"" + qrcode + "\"><br />";
                                                                        }
                                                                        else code += att[k] + "<br/>";
                                                                    }
                                                                    else code += att[k] + "<br/>";
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    code += "</font>";
                    code += "</body>";
                    code += "</html>";
                    File.WriteAllText(fileName + ".html", code);

                    FrmPrint frmPrint = new FrmPrint(fileName + ".html");
                    frmPrint.ShowDialog();

                    if (frmPrint != null)
                    {
                        frmPrint.Dispose();
                        frmPrint = null;
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Contattare il supporto tecnico");
            }
        }

        /// <summary>
        /// Prepara il ticket di stampa
        /// </summary>
        public void PrepareTicket(string execRes, bool recharge)
        {
            try
            {
                // Purchase replies also refresh the credit, reusing the current client with a
                // single subscription.
                if (recharge)
                {
                    string encUsername = m_utils.Encrypt(m_username);
                    string encPassword = m_utils.Encrypt(m_password);

                    m_service.GetSettlementCompleted -= new tordalorCard.GetSettlementCompletedEventHandler(GetSettlementCompleted);
                    m_service.GetSettlementCompleted += new tordalorCard.GetSettlementCompletedEventHandler(GetSettlementCompleted);
                    m_service.GetSettlementAsync(suffix, encUsername, encPassword);
                }

                string addCSS = "";
                if (m_printerSize.Equals("58"))
                    addCSS = "size:0.8; @page {size: 8.5in 8.5in; margin: 0;}";
                else
                {
                    if (m_printerSize.Equals("80"))
                        addCSS = "size:0.8; @page {size: 8.5in 8.5in; margin: 0;}";
                }

                string fileName = m_appPath + "tickets/" + DateTime.Now.Ticks;

                string code = "<html>";
                code += "<head><meta charset=\"UTF-8\"><meta http-equiv=\"Content-type\" content=\"text/html; charset=UTF-8\"></head>";
                code += "<body style=\"margin:0;padding:0; " + addCSS + "\">";
                code += "<font size=\"2\">";
                code += m_printHeader;
                code += "<br />";

                // Same reply format as the DF ticket: fewer than two "::" parts prints an error
                // heading, and a third part becomes a barcode.
                string[] parts = execRes.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2)
                {
                    code += "<h3>ATTENZIONE: ERRORE DI SISTEMA<h3/>";
                }
                else
                {
                    // The server text is made printable: escaped apostrophes restored, newlines
                    // turned into breaks, "%2F" into slashes and plus signs into spaces.
                    string details = parts[1].Replace("\\'", "'").Replace("\n", "<br />");
                    details = details.Replace("%2F", "/");
                    details = details.Replace ("+", " ");

                    // For "A<br />Transaction Blockchain: abc<br />B" the hash is "abc", the text
                    // before is kept, and "<br />B" follows a QR image of the hash.
                    if (details.Contains("Transaction Blockchain: "))
                    {
                        string[] hashPart = details.Split(new string[] { "Transaction Blockchain: " }, StringSplitOptions.None);
                        string hash = hashPart[1].Split('<')[0];
                        // The hash is cut off the front of the tail so it is not printed twice
                        // next to its QR image.
                        hashPart[1] = hashPart[1].Substring (hash.Length);

                        string qrcode = PrepareQRCodeForPrint (hash);

                        if (!qrcode.Equals (""))
                        {
                            code += hashPart[0];
                            code += "Transaction Blockchain: <br />";
                            code += "<img src=\"" + qrcode + "\"><br />";
                            code += hashPart[1];
                        }
                        else code += details;
                    }

                    else code += details;

                    code += "<br />";

                    if (parts.Length == 3)
                    {
                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                        // Same 30 percent height as the DF ticket; the width is left as is.
                        barcode.Height = (int)(barcode.Height * 0.3);
                        barcode.Width = barcode.Width;
                        Image img = barcode.Encode(BarcodeLib.TYPE.EAN13, parts[2]);
                        barcode.IncludeLabel = true;
                        barcode.SaveImage(fileName + ".png", BarcodeLib.SaveTypes.PNG);
                        code += "<img src=\"" + fileName + ".png\">";
                        code += "<br />VPTPLUS Code: <br /><b>" + parts[2] + "</b>";
                    }
                }
                code += "</font>";
                code += "</body>";
                code += "</html>";
                File.WriteAllText(fileName + ".html", code);

                FrmPrint frmPrint = new FrmPrint(fileName + ".html");
                frmPrint.ShowDialog();

                if (frmPrint != null)
                {
                    frmPrint.Dispose();
                    frmPrint = null;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Contattare il supporto tecnico");
            }
        }

        /// <summary>
        /// Prepara il ticket di stampa per segnalazione delle transazioni
        /// </summary>
        public void PrepareAsyncTicket(string execRes)
        {
            try
            {
                string fileName = m_appPath + "tickets/" + DateTime.Now.Ticks;

                string addCSS = "";
                if (m_printerSize.Equals("58"))
                    addCSS = "size:0.8; @page {size: 8.5in 8.5in; margin: 0;}";
                else
                {
                    if (m_printerSize.Equals("80"))
                        addCSS = "size:0.8; @page {size: 8.5in 8.5in; margin: 0;}";
                }

                string code = "<html>";
                code += "<head><meta charset=\"UTF-8\"><meta http-equiv=\"Content-type\" content=\"text/html; charset=UTF-8\"></head>";
                code += "<body style=\"margin:0;padding:0; " + addCSS + "\">";
                code += "<font size=\"2\">";
                code += m_printHeader;
                code += "<br />";

                string[] parts = execRes.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2)
                {
                    code += "<h3>ATTENZIONE: ERRORE DI SISTEMA<h3/>";
                }
                else
                {
                    // The first part is a header whose trailing status is removed; "NOK" is tested
                    // before "OK" because "NOK" also ends with "OK".
                    string header = parts[0].Replace("\n", "<br />");
                    if (header.EndsWith("NOK")) header = header.Remove(header.Length - 3);
                    else if (header.EndsWith("OK")) header = header.Remove(header.Length - 2);
                    // Unlike PrepareTicket, plus signs are kept as they are.
                    string details = parts[1].Replace("\\'", "'").Replace("\n", "<br />");
                    details = details.Replace("%2F", "/");

                    code += header;
                    code += details;
                    code += "<br />";

                    if (parts.Length == 3)
                    {
                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                        // This ticket scales the barcode to 75 percent in both height and width.
                        barcode.Height = (int)(barcode.Height * 0.75);
                        barcode.Width = (int)(barcode.Width * 0.75);
                        Image img = barcode.Encode(BarcodeLib.TYPE.EAN13, parts[2]);
                        barcode.IncludeLabel = true;
                        barcode.SaveImage(fileName + ".png", BarcodeLib.SaveTypes.PNG);
                        code += "<img src=\"" + fileName + ".png\">";
                        code += "<br />VPTPLUS Code: <br /><b>" + parts[2] + "</b>";
                    }
                }
                code += "</font>";
                code += "</body>";
                code += "</html>";
                File.WriteAllText(fileName + ".html", code);

                FrmPrint frmPrint = new FrmPrint(fileName + ".html");
                frmPrint.ShowDialog();

                if (frmPrint != null)
                {
                    frmPrint.Dispose();
                    frmPrint = null;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Contattare il supporto tecnico");
            }
        }

        /// <summary>
        /// Preparazione report da stampare
        /// </summary>
        public void PrepareReport(string execRes, string intestaz, bool onlyric)
        {
            try
            {
                // Builds a table report of transactions for printing, with the logo and header on
                // top.
                string fileName = m_appPath + "tickets/" + DateTime.Now.Ticks;

                string code = "<html>";
                code += "<head><meta charset=\"UTF-8\"><meta http-equiv=\"Content-type\" content=\"text/html; charset=UTF-8\"></head>";
                code += "<br />";
                code += "<body>";
                code += "<font size=\"2\">";
                // Points to the logo downloaded into tickets at startup; if it is missing the
                // image is simply absent.
                code += "<img src=\"" + m_appPath + "tickets/logo_telritia.png\">";
                code += m_printHeader;
                code += "<br />";
                code += intestaz + "<br />";

                code += "<table border=\"1\">";
                code += "<tr>";
                code += "<td><b>Data</b></td>";
                code += "<td><b>Descrizione</b></td>";
                code += "<td><b>Valore</b></td>";
                code += "<td><b>Commissioni</b></td>";
                code += "<td><b>Guadagno</b></td>";
                code += "<td><b>Telefono</b></td>";
                code += "<td><b>VPTPlus Code</b></td>";
                code += "</tr>";

                // Rows are split on "|s3p@r|" and fields on "|s3p@|"; each row needs at least ten
                // fields, or indexing throws and the whole report is cancelled with a message.
                string[] rows = execRes.Split(new string[] { "|s3p@r|" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < rows.Length; i++)
                {
                    string[] fields = rows[i].Split(new string[] { "|s3p@|" }, StringSplitOptions.None);

                    // With onlyric set, only rows whose type field is "0" or "1" are kept.
                    if (!onlyric || (onlyric && (fields[6].Equals("0") || fields[6].Equals("1"))))
                    {
                        string com = "0";
                        // The value field drops its last digit and gets a comma before the final
                        // two, e.g. "12340" prints as "12,34".
                        string guad = fields[2];
                        guad = guad.Substring(0, guad.Length - 1);
                        guad = guad.Insert(guad.Length - 2, ",");

                        code += "<tr>";
                        code += "<td>" + fields[3] + "</td>";
                        code += "<td>" + fields[1] + "</td>";
                        code += "<td>" + guad + "</td>";
                        // A zero rate field uses the fixed fee and earnings table by product code;
                        // a product code not listed keeps fee "0" and adds no earnings cell.
                        if (fields[9].Equals("0"))
                        {
                            string comGuad = "";
                            if (fields[0].Equals("BOL001")) { com = "2,00"; comGuad += "<td>0,20</td>"; }
                            else
                            {
                                if (fields[0].Equals("BOL002")) { com = "2,00"; comGuad += "<td>0,20</td>"; }
                                else
                                {
                                    if (fields[0].Equals("BOL003")) { com = "2,00"; comGuad += "<td>0</td>"; }
                                    else
                                    {
                                        if (fields[0].Equals("BOL004")) { com = "2,00"; comGuad += "<td>0</td>"; }
                                        else
                                        {
                                            if (fields[0].Equals("BOL006")) { com = "2,00"; comGuad += "<td>0</td>"; }
                                            else
                                            {
                                                if (fields[0].Equals("BOL007")) { com = "2,00"; comGuad += "<td>0</td>"; }
                                                else
                                                {
                                                    if (fields[0].Equals("RPP001")) { com = "2,00"; comGuad += "<td>0,50</td>"; }
                                                    else
                                                    {
                                                        if (fields[0].Equals("BTK001")) { com = "2,00"; comGuad += "<td>0</td>"; }
                                                        else
                                                        {
                                                            if (fields[0].Equals("AMZ000"))
                                                            {
                                                                com = "0";
                                                                comGuad += "<td>0</td>";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            code += "<td>" + com + "</td>";
                            code += comGuad;
                        }
                        else
                        {
                            // A non-zero rate is a percentage of the value in thousandths, e.g.
                            // rate "1.5" and value "12340" give 12.34 / 100 * 1.5 = 0.1851,
                            // printed with two decimals.
                            double perc = double.Parse (fields[9], System.Globalization.CultureInfo.InvariantCulture);
                            // Convert.ToInt32 requires a whole number here; a value with a decimal
                            // separator throws and cancels the report.
                            double val = Convert.ToInt32(fields[2]) / 1000.0;

                            double cal = (val / 100) * perc;

                            code += "<td>0</td>";
                            code += "<td>" + cal.ToString ("0.00") + "</td>";
                        }
                        // The phone column is filled only for type "1"; other types show a dash.
                        if (fields[6].Equals("1")) code += "<td>" + fields[7] + "</td>";
                        else code += "<td> - </td>";
                        code += "<td>" + fields[5] + "</td>";
                        code += "</tr>";
                    }
                }

                code += "</table>";

                code += "</font>";
                code += "</body>";
                code += "</html>";
                File.WriteAllText(fileName + ".html", code);

                FrmPrint frmPrint = new FrmPrint(fileName + ".html");
                frmPrint.ShowDialog();

                if (frmPrint != null)
                {
                    frmPrint.Dispose();
                    frmPrint = null;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Contattare il supporto tecnico");
            }
        }

        /// <summary>
        /// Returns the path of a local QR image for the text, or "" when the text is empty or any
        /// step fails.
        /// </summary>
        private string PrepareQRCodeForPrint(string qrcode)
        {
            string fileName = "";
            try
            {
                if (!qrcode.Equals (""))
                {
                    // The image name carries the tick count, so each ticket gets its own file
                    // under tickets.
                    string localName = m_appPath + "tickets/qr_" + System.DateTime.Now.Ticks + ".png";

                    // Requests a 200 by 200 QR chart image for the text from a public chart
                    // service over plain HTTP.
                    string url = string.Format("http://chart.apis.google.com/chart?cht=qr&chs={1}x{2}&chl={0}", qrcode, "200", "200");

                    WebRequest request = WebRequest.Create(url);
                    // The response stream is decoded as an image and saved under the local name;
                    // any network or decode error leaves the result empty.
                    using (WebResponse response = request.GetResponse())
                    using (Stream remoteStream = response.GetResponseStream())
                    using (StreamReader readStream = new StreamReader(remoteStream))
                    using (System.Drawing.Image img = System.Drawing.Image.FromStream (remoteStream))
                        img.Save(localName);

                    fileName = localName;
                }
            }
            catch (Exception) {}

            return fileName;
        }
        //--- End Public functions

        //--- Private functions
        /// <summary>
        /// Verifica se il prodotto è ricercato nella categoria
        /// </summary>
        /// <param name="aCat">Categoria</param>
        /// <param name="pname"></param>
        /// <returns>True la categoria contiene il prodotto, False otherwise</returns>
        private bool CatContainProd(csCat aCat, string pname)
        {
            // Matches the category name itself, any subcategory name, or any product name; the
            // loops run to the end even after a match.
            bool found = false;

            if (aCat.m_name.Equals(pname))
                found = true;
            else
            {
                for (int i = 0; i < aCat.m_list.Count; i++)
                {
                    csCat cat = (csCat)aCat.m_list[i];

                    if (cat.m_name.Equals(pname))
                        found = true;
                    else
                    {
                        for (int j = 0; j < cat.m_list.Count; j++)
                        {
                            csProd prod = (csProd)cat.m_list[j];

                            if (prod.m_name.Equals(pname))
                                found = true;
                        }
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Reperimento posizione nella categoria
        /// </summary>
        /// <param name="name">Nome del prodotto</param>
        /// <returns>Posizione in stringa</returns>
        private string ProductPosition(string name)
        {
            // Returns "i;j;k" for the product, e.g. "2;0;5", or "" when none matches; the loops do
            // not stop, so with duplicate names the last match wins.
            string pos = "";

            for (int i = 0; i < m_prodList.Count; i++)
            {
                csCat cat1 = (csCat)m_prodList[i];

                for (int j = 0; j < cat1.m_list.Count; j++)
                {
                    csCat cat2 = (csCat)cat1.m_list[j];

                    for (int k = 0; k < cat2.m_list.Count; k++)
                    {
                        csProd prod = (csProd)((csCat)((csCat)m_prodList[i]).m_list[j]).m_list[k];

                        if (prod.m_name.Equals(name))
                        {
                            pos = "" + i + ";" + j + ";" + k;
                        }
                    }
                }
            }

            return pos;
        }

        /// <summary>
        /// Imposta le dimensioni dei contenitori
        /// </summary>
        private void SetPanelSize()
        {
            // Fills the working area and splits it into a 280-pixel info panel and an action panel
            // starting at x = 290, e.g. 1920 by 1040 gives info 280 by 1030 and action 1625 by
            // 1030.
            this.ClientSize = new System.Drawing.Size (m_deskWidth, m_deskHeight);
            this.Location = new System.Drawing.Point (0, 0);

            pnInfo.Location = new System.Drawing.Point(5, 5);
            pnInfo.Size = new System.Drawing.Size(280, m_deskHeight - 10);

            pnAction.Location = new System.Drawing.Point(290, 5);
            pnAction.Size = new System.Drawing.Size(m_deskWidth - 295, m_deskHeight - 10);
        }

        /// <summary>
        /// Recupera le informazioni relative alla versione del software e all'url del server
        /// </summary>
        /// <returns>True se tutti i parametri sono settati, False otherwise</returns>
        private bool GetStartInfo()
        {
            // sin.fo must decrypt to exactly two ";"-separated values, version and server root;
            // any other shape returns false, and a missing file throws into the constructor's
            // catch.
            bool ret = false;

            string enStr = File.ReadAllText(m_appPath + "sin.fo");
            string deStr = m_utils.Decrypt(enStr);

            if (!deStr.Equals(""))
            {
                if (deStr.Contains (";"))
                {
                    string[] parms = deStr.Split(';');
                    if (parms.Length == 2)
                    {
                        m_version = parms[0];
                        m_wsUrl   = parms[1];

                        ret = true;
                    }
                }
            }

            string pprint = "";

            try
            {
                // A missing or undecryptable pin.fo falls back to A4; in both cases the value is
                // saved back, so the file exists after the first start.
                enStr = File.ReadAllText(m_appPath + "pin.fo");
                pprint = m_utils.Decrypt(enStr);

                m_printerSize = pprint;
                SavePinFo();
            }
            catch (System.Exception) {
                pprint = "A4";
            }

            m_printerSize = pprint;
            SavePinFo();

            return ret;
        }

        /// <summary>
        /// Save the pin.fo file
        /// </summary>
        private void SavePinFo()
        {
            // The size is stored encrypted and overwrites any previous file.
            string enStr = m_utils.Encrypt(m_printerSize);
            File.WriteAllText(m_appPath + "pin.fo", enStr);
        }

        /// <summary>
        /// Crea la lista dei prodotti acquistabili
        /// </summary>
        /// <param name="list">Lista dei prodotti da parserizzare</param>
        /// <returns>True parser superato, False otherwise</returns>
        private bool CreateProdList(string list)
        {
            // Parses "#"-separated records of the form
            // category;subcategory;code;description;value;flag. Records must be grouped by
            // category and subcategory, since a name that returns later starts a second entry.
            bool ok = true;

            m_prodList = new ArrayList();
            // Empty records are dropped; an empty list leaves cat1 null, which throws after the
            // loop and returns false.
            string[] cats = list.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);

            string cat1Name = "";
            string cat2Name = "";

            csCat cat1 = null;
            csCat cat2 = null;
            csProd prod = null;

            try
            {

                foreach (string s in cats)
                {
                    string[] atts = s.Split(';');

                    // new Cat
                    if (!cat1Name.Equals(atts[0]))
                    {
                        if (!cat1Name.Equals("") && cat1 != null)
                        {
                            cat1.m_list.Add(cat2);
                            cat2 = null;
                            cat2Name = "";
                            m_prodList.Add(cat1);
                        }

                        cat1Name = atts[0];
                        cat1 = new csCat();
                        cat1.m_name = cat1Name;
                    }

                    // new SubCat
                    if (!cat2Name.Equals(atts[1]))
                    {
                        if (!cat2Name.Equals("") && cat2 != null)
                            cat1.m_list.Add(cat2);

                        cat2Name = atts[1];

                        cat2 = new csCat();
                        cat2.m_name = cat2Name;
                    }

                    // Add the new product
                    prod = new csProd();
                    // A record with fewer than six fields throws here, which empties the whole
                    // list and returns false.
                    prod.m_name = atts[2];
                    prod.m_descript = atts[3];
                    prod.m_value = atts[4];
                    prod.m_noRead = atts[5];

                    cat2.m_list.Add(prod);
                }

                // The last subcategory and category are only added here, after the loop, e.g.
                // "A;X;P1;d;5;0#A;Y;P2;d;9;0#B;Z;P3;d;5;1" gives A with X and Y, then B with Z.
                cat1.m_list.Add(cat2);
                m_prodList.Add(cat1);
            }
            catch (System.Exception)
            {
                m_prodList.Clear();
                ok = false;
            }
            return ok;
        }

        private bool CheckImageExists(string name)
        {
            // Looks only in the images folder for name plus ".png".
            bool exists = false;

            if (File.Exists(m_appPath + "images/" + name + ".png")) exists = true;

            return exists;
        }

        /// <summary>
        /// Download delle immagini mancanti
        /// </summary>
        private void DownloadImages()
        {
            // Collects "<name>.png" for every category, subcategory and product whose image is
            // missing, then runs the "DI" download while the wait dialog is shown.
            m_toDownload = new ArrayList();

            if (m_prodList != null)
            {
                for (int i = 0; i < m_prodList.Count; i++)
                {
                    csCat cat1 = (csCat)m_prodList[i];
                    if (!CheckImageExists(cat1.m_name))
                        m_toDownload.Add(cat1.m_name + ".png");

                    if (cat1.m_list != null)
                    {
                        for (int j = 0; j < cat1.m_list.Count; j++)
                        {
                            csCat cat2 = (csCat)cat1.m_list[j];
                            if (!CheckImageExists(cat2.m_name))
                                m_toDownload.Add(cat2.m_name + ".png");

                            if (cat2.m_list != null)
                            {
                                for (int k = 0; k < cat2.m_list.Count; k++)
                                {
                                    csProd prod = (csProd)cat2.m_list[k];
                                    if (!CheckImageExists(prod.m_name))
                                        m_toDownload.Add(prod.m_name + ".png");
                                }
                            }
                        }
                    }
                }
            }

            // With nothing missing, no dialog is shown and login continues at once.
            if (m_toDownload.Count > 0)
            {
                m_action = "DI";
                tmAction.Start();

                frmLoading = new FrmLoading("Download di " + m_toDownload.Count + " immagini");
                frmLoading.ShowDialog();
                frmLoading = null;
            }
        }

        /// <summary>
        /// Rilascio risorse componenti grafiche
        /// </summary>
        private void Release()
        {
            // Disposes and nulls every cached action view, keeping only the info view; callers
            // then clear pnAction and add the next view.
            if (m_vwRecharge1 != null)
            {
                m_vwRecharge1.Dispose();
                m_vwRecharge1 = null;
            }

            if (m_vwRecharge2 != null)
            {
                m_vwRecharge2.Dispose();
                m_vwRecharge2 = null;
            }

            if (m_vwRecharge3 != null)
            {
                m_vwRecharge3.Dispose();
                m_vwRecharge3 = null;
            }

            if (m_vwBarcode != null)
            {
                m_vwBarcode.Dispose();
                m_vwBarcode = null;
            }

            if (m_vwRecAccount != null)
            {
                m_vwRecAccount.Dispose();
                m_vwRecAccount = null;
            }

            if (m_vwMessages != null)
            {
                m_vwMessages.Dispose();
                m_vwMessages = null;
            }

            if (m_vwTransaction != null)
            {
                m_vwTransaction.Dispose();
                m_vwTransaction = null;
            }

            if (m_vwAdmAccount != null)
            {
                m_vwAdmAccount.Dispose();
                m_vwAdmAccount = null;
            }

            if (m_vwUserConfig != null)
            {
                m_vwUserConfig.Dispose();
                m_vwUserConfig = null;
            }

            if (m_vwAdminDel != null)
            {
                m_vwAdminDel.Dispose();
                m_vwAdminDel = null;
            }

            if (m_vwBrowser != null)
            {
                m_vwBrowser.Dispose();
                m_vwBrowser = null;
            }
            
            if (m_vwBookedPayment != null)
            {
                m_vwBookedPayment.Dispose();
                m_vwBookedPayment = null;
            }
        }

        /// <summary>
        /// Preparazione parms recharge e chiamata al webservice
        /// </summary>
        /// <param name="parms">parms della ricarica da inviare</param>
        private void SendRecharge(string parms)
        {
            try
            {
                // Without a current product nothing is sent.
                if (m_prod != null)
                {
                    csProd prod = m_prod;

                    CreateWebServiceRef();

                    string encUsername = m_utils.Encrypt(m_username);
                    string encPassword = m_utils.Encrypt(m_password);
                    string encProdCode = m_utils.Encrypt(prod.m_name);
                    // Accented vowels become vowel plus apostrophe and every apostrophe is then
                    // escaped, e.g. "città d'arte" becomes "citta\' d\'arte".
                    string insertedParms =
                        parms.Replace("à", "a'").Replace("é", "e'").Replace("è", "e'").Replace("ì", "i'").Replace("ò", "o'").Replace("ù", "u'");
                    string encParms = m_utils.Encrypt(insertedParms.Replace("'", "\\'"));

                    // Products with m_noRead "0" or "1" use the generic call, with three zeros
                    // appended to the value, e.g. "10" sends "10000"; this check comes before the
                    // product-code branches.
                    if (prod.m_noRead.Equals("0") || prod.m_noRead.Equals("1"))
                    {
                        string encVal = m_utils.Encrypt(prod.m_value + "000");

                        m_service.ExecuteRechargeCompleted += new ExecuteRechargeCompletedEventHandler(ExecuteRechargeCompleted);
                        m_service.ExecuteRechargeAsync(suffix, encUsername, encPassword, encProdCode, encParms, encVal);

                        frmLoading = new FrmLoading("Attendere la risposta del server");
                        frmLoading.ShowDialog();
                        frmLoading.Dispose();
                        frmLoading = null;
                    }
                    else
                    {
                        // Slips and RPP001 take the BOL route, which also handles barcode cleanup.
                        if (prod.m_name.StartsWith ("BOL00") || prod.m_name.Equals ("RPP001"))
                        {
                            m_service.ExecuteRechargeBOLCompleted += new ExecuteRechargeBOLCompletedEventHandler(ExecuteRechargeBOLCompleted);
                            m_service.ExecuteRechargeBOLAsync(suffix, encUsername, encPassword, encProdCode, encParms);

                            frmLoading = new FrmLoading("Attendere la risposta del server");
                            frmLoading.ShowDialog();
                            frmLoading.Dispose();
                            frmLoading = null;
                        }
                        else
                        {
                            if (prod.m_name.StartsWith("TST00"))
                            {
                                m_service.ExecuteRechargeTSTCompleted += new ExecuteRechargeTSTCompletedEventHandler(ExecuteRechargeTSTCompleted);
                                m_service.ExecuteRechargeTSTAsync(suffix, encUsername, encPassword, encProdCode, encParms);

                                frmLoading = new FrmLoading("Attendere la risposta del server");
                                frmLoading.ShowDialog();
                                frmLoading.Dispose();
                                frmLoading = null;
                            }
                            else
                            {
                                if (prod.m_name.Equals("BTK001"))
                                {
                                    m_service.ExecuteRechargeBTKCompleted += new ExecuteRechargeBTKCompletedEventHandler(ExecuteRechargeBTKCompleted);
                                    m_service.ExecuteRechargeBTKAsync(suffix, encUsername, encPassword, encParms);

                                    frmLoading = new FrmLoading("Attendere la risposta del server");
                                    frmLoading.ShowDialog();
                                    frmLoading.Dispose();
                                    frmLoading = null;
                                }
                                else
                                {
                                    // AMZ000 details must split on "|s3p|" into exactly two parts,
                                    // sent in place of details and value; any other count sends
                                    // nothing.
                                    if (prod.m_name.Equals("AMZ000"))
                                    {
                                        string[] amzParts = insertedParms.Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);
                                        if (amzParts.Length == 2)
                                        {
                                            string encPart1 = m_utils.Encrypt(amzParts[0]);
                                            string encPart2 = m_utils.Encrypt(amzParts[1]);

                                            m_service.ExecuteRechargeCompleted += new ExecuteRechargeCompletedEventHandler(ExecuteRechargeCompleted);
                                            m_service.ExecuteRechargeAsync(suffix, encUsername, encPassword, encProdCode, encPart1, encPart2);

                                            frmLoading = new FrmLoading("Attendere la risposta del server");
                                            frmLoading.ShowDialog();
                                            frmLoading.Dispose();
                                            frmLoading = null;
                                        }
                                    }
                                    else
                                    {
                                        // A product code not matched by any branch sends no
                                        // request and shows nothing.
                                        if (prod.m_name.Equals("CEK001"))
                                        {
                                            m_service.ExecuteRechargeELKCompleted += new ExecuteRechargeELKCompletedEventHandler(ExecuteRechargeELKCompleted);
                                            m_service.ExecuteRechargeELKAsync(suffix, encUsername, encPassword, encParms);

                                            frmLoading = new FrmLoading("Attendere la risposta del server");
                                            frmLoading.ShowDialog();
                                            frmLoading.Dispose();
                                            frmLoading = null;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                // A failure before or during sending is dumped and reported as a purchase not
                // executed.
                File.AppendAllText(m_appPath + "core_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff"), Ex.Message + "\n\n" + Ex.StackTrace);
                
                MessageBox.Show("Errore server, ricarica non eseguita", "ERR");
            }
        }

        /// <summary>
        /// Preparazione parms recharge e chiamata al webservice
        /// </summary>
        /// <param name="parms">parms della ricarica da inviare</param>
        private void SendRechargeDF(string parms, string value)
        {
            try
            {
                if (m_prod != null)
                {
                    csProd prod = m_prod;

                    CreateWebServiceRef();

                    string encUsername = m_utils.Encrypt(m_username);
                    string encPassword = m_utils.Encrypt(m_password);
                    string encProdCode = m_utils.Encrypt(prod.m_name);
                    // DF purchases send the value from the form; only apostrophes are escaped, and
                    // accented letters are kept.
                    string encValue = m_utils.Encrypt(value);
                    string encParms = m_utils.Encrypt(parms.Replace("'", "\\'"));

                    m_service.ExecuteRechargeDFCompleted += new ExecuteRechargeDFCompletedEventHandler(ExecuteRechargeDFCompleted);
                    m_service.ExecuteRechargeDFAsync(suffix, encUsername, encPassword, encProdCode, encValue, encParms);

                    frmLoading = new FrmLoading("Attendere la risposta del server");
                    frmLoading.ShowDialog();
                    frmLoading.Dispose();
                    frmLoading = null;
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void GetBookingList()
        {
            // The panel is emptied so BookedPaymentCompleted can add the booked payment view.
            Release();

            pnAction.Controls.Clear();

            CreateWebServiceRef();

            string encUsername = m_utils.Encrypt(m_username);
            string encPassword = m_utils.Encrypt(m_password);

            m_service.BookedPaymentCompleted += new tordalorCard.BookedPaymentCompletedEventHandler(BookedPaymentCompleted);
            m_service.BookedPaymentAsync(suffix, encUsername, encPassword);

            // ShowLoading blocks until BookedPaymentCompleted ends the dialog.
            ShowLoading();
        }

        #region eventi associati ai timer
        private void tmAction_Tick(object sender, System.EventArgs e)
        {
            // Stopping first makes each start produce one tick; code that runs later can start the
            // timer again, as "RB" does.
            tmAction.Stop();

            if (m_action.Equals("DI"))
            {
                int errors = 0;

                // Each catalogue image is downloaded from the server image folder into images;
                // failures are counted and skipped, so one missing file does not stop the rest.
                for (int i = 0; i < m_toDownload.Count; i++)
                {
                    try
                    {
                        WebClient wc = new WebClient();
                        string remote = m_wsUrl + "ricaricheTORDALOR/" + (string)m_toDownload[i];
                        string naslocal = m_appPath + "images/" + (string)m_toDownload[i];
                        wc.DownloadFile(remote, naslocal);
                        wc.Dispose();
                    }
                    catch (System.Exception Ex)
                    {
                        errors += 1;
                    }
                }

                // Ends the wait dialog opened by DownloadImages, letting login continue.
                frmLoading.Close();
            }
            else {
                if (m_action.Equals("DP"))
                {
                    int errors = 0;

                    // The page is saved under the local name from GetLocalHtmlName and its
                    // placeholders are replaced with the user position and upper-cased user name
                    // before ShowBrowser opens it.
                    for (int i = 0; i < m_toDownload.Count; i++)
                    {
                        try
                        {
                            WebClient wc = new WebClient();
                            string remote = (string)m_toDownload[i];
                            string naslocal = GetLocalHtmlName((string)m_toDownload[i]);
                            wc.DownloadFile(remote, naslocal);
                            wc.Dispose();

                            string tmp = File.ReadAllText(naslocal);
                            tmp = tmp.Replace("=USER_POS", "=" + GetUserPos());
                            tmp = tmp.Replace("=USER_NAME", "=" + m_username.ToUpper ());
                            File.WriteAllText(naslocal, tmp);
                        }
                        catch (System.Exception Ex)
                        {
                            errors += 1;
                        }
                    }

                    // Closes the "Redirect to partner" dialog, letting AddToDownload return.
                    frmLoading.Close();
                }
                else
                {
                    if (m_action.Equals("DL"))
                    {
                        int errors = 0;

                        // The logo goes to tickets instead of images, matching where reports look
                        // for it.
                        for (int i = 0; i < m_toDownload.Count; i++)
                        {
                            try
                            {
                                WebClient wc = new WebClient();
                                string remote = m_wsUrl + "ricaricheTORDALOR/" + (string)m_toDownload[i];
                                string naslocal = m_appPath + "tickets/" + (string)m_toDownload[i];
                                wc.DownloadFile(remote, naslocal);
                                wc.Dispose();
                            }
                            catch (System.Exception Ex)
                            {
                                errors += 1;
                            }
                        }

                        // Closes the logo dialog so the constructor can finish.
                        frmLoading.Close();
                    }
                    else
                    {
                        if (m_action.Equals("ER"))
                        {
                            // BOL001 without pre-filled details shows the booking list instead of
                            // the purchase form.
                            if (m_prod.m_name.Equals ("BOL001") && m_parms.Equals (""))
                            {
                                GetBookingList();
                            }
                            else
                            {
                                //L'utente vuole effettuare acquisti
                                frmExecuteRecharge = new FrmExecuteRecharge(this, m_prod, m_parms, false);
                                DialogResult result = frmExecuteRecharge.ShowDialog();

                                if (result == DialogResult.OK)
                                {
                                    //L'utente ha premuto OK nel form di esecuzione ricarica
                                    string returned = frmExecuteRecharge.m_returned;

                                    // A result ending in "**DF**" has the marker removed and goes
                                    // to the DF call together with the form's value; any other
                                    // result goes to SendRecharge.
                                    if (returned.EndsWith ("**DF**"))
                                    {
                                        SendRechargeDF(returned.Replace("**DF**", ""), frmExecuteRecharge.m_value);
                                    }
                                    else
                                    {
                                        //--- Ricarica telefonica
                                        SendRecharge(returned);
                                    }
                                }

                                frmExecuteRecharge.Dispose();
                                frmExecuteRecharge = null;
                            }
                        }
                        else
                        {
                            if (m_action.Equals("RR"))
                            {
                                //L'utente vuole effettuare acquisti dal codice a barre (TMN)
                                frmExecuteRecharge = new FrmExecuteRecharge(this, m_prod, m_parms, true);
                                DialogResult result = frmExecuteRecharge.ShowDialog();

                                if (result == DialogResult.OK)
                                {
                                    //L'utente ha premuto OK nel form di esecuzione ricarica
                                    string returned = frmExecuteRecharge.m_returned;

                                    if (returned.EndsWith ("**DF**"))
                                    {
                                        SendRechargeDF(returned.Replace("**DF**", ""), frmExecuteRecharge.m_value);
                                    }
                                    else
                                    {
                                        //--- Ricarica telefonica
                                        SendRecharge(returned);
                                    }
                                }

                                frmExecuteRecharge.Dispose();
                                frmExecuteRecharge = null;
                            }
                            else
                            {
                                if (m_action.Equals("CV"))
                                {
                                    //L'utente vuole effettuare acquisti dal codice a barre (CVR)
                                    frmExecuteRecharge = new FrmExecuteRecharge(this, m_prod, m_parms, true);
                                    frmExecuteRecharge.ShowDialog();

                                    frmExecuteRecharge.Dispose();
                                    frmExecuteRecharge = null;
                                }
                                else
                                {
                                    if (m_action.Equals("RW"))
                                    {
                                        Release();
                                        pnAction.Controls.Clear();
                                    }
                                    else
                                    {
                                        // Rebuilds the three catalogue views for BOL001 and
                                        // re-queues "ER"; m_parms already holds the booked details
                                        // from PayBooked, so the next tick opens the form instead
                                        // of the booking list.
                                        if (m_action.Equals("RB"))
                                        {
                                            Release();
                                            pnAction.Controls.Clear();

                                            // BOL001 must be in the catalogue, otherwise the
                                            // conversion below throws.
                                            string pos = ProductPosition("BOL001");

                                            string[] position = pos.Split(';');
                                            int pos1 = Convert.ToInt32(position[0]);
                                            int pos2 = Convert.ToInt32(position[1]);
                                            int pos3 = Convert.ToInt32(position[2]);

                                            m_vwRecharge1 = new vwRechargeBig(this, pnAction.Size, 1, m_prodList);

                                            csCat category = (csCat)m_prodList[pos1];
                                            m_vwRecharge2 = new vwRechargeBig(this, pnAction.Size, 2, category.m_list);

                                            csCat subCategory = (csCat)category.m_list[pos2];
                                            m_vwRecharge3 = new vwRechargeBig(this, pnAction.Size, 3, subCategory.m_list);

                                            pnAction.Controls.Add(m_vwRecharge3);

                                            m_action = "ER";
                                            m_prod = (csProd)subCategory.m_list[pos3];
                                            tmAction.Start();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        private void tmStartTime_Tick(object sender, System.EventArgs e)
        {
            // The hourly tick closes the program on the first check after more than 23 hours of
            // running.
            if (System.DateTime.Now.Subtract (m_startTime).TotalHours > 23)
            {
                MessageBox.Show("Riavviare il programma");
                Close();
            }
        }

        private void tmCredit_Tick(object sender, EventArgs e)
        {
            // Sends one more credit request; GetSettlementCompleted starts this timer again while
            // the reply is still "N.D.".
            tmCredit.Stop();
            // Removing before adding keeps one subscription on the current client, which is reused
            // here.
            m_service.GetSettlementCompleted -= new GetSettlementCompletedEventHandler (GetSettlementCompleted);
            m_service.GetSettlementCompleted += new GetSettlementCompletedEventHandler (GetSettlementCompleted);
            string encUsername = m_utils.Encrypt (m_username);
            string encPassword = m_utils.Encrypt (m_password);
            m_service.GetSettlementAsync (suffix, encUsername, encPassword);
        }

        protected override void Dispose( bool disposing )
        {
            // Disposes the designer's component container, which owns the three timers.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.pnInfo = new System.Windows.Forms.Panel();
            this.pnAction = new System.Windows.Forms.Panel();
            this.tmAction = new System.Windows.Forms.Timer(this.components);
            this.tmStartTime = new System.Windows.Forms.Timer(this.components);
            this.tmCredit = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pnInfo
            // 
            this.pnInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.pnInfo.Location = new System.Drawing.Point(12, 29);
            this.pnInfo.Name = "pnInfo";
            this.pnInfo.Size = new System.Drawing.Size(46, 96);
            this.pnInfo.TabIndex = 0;
            // 
            // pnAction
            // 
            this.pnAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.pnAction.Location = new System.Drawing.Point(125, 29);
            this.pnAction.Name = "pnAction";
            this.pnAction.Size = new System.Drawing.Size(46, 96);
            this.pnAction.TabIndex = 1;
            // 
            // tmAction
            // 
            this.tmAction.Tick += new System.EventHandler(this.tmAction_Tick);
            // 
            // tmStartTime
            // 
            this.tmStartTime.Interval = 6000;
            this.tmStartTime.Tick += new System.EventHandler(this.tmStartTime_Tick);
            // 
            // tmCredit
            // 
            this.tmCredit.Interval = 30000;
            this.tmCredit.Tick += new System.EventHandler(this.tmCredit_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LimeGreen;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(191, 158);
            this.ControlBox = false;
            this.Controls.Add(this.pnAction);
            this.Controls.Add(this.pnInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.Text = "VPTPlus";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
		#endregion
    }
}
