using System;
using System.Windows.Forms;

namespace SelteRio
{
    static class Program
    {
        /// <summary>
        /// Punto di ingresso dell'applicazione
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Importi e date sono letti e scritti nella cultura italiana, per cui il codice e' scritto
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Con un file di configurazione errato il costruttore chiude (e rilascia) la form
            FrmMain frmMain = new FrmMain();
            if (!frmMain.IsDisposed) Application.Run(frmMain);
        }
    }
}
