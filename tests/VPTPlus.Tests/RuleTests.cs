/*
 * Checks the rules the sale screens rest on, mostly without starting FrmMain. These cover how the
 * entry views pack amounts and refuse bad input, how FrmMain routes each product's sale, how the
 * catalogue is grouped at login, the csUtils round trip, and the transaction list's totals. Views
 * builds one filled instance of each entry view, and the tests change one box at a time and read
 * the verdict from IsOk. That verdict is an empty string when the view accepts, and the refusal
 * text otherwise. Sell and the login-based tests run against the card service through Kiosk, where
 * each queued answer handles the next form of its type.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelteRio;
using Xunit;

namespace VPTPlus.Tests
{
    /// <summary>The rules the jobs rest on: amount packing and refusals of the entry views, the web call
    /// a sale goes to, the catalogue grouping, the cipher and the totals of the transaction list.</summary>
    public class RuleTests
    {
        /// <summary>
        /// A filled slip record whose fields are separated by "|s3p|", and both vwERBOL1 and
        /// vwERBOL7 are built from it.
        /// </summary>
        const string Slip = "123456789012|s3p|12500|s3p|CANONE|s3p|ROSSI MARIO|s3p|ROSSI MARIO|s3p|VIA ROMA 1|s3p|00100|s3p|ROMA|s3p|RM";

        /// <summary>Types into a view's boxes ("txName=text"), as the user does.</summary>
        static T Fill<T>(T view, params string[] boxes) where T : Control
        {
            // Each item splits at its first '='. The box name comes before it and the text is
            // everything after, so "txCap=" empties the box and a value may itself hold '='.
            foreach (string b in boxes)
                Kiosk.Get<TextBox>(view, b.Split('=')[0]).Text = b.Substring(b.IndexOf('=') + 1);
            return view;
        }

        /// <summary>
        /// IsOk is called by reflection because the views share no common type that declares it.
        /// </summary>
        static string IsOk(Control view) { return (string)view.GetType().GetMethod("IsOk").Invoke(view, null); }

        static vwERCEK Cek(vwERCEK v)
        {
            // The CEK view's document details are not in its input record, so they are chosen and
            // typed here, and only then does the view count as complete.
            Kiosk.Get<ComboBox>(v, "cbDocType").SelectedIndex = 0;
            return Fill(v, "txDocNo=AB123456", "txNome=MARIO", "txCognome=ROSSI", "txDataNasc=01/01/1980");
        }

        /// <summary>Each entry view with every required field filled, hosted in a shown form as in
        /// FrmExecuteRecharge; with its amount box and the field its packed amount is read from.</summary>
        static Tuple<Control, string, string>[] Views(Form host)
        {
            // Each tuple gives the view, the box its amount is typed into, and the private field
            // holding the packed record once IsOk accepts. The order matches the cases of the
            // missing-field test.
            var views = new[]
            {
                Tuple.Create((Control)new vwERBOL1(Slip), "txEuro", "m_value"),
                Tuple.Create((Control)new vwERBOL2("123456789012|s3p|12500|s3p|10007|s3p|CANONE|s3p|ROSSI+MARIO|s3p|VIA ROMA 1|s3p|00100|s3p|ROMA|s3p|RM"), "txEuro", "m_value"),
                Tuple.Create((Control)new vwERBOL4("00000|s3p|12500|s3p|10007|s3p|X|s3p|ROSSI+MARIO|s3p|X|s3p|X|s3p|X|s3p|X|s3p|X"), "txEuro", "m_value"),
                Tuple.Create((Control)new vwERAMZ("ACCOUNT1|s3p|12500"), "txValue", "m_result"),
                Tuple.Create((Control)Cek(new vwERCEK("1234567890123456|s3p|12500|s3p|x|s3p|x|s3p|x|s3p|x|s3p|x")), "txEuro", "m_value"),
                Tuple.Create((Control)new vwERBTK("12500"), "txEuro", "m_result"),
                Tuple.Create((Control)new vwERBOL7(Slip), "txEuro", "m_value"),
            };
            // All views go into the one host before it is shown, and they are then tested inside
            // that shown form.
            foreach (var v in views) host.Controls.Add(v.Item1);
            host.Show();
            return views;
        }

        [Fact]
        public void EntryViews_PackAmountsInThousandths()
        {
            Kiosk.Run(k =>
            {
                using (Form host = new Form())
                {
                    foreach (var v in Views(host))
                        foreach (string[] c in new[] { new[] { ",50", "0500" }, new[] { "12,345", "12340" }, new[] { "12", "12000" } })
                        {
                            Kiosk.Get<TextBox>(v.Item1, v.Item2).Text = c[0];
                            string name = v.Item1.GetType().Name + " " + c[0] + " -> ";
                            // AMZ only takes 5,00 to 500,00 Euro, so 0,50 is refused with its
                            // range message and nothing is packed.
                            if (v.Item1 is vwERAMZ && c[0] == ",50")
                            {
                                Assert.Equal(name + "Importo deve essere compreso tra 5,00 e 500,00 Euro", name + IsOk(v.Item1));
                                continue;
                            }
                            // The view's name and input are put before both sides, so a failure
                            // shows which view and amount broke. An empty IsOk result means the
                            // input was accepted.
                            Assert.Equal(name, name + IsOk(v.Item1));
                            string packed = Kiosk.Get<string>(v.Item1, v.Item3);
                            // The packed amount is the text after the record's last '|'.
                            Assert.Equal(name + c[1], name + packed.Substring(packed.LastIndexOf('|') + 1));
                        }
                    // BTK's amount filter clears a box with two separators
                    vwERBTK btk = host.Controls.OfType<vwERBTK>().Single();
                    Fill(btk, "txEuro=1.2.3");
                    Assert.Equal("", Kiosk.Get<TextBox>(btk, "txEuro").Text);
                    Assert.Equal("Inserire importo", IsOk(btk));
                }
            }, start: false);
        }

        [Fact]
        public void EntryViews_RefuseMissingFields_Bollo_CategoryAndExpiry()
        {
            Kiosk.Run(k =>
            {
                using (Form host = new Form())
                {
                    // Case i empties one required box of view i, which views[i] from Views
                    // supplies, and gives the refusal expected for it.
                    string[][] cases =
                    {
                        new[] { "txCap", "Inserire CAP corretto" }, new[] { "txCI", "Inserire codice identificativo" },
                        new[] { "txCMAV", "Inserire Codice MAV" }, new[] { "txAccount", "Inserire Account Amazon" },
                        new[] { "txNome", "Inserire il Nome dell'esecutore" }, new[] { "txEuro", "Inserire importo" },
                        new[] { "txProv", "Inserire provincia" },
                    };
                    var views = Views(host);
                    for (int i = 0; i < views.Length; i++)
                    {
                        Control v = Fill(views[i].Item1, cases[i][0] + "=");
                        Assert.Equal(v.GetType().Name + ": " + cases[i][1], v.GetType().Name + ": " + IsOk(v));
                        // A refused view leaves its result field empty, so nothing packed earlier
                        // is left to be sent.
                        Assert.Equal("", Kiosk.Get<string>(v, "m_result"));
                    }

                    // BOL006: the category chosen by its button passes as A/M; another letter and the
                    // untouched "MMAAAA" expiry are refused
                    vwERBOL6 bollo = new vwERBOL6("123456789012|s3p|12500|s3p|F|s3p|ROSSI+MARIO|s3p|ROSSI+MARIO|s3p|VIA+ROMA+1|s3p|00100|s3p|ROMA|s3p|RM|s3p|00|s3p|AB123CD|s3p|RSSMRA80A01H501U|s3p||s3p|3|s3p|2026|s3p|12|s3p|12500|s3p|0|s3p|0");
                    host.Controls.Add(bollo);
                    // The category button opens FrmChoice, and the queued answer picks
                    // "Motoveicolo", so the view takes M.
                    k.Answer<FrmChoice>(c => c.Controls.OfType<Button>().First(b => b.Text == "Motoveicolo").PerformClick());
                    Kiosk.Click(Kiosk.Get<Button>(bollo, "btCategoria"));
                    Assert.Equal("", bollo.IsOk());
                    // The chosen M is packed just before the "3" and "2026" fields taken from the
                    // input record.
                    Assert.Contains("|s3p|M|s3p|3|s3p|2026|s3p|", bollo.m_result);
                    Fill(bollo, "txCategoria=X");
                    Assert.Equal("Per categoria inserire: A = Autoveicolo M = Motoveicolo", bollo.IsOk());
                    // Category A is valid, so the refusal that follows comes from the expiry box,
                    // which still holds its "MMAAAA" hint text.
                    Fill(bollo, "txCategoria=A", "txScadenza=MMAAAA");
                    Assert.Equal("Inserire scadenza bollo nel formato MMAAAA (M mese A anno)", bollo.IsOk());
                }
            }, start: false);
        }

        [Fact]
        public void EntryViews_RefuseCodeWithLetterInside_AmountOutOfRange_TakeBarcodeCents()
        {
            Kiosk.Run(k =>
            {
                using (Form host = new Form())
                {
                    var views = Views(host);
                    // The RAV view is built from an empty record, so every field it checks is
                    // typed here.
                    vwERBOL3 rav = Fill(new vwERBOL3(""), "txEuro=80", "txCRAV=12a330", "txName=MARIO", "txSurname=ROSSI");
                    host.Controls.Add(rav);
                    // the typing filter checks only the last character, so the letter stays and the code is refused
                    Assert.Equal("12a330", Kiosk.Get<TextBox>(rav, "txCRAV").Text);
                    Assert.Equal("Codice RAV Errato", IsOk(rav));
                    // views[2] is the MAV view and views[1] the BOL002 view. Each refuses a code
                    // that has a letter inside it with its own message.
                    Assert.Equal("Codice MAV Errato", IsOk(Fill(views[2].Item1, "txCMAV=12a330")));
                    Assert.Equal("Codice Identificativo Errato", IsOk(Fill(views[1].Item1, "txCI=10a07")));
                    // 3000000 Euro is far above AMZ's 500,00 limit.
                    Assert.Equal("Importo deve essere compreso tra 5,00 e 500,00 Euro", IsOk(Fill(views[3].Item1, "txValue=3000000")));

                    // BOL002's barcode: five cents
                    vwERBOL2 bol2 = (vwERBOL2)views[1].Item1;
                    // The amount argument is read as cents with its leading zeros dropped:
                    // "000000005" becomes 5 cents and shows as "0,05".
                    bol2.SetBarcode("000123456789012", "000000005", "10007", "896");
                    Assert.Equal("0,05", Kiosk.Get<TextBox>(bol2, "txEuro").Text);
                }
            }, start: false);
        }

        /// <summary>Sells a product from its tile through FrmExecuteRecharge and returns what the
        /// stand-in recorded last: product, value, first line of the receipt.</summary>
        static string Sell(Kiosk k, string code, Action<FrmExecuteRecharge> fill)
        {
            bool printed = false;
            // The filled form is confirmed through pnOK, and the FrmPrint that follows is closed.
            // If no ticket shows within 15 seconds, the transaction read below shows what the
            // service last stored.
            k.Answer<FrmExecuteRecharge>(f => { fill(f); Kiosk.Click(Kiosk.Get<Control>(f, "pnOK")); });
            k.Answer<FrmPrint>(p => { printed = true; Kiosk.Get<Button>(p, "btExit").PerformClick(); });
            k.Main.ExecuteRecharge(code);
            k.Pump(() => printed, 15);
            string[] t = k.Service.Transactions("mrossi").Last().Split(new[] { "|s3p@|" }, StringSplitOptions.None);
            // Fields 0, 2 and 8 of the record split on "|s3p@|" are the product, the value in
            // thousandths and the receipt, of which only its first line is kept.
            return t[0] + " " + t[2] + " " + t[8].Split('\n')[0];
        }

        [Fact]
        public void SendRecharge_RoutesByNoRead()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                // noRead "1"/"0": the generic ExecuteRecharge with the catalogue value
                Assert.Equal("TIM010 10000 OK::Ricarica eseguita", Sell(k, "TIM010", f => Fill(Kiosk.Get<vwER1>(f, "m_er1"), "txNumber=3331234567")));
                // PSN020 needs no input, so the empty fill confirms the form as it opens, and the
                // sale carries the catalogue's 20 Euro as 20000.
                Assert.Equal("PSN020 20000 OK::Operazione eseguita", Sell(k, "PSN020", f => { }));
                // the others: their own call with the amount typed in the view
                Assert.Equal("BOL002 125000 OK::Pagamento eseguito", Sell(k, "BOL002", f => Fill(Kiosk.Get<vwERBOL2>(f, "m_erbol2"),
                    "txCC=123456789012", "txEuro=125", "txCI=10007", "txCausale=CANONE", "txName=MARIO", "txSurname=ROSSI",
                    "txViaPiazza=VIA ROMA 1", "txCap=00100", "txLocalita=ROMA", "txProv=RM")));
                // The typed 25 Euro is sent as 25000.
                Assert.Equal("BTK001 25000 OK::Operazione eseguita", Sell(k, "BTK001", f => Fill(Kiosk.Get<vwERBTK>(f, "m_erbtk"), "txEuro=25")));
                Assert.Equal("AMZ000 30000 OK::Operazione eseguita", Sell(k, "AMZ000", f => Fill(Kiosk.Get<vwERAMZ>(f, "m_eramz"), "txAccount=ACCOUNT1", "txValue=30")));
                Assert.Equal("CEK001 50000 OK::Operazione eseguita", Sell(k, "CEK001", f => Fill(Cek(Kiosk.Get<vwERCEK>(f, "m_ercek")), "txCarta=1234567890123456", "txEuro=50")));
            });
        }

        [Fact]
        public void Login_LoadsCatalogueWhoseCategoryStartsWithPreviousSubCategory()
        {
            string seed = Path.GetTempFileName();
            // The inserted line puts a GIFT CARD subcategory, a name that also exists under
            // RICARICHE, at the head of PAGAMENTI's products, just before BOLLETTINI.
            File.WriteAllText(seed, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cardservice.txt"))
                .Replace("prod~PAGAMENTI;BOLLETTINI;BOL001", "prod~PAGAMENTI;GIFT CARD;PSN050;Gift card 50 Euro;50;0\nprod~PAGAMENTI;BOLLETTINI;BOL001"));
            try
            {
                Kiosk.Run(k =>
                {
                    k.Login();
                    // The tags of the shown level are read in control order, and any button
                    // without a string tag is skipped.
                    Func<string> tiles = () => string.Join(",", k.View<vwRechargeBig>().Controls.OfType<Button>().Select(b => b.Tag).OfType<string>());
                    k.Main.Recharge();
                    Assert.Equal("RICARICHE,PAGAMENTI,SERVIZI", tiles());
                    k.Main.RechargeLevel2("PAGAMENTI");
                    // GIFT CARD appears once and first under PAGAMENTI, followed by PAGAMENTI's
                    // other subcategories.
                    Assert.Equal("GIFT CARD,BOLLETTINI,BOLLO AUTO,CARTE", tiles());
                }, seed: seed);
            }
            finally { File.Delete(seed); }
        }

        [Fact]
        public void CsUtils_RoundTripsAccentsAndRejectsBadText()
        {
            // csUtils needs no form, so this test runs outside Kiosk.Run.
            csUtils u = new csUtils();
            string plain = "Carta d'Identità|s3p|Perché più caffè;già";
            string enc = u.Encrypt(plain);
            Assert.DoesNotContain("Identit", enc);
            Assert.Equal(plain, u.Decrypt(enc));
            // Decrypt returns an empty string both for text that is not base64 and for a
            // ciphertext with its first four characters cut off.
            Assert.Equal("", u.Decrypt("non e' base64!"));
            Assert.Equal("", u.Decrypt(enc.Substring(4)));
        }

        [Fact]
        public void Transactions_GainUsesThousandthsAndEmptySearchResetsTotals()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                k.Main.ShowTransaction(true); 
                vwTransaction v = k.View<vwTransaction>();
                Func<string, string> label = n => Kiosk.Get<Label>(v, n).Text;
                // 12,345 Euro at 10%: a gain of 1,2345
                v.SetResult("TIM010|s3p@|TIM 10 Euro|s3p@|12345|s3p@|15/01/2024 10:22|s3p@|OK|s3p@|8000000000019|s3p@|1|s3p@|3331234567|s3p@|OK::Ricarica::8000000000019|s3p@|10");
                ListViewItem row = Kiosk.Get<ListView>(v, "lvTransaction").Items.Cast<ListViewItem>().Single();
                Assert.Equal("12,34", row.SubItems[3].Text);
                // The expected gain is formatted in the test thread's culture, which is it-IT like
                // the program's, so both sides use a comma and round to 1,23.
                Assert.Equal(1.23.ToString("0.00"), row.SubItems[5].Text);
                Assert.Equal("Transazioni eseguite: 1 (di cui 0 da pagare)", label("label1"));
                Assert.Equal("Guadagno derivante: " + 1.23.ToString("0.00") + " Euro", label("label4"));

                // a period with no rows
                k.Main.SearchTransaction("2001-01-01", "2001-01-02"); 
                // A search with no rows empties the list and resets every total to zero, rather
                // than keeping the totals of the row shown before.
                Assert.Empty(Kiosk.Get<ListView>(v, "lvTransaction").Items);
                Assert.Equal("Transazioni eseguite: 0 (di cui 0 da pagare)", label("label1"));
                Assert.Equal("Valore Transazioni: 0,00 Euro (di cui 0,00 Euro da pagare)", label("label2"));
                Assert.Equal("Totale Transazioni: 0,00 Euro (di cui 0,00 Euro di commissioni)", label("label3"));
                Assert.Equal("Guadagno derivante: " + 0.0.ToString("0.00") + " Euro", label("label4"));
            });
        }
    }
}
