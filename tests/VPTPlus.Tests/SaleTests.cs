/*
 * Drives product sales end to end through the kiosk harness. Each test logs in, opens a product's
 * entry form, fills the view hosted in its image panel, clicks a confirm panel and reads the
 * ticket html written under the kiosk's tickets folder. Sell registers the answers for the entry
 * form and the print form before the product is opened, then pumps messages until a ticket has
 * been read and no modal form remains. AssertSold compares the service's credit and last
 * transaction record with the expected debit, product, status and parameters, then checks the
 * ticket text. The deferred and pre-print tests reuse these pieces but expect no debit.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelteRio;
using Xunit;

namespace VPTPlus.Tests
{
    /// <summary>
    /// Sales through FrmExecuteRecharge as a level-3 product tile opens it (FrmMain.ExecuteRecharge),
    /// each entry view answered by filling its text boxes and clicking its panel-buttons.
    /// </summary>
    public class SaleTests
    {
        const long Start = 152345; // mrossi's seeded credit in cents
        /// <summary>
        /// Separator between the fields of the transaction records the service returns. AssertSold
        /// and the deferred test split on it and read fields by position: 0 product, 2 amount, 4
        /// status, 5 ticket code, 7 parameters.
        /// </summary>
        const string F = "|s3p@|";

        /// <summary>
        /// Arguments come as name/text pairs: each even index names a text box on the view and the
        /// next index is its text. An odd count reads past the end of the array.
        /// </summary>
        static void Set(Control view, params string[] nameText)
        {
            for (int i = 0; i < nameText.Length; i += 2) Kiosk.Get<TextBox>(view, nameText[i]).Text = nameText[i + 1];
        }

        /// <summary>
        /// Fills the premarked-slip view. The typed "125,50" becomes a debit of 12550 cents and is
        /// sent as 125500. Surname and name are sent joined by "+", the form encoding of a space.
        /// </summary>
        static readonly Action<Control> Premarked = v => Set(v, "txCC", "123456789012", "txEuro", "125,50", "txName", "MARIO", "txSurname", "ROSSI",
            "txViaPiazza", "VIA ROMA 1", "txCap", "00100", "txLocalita", "ROMA", "txProv", "RM", "txCausale", "CANONE", "txCI", "10007");
        /// <summary>
        /// MAV fill: "80" euros is debited as 8000 cents and sent as 80000.
        /// </summary>
        static readonly Action<Control> Mav = v => Set(v, "txEuro", "80", "txCMAV", "12330", "txName", "MARIO", "txSurname", "ROSSI");
        /// <summary>
        /// Blank-slip fill with the account number left to the caller, so one field set serves both
        /// the new slip of BOL001 and the payment notice of BOL007. "12,5" gives 1250 cents and
        /// 12500 in the parameters.
        /// </summary>
        static Action<Control> Blank(string cc) => v => Set(v, "txCC", cc, "txEuro", "12,5", "txIntestato", "COMUNE DI ROMA", "txCausale", "TARI",
            "txEseguito", "MARIO ROSSI", "txViaPiazza", "VIA ROMA 1", "txCap", "00100", "txLocalita", "ROMA", "txProv", "RM");

        /// <summary>
        /// Returns the html ticket path that sorts last in the kiosk's tickets folder, or null when
        /// the folder holds none. Sell reads it as the ticket just printed.
        /// </summary>
        static string Newest(Kiosk k) => Directory.GetFiles(Path.Combine(k.Dir, "tickets"), "*.html").OrderBy(f => f).LastOrDefault();

        /// <summary>Answers the entry form (fill, then click the panel), closes the ticket with Chiudi; returns the ticket html.</summary>
        static string Sell(Kiosk k, Action open, Action<Control> fill, string button = "pnOK")
        {
            // Stays null until the print form is answered; the pump below waits on it.
            string html = null;
            // Posted, so that the dialogs the view opens are answered by the next timer ticks
            k.Answer<FrmExecuteRecharge>(f => f.BeginInvoke((Action)(() =>
            {
                // The entry view is the first control of the form's image panel. A null fill
                // leaves a prefilled view untouched.
                fill?.Invoke(Kiosk.Get<Panel>(f, "pnImage").Controls[0]);
                // Registered before the confirm click, so the print form the sale opens is
                // answered. Its ticket is read from disk, then the exit button is clicked.
                k.Answer<FrmPrint>(p => { html = File.ReadAllText(Newest(k)); Kiosk.Get<Button>(p, "btExit").PerformClick(); });
                // The button defaults to pnOK; the deferred test passes pnOKDF instead.
                Kiosk.Click(Kiosk.Get<Panel>(f, button));
            })));
            // The form answer is registered first because opening the product may show the entry
            // form modally and block here.
            open();
            // On failure the assertion text carries every message shown so far.
            Assert.True(k.Pump(() => html != null, 20), "no ticket; messages: " + string.Join(" | ", k.Messages));
            // Waits until no modal form is open, so a second sale in the same test does not start
            // while the entry form is still up. This wait does not assert.
            k.Pump(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal), 5);
            return html;
        }

        /// <summary>
        /// Product-code overload: opening means FrmMain.ExecuteRecharge with that code.
        /// </summary>
        static string Sell(Kiosk k, string prod, Action<Control> fill, string button = "pnOK") => Sell(k, () => k.Main.ExecuteRecharge(prod), fill, button);

        /// <summary>The stand-in debited the amount and recorded the product with the sent parms; the ticket shows the lines and the code.</summary>
        static void AssertSold(Kiosk k, long before, long cents, string prod, string parms, string html, params string[] lines)
        {
            // The debit is the plain amount, for example 152345 − 12550 for the premarked slip; no
            // commission is taken from the credit.
            Assert.Equal(before - cents, k.Service.Credit("mrossi"));
            string[] tx = k.Service.Transactions("mrossi").Last().Split(new[] { F }, StringSplitOptions.None);
            // Only fields 0, 4 and 7 are compared here; field 5 is matched against the ticket
            // below.
            Assert.Equal(new[] { prod, "OK", parms }, new[] { tx[0], tx[4], tx[7] });
            Assert.Contains("<b>Tabaccheria Rossi</b>", html);
            // The ticket must show the same code the service stored for the transaction.
            Assert.Contains("VPTPLUS Code: <br /><b>" + tx[5] + "</b>", html);
            // Each expected line must be followed by a break, so a match must end where a ticket
            // line ends.
            foreach (string l in lines) Assert.Contains(l + "<br />", html);
        }

        [Fact]
        public void Bol001_BookedSlipFromListThenNewSlip()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                // Opened directly rather than through Sell, because the booked-payment list comes
                // before any entry form.
                k.Main.ExecuteRecharge("BOL001");
                Assert.True(k.Pump(() => k.View<vwBookedPayment>() != null, 10));
                ListView lv = Kiosk.Get<ListView>(k.View<vwBookedPayment>(), "lvPayments");
                // Each row is read as its text plus the fourth cell, the amount; two booked slips
                // are seeded.
                Assert.Equal(new[] { "MARIO ROSSI 45,00", "MARIO ROSSI 38,50" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[3].Text));

                // Selecting the first row and clicking the list opens the entry form already
                // filled from the booked slip, so no fill is passed.
                string html = Sell(k, () => { lv.Items[0].Selected = true; Kiosk.Click(lv); }, null);
                // 45,00 euros: 4500 cents debited, 45000 in the parameters.
                AssertSold(k, Start, 4500, "BOL001", "PT0001|s3p|MARIO|s3p|ROSSI|s3p|45000|s3p|123456789012|s3p|TARI 2024 RATA 1", html,
                    "Pagamento eseguito", "ID: PT0001", "CC: 123456789012", "Causale: TARI 2024 RATA 1", "Importo: 45,00 Euro");

                // The paid slip leaves the list; "Nuovo bollettino" opens a blank slip
                k.Main.ExecuteRecharge("BOL001");
                Assert.True(k.Pump(() => k.View<vwBookedPayment>() != null, 10));
                // Only one row remains once the first slip is paid.
                Assert.Single(Kiosk.Get<ListView>(k.View<vwBookedPayment>(), "lvPayments").Items);
                // The new-slip panel opens an empty form, which Blank fills.
                html = Sell(k, () => Kiosk.Click(Kiosk.Get<Panel>(k.View<vwBookedPayment>(), "pnNew")), Blank("111222333"));
                // The credit before this sale is the starting amount less the first 4500 cents.
                AssertSold(k, Start - 4500, 1250, "BOL001", "111222333|s3p|12500|s3p|TARI|s3p|COMUNE DI ROMA|s3p|MARIO ROSSI|s3p|VIA ROMA 1|s3p|00100|s3p|ROMA|s3p|RM", html,
                    "CC: 111222333", "Intestatario: COMUNE DI ROMA", "Esecutore: MARIO ROSSI", "Importo: 12,50 Euro");
            });
        }

        [Fact]
        public void Bol002_PremarkedSlipWithValidCode()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                // Plain pnOK sale of the premarked slip.
                string html = Sell(k, "BOL002", Premarked);
                AssertSold(k, Start, 12550, "BOL002", "123456789012|s3p|125500|s3p|10007|s3p|CANONE|s3p|ROSSI+MARIO|s3p|VIA ROMA 1|s3p|00100|s3p|ROMA|s3p|RM", html,
                    "Bollettino premarcato", "Codice identificativo: 10007", "Esecutore: ROSSI MARIO", "Importo: 125,50 Euro");
            });
        }

        [Fact]
        public void Bol003_Rav()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                string html = Sell(k, "BOL003", v => Set(v, "txEuro", "80,5", "txCRAV", "12330", "txName", "MARIO", "txSurname", "ROSSI"));
                // "80,5" gives 8050 cents and 80500 in the parameters. The remaining fields carry
                // the fixed values shown, and the slashes of the due date arrive URL-encoded as
                // %2F.
                AssertSold(k, Start, 8050, "BOL003", "000000|s3p|80500|s3p|12330|s3p|31%2F12%2F2022|s3p|ROSSI+MARIO|s3p|LOCALITA|s3p|XX|s3p|XXXXXX00X00X000X|s3p|CI00000000", html,
                    "Pagamento RAV", "Codice RAV: 12330", "Scadenza: 31/12/2022", "Esecutore: ROSSI MARIO", "Importo: 80,50 Euro");
            });
        }

        [Fact]
        public void Bol004_Mav()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                string html = Sell(k, "BOL004", Mav);
                AssertSold(k, Start, 8000, "BOL004", "00000|s3p|80000|s3p|12330|s3p|31%2F12%2F2022|s3p|ROSSI+MARIO|s3p|XXXXX|s3p|00000|s3p|LOCALITA|s3p|XX|s3p|00000000000000000", html,
                    "Pagamento MAV", "Codice MAV: 12330", "Esecutore: ROSSI MARIO", "Importo: 80,00 Euro");
            });
        }

        [Fact]
        public void Bol006_CarTaxWithRegionAccountAndChoices()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                // Registers an answer for the next choice dialog that clicks the first button
                // whose text starts with the given prefix.
                Action<string> choose = text => k.Answer<FrmChoice>(c => c.Controls.OfType<Button>().First(b => b.Text.StartsWith(text)).PerformClick());
                string html = Sell(k, "BOL006", v =>
                {
                    // Each choice is registered before the click that opens its dialog, so every
                    // dialog is answered as it appears.
                    choose("Lazio"); Kiosk.Get<Button>(v, "btPayment").PerformClick();
                    choose("Motoveicolo"); Kiosk.Get<Button>(v, "btCategoria").PerformClick();
                    choose("Persona Giuridica"); Kiosk.Get<Button>(v, "btTipo").PerformClick();
                    choose("Nessuna"); Kiosk.Get<Button>(v, "btRiduzione").PerformClick();
                    // The three amount boxes add up to the debit: 12,50 + 7,25 + 0,50 = 20,25
                    // euros, which is 2025 cents.
                    Set(v, "txTarga", "AB12345", "txCodFisc", "RSSMRA80A01H501U", "txScadenza", "032026", "txValidita", "12", "txImpTas", "12,5", "txImpSan", "7,25", "txImpInt", "0,50",
                        "txEseguito", "MARIO ROSSI", "txViaPiazza", "VIA ROMA 1", "txCap", "00100", "txLocalita", "ROMA", "txProv", "RM");
                });
                // The region choice fills the account and holder in the first fields. The three
                // amounts are sent as 12500, 7250 and 500.
                AssertSold(k, Start, 2025, "BOL006", "000000000011|s3p|20250|s3p|G|s3p|REGIONE LAZIO|s3p|MARIO ROSSI|s3p|VIA ROMA 1|s3p|00100|s3p|ROMA|s3p|RM" +
                    "|s3p|00|s3p|AB12345|s3p|RSSMRA80A01H501U|s3p|M|s3p|3|s3p|2026|s3p|12|s3p|12500|s3p|7250|s3p|500", html,
                    "Bollo auto", "CC: 000000000011", "Intestatario: REGIONE LAZIO", "Targa: AB12345", "Categoria: M", "Tassa: 12,50 Euro", "Importo: 20,25 Euro");
            });
        }

        [Fact]
        public void Bol007_PaymentNotice()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                // Same blank fill as the new slip of BOL001, with another account number.
                string html = Sell(k, "BOL007", Blank("444555666"));
                AssertSold(k, Start, 1250, "BOL007", "444555666|s3p|12500|s3p|TARI|s3p|COMUNE DI ROMA|s3p|MARIO ROSSI|s3p|VIA ROMA 1|s3p|00100|s3p|ROMA|s3p|RM", html,
                    "Avviso di pagamento", "Dato 1: 444555666", "Importo: 12,50 Euro");
            });
        }

        [Fact]
        public void Rpp001_PrepaidCard()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                string html = Sell(k, "RPP001", v => Set(v, "txCC", "4023600000000001", "txEuro", "50", "txIntestatario", "MARIO ROSSI",
                    "txCodFiscInt", "RSSMRA80A01H501U", "txOrdinante", "LUCA BIANCHI", "txCodFiscOrd", "BNCLCU80A01F205X"));
                AssertSold(k, Start, 5000, "RPP001", "50000|s3p|MARIO+ROSSI|s3p|RSSMRA80A01H501U|s3p|LUCA+BIANCHI|s3p|BNCLCU80A01F205X|s3p|4023600000000001", html,
                    "Ricarica carta prepagata", "Titolare: MARIO ROSSI", "Versante: LUCA BIANCHI", "Carta: 4023600000000001", "Importo: 50,00 Euro");
            });
        }

        [Fact]
        public void Btk001_Purchase()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                string html = Sell(k, "BTK001", v => Set(v, "txEuro", "25"));
                // A single amount field: "25" becomes 2500 cents and the parameter 25000.
                AssertSold(k, Start, 2500, "BTK001", "25000", html, "Operazione eseguita", "Acquisto BTK", "Importo: 25,00 Euro");
            });
        }

        [Fact]
        public void Amz000_AccountTopUp()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                // The account is sent as typed, and "20" is sent as 20000.
                string html = Sell(k, "AMZ000", v => Set(v, "txAccount", "mario@example.it", "txValue", "20"));
                AssertSold(k, Start, 2000, "AMZ000", "mario@example.it|s3p|20000", html, "Ricarica account AMZ", "Account: mario@example.it", "Importo: 20,00 Euro");
            });
        }

        [Fact]
        public void Cek001_CardTopUp()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                string html = Sell(k, "CEK001", v =>
                {
                    Set(v, "txCarta", "5333000000000009", "txEuro", "30", "txDocNo", "YA1234567", "txNome", "MARIO", "txCognome", "ROSSI", "txDataNasc", "01/02/1980");
                    // Index 1 of the document list is the entry sent as "Passaporto".
                    Kiosk.Get<ComboBox>(v, "cbDocType").SelectedIndex = 1;
                });
                // The slashes of the birth date arrive as %2F in the parameters, while the ticket
                // shows them plain.
                AssertSold(k, Start, 3000, "CEK001", "5333000000000009|s3p|30000|s3p|Passaporto|s3p|YA1234567|s3p|MARIO|s3p|ROSSI|s3p|01%2F02%2F1980", html,
                    "Ricarica carta CEK", "Carta: 5333000000000009", "Documento: Passaporto", "Data di nascita: 01/02/1980", "Importo: 30,00 Euro");
            });
        }

        [Fact]
        public void Deferred_RecordedUnpaidWithReminderTicket()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                // pnOKDF records the operation without paying it.
                string html = Sell(k, "BOL002", Premarked, "pnOKDF");
                // The credit is unchanged because nothing was debited.
                Assert.Equal(Start, k.Service.Credit("mrossi"));
                string[] tx = k.Service.Transactions("mrossi").Last().Split(new[] { F }, StringSplitOptions.None);
                // Field 2 holds the amount 125500, while the status and field 8 stay empty, unlike
                // the "OK" status of a paid sale.
                Assert.Equal(new[] { "BOL002", "125500", "", "123456789012|s3p|125500|s3p|10007|s3p|CANONE|s3p|ROSSI+MARIO|s3p|VIA ROMA 1|s3p|00100|s3p|ROMA|s3p|RM", "" },
                    new[] { tx[0], tx[2], tx[4], tx[7], tx[8] });
                // These lines are checked without a trailing break. The reminder lists a 2,30
                // commission, which a paid sale does not take from the credit.
                foreach (string l in new[] { "PROMEMORIA DI ACQUISTO", "Prodotto: Bollettino premarcato", "CC: 123456789012", "Codice Identificativo: 10007",
                    "Esecutore: ROSSI MARIO", "Commissioni: 2,30 Euro", "VPTPLUS Code: <br /><b>" + tx[5] + "</b>" })
                    Assert.Contains(l, html);
            });
        }

        [Fact]
        public void PrePrint_ShowsSlipAndSendsNothing()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                // Record count before the test, used to show that a pre-print sends nothing.
                int before = k.Service.Transactions("mrossi").Length;
                string html = null;
                bool closed = false;
                // Sell is not used here: after pnPre the form is closed with pnNOK, so no sale is
                // ever confirmed.
                k.Answer<FrmExecuteRecharge>(f => f.BeginInvoke((Action)(() =>
                {
                    Mav(Kiosk.Get<Panel>(f, "pnImage").Controls[0]);
                    // pnPre prints a verification slip through FrmPrint, which the handler
                    // registered below answers.
                    Kiosk.Click(Kiosk.Get<Panel>(f, "pnPre"));
                    Kiosk.Click(Kiosk.Get<Panel>(f, "pnNOK"));
                    // Set only after both clicks return; the pump waits on it.
                    closed = true;
                })));
                // Registered before ExecuteRecharge, because the print form appears while the
                // posted action is running.
                k.Answer<FrmPrint>(f => { html = File.ReadAllText(Newest(k)); Kiosk.Get<Button>(f, "btExit").PerformClick(); });
                k.Main.ExecuteRecharge("BOL004");
                Assert.True(k.Pump(() => closed, 20));
                foreach (string l in new[] { "SCONTRINO VERIFICA", "Prodotto: Pagamento MAV", "Codice MAV: 12330", "Esecutore: ROSSI MARIO" })
                    Assert.Contains(l + "<br />", html);
                // No transaction was added, and the next line shows no debit either.
                Assert.Equal(before, k.Service.Transactions("mrossi").Length);
                Assert.Equal(Start, k.Service.Credit("mrossi"));
            });
        }
    }
}
