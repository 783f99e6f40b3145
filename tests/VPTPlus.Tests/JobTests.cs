/*
 * Drives a real FrmMain through the Kiosk harness the way a user would, and checks start-up,
 * login, credit refresh, messages, the product menu, a phone top-up, the ticket and exit. Each
 * test body runs inside Kiosk.Run on the shared UI thread, with a fresh program folder and its own
 * card service. The harness answers modal forms only from the queue of Answer calls, in order and
 * by type, so each answer must be queued before the call that opens its form. The small helpers
 * reach private controls by field name through Kiosk.Get and click them as the user would.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelteRio;
using Xunit;

namespace VPTPlus.Tests
{
    public class JobTests
    {
        /// <summary>Titles of the rows the messages view lists.</summary>
        static string[] Rows(Kiosk k)
        {
            // A row's title is the last line of its second column, trimmed, so a subject written
            // under other text still compares as a plain word such as "Avviso".
            return Kiosk.Get<ListView>(k.View<vwMessages>(), "lvMessages").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems[1].Text.Split('\n').Last().Trim()).ToArray();
        }

        /// <summary>Clicks a tile of the side panel.</summary>
        static void Tile(Kiosk k, string name)
        {
            // The tiles are panels held in FrmMain's private side-panel view, so they are found by
            // field name and clicked through OnClick.
            Kiosk.Click(Kiosk.Get<Panel>(Kiosk.Get<object>(k.Main, "m_vwInfo"), name));
        }

        /// <summary>Fills FrmLogin and presses OK.</summary>
        static void Enter(FrmLogin f, string user, string password)
        {
            Kiosk.Get<TextBox>(f, "txUser").Text = user;
            Kiosk.Get<TextBox>(f, "txPass").Text = password;
            Kiosk.Get<Button>(f, "btOK").PerformClick();
        }

        /// <summary>Tags of the tiles of the product menu level on show.</summary>
        static string[] Tiles(Kiosk k)
        {
            // Only buttons with a string Tag count as tiles, so the back button and any untagged
            // control are left out, and the tags keep the order of the controls.
            return k.View<vwRechargeBig>().Controls.OfType<Button>().Select(b => b.Tag as string).Where(t => t != null).ToArray();
        }

        /// <summary>Clicks a tile of the product menu and waits for the next level.</summary>
        static void Pick(Kiosk k, string tag)
        {
            vwRechargeBig now = k.View<vwRechargeBig>();
            // A null tag means the back button btUp. Otherwise the first button whose Tag equals
            // the tag is chosen, and First throws if no such tile exists.
            Button b = tag == null ? Kiosk.Get<Button>(now, "btUp") : now.Controls.OfType<Button>().First(x => tag.Equals(x.Tag));
            b.PerformClick();
            // Each level is a new view instance, so the wait ends once the action panel holds a
            // different object, and a failure lists the tiles that are still shown.
            Assert.True(k.Pump(() => k.View<vwRechargeBig>() != now), "the menu did not move from " + string.Join(",", Tiles(k)));
        }

        [Fact]
        public void Start_ShowsVersionOrRefusesBadConfig()
        {
            // The default run starts FrmMain, so the side panel already shows the version label.
            Kiosk.Run(k => Assert.Equal("v. 3.0.1", k.Label("lbGInfoVer")));
            Kiosk.Run(k =>
            {
                // start is false, so this runs before FrmMain exists and replaces the config file
                // the harness wrote with content it cannot read.
                File.WriteAllText("sin.fo", "non cifrato");
                // Start may end in ObjectDisposedException once the main form shuts itself down,
                // and it is swallowed so the message and the missing side panel can still be
                // checked.
                try { k.Start(); } catch (ObjectDisposedException) { }
                Assert.StartsWith("Errore software codice: 0100x", Assert.Single(k.Messages));
                Assert.Null(Kiosk.Get<object>(k.Main, "m_vwInfo"));
            }, start: false);
        }

        [Fact]
        public void Login_ShowsNameCreditAndMessages()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                Assert.Contains("Tabaccheria Rossi", k.Label("lbGInfoTit"));
                Assert.Equal("Credito: 1523,45", k.Label("lbCredito"));
                // Unfiltered, all four messages are listed in the order the service returns them.
                Assert.Equal(new[] { "Avviso", "Promo", "Importante", "Info" }, Rows(k));
            });
        }

        [Fact]
        public void Login_WrongPasswordAsksAgainAndDisabledAccountIsRefused()
        {
            Kiosk.Run(k =>
            {
                string error = null;
                // Two answers are queued for two showings of FrmLogin. The first submits a wrong
                // password, and the second reads the error the form now shows and exits.
                k.Answer<FrmLogin>(f => Enter(f, "mrossi", "sbagliata"));
                k.Answer<FrmLogin>(f => { error = Kiosk.Get<Label>(f, "lbError").Text; Kiosk.Get<Button>(f, "btExit").PerformClick(); });
                // Login runs the modal form, so it returns only after btExit has closed the second
                // showing.
                k.Main.Login("");
                Assert.Equal("Username o password errate", error);
                Assert.DoesNotContain("Tabaccheria", k.Label("lbGInfoTit"));
            });
            // a disabled account, and a service that does not answer: the message, then the program ends
            foreach (string message in new[] { "Il tuo account è disabilitato", "Errore software codice: 0300x" })
                Kiosk.Run(k =>
                {
                    bool again = false;
                    // For the second message the service is stopped before login, so the login
                    // call fails instead of reporting a disabled account.
                    if (message.StartsWith("Errore")) k.Service.Stop();
                    k.Answer<FrmLogin>(f => Enter(f, "lbianchi", "bianchi1"));
                    // This answer only runs if FrmLogin opens a second time, and again records
                    // that this happened.
                    k.Answer<FrmLogin>(f => { again = true; Kiosk.Get<Button>(f, "btExit").PerformClick(); });
                    k.Main.Login("");
                    Assert.StartsWith(message, Assert.Single(k.Messages));
                    Assert.False(again, "the login form came back");
                    Assert.True(k.Main.IsDisposed, "the main form is still open");
                });
        }

        [Fact]
        public void RefreshCredit_ShowsTheCreditAfterASaleElsewhere()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                // A sale made elsewhere (another till of the same operator) through a proxy of its own
                csUtils u = new csUtils();
                // A second proxy of the same type as FrmMain's private m_service is pointed at the
                // same Url, so the sale does not go through the program under test.
                object main = Kiosk.Get<object>(k.Main, "m_service"), ws = Activator.CreateInstance(main.GetType());
                ws.GetType().GetProperty("Url").SetValue(ws, ws.GetType().GetProperty("Url").GetValue(main));
                // The user, password, product, number and value are each encrypted with csUtils,
                // and "VPTPLUS" is put first without encryption. Value 10000 is 10 Euro in
                // thousandths.
                object[] args = new[] { "mrossi", "rossi1", "TIM010", "3331112222", "10000" }.Select(u.Encrypt).Prepend("VPTPLUS").ToArray<object>();
                Assert.StartsWith("OK::", u.Decrypt((string)ws.GetType().GetMethod("ExecuteRecharge").Invoke(ws, args)));
                Tile(k, "pnRefreshCredit");
                // The service had 1523,45 and the sale took 10,00, so the tile must show 1513,45.
                // The current label text is the failure message.
                Assert.True(k.Pump(() => k.Label("lbCredito") == "Credito: 1513,45"), k.Label("lbCredito"));
            });
        }

        [Fact]
        public void Messages_FilterByLevelAndAdminInsertsUpdatesDeletes()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                // pnMessageH keeps only the high-level message, and pnMessageL below keeps only
                // the low-level one.
                Kiosk.Click(Kiosk.Get<Panel>(k.View<vwMessages>(), "pnMessageH"));
                Assert.Equal(new[] { "Importante" }, Rows(k));
                Kiosk.Click(Kiosk.Get<Panel>(k.View<vwMessages>(), "pnMessageL"));
                Assert.Equal(new[] { "Info" }, Rows(k));
            });
            Kiosk.Run(k =>
            {
                k.Login("admin", "admin");
                Tile(k, "pnManageMsg");
                vwMessages v = k.View<vwMessages>();
                ListView lv = Kiosk.Get<ListView>(v, "lvMessages");
                k.Answer<FrmNewMessage>(f =>
                {
                    Kiosk.Get<TextBox>(f, "txSubject").Text = "Chiusura";
                    Kiosk.Get<TextBox>(f, "txText").Text = "Chiuso per ferie";
                    // The third level radio button is picked, and the new row is expected to show
                    // it as image index 2.
                    Kiosk.Get<RadioButton[]>(f, "rbLevels")[2].Checked = true;
                    Kiosk.Get<Button>(f, "btOK").PerformClick();
                });
                Kiosk.Click(Kiosk.Get<Panel>(v, "pnNew"));
                Assert.Contains("Chiusura", Rows(k));
                ListViewItem row = lv.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text.EndsWith("Chiusura"));
                Assert.Equal("Chiuso per ferie", row.SubItems[2].Text);
                Assert.Equal(2, row.ImageIndex);

                row.Selected = true;
                // Selecting the row and clicking the list lets the view take the selection, and
                // the update and delete panels act on that selection.
                Kiosk.Click(lv);
                string title = null;
                k.Answer<FrmNewMessage>(f =>
                {
                    // The form opens filled with the selected message, which is checked through
                    // its subject.
                    title = Kiosk.Get<TextBox>(f, "txSubject").Text;
                    Kiosk.Get<TextBox>(f, "txText").Text = "Riapertura il 1 settembre";
                    Kiosk.Get<Button>(f, "btOK").PerformClick();
                });
                Kiosk.Click(Kiosk.Get<Panel>(v, "pnUpdate"));
                Assert.Equal("Chiusura", title);
                row = lv.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text.EndsWith("Chiusura"));
                Assert.Equal("Riapertura il 1 settembre", row.SubItems[2].Text);

                int before = lv.Items.Count;
                row.Selected = true;
                Kiosk.Click(lv);
                Kiosk.Click(Kiosk.Get<Panel>(v, "pnDelete"));
                // Exactly one row goes away, and it is the Chiusura message.
                Assert.Equal(before - 1, lv.Items.Count);
                Assert.DoesNotContain("Chiusura", Rows(k));
            });
        }

        [Fact]
        public void ProductMenu_ThreeLevelsAndBack()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                Tile(k, "pnExRecharge");
                Assert.Equal(new[] { "RICARICHE", "PAGAMENTI", "SERVIZI" }, Tiles(k));
                Pick(k, "RICARICHE");
                Assert.Equal(new[] { "TIM", "GIFT CARD" }, Tiles(k));
                Pick(k, "TIM");
                Assert.Equal(new[] { "TIM010", "TIM020" }, Tiles(k));
                // The labels of the TIM level carry the product descriptions in the same order as
                // their tiles.
                Assert.Equal(new[] { "TIM 10 Euro", "TIM 20 Euro" }, k.View<vwRechargeBig>().Controls.OfType<Label>().Select(l => l.Text).ToArray());
                // Going back twice passes through the TIM level's parent and returns to the top
                // level.
                Pick(k, null);
                Assert.Equal(new[] { "TIM", "GIFT CARD" }, Tiles(k));
                Pick(k, null);
                Assert.Equal(new[] { "RICARICHE", "PAGAMENTI", "SERVIZI" }, Tiles(k));
            });
        }

        [Fact]
        public void PhoneTopUp_DebitsCreditAndPrintsTicket()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                bool printed = false;
                ArrayList shown = null;
                // Deferred: the harness timer does not tick again while an answer runs, and the refusal is a nested message box
                k.Answer<FrmExecuteRecharge>(f => f.BeginInvoke((Action)(() =>
                {
                    Panel ok = Kiosk.Get<Panel>(f, "pnOK");
                    // The first OK with no number typed is refused by a message box, and the
                    // harness records it. The second OK comes after the number is filled.
                    Kiosk.Click(ok);
                    Kiosk.Get<TextBox>(Kiosk.Get<vwER1>(f, "m_er1"), "txNumber").Text = "3339876543";
                    Kiosk.Click(ok);
                })));
                k.Answer<FrmPrint>(f => { printed = true; shown = Kiosk.Get<ArrayList>(f, "m_lines"); Kiosk.Get<Button>(f, "btExit").PerformClick(); });
                Tile(k, "pnExRecharge");
                Pick(k, "RICARICHE");
                Pick(k, "TIM");
                // TIM010 is a product rather than a level, so it is clicked directly. Pick would
                // wait for a new menu level that never comes.
                k.View<vwRechargeBig>().Controls.OfType<Button>().First(b => "TIM010".Equals(b.Tag)).PerformClick();
                Assert.True(k.Pump(() => printed, 20), "no ticket was shown");
                // The only message box was the refusal of the empty number, so the second OK went
                // through without another one.
                Assert.Equal(new[] { "Inserire un numero di telefono" }, k.Messages);
                // The service keeps credit in cents: 1523,45 − 10,00 = 1513,45 gives 151345.
                Assert.Equal(151345, k.Service.Credit("mrossi"));
                string html = File.ReadAllText(Directory.GetFiles(Path.Combine(k.Dir, "tickets"), "*.html").Single());
                // Field 5 of the last transaction record, split on "|s3p@|", is the code the
                // ticket must print.
                string code = k.Service.Transactions("mrossi").Last().Split(new[] { "|s3p@|" }, StringSplitOptions.None)[5];
                // the barcode image is in the program's folder, named by its whole path, and shown between the ticket's lines
                string png = html.Split(new[] { "<img src=\"" }, StringSplitOptions.None)[1].Split('"')[0];
                Assert.Equal(Path.Combine(k.Dir, "tickets"), Path.GetDirectoryName(png));
                foreach (string l in new[] { "Tabaccheria Rossi", "Numero: 3339876543", "Importo: 10,00 Euro", code }) Assert.Contains(l, shown.OfType<string>());
                // The ticket's lines hold exactly one image. Its size must match the PNG the HTML
                // points to, and the caption follows it.
                int at = shown.IndexOf(shown.OfType<Image>().Single());
                Assert.Equal(new Bitmap(png).Size, ((Image)shown[at]).Size);
                Assert.Equal("VPTPLUS Code:", shown[at + 1]);
            });
        }

        [Fact]
        public void Exit_ClosesTheMainWindow()
        {
            Kiosk.Run(k =>
            {
                // No login is needed, and the close tile either disposes or hides the main window.
                Tile(k, "pnClose");
                Assert.True(k.Pump(() => k.Main.IsDisposed || !k.Main.Visible));
            });
        }
    }
}
