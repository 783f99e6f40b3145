/*
 * Drives the side-panel and admin views of the main form through their controls against the seeded
 * service data, checking the lists, labels, messages and tickets they produce. Dialogs are
 * answered by handlers registered with k.Answer before the action that opens them. Clicks that
 * open a modal dialog are posted with Later, so the test gets back to pumping messages and can
 * answer the dialog. Search and Row drive the transaction list, and Ticket finds a printed ticket
 * as the one new html file in the tickets folder. The admin helpers select a user row by username
 * before clicking one of the view's panels.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelteRio;
using Xunit;

namespace VPTPlus.Tests
{
    /// <summary>
    /// The side-panel views: barcode, transactions, recharge account, browser tile, configuration
    /// and the admin views, driven through their controls against the seeded stand-in.
    /// </summary>
    public class ViewTests
    {
        /// <summary>
        /// Barcode of the one seeded unpaid transaction, a premarked slip of 125,00 euros. Several
        /// tests find that record by this value.
        /// </summary>
        const string Unpaid = "8000000000026";

        /// <summary>Clicks a control once the caller has gone back to the message loop.</summary>
        static void Later(Kiosk k, Control c)
        {
            // Posted rather than clicked at once: a click that opens a modal dialog would block
            // the test before it could pump messages and answer the dialog.
            k.Main.BeginInvoke((MethodInvoker)(() => Kiosk.Click(c)));
        }

        /// <summary>Clicks row i of the transaction list and answers FrmChoiceAction with the given panel-button.</summary>
        static void Row(Kiosk k, int i, string action)
        {
            // The answer is registered first, so the action dialog opened by the posted click is
            // handled.
            k.Answer<FrmChoiceAction>(f => Kiosk.Click(Kiosk.Get<Panel>(f, action)));
            ListView lv = Kiosk.Get<ListView>(k.View<vwTransaction>(), "lvTransaction");
            // Exactly one row ends up selected, which clears any earlier selection.
            foreach (ListViewItem it in lv.Items) it.Selected = it.Index == i;
            Later(k, lv);
        }

        /// <summary>Opens the transactions tile and searches yesterday..today with the period pickers.</summary>
        static vwTransaction Search(Kiosk k)
        {
            k.Main.ShowTransaction(true);
            vwTransaction v = k.View<vwTransaction>();
            // The search runs from yesterday to today; the period test finds three seeded
            // transactions in this range.
            Kiosk.Get<DateTimePicker>(v, "dtPickFrom").Value = DateTime.Today.AddDays(-1);
            Kiosk.Get<DateTimePicker>(v, "dtPickTo").Value = DateTime.Today;
            Kiosk.Click(Kiosk.Get<Panel>(v, "pnFrom"));
            // pnFrom runs the period search.
            return v;
        }

        /// <summary>The lines FrmPrint showed for the last ticket.</summary>
        static ArrayList Shown;

        /// <summary>Runs act (which must not block), answers the FrmPrint it leads to (by default closing it), returns the new ticket's html.</summary>
        static string Ticket(Kiosk k, Action act, Action<FrmPrint> answer = null)
        {
            // The listing is taken before act, so the new ticket can be found as the one file that
            // was not there before.
            Func<string[]> all = () => Directory.GetFiles(Path.Combine(k.Dir, "tickets"), "*.html");
            string[] before = all();
            // act runs before the print answer is registered, so it must only post work. A
            // blocking act would open the print form with no answer in place.
            act();
            // Reset so the pump below waits for this ticket's form, not an earlier one.
            Shown = null;
            // By default the answer only closes the form; a custom answer, such as printing, takes
            // its place.
            k.Answer<FrmPrint>(f => { Shown = Kiosk.Get<ArrayList>(f, "m_lines"); (answer ?? (p => p.Close()))(f); });
            Assert.True(k.Pump(() => Shown != null, 15), "no ticket was shown");
            // Single fails when the action wrote no ticket or wrote more than one.
            return File.ReadAllText(all().Except(before).Single());
        }

        /// <summary>
        /// Reads the Text of any named control, labels included.
        /// </summary>
        static string Text(Control owner, string field) => Kiosk.Get<Control>(owner, field).Text;

        [Fact]
        public void Barcode_OpensTheProductPrefilledOrFindsTheTransaction()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                string cc = null, ci = null;
                k.Answer<FrmExecuteRecharge>(f =>
                {
                    // The premarked-slip view held in the form's m_erbol2 field.
                    vwERBOL2 v = Kiosk.Get<vwERBOL2>(f, "m_erbol2");
                    // The prefilled boxes are read, then pnNOK closes the form without selling.
                    cc = Text(v, "txCC"); ci = Text(v, "txCI") + " " + Text(v, "txEuro");
                    Kiosk.Click(Kiosk.Get<Panel>(f, "pnNOK"));
                });
                // With false, a scanned code opens the matching product with its fields prefilled.
                k.Main.UseBarcode(false);
                Kiosk.Get<TextBox>(k.View<vwBarcode>(), "txBarcode").Text = Unpaid;
                Kiosk.Click(Kiosk.Get<Panel>(k.View<vwBarcode>(), "pnSearch"));
                Assert.True(k.Pump(() => cc != null, 10), "the product did not open");
                Assert.Equal("123456789012", cc);
                // The prefilled code and the amount, shown as 125,00.
                Assert.Equal("10007 125,00", ci);

                // With true, the same code searches the transactions instead, and lists the one
                // record whose eighth cell is that barcode.
                k.Main.UseBarcode(true);
                Kiosk.Get<TextBox>(k.View<vwBarcode>(), "txBarcode").Text = Unpaid;
                Kiosk.Click(Kiosk.Get<Panel>(k.View<vwBarcode>(), "pnSearch"));
                Assert.True(k.Pump(() => k.View<vwTransaction>() != null, 10));
                ListView lv = Kiosk.Get<ListView>(k.View<vwTransaction>(), "lvTransaction");
                Assert.Equal(Unpaid, lv.Items.Cast<ListViewItem>().Single().SubItems[7].Text);
            });
        }

        [Fact]
        public void Transactions_PeriodSearchShowsTotalsAndPrintsTheReport()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                vwTransaction v = Search(k);
                // One of the three transactions is unpaid, worth 125,00. The values total 155,00,
                // and adding 2,30 of commissions gives 157,30.
                Assert.Equal(3, Kiosk.Get<ListView>(v, "lvTransaction").Items.Count);
                Assert.Equal("Transazioni eseguite: 3 (di cui 1 da pagare)", Text(v, "label1"));
                Assert.Equal("Valore Transazioni: 155,00 Euro (di cui 125,00 Euro da pagare)", Text(v, "label2"));
                Assert.Equal("Totale Transazioni: 157,30 Euro (di cui 2,30 Euro di commissioni)", Text(v, "label3"));
                Assert.Equal("Guadagno derivante: 2,50 Euro", Text(v, "label4"));

                // Posted with Later, since the print-list click would otherwise block the test.
                string report = Ticket(k, () => Later(k, Kiosk.Get<Panel>(v, "pnPrintList")));
                Assert.Contains("Transazioni eseguite: 3", report);
                Assert.Contains("<td>TIM 10 Euro</td><td>10,00</td>", report);
                // A report row lists the product, its value, two further amounts, a dash for an
                // empty cell, and the barcode.
                Assert.Contains("<td>Bollettino premarcato</td><td>125,00</td><td>2,00</td><td>0,20</td><td> - </td><td>" + Unpaid + "</td>", report);
                Assert.Contains("<td>3331234567</td><td>8000000000033</td>", report);
                // FrmPrint shows a line a row, its cells apart
                Assert.Contains(Shown.OfType<string>(), l => l.EndsWith(" | Bollettino premarcato | 125,00 | 2,00 | 0,20 |  -  | " + Unpaid));
            });
        }

        [Fact]
        public void Transactions_RowActionsPrintRepeatPayAndVerify()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                Search(k);
                // rows by date: 0 TIM010 paid, 1 BOL002 unpaid, 2 TIM020 waiting for verification (:OTP:)
                string print = Ticket(k, () => Row(k, 0, "pnPrint"));
                // Ticket of the paid row 0.
                Assert.Contains("Ricarica eseguita<br />TIM 10 Euro<br />Numero: 3331234567", print);
                Assert.Contains("VPTPLUS Code: <br /><b>8000000000019</b>", print);

                string number = null;
                // pnRepeat reopens the product with the row's number; the answer reads the number
                // and cancels.
                Row(k, 0, "pnRepeat");
                k.Answer<FrmExecuteRecharge>(f => { number = Text(Kiosk.Get<vwER1>(f, "m_er1"), "txNumber"); Kiosk.Click(Kiosk.Get<Panel>(f, "pnNOK")); });
                Assert.True(k.Pump(() => number != null, 10), "the repeat did not open the product");
                Assert.Equal("3331234567", number);

                string paid = Ticket(k, () =>
                {
                    // The row action and the form answer both run inside act, because the entry
                    // form appears only after the posted click.
                    Row(k, 1, "pnPay");
                    // Confirms the prefilled unpaid slip at once.
                    k.Answer<FrmExecuteRecharge>(f => Kiosk.Click(Kiosk.Get<Panel>(f, "pnOK")));
                });
                Assert.Contains("Pagamento eseguito<br />Bollettino premarcato", paid);
                // Paying debits 12500 cents: 152345 − 12500 = 139845, shown as "Credito: 1398,45"
                // once the label refreshes.
                Assert.Equal(152345 - 12500, k.Service.Credit("mrossi"));
                Assert.True(k.Pump(() => k.Label("lbCredito") == "Credito: 1398,45", 10), k.Label("lbCredito"));
                // DeleteUnesedBarcode: the old code is gone, the new receipt's code replaces it
                Assert.True(k.Pump(() => !k.Service.Transactions("mrossi").Any(t => t.Contains(Unpaid)), 5), "the old code is still there");
                Assert.Contains(k.Service.Transactions("mrossi"), t => t.StartsWith("BOL002") && t.Contains("Pagamento eseguito"));

                // pnAsync asks the service to verify the row that is waiting for verification, and
                // prints the outcome.
                string verified = Ticket(k, () => Row(k, 2, "pnAsync"));
                Assert.Contains("Esito verifica: Ricarica confermata", verified);
                Assert.Contains("ID: TX0001 Operatore: OP42", verified);
            });
        }

        [Fact]
        public void Transactions_InboundRechargesAndSurveys()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                k.Main.ShowTransaction(true);
                vwTransaction v = k.View<vwTransaction>();
                string[] entries = null;
                // Each FrmInbound row is read as its cells 1 and 2 joined by a space.
                k.Answer<FrmInbound>(f =>
                {
                    entries = Kiosk.Get<ListView>(f, "lvTransaction").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text).ToArray();
                    f.Close();
                });
                Kiosk.Click(Kiosk.Get<Panel>(v, "pnInbound"));
                Assert.Equal(new[] { "2024/01/15 123", "2024/02/01 124" }, entries);

                // pnSurveys reports the accumulated coins as a message.
                Kiosk.Click(Kiosk.Get<Panel>(v, "pnSurveys"));
                Assert.Equal("Hai accumulato un totale di: 120 VELLELIN COIN", k.Messages.Last());
            });
        }

        [Fact]
        public void RechargeAccountAndBrowserTile()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                k.Main.ShowRechargeAccount();
                // Code shown by the recharge account view.
                Assert.Equal("000000000002", Text(k.View<vwRechargeAccount>(), "lbCode"));

                k.Main.ExecuteRecharge("WEB001");
                // WEB001 opens the browser tile, which takes the place of the recharge account
                // view.
                vwBrowser b = k.View<vwBrowser>();
                Assert.NotNull(b);
                // (Mono's WebBrowser has no engine here, so the page it navigates to can't be read back)
                Assert.Null(k.View<vwRechargeAccount>());
            });
        }

        [Fact]
        public void Configuration_ShowsUserChangesPasswordAndTicketSize()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                k.Main.Configuration();
                vwUserConfig v = k.View<vwUserConfig>();
                Assert.Contains("Username:  mrossi", Text(v, "lbData"));
                Assert.Contains("Rag. Sociale:  Tabaccheria Rossi", Text(v, "lbData"));

                Action<string, string> change = (old, pwd) =>
                {
                    Kiosk.Get<TextBox>(v, "txOldPassword").Text = old;
                    Kiosk.Get<TextBox>(v, "txNewPassword").Text = Kiosk.Get<TextBox>(v, "txRepeatPassword").Text = pwd;
                    Kiosk.Click(Kiosk.Get<Panel>(v, "pnPassword"));
                };
                // A wrong current password is rejected with a message.
                change("sbagliata", "nuova1");
                Assert.Equal("La password attuale non e' corretta", k.Messages.Last());
                change("rossi1", "nuova1");
                Assert.Equal("Password Resettata", k.Messages.Last());
                // the credit is asked again with the password just set: the stand-in accepts only the new one
                Kiosk.Click(Kiosk.Get<Panel>(Kiosk.Get<object>(k.Main, "m_vwInfo"), "pnRefreshCredit"));
                // 1523,45 is the unchanged starting credit of 152345 cents; a successful refresh
                // shows the new password is in use.
                Assert.True(k.Pump(() => k.Label("lbCredito") == "Credito: 1523,45", 10), k.Label("lbCredito"));

                // Before print settings are saved, the ticket html carries no @page rule.
                Assert.DoesNotContain("@page", Ticket(k, () => { Search(k); Row(k, 0, "pnPrint"); }));
                k.Main.Configuration();
                v = k.View<vwUserConfig>();
                Kiosk.Get<ComboBox>(v, "cbSize").SelectedItem = "58";
                // the README's printer, cups-pdf, which .ci/run adds: Stampa then writes the ticket to ~/PDF
                Assert.Contains("Ticket80", Kiosk.Get<ComboBox>(v, "cbPrinter").Items.Cast<string>());
                Kiosk.Get<ComboBox>(v, "cbPrinter").SelectedItem = "Ticket80";
                Kiosk.Click(Kiosk.Get<Panel>(v, "pnPrint"));
                Assert.Equal("Impostazioni di stampa salvate", k.Messages.Last());
                // pin.fo in the kiosk folder stores the saved size encrypted; decrypting it with
                // csUtils gives back "58".
                Assert.Equal("58", new csUtils().Decrypt(File.ReadAllText(Path.Combine(k.Dir, "pin.fo"))));
                string pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
                // Only PDFs written from this moment on count, so older files in the folder cannot
                // satisfy the check.
                DateTime start = DateTime.Now;
                Func<string[]> printed = () => Directory.Exists(pdfs) ? Directory.GetFiles(pdfs, "*.pdf").Where(f => File.GetLastWriteTime(f) >= start).ToArray() : new string[0];
                Func<string, string> text = pdf =>
                {
                    // With "-" as the output file, pdftotext writes the text to standard output,
                    // which is read whole.
                    Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                    return p.StandardOutput.ReadToEnd();
                };
                // This print answer clicks Stampa and then closes the form. After the save, the
                // ticket html carries this @page rule.
                Assert.Contains("@page {size: 8.5in 8.5in; margin: 0;}", Ticket(k, () => { Search(k); Row(k, 0, "pnPrint"); },
                    f => { Kiosk.Get<Button>(f, "btPrint").PerformClick(); f.Close(); }));
                // The PDF text must hold the ticket lines on consecutive lines; pumping stops at a
                // limit of 30.
                Assert.True(k.Pump(() => printed().Any(pdf => text(pdf).Contains("Ricarica eseguita\nTIM 10 Euro\nNumero: 3331234567\n")), 30),
                    "no PDF of the ticket; messages: " + string.Join(" | ", k.Messages));
            });
        }

        static ListView Users(Kiosk k) => Kiosk.Get<ListView>(k.View<vwAdmAccount>(), "lvUsers");

        /// <summary>
        /// The row whose cell 1, the username, matches; null when no row does.
        /// </summary>
        static ListViewItem User(Kiosk k, string name) => Users(k).Items.Cast<ListViewItem>().SingleOrDefault(i => i.SubItems[1].Text == name);

        /// <summary>Selects a user's row and clicks one of the view's panel-buttons.</summary>
        static void OnUser(Kiosk k, string name, string button)
        {
            // Only the named row ends up selected.
            foreach (ListViewItem i in Users(k).Items) i.Selected = i.SubItems[1].Text == name;
            Kiosk.Click(Kiosk.Get<Panel>(k.View<vwAdmAccount>(), button));
        }

        static void FillUser(FrmAdmUser f, string user, string company)
        {
            // Fields used by index: 0 username, 1 company, 4 city (shown in cell 6 of the user
            // list), 5 a two-letter code.
            TextBox[] tx = Kiosk.Get<TextBox[]>(f, "txFields");
            // A null user leaves the username as the form shows it, which is how a modification is
            // made.
            if (user != null) tx[0].Text = user;
            tx[1].Text = company;
            tx[4].Text = "Torino";
            tx[5].Text = "TO";
            Kiosk.Get<Button>(f, "btOK").PerformClick();
        }

        [Fact]
        public void Admin_CreatesModifiesDisablesAndEnablesAccounts()
        {
            Kiosk.Run(k =>
            {
                k.Login("admin", "admin");
                k.Main.AdmAccount();
                // Seeded accounts in list order. ImageIndex 1 marks a disabled account: pnUserOff
                // sets it, and pnUserOn sets it back to 0.
                Assert.Equal(new[] { "admin", "mrossi", "lbianchi", "gneri" }, Users(k).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.Equal(1, User(k, "lbianchi").ImageIndex);

                k.Answer<FrmAdmUser>(f => FillUser(f, "vverdi", "Bar Verdi"));
                Kiosk.Click(Kiosk.Get<Panel>(k.View<vwAdmAccount>(), "pnUserNew"));
                Assert.Equal("Salvataggio effettuato", k.Messages.Last());
                // The view is reopened so the list reloads.
                k.Main.AdmAccount();
                Assert.Equal("Bar Verdi", User(k, "vverdi").SubItems[2].Text);
                Assert.Equal("Torino", User(k, "vverdi").SubItems[6].Text);

                k.Answer<FrmAdmUser>(f => FillUser(f, null, "Bar Verdi e Figli"));
                OnUser(k, "vverdi", "pnUserMod");
                OnUser(k, "vverdi", "pnUserOff");
                // Skip(1) drops the creation message; the modification and the disabling add one
                // message each.
                Assert.Equal(new[] { "Salvataggio effettuato", "Salvataggio effettuato" }, k.Messages.Skip(1));
                k.Main.AdmAccount();
                Assert.Equal("Bar Verdi e Figli", User(k, "vverdi").SubItems[2].Text);
                Assert.Equal(1, User(k, "vverdi").ImageIndex);

                OnUser(k, "vverdi", "pnUserOn");
                k.Main.AdmAccount();
                Assert.Equal(0, User(k, "vverdi").ImageIndex);
            });
        }

        [Fact]
        public void Admin_SettlementMessagePasswordResetAndBonus()
        {
            Kiosk.Run(k =>
            {
                k.Login("admin", "admin");
                k.Main.AdmAccount();
                OnUser(k, "lbianchi", "pnUserCredit");
                // The balance of the other seeded user, shown as a message.
                Assert.Equal("45,50", k.Messages.Last());

                k.Answer<FrmNewMessage>(f =>
                {
                    Kiosk.Get<TextBox>(f, "txSubject").Text = "Saldo";
                    Kiosk.Get<TextBox>(f, "txText").Text = "Ricaricare il conto";
                    Kiosk.Get<Button>(f, "btOK").PerformClick();
                });
                // The message answer was registered before this click. The message shows up later
                // in the admin's message list.
                OnUser(k, "mrossi", "pnUserMessage");

                // The queued reply answers the reset's confirmation box with OK; the messages then
                // hold the question and the result.
                k.Replies.Enqueue(DialogResult.OK);
                OnUser(k, "mrossi", "pnReset");
                Assert.Equal(new[] { "Eseguire reset della password dell'utente mrossi", "Password aggiornata" }, k.Messages.Skip(1));

                string[] bonus = null;
                // An amount and a bonus are entered, then the view's info label and the product
                // cell of each row are collected.
                k.Answer<FrmBonusChoice>(f =>
                {
                    Kiosk.Get<TextBox>(f, "txAmount").Text = "100";
                    Kiosk.Get<TextBox>(f, "txBonus").Text = "5";
                    Kiosk.Get<Button>(f, "btOK").PerformClick();
                });
                k.Answer<FrmBonusView>(f =>
                {
                    bonus = new[] { Text(f, "lbInfo") }.Concat(Kiosk.Get<ListView>(f, "lvTransaction").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text)).ToArray();
                    f.Close();
                });
                OnUser(k, "mrossi", "pnUserBonus");
                Assert.Equal("Importo: 100 - Bonus: 5", bonus[0]);
                Assert.Contains("TIM020", bonus);

                // the message went to mrossi: it is in the list the admin manages
                k.Main.ShowMessages(true);
                // Passes when any cell of any row contains the message text.
                Assert.Contains(Kiosk.Get<ListView>(k.View<vwMessages>(), "lvMessages").Items.Cast<ListViewItem>(),
                    i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text.Contains("Ricaricare il conto")));
            });
        }

        [Fact]
        public void AdminDelayed_ListsUnpaidOperationsAndDeletesOne()
        {
            Kiosk.Run(k =>
            {
                k.Login("admin", "admin");
                k.Main.AdminDel();
                ListView lv = Kiosk.Get<ListView>(k.View<vwAdminDel>(), "lvTransaction");
                // Single: exactly one unpaid operation is listed, the seeded one, with its user in
                // upper case.
                ListViewItem row = lv.Items.Cast<ListViewItem>().Single();
                Assert.Equal("MROSSI", row.SubItems[1].Text);
                Assert.Equal(Unpaid, row.SubItems[6].Text);

                row.Selected = true;
                // Yes confirms the cancel question that the list click raises.
                k.Replies.Enqueue(DialogResult.Yes);
                Kiosk.Click(lv);
                Assert.Equal("Vuoi annullare la transazione selezionata (" + Unpaid + ")?", k.Messages.First());
                Assert.DoesNotContain(k.Service.Transactions("mrossi"), t => t.Contains(Unpaid));
                // The list is refreshed and is now empty.
                Assert.Empty(Kiosk.Get<ListView>(k.View<vwAdminDel>(), "lvTransaction").Items);
            });
        }
    }
}
