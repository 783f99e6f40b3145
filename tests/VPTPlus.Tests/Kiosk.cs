// Test harness: a real FrmMain run from a temporary program folder whose sin.fo points at the stand-in
// card service, started in-process on a free 127.0.0.1 port. Modal forms are answered from a WinForms
// Timer as a user would: message boxes are recorded and closed, other forms are handed to the
// answers the test queued (FrmLoading closes by itself).
extern alias cardsvc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SelteRio;
using Server = cardsvc::SelteRio.CardService.Server;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace VPTPlus.Tests
{
    public sealed class Kiosk : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly Server Service;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "vptplus-" + Guid.NewGuid().ToString("N"));
        public FrmMain Main;
        /// <summary>Texts of the message boxes shown so far, in order.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>Buttons to press on the next message boxes, in order (otherwise they are closed).</summary>
        public readonly Queue<DialogResult> Replies = new Queue<DialogResult>();
        readonly Queue<KeyValuePair<Type, Action<Form>>> m_answers = new Queue<KeyValuePair<Type, Action<Form>>>();
        readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 100 };
        readonly string m_oldDir = Directory.GetCurrentDirectory();

        Kiosk(string seed)
        {
            Service = seed == null ? new Server() : new Server(seed);
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Directory.CreateDirectory(Dir);
            // The program's folder is that of Application.ExecutablePath, under Mono the first command-line argument
            string[] args = Environment.GetCommandLineArgs();
            args[0] = Path.Combine(Dir, "VPTPlus.exe");
            mono_runtime_set_main_args(args.Length, args);
            Server.WriteConfig(Dir, port);
            Service.Start(port);
            Directory.SetCurrentDirectory(Dir);
            m_timer.Tick += delegate { Tick(); };
            m_timer.Start();
        }

        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        // Mono posts every async completion to one control made on the first UI thread: so all the
        // tests run, one after the other, on a single STA thread that lives as long as the process.
        static readonly System.Collections.Concurrent.BlockingCollection<Action> s_jobs = new System.Collections.Concurrent.BlockingCollection<Action>();

        static Kiosk()
        {
            Thread t = new Thread(() => { foreach (Action job in s_jobs.GetConsumingEnumerable()) job(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.CurrentCulture = new System.Globalization.CultureInfo("it-IT"); // as the program's start
            t.Start();
        }

        /// <summary>Runs a test on the UI thread with a fresh kiosk; start creates and shows FrmMain;
        /// seed is another seed file for the stand-in (default: its cardservice.txt).</summary>
        public static void Run(Action<Kiosk> test, bool start = true, int seconds = 90, string seed = null)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            s_jobs.Add(() =>
            {
                try
                {
                    using (Kiosk k = new Kiosk(seed))
                    {
                        if (start) k.Start();
                        test(k);
                    }
                }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
            if (!done.Wait(seconds * 1000)) throw new TimeoutException("the test did not end: a modal form was left open");
            if (error != null) throw new Exception(error.Message, error);
        }

        public void Start()
        {
            Main = new FrmMain();
            Main.Show();
            Pump(() => Main.IsDisposed || Main.Visible);
        }

        /// <summary>Logs in through FrmLogin, as the login tile does.</summary>
        public void Login(string user = "mrossi", string password = "rossi1")
        {
            Answer<FrmLogin>(f => { Get<TextBox>(f, "txUser").Text = user; Get<TextBox>(f, "txPass").Text = password; Get<Button>(f, "btOK").PerformClick(); });
            Main.Login("");
            Pump(() => Label("lbCredito").StartsWith("Credito"), 10);
        }

        /// <summary>Queues the answer to the next modal form of type T.</summary>
        public void Answer<T>(Action<T> act) where T : Form
        {
            m_answers.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
        }

        void Tick()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Visible || !f.Modal) continue;
                if (f.GetType().FullName.EndsWith("MessageBoxForm"))
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                    if (Replies.Count > 0) f.DialogResult = Replies.Dequeue(); else f.Close();
                    return;
                }
                if (m_answers.Count > 0 && m_answers.Peek().Key.IsInstanceOfType(f))
                {
                    m_answers.Dequeue().Value(f);
                    return;
                }
            }
        }

        /// <summary>Lets the message loop run until cond holds, at most the given seconds.</summary>
        public bool Pump(Func<bool> cond, int seconds = 5)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!cond() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return cond();
        }

        /// <summary>A private field of an object, e.g. a form's control or FrmMain's current view.</summary>
        public static T Get<T>(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, Any | BindingFlags.DeclaredOnly);
                if (fi != null) return (T)fi.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>Clicks a control as the user does (panel-buttons included).</summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>The text of a label of the side panel.</summary>
        public string Label(string name)
        {
            return Get<Label>(Get<object>(Main, "m_vwInfo"), name).Text;
        }

        /// <summary>The view FrmMain shows in its action panel.</summary>
        public T View<T>() where T : Control
        {
            return Get<Panel>(Main, "pnAction").Controls.OfType<T>().FirstOrDefault();
        }

        public void Dispose()
        {
            m_timer.Stop();
            if (Main != null && !Main.IsDisposed) Main.Dispose();
            Service.Stop();
            Directory.SetCurrentDirectory(m_oldDir);
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
