// Stand-in for the BarcodeLib library, which NuGet does not serve here. Written from its callers
// in VPTPlus (FrmMain's ticket code) and holding only the members they use; the bars are drawn by
// ZXing.Net's EAN-13 writer into a System.Drawing bitmap.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using ZXing;
using ZXing.Common;

namespace BarcodeLib
{
    public enum TYPE { EAN13 }

    public enum SaveTypes { PNG }

    public class Barcode
    {
        private string m_data = null;

        /// <summary>Altezza e larghezza in pixel; FrmMain le legge prima di impostarle.</summary>
        public int Height { get; set; } = 150;
        public int Width { get; set; } = 300;

        /// <summary>Scrive le cifre sotto le barre; vale al momento di Encode e di SaveImage.</summary>
        public bool IncludeLabel { get; set; }

        /// <summary>
        /// Codifica 12 cifre (la tredicesima di controllo viene calcolata) o 13 cifre (controllate).
        /// Qualsiasi altro codice lancia un'eccezione.
        /// </summary>
        public Image Encode(TYPE type, string data)
        {
            if (data == null || !Regex.IsMatch(data, "^[0-9]{12,13}$"))
                throw new ArgumentException("Codice EAN-13 non valido: servono 12 o 13 cifre");
            m_data = data;
            return Draw();
        }

        /// <summary>
        /// Salva l'ultimo codice passato a Encode, ridisegnato con Height, Width e IncludeLabel attuali.
        /// </summary>
        public void SaveImage(string path, SaveTypes type)
        {
            if (m_data == null) throw new InvalidOperationException("Nessun codice da salvare: chiamare prima Encode");
            using (Image img = Draw()) img.Save(path, ImageFormat.Png);
        }

        private Bitmap Draw()
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.EAN_13,
                Options = new EncodingOptions { Height = Height, Width = Width, PureBarcode = !IncludeLabel }
            };
            return writer.Write(m_data);
        }
    }
}
