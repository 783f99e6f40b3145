// Stand-in for the card web service (the SOAP service cardwsspsnewserver/tordalorWScard.asmx and the
// images under ricaricheTORDALOR/). The real server can't be had, so this small program replaces it
// for running and testing the client. It is written from the client's callers (src/FrmMain.cs, the
// views and src/tordalorCard/tordalorWScard.cs) and keeps its state in memory, seeded from
// cardservice.txt. Run: mono CardService.exe --port N [--config DIR]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace SelteRio.CardService
{
    /// <summary>
    /// Servizio sostitutivo: HttpListener su http://127.0.0.1:porta/, stato in memoria
    /// </summary>
    public class Server
    {
        public const string Version = "3.0.1";
        const string S = "|s3p|", F = "|s3p@|", R = "|s3p@r|";

        class User { public string Name, Pwd, Type, Account, Header; public long Credit; public int Coins; public string[] U, D; }
        class Tx { public string User, Prod, Descr, Value, Status, Code, Flag, Parms, Receipt, Comm; public DateTime Date; }
        class Msg { public int Id; public string Level, Date, Title, Text, Audience; }

        static readonly CultureInfo It = CultureInfo.GetCultureInfo("it-IT");
        static readonly Dictionary<string, string> Labels = new Dictionary<string, string>
        {
            { "BOL001", "CC,Importo,Causale,Intestatario,Esecutore,Indirizzo,CAP,Località,Provincia" },
            { "BOL001/6", "ID,Nome,Cognome,Importo,CC,Causale" },
            { "BOL002", "CC,Importo,Codice identificativo,Causale,Esecutore,Indirizzo,CAP,Località,Provincia" },
            { "BOL003", ",Importo,Codice RAV,Scadenza,Esecutore" },
            { "BOL004", ",Importo,Codice MAV,Scadenza,Esecutore" },
            { "BOL006", "CC,Importo,Tipo,Intestatario,Esecutore,Indirizzo,CAP,Località,Provincia,Riduzione,Targa,Codice fiscale,Categoria,Mese,Anno,Validità mesi,Tassa,Sanzioni,Interessi" },
            { "RPP001", "Importo,Titolare,CF titolare,Versante,CF versante,Carta" },
            { "CEK001", "Carta,Importo,Documento,Numero documento,Nome,Cognome,Data di nascita" },
            { "BTK001", "Importo" },
            { "AMZ000", "Account,Importo" },
        };

        readonly csUtils m_utils = new csUtils();
        readonly object m_lock = new object();
        readonly List<User> m_users = new List<User>();
        readonly List<Tx> m_tx = new List<Tx>();
        readonly List<Msg> m_msgs = new List<Msg>();
        readonly List<string> m_cat = new List<string>(), m_inbound = new List<string>();
        readonly List<string[]> m_booked = new List<string[]>();
        readonly Dictionary<string, byte[]> m_tiles = new Dictionary<string, byte[]>();
        readonly Random m_rand = new Random();
        long m_next = 100;
        HttpListener m_listener;

        /// <summary>Indirizzo base del servizio, es. http://127.0.0.1:8080/</summary>
        public string BaseUrl { get; private set; } = "";

        public Server() : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cardservice.txt")) { }

        /// <summary>
        /// Carica lo stato iniziale dal file di seed
        /// </summary>
        public Server(string dataFile)
        {
            foreach (string line in File.ReadAllLines(dataFile, Encoding.UTF8))
            {
                if (line.Trim() == "" || line.StartsWith("//")) continue;
                string[] f = Regex.Replace(line, @"\{D-(\d+)\}", m => DateTime.Today.AddDays(-int.Parse(m.Groups[1].Value)).ToString("dd/MM/yyyy")).Split('~');
                switch (f[0])
                {
                    case "user":
                        var u = new User { Name = f[1], Pwd = f[2], Type = f[3], Credit = long.Parse(f[5]), Account = f[6], Coins = int.Parse(f[7]), Header = f[8], U = Pad(f[9], 6), D = Pad(f[10], 11) };
                        u.U[0] = u.Name; u.U[3] = f[4];
                        m_users.Add(u); break;
                    case "prod": m_cat.Add(f[1]); break;
                    case "msg":
                        string[] m = f[1].Split(';');
                        m_msgs.Add(new Msg { Id = int.Parse(m[0]), Level = m[1], Date = m[2], Title = m[3], Text = m[4], Audience = f[2] }); break;
                    case "inbound": m_inbound.Add(f[1]); break;
                    case "booked": m_booked.Add(new[] { f[1], f[2] }); break;
                    case "tx":
                        m_tx.Add(new Tx { User = f[1], Prod = f[2], Descr = f[3], Value = f[4], Date = DateTime.ParseExact(f[5], "dd/MM/yyyy HH:mm", It), Status = f[6], Code = f[7], Flag = f[8], Parms = f[9], Receipt = f[10].Replace("\\n", "\n"), Comm = f[11] });
                        m_next = Math.Max(m_next, long.Parse(f[7].Substring(2, 10)) + 1); break;
                }
            }
        }

        #region avvio e arresto
        public static void Main(string[] args)
        {
            int port = 0; string config = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                if (args[i] == "--config") config = args[i + 1];
            }
            if (port <= 0) { Console.Error.WriteLine("usage: mono CardService.exe --port N [--config DIR]"); Environment.Exit(2); }
            if (config != null) WriteConfig(config, port);
            var server = new Server();
            server.Start(port);
            Console.WriteLine("CardService listening on " + server.BaseUrl);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Scrive DIR/sin.fo = Encrypt("versione;url") per il client</summary>
        public static void WriteConfig(string dir, int port)
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "sin.fo"), new csUtils().Encrypt(Version + ";http://127.0.0.1:" + port + "/"));
        }

        public void Start(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port + "/";
            m_listener = new HttpListener();
            m_listener.Prefixes.Add(BaseUrl);
            m_listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "CardService" }.Start(m_listener);
        }

        public void Stop()
        {
            if (m_listener == null) return;
            m_listener.Close();
            m_listener = null;
        }

        /// <summary>Credito dell'utente in centesimi (per i test)</summary>
        public long Credit(string user) { lock (m_lock) return Find(user)?.Credit ?? -1; }

        /// <summary>Transazioni dell'utente nel formato di SearchTransaction, una per record (per i test)</summary>
        public string[] Transactions(string user) { lock (m_lock) return m_tx.Where(t => Same(t.User, user)).Select(Record).ToArray(); }
        #endregion

        #region HTTP
        void Loop(object o)
        {
            var listener = (HttpListener)o;
            while (true)
            {
                HttpListenerContext c;
                try { c = listener.GetContext(); } catch (Exception) { return; }
                try { Handle(c); } catch (Exception) { try { c.Response.Abort(); } catch (Exception) { } }
            }
        }

        void Handle(HttpListenerContext c)
        {
            string path = Uri.UnescapeDataString(c.Request.Url.AbsolutePath);
            string type = "text/html; charset=utf-8";
            byte[] body;
            c.Response.StatusCode = 200;
            if (c.Request.HttpMethod == "POST" && path.EndsWith("/cardwsspsnewserver/tordalorWScard.asmx", StringComparison.OrdinalIgnoreCase))
            {
                string xml = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string op = "", content;
                try
                {
                    var doc = new XmlDocument();
                    doc.LoadXml(xml);
                    XmlElement call = doc.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body").ChildNodes.OfType<XmlElement>().First();
                    op = call.LocalName;
                    // Il primo argomento (suffix) e' in chiaro; Decrypt("") da' "" per gli argomenti vuoti
                    string[] a = call.ChildNodes.OfType<XmlElement>().Select((e, i) => i == 0 ? e.InnerText : m_utils.Decrypt(e.InnerText)).ToArray();
                    string res;
                    lock (m_lock) res = Call(op, a);
                    content = "<" + op + "Response xmlns=\"http://tempuri.org/\"><" + op + "Result>" + SecurityElement.Escape(m_utils.Encrypt(res)) + "</" + op + "Result></" + op + "Response>";
                }
                catch (Exception ex)
                {
                    c.Response.StatusCode = 500;
                    content = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(op + ": " + ex.Message) + "</faultstring></soap:Fault>";
                }
                type = "text/xml; charset=utf-8";
                body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                    "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" + content + "</soap:Body></soap:Envelope>");
            }
            else if (c.Request.HttpMethod == "GET" && path.StartsWith("/ricaricheTORDALOR/") && path.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
            {
                type = "image/png";
                body = Tile(Path.GetFileNameWithoutExtension(path));
            }
            else if (c.Request.HttpMethod == "GET" && path == "/portale.html")
                body = Encoding.UTF8.GetBytes("<html><body style=\"background:#111111;color:#dddddd;font-family:Tahoma\"><h3>Portale servizi</h3><p>Pagina del servizio sostitutivo.</p></body></html>");
            else
            {
                c.Response.StatusCode = 404;
                body = Encoding.UTF8.GetBytes("not found");
            }
            c.Response.ContentType = type;
            c.Response.ContentLength64 = body.Length;
            c.Response.OutputStream.Write(body, 0, body.Length);
            c.Response.Close();
        }

        /// <summary>Immagine segnaposto: riquadro vuoto con il nome scritto sopra</summary>
        byte[] Tile(string name)
        {
            lock (m_tiles)
            {
                if (m_tiles.TryGetValue(name, out byte[] png)) return png;
                using (var bmp = new Bitmap(150, 150))
                using (var g = Graphics.FromImage(bmp))
                using (var font = new Font(FontFamily.GenericSansSerif, 11f))
                using (var ms = new MemoryStream())
                {
                    g.Clear(Color.FromArgb(60, 60, 60));
                    g.DrawString(name, font, Brushes.White, new RectangleF(4, 4, 142, 142), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                    bmp.Save(ms, ImageFormat.Png);
                    return m_tiles[name] = ms.ToArray();
                }
            }
        }
        #endregion

        #region operazioni
        string Call(string op, string[] a)
        {
            User u;
            switch (op)
            {
                case "login": return Login(a[1], a[2]);
                case "GetSettlement": u = Auth(a[1], a[2]); return u == null ? "N.D." : u.Credit.ToString();
                case "ExecuteRecharge": return Recharge("", a[1], a[2], a[3], a[4], a[5]);
                case "ExecuteRechargeBOL": return Recharge("BOL", a[1], a[2], a[3], a[4], null);
                case "ExecuteRechargeTST": return Recharge("TST", a[1], a[2], a[3], a[4], null);
                case "ExecuteRechargeBTK": return Recharge("BTK", a[1], a[2], "BTK001", a[3], null);
                case "ExecuteRechargeELK": return Recharge("ELK", a[1], a[2], "CEK001", a[3], null);
                case "ExecuteRechargeDF": return Deferred(a[1], a[2], a[3], a[4], a[5]);
                case "DeleteUnesedBarcode":
                    string old = a[1].Split(';')[0];
                    return m_tx.RemoveAll(t => t.Code == old) > 0 ? "OK::" : "NOK::Codice " + old + " non trovato";
                case "DecodeBarcode":
                    u = Auth(a[1], a[2]);
                    Tx d = u == null ? null : m_tx.FirstOrDefault(t => Same(t.User, u.Name) && t.Code == a[3].Trim());
                    return d == null ? "NOK::Codice non trovato" : "OK::" + string.Join(F, d.Prod, d.Descr, d.Value, Date(d.Date), d.Parms);
                case "SearchTransaction":
                    if (!Day(a[2], out DateTime from) || !Day(a[3], out DateTime to)) return "";
                    return List(t => Same(t.User, a[1]) && t.Date >= from && t.Date < to.AddDays(1));
                case "SearchTransactionEAN": return List(t => Same(t.User, a[1]) && t.Code == a[2].Trim());
                case "GetuserTransaction":
                    if (!Day(a[2], out from) || !Day(a[3], out to)) return "NOK";
                    if (to <= from) to = from.AddMonths(1);
                    string l = List(t => Same(t.User, a[1]) && t.Date >= from && t.Date < to);
                    return l == "" ? "NOK" : l;
                case "AsyncVerify": return Verify(a[1], a[2], a[3], a[4], a[5]);
                case "CreateUser": return SaveUser(a[1], a[2], a[3], true);
                case "UpdateUser": return SaveUser(a[1], a[2], a[3], false);
                case "UpdateUserStatus":
                    u = Find(a[1]);
                    if (u == null) return "NOK::Utente non trovato";
                    u.U[3] = a[2] == "Y" ? "Y" : "N";
                    return "OK::";
                case "GetUserList":
                    u = Auth(a[1], a[2]);
                    if (u == null) return "";
                    return string.Join(F, m_users.Where(x => u.Type == "A" || x == u).Select(x => string.Join("#", x.U) + S + string.Join("#", x.D)));
                case "UserSettlement":
                    u = Auth(a[1], a[2]);
                    User target = Find(a[3]);
                    return u == null || target == null || (u.Type != "A" && u != target) ? "" : target.Credit.ToString();
                case "ChangeUserPassword":
                    u = Auth(a[1], a[2]);
                    if (u == null || a[3] == "") return "NOK";
                    u.Pwd = a[3];
                    return "OK";
                case "ResetUserPassword":
                    // La password torna uguale allo username
                    u = Find(a[1]);
                    if (u == null) return "NOK";
                    u.Pwd = u.Name;
                    return "OK";
                case "InsertMessage":
                    m_msgs.Add(new Msg { Id = m_msgs.Select(m => m.Id).DefaultIfEmpty(0).Max() + 1, Level = Level(a[1]), Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Title = Clean(a[2]), Text = Clean(a[3]), Audience = a[4].Trim() });
                    return "OK::" + Messages(null);
                case "UpdateMessage":
                    string[] p = a[1].Split(new[] { '#' }, 4);
                    Msg msg = p.Length < 4 ? null : m_msgs.FirstOrDefault(m => m.Id.ToString() == p[0].Trim());
                    if (msg == null) return "NOK::Messaggio non trovato";
                    msg.Level = Level(p[1]); msg.Title = Clean(p[2]); msg.Text = Clean(p[3]);
                    return "OK::" + Messages(null);
                case "DeleteMessage":
                    return m_msgs.RemoveAll(m => m.Id.ToString() == a[1].Trim()) > 0 ? "OK::" + Messages(null) : "NOK::Messaggio non trovato";
                case "GetDelayed":
                    u = Find(a[1]);
                    if (u == null) return "";
                    return string.Join(R, m_tx.Where(t => t.Receipt == "" && (u.Type == "A" || Same(t.User, u.Name)))
                        .Select(t => string.Join(F, t.User, Date(t.Date), t.Descr, t.Value, t.Code, t.Flag == "1" ? t.Parms : "")));
                case "DeleteTransaction":
                    u = Auth(a[1], a[2]);
                    if (u == null) return "NOK::Credenziali non valide";
                    return m_tx.RemoveAll(t => t.Receipt == "" && t.Code == a[3].Trim() && (u.Type == "A" || Same(t.User, u.Name))) > 0 ? "OK::" : "NOK::Operazione non trovata";
                case "GetInbound":
                    if (a[1].Length < 12) return "NOK::Conto non valido";
                    return "OK::" + string.Join(S, m_inbound.Where(e => e.StartsWith(a[1] + "_")));
                case "Surveys":
                    u = Auth(a[1], a[2]);
                    return u == null ? "0" : u.Coins.ToString();
                case "BookedPayment":
                    u = Auth(a[1], a[2]);
                    if (u == null) return "NOK::Credenziali non valide";
                    return "OK::" + string.Join(F, m_booked.Where(b => Same(b[0], u.Name)).Select(b => b[1]));
            }
            throw new InvalidOperationException("operazione sconosciuta");
        }

        string Login(string user, string pwd)
        {
            User u = Auth(user, pwd);
            if (u == null) return "NOK";
            if (u.U[3] != "Y") return u.Type + "N" + S;
            u.U[5] = Date(DateTime.Now);
            string msgs = Messages(u.Name);
            return u.Type + "Y" + (u.D[1] == "" ? u.Name : u.D[1]) + S + string.Join("#", m_cat).Replace("{BASE}", BaseUrl) + S + (msgs == "" ? "EMPTY" : msgs) + S + u.Header + S + u.Account;
        }

        /// <summary>
        /// Esegue una ricarica/pagamento: controlla credenziali e credito, addebita, registra e risponde col ticket
        /// </summary>
        string Recharge(string kind, string user, string pwd, string prod, string parms, string value)
        {
            string ko = kind == "BOL" ? "ERR:" : "KO::";
            User u = Auth(user, pwd);
            if (u == null) return ko + "Credenziali non valide";
            if (u.U[3] != "Y" || u.Type == "X") return ko + "Utente non abilitato";
            string[] p = Product(prod);
            if (p == null) return ko + "Prodotto non disponibile";
            string[] f = Fields(parms);
            if (prod == "AMZ000" && value != null) f = new[] { parms, value };
            long amount = value != null ? Millis(value) : kind == "TST" ? 0 : Millis(Amount(prod, f));
            if (amount <= 0) amount = Millis(p[4]) * 1000;
            if (amount <= 0) return ko + "Importo non valido";
            if ((amount + 5) / 10 > u.Credit) return ko + "Credito insufficiente";
            u.Credit -= (amount + 5) / 10;

            DateTime now = DateTime.Now;
            string code = NewCode(), descr = p[3].Split(new[] { "===" }, StringSplitOptions.None)[0];
            var body = new List<string> { p[5] == "1" ? "Ricarica eseguita" : kind == "BOL" ? "Pagamento eseguito" : "Operazione eseguita", descr };
            string[] labels = Labels.TryGetValue(prod + (prod == "BOL001" && f.Length == 6 ? "/6" : ""), out string lb) ? lb.Split(',') : p[5] == "1" ? new[] { "Numero" } : new string[0];
            for (int i = 0; i < f.Length; i++)
            {
                string label = i < labels.Length ? labels[i] : "Dato " + (i + 1);
                if (label == "" || label == "Importo") continue;
                body.Add(label + ": " + (label == "Tassa" || label == "Sanzioni" || label == "Interessi" ? Euro(Millis(f[i])) : f[i]));
            }
            if (p[5] == "0" && f.Length == 0) body.Add("PIN: " + string.Join(" ", Enumerable.Range(0, 3).Select(i => m_rand.Next(10000).ToString("D4"))));
            body.Add("Importo: " + Euro(amount));
            body.Add("Data: " + Date(now));
            string receipt = "OK::" + string.Join("\n", body.Select(x => x.Replace("::", ":").Replace("+", " "))) + "::" + code;

            m_tx.Add(new Tx { User = u.Name, Prod = prod, Descr = descr, Value = amount.ToString("000"), Date = now, Status = "OK", Code = code, Flag = p[5] == "1" ? "1" : "0", Parms = string.Join(S, f), Receipt = receipt, Comm = "0" });
            if (prod == "BOL001" && f.Length == 6) m_booked.RemoveAll(b => Same(b[0], u.Name) && Fields(b[1])[0] == f[0]);
            return receipt;
        }

        /// <summary>
        /// Conferma differita: registra l'operazione non pagata (nessun addebito) e rimanda i parms
        /// </summary>
        string Deferred(string user, string pwd, string prod, string value, string parms)
        {
            User u = Auth(user, pwd);
            if (u == null) return "KO::Credenziali non valide";
            if (u.U[3] != "Y" || u.Type == "X") return "KO::Utente non abilitato";
            string[] p = Product(prod);
            if (p == null) return "KO::Prodotto non disponibile";
            long amount = Millis(value);
            if (amount <= 0) amount = Millis(Amount(prod, Fields(parms)));
            if (amount <= 0) return "KO::Importo non valido";
            string code = NewCode();
            m_tx.Add(new Tx { User = u.Name, Prod = prod, Descr = p[3].Split(new[] { "===" }, StringSplitOptions.None)[0], Value = amount.ToString("000"), Date = DateTime.Now, Status = "", Code = code, Flag = "0", Parms = parms, Receipt = "", Comm = "0" });
            return "OK::" + parms + "::" + code;
        }

        /// <summary>
        /// Verifica di una transazione in attesa (:OTP:): la conferma e ne rende il ticket
        /// </summary>
        string Verify(string user, string pwd, string code, string id, string oper)
        {
            User u = Auth(user, pwd);
            Tx t = u == null ? null : m_tx.FirstOrDefault(x => Same(x.User, u.Name) && x.Code == code.Trim() && x.Receipt.Contains(":OTP:") && x.Receipt.Contains(":ID:" + id.Trim()));
            if (t == null) return "::Transazione non trovata";
            string body = string.Join("\n", "Ricarica confermata", t.Descr, "Numero: " + t.Parms, "ID: " + id.Trim() + " Operatore: " + oper.Trim(), "Data: " + Date(DateTime.Now)).Replace("::", ":").Replace("+", " ");
            t.Status = "OK";
            t.Receipt = "OK::" + body + "::" + t.Code;
            return "Esito verifica: " + t.Receipt;
        }

        /// <summary>
        /// CreateUser/UpdateUser: ustr e dstr sono i campi # dei record u e d di GetUserList.
        /// Un nuovo utente ha credito 0 e password uguale allo username; il tipo e' u[1] se e' una lettera.
        /// </summary>
        string SaveUser(string name, string ustr, string dstr, bool create)
        {
            name = name.Trim();
            User u = Find(name);
            if (name == "" || (create ? u != null : u == null)) return create ? "NOK::Utente già esistente" : "NOK::Utente non trovato";
            string[] uf = Pad(ustr.Replace("\\'", "'"), 6), df = Pad(dstr.Replace("\\'", "'"), 11);
            if (create)
            {
                long acc = m_users.Select(x => long.TryParse(x.Account, out long n) ? n : 0).Max() + 1;
                u = new User { Name = name, Pwd = name, Account = acc.ToString("D12") };
                m_users.Add(u);
                if (uf[4] == "") uf[4] = Date(DateTime.Now);
            }
            uf[0] = name;
            uf[1] = Regex.IsMatch(uf[1], "^[A-Z]$") ? uf[1] : (u.Type ?? "U");
            uf[3] = uf[3] == "Y" || uf[3] == "N" ? uf[3] : (u.U?[3] ?? "Y");
            if (uf[5] == "") uf[5] = uf[4];
            u.Type = uf[1]; u.U = uf; u.D = df;
            if (create) u.Header = "<b>" + df[1] + "</b><br />" + df[3] + ", " + df[6];
            return "OK::";
        }
        #endregion

        #region utilità
        User Auth(string user, string pwd) { User u = Find(user); return u != null && u.Pwd == pwd ? u : null; }
        User Find(string user) => m_users.FirstOrDefault(u => Same(u.Name, user.Trim()));
        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        string[] Product(string code) => m_cat.Select(c => c.Split(';')).FirstOrDefault(c => c[2] == code);
        static string[] Fields(string parms) => parms.Split(new[] { S }, StringSplitOptions.RemoveEmptyEntries);
        static string[] Pad(string s, int n) { var l = s.Split('#').ToList(); while (l.Count < n) l.Add(""); return l.ToArray(); }
        static string Date(DateTime d) => d.ToString("dd/MM/yyyy HH:mm", It);
        static string Euro(long millis) => (millis / 1000m).ToString("0.00", It) + " Euro";
        static string Level(string l) => Regex.IsMatch(l.Trim(), "^[1-4]$") ? l.Trim() : "1";
        static string Clean(string s) => s.Replace("\\'", "'").Replace('#', ',').Replace(';', ',');

        /// <summary>Campo importo (millesimi) dei parms secondo il prodotto</summary>
        static string Amount(string prod, string[] f)
        {
            int i = prod == "RPP001" || prod == "BTK001" ? 0 : prod == "BOL001" && f.Length == 6 ? 3 : f.Length > 1 ? 1 : 0;
            return i < f.Length ? f[i] : "";
        }

        /// <summary>Importo in millesimi: cifre ("12500") o euro con separatore ("12,50")</summary>
        static long Millis(string s)
        {
            s = (s ?? "").Trim();
            if (s.Contains(",") || s.Contains("."))
                return decimal.TryParse(s.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal e) ? (long)(e * 1000) : 0;
            return long.TryParse(s, out long n) ? n : 0;
        }

        static bool Day(string s, out DateTime d) =>
            DateTime.TryParseExact(s.Trim(), new[] { "yyyy-M-d", "yyyy-MM-dd", "d/M/yyyy", "dd/MM/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
            || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);

        /// <summary>Nuovo codice VPTPlus: 13 cifre che iniziano per 80, con cifra di controllo EAN-13</summary>
        string NewCode()
        {
            string c = "80" + (m_next++).ToString("D10");
            int sum = c.Select((ch, i) => (ch - '0') * (i % 2 == 0 ? 1 : 3)).Sum();
            return c + (10 - sum % 10) % 10;
        }

        static string Record(Tx t) => string.Join(F, t.Prod, t.Descr, t.Value, Date(t.Date), t.Status, t.Code, t.Flag, t.Parms, t.Receipt, t.Comm);
        string List(Func<Tx, bool> which) => string.Join(R, m_tx.Where(which).OrderBy(t => t.Date).Select(Record));

        /// <summary>Messaggi per tutti più quelli indirizzati all'utente (null: tutti)</summary>
        string Messages(string user) =>
            string.Join("#", m_msgs.Where(m => user == null || m.Audience == "" || Same(m.Audience, user)).Select(m => string.Join(";", m.Id, m.Level, m.Date, m.Title, m.Text)));
        #endregion
    }
}
