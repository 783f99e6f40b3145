/*
 * Collects and checks the data for a vehicle payment slip in a Windows Forms user control. The
 * constructor fills the boxes from a 19-field string split on "|s3p|", turning amounts from
 * thousandths strings into two-decimal text. IsOk checks the boxes in a fixed order. When every
 * check passes, it rebuilds a 19-field string in the same field order into m_result, with amounts
 * turned back into thousandths by getMillis and the total in m_value. TextChanged handlers filter
 * typed characters and keep txEuro equal to the sum of the three amount boxes, while the picker
 * buttons fill coded fields from dialog choices. Callers should read m_result and m_value only
 * after IsOk returns an empty string.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    public partial class vwERBOL6 : UserControl
    {
        /// <summary>
        /// An empty parms, or one that does not split into exactly 19 fields, leaves the designer
        /// defaults in place: Tipo "F", amounts "0,00" and Scadenza "MMAAAA". InitializeComponent
        /// has already wired the TextChanged handlers, so every assignment below runs through the
        /// same filters as typing.
        /// </summary>
        public vwERBOL6(string parms)
        {
            InitializeComponent();

            if (!parms.Equals(""))
            {
                string[] sep = { "|s3p|" };
                string[] items = parms.Split(sep, StringSplitOptions.None);
                // Field order: 0 txCC, 1 txEuro, 2 txTipo, 3 txIntestato, 4 txEseguito, 5
                // txViaPiazza, 6 txCap, 7 txLocalita, 8 txProv, 9 txRiduzione, 10 txTarga, 11
                // txCodFisc, 12 txCategoria, 13 month, 14 year, 15 txValidita, 16 to 18 the three
                // amounts for txImpTas, txImpSan and txImpInt.
                if (items.Length == 19)
                {
                    txCC.Text = items[0];
                    txEuro.Text = setMillis(items[1]);
                    txTipo.Text = items[2];
                    // Each '+' in these text fields is turned into a space before display.
                    txIntestato.Text = items[3].Replace('+', ' ');
                    txEseguito.Text = items[4].Replace('+', ' ');
                    txViaPiazza.Text = items[5].Replace('+', ' ');
                    txCap.Text = items[6];
                    txLocalita.Text = items[7].Replace('+', ' ');
                    txProv.Text = items[8];
                    txRiduzione.Text = items[9].Replace('+', ' ');
                    txTarga.Text = items[10].Replace('+', ' ');
                    txCodFisc.Text = items[11].Replace('+', ' ');
                    txCategoria.Text = items[12];
                    // The month is padded to two digits so txScadenza holds MMAAAA, e.g. "3" and
                    // "2025" give "032025". A month of any other length leaves the existing text
                    // in place, and the year is then appended to it.
                    if (items[13].Length == 2) txScadenza.Text = items[13];
                    else if (items[13].Length == 1) txScadenza.Text = "0" + items[13];
                    txScadenza.Text += items[14];
                    txValidita.Text = items[15];
                    string imp = items[16];
                    // Empty amounts become "0", which setMillis pads to "0000" and shows as zero
                    // with two decimals.
                    if (imp.Equals("")) imp = "0";
                    string san = items[17];
                    if (san.Equals("")) san = "0";
                    string int_ = items[18];
                    if (int_.Equals("")) int_ = "0";
                    // Each of these assignments that changes a box fires its handler, which
                    // recomputes txEuro through setTotal, so the sum replaces the value from
                    // items[1]. If all three stay at "0,00", no event fires and items[1] remains
                    // in txEuro.
                    txImpTas.Text = setMillis(imp);
                    txImpSan.Text = setMillis(san);
                    txImpInt.Text = setMillis(int_);
                }
            }
        }

        /// <summary>
        /// Returns the message of the first failing check, or "" when every check passes. Only in
        /// that case are m_value and m_result rebuilt; otherwise they keep their previous values.
        /// </summary>
        public string IsOk()
        {
            string error = "";
            int validity = -1;
            try
            {
                // A non-integer or empty txValidita leaves validity at -1, which the validity
                // check below rejects.
                validity = Convert.ToInt32(txValidita.Text);
            }
            catch (Exception) { }

            // The checks run in this order and stop at the first failure. Category and type are
            // compared case-insensitively, against the same single letters the picker buttons
            // write.
            if (txCC.Text.Length < 3) error = "Inserire numero CC";
            else if (txEuro.Text.Length == 0) error = "Inserire importo";
            else if (txTarga.Text.Length < 5 || txTarga.Text.Length > 8) error = "Inserire targa veicolo";
            else if (!txCategoria.Text.ToUpper().Equals("A") && !txCategoria.Text.ToUpper().Equals("M")) error = "Per categoria inserire: A = Autoveicolo M = Motoveicolo";
            else if (txIntestato.Text.Length == 0) error = "Inserire intestatario";
            else if (!txTipo.Text.ToUpper().Equals("F") && !txTipo.Text.ToUpper().Equals("G")) error = "Per tipo intestatario inserire: F = persona fisica G = persona giuridica";
            else if (txCodFisc.Text.Length == 0) error = "Inserire codice fiscale intestatario";
            else if (txScadenza.Text.Equals("MMAAAA") || txScadenza.Text.Length != 6) error = "Inserire scadenza bollo nel formato MMAAAA (M mese A anno)";
            else if (txRiduzione.Text.Equals("")) error = "Inserire riduzione";
            else if (validity < 1) error = "Inserire mesi validita' (dato mancante o non corretto)";
            else if (txImpTas.Text.Equals("")) error = "Inserire importo Tassa";
            else if (txImpSan.Text.Equals("")) error = "Inserire importo Sanzione";
            else if (txImpInt.Text.Equals("")) error = "Inserire importo Interessi";
            else if (txEseguito.Text.Length < 5) error = "Inserire nome e cognome ordinante";
            else if (txViaPiazza.Text.Length < 5) error = "Inserire indirizzo ordinante";
            else if (txCap.Text.Length != 5) error = "Inserire CAP ordinante";
            else if (txLocalita.Text.Length < 3) error = "Inserire localita' ordinante";
            else if (txProv.Text.Length != 2) error = "Inserire provincia ordinante";
            else if (txEuro.Text.Equals("0.00") || txEuro.Text.Equals("0,00") || txEuro.Text.Equals("0")) error = "Inserire importo";
            else
            {
                // Amounts are sent as thousandths without a separator, e.g. "12,50" becomes
                // "12500".
                string euro = txEuro.Text;
                euro = getMillis(euro);
                m_value = euro;

                string tasse = txImpTas.Text;
                tasse = getMillis(tasse);
                string sanz = txImpSan.Text;
                sanz = getMillis(sanz);
                string inter = txImpInt.Text;
                inter = getMillis(inter);
                string reduction = "  ";
                if (!txRiduzione.Text.Equals("")) reduction = txRiduzione.Text;
                string month = txScadenza.Text.Substring(0, 2);
                // Drops the leading zero from the month, e.g. "032025" gives month "3" and year
                // "2025". This undoes the padding the constructor adds.
                if (month.StartsWith("0"))
                    month = month.Substring(1, 1);                
                // The year is the last four characters; the length check above guarantees exactly
                // six.
                string year = txScadenza.Text.Substring(2, 4);                

                // The fields follow the constructor's input order, so a result can be passed back
                // as parms. Text fields are trimmed, and the month carries no leading zero.
                m_result = txCC.Text.Trim() + "|s3p|" + euro + "|s3p|" + txTipo.Text.Trim() + "|s3p|" + txIntestato.Text.Trim() +
                           "|s3p|" + txEseguito.Text.Trim() + "|s3p|" + txViaPiazza.Text.Trim() + "|s3p|" + txCap.Text + "|s3p|" +
                           txLocalita.Text.Trim() + "|s3p|" + txProv.Text + "|s3p|" + reduction + "|s3p|" + txTarga.Text.Trim() + "|s3p|" +
                           txCodFisc.Text.Trim() + "|s3p|" + txCategoria.Text.ToUpper () + "|s3p|" + month + "|s3p|" + year + "|s3p|" +
                           txValidita.Text + "|s3p|" + tasse + "|s3p|" + sanz + "|s3p|" + inter;
            }

            return error;
        }

        /// <summary>
        /// Turns a decimal string into thousandths without a separator by padding the fraction to
        /// three digits. For example, "12" gives "12000", "12,5" gives "12500", and "12.50" gives
        /// "12500". Only the text before the first separator and the text after it are measured.
        /// </summary>
        private string ToThousandths(string value)
        {
            value = value.Replace(".", ",");
            if (!value.Contains(","))
                value += "000";
            else
            {
                string[] parts = value.Split(',');
                if (parts[0].Length == 0) value += "0";
                if (parts[1].Length == 0) value += "000";
                else if (parts[1].Length == 1) value += "00";
                else if (parts[1].Length == 2) value += "0";
                else if (parts[1].Length > 2) value = value.Substring(0, parts[0].Length + 3);
                value = value.Replace(",", "");
            }

            return value;
        }

        /// <summary>
        /// Puts the caret at the start of txCC, with nothing selected, when the control loads.
        /// </summary>
        private void vwERBOL6_Load(object sender, EventArgs e)
        {
            txCC.Select(0, 0);
        }

        private void setTotal()
        {
            double tax = Convert.ToDouble(txImpTas.Text);
            double san = Convert.ToDouble(txImpSan.Text);
            double inter = Convert.ToDouble(txImpInt.Text);
            double total = tax + san + inter;
            txEuro.Text = total.ToString("0.00");
        }

        /// <summary>
        /// Turns an amount into a thousandths string: format it with two decimals, drop the
        /// separator, append a zero, then strip leading zeros. "12,5" gives "1250" plus "0", which
        /// is "12500". "0,05" gives "0050", then "50". Zero gives "0000", which stripping empties,
        /// so the fallback "0000" is returned.
        /// </summary>
        private string getMillis(string val)
        {
            double number = Convert.ToDouble(val);
            string output = number.ToString("0.00");
            string result = output.Replace(".", "").Replace(",", "") + "0";

            while (result.StartsWith("0"))
            {
                result = result.Substring(1);
            }

            if (result.Equals("")) result = "0000";

            return result;
        }

        /// <summary>
        /// Reverses getMillis: left-pads to at least four digits, puts a comma before the last
        /// three, then parses and reformats to two decimals. Under a comma-decimal culture, "12500"
        /// becomes "12,500" and shows as "12,50", while "50" becomes "0,050" and shows as "0,05".
        /// The "0.00" format rounds away the third decimal.
        /// </summary>
        private string setMillis(string val)
        {
            while (val.Length < 4)
            {
                val = "0" + val;
            }
            string value = val.Insert(val.Length - 3, ",");
            double number = Convert.ToDouble(value);
            string result = number.ToString("0.00");
            return result;
        }

        /// <summary>
        /// If the sum cannot be computed, this box is reset to "0". That assignment fires this
        /// handler again before the retry, so clearing the box yields "0" and a recomputed total.
        /// </summary>
        private void txImpTas_TextChanged(object sender, EventArgs e)
        {
            try
            {
                setTotal();
            }
            catch (Exception)
            {
                txImpTas.Text = "0";
                setTotal();
            }
        }

        /// <summary>
        /// Same reset-and-retry pattern as txImpTas_TextChanged, applied to txImpSan.
        /// </summary>
        private void txImpSan_TextChanged(object sender, EventArgs e)
        {
            try
            {
                setTotal();
            }
            catch (Exception)
            {
                txImpSan.Text = "0";
                setTotal();
            }
        }

        /// <summary>
        /// Same reset-and-retry pattern as txImpTas_TextChanged, applied to txImpInt.
        /// </summary>
        private void txImpInt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                setTotal();
            }
            catch (Exception)
            {
                txImpInt.Text = "0";
                setTotal();
            }
        }

        /// <summary>
        /// Any text that is not a whole Int32, such as "1a" or "-", clears the whole box, not just
        /// the last character. "-3" parses and stays, and IsOk rejects it later.
        /// </summary>
        private void txValidita_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Convert.ToInt32(txValidita.Text);
            }
            catch (Exception)
            {
                txValidita.Text = "";
            }
        }

        /// <summary>
        /// Shows a choice dialog and stores the first letter of the picked label, "A" or "M", which
        /// is what IsOk accepts. "ERRORE" or an empty choice counts as no selection: the box is
        /// cleared and the button text turns white. A pick turns it green.
        /// </summary>
        private void btCategoria_Click(object sender, EventArgs e)
        {
            FrmChoice choice = new FrmChoice("Categoria Veicolo", "Autovettura|s3p|Motoveicolo");
            choice.ShowDialog();
            string res = choice.m_choice;
            if (!res.Equals("ERRORE") && !res.Equals(""))
            {
                txCategoria.Text = res.Substring(0, 1);
                btCategoria.ForeColor = Color.FromArgb(255, 0, 192, 0);
            }
            else
            {
                btCategoria.ForeColor = Color.White;
                txCategoria.Text = "";
            }
            if (choice != null) choice.Dispose();
        }

        /// <summary>
        /// Maps the picked label to "F" or "G"; a cancelled or failed choice clears the box as in
        /// btCategoria_Click.
        /// </summary>
        private void btTipo_Click(object sender, EventArgs e)
        {
            FrmChoice choice = new FrmChoice("Tipo Intestatario", "Persona Fisica|s3p|Persona Giuridica");
            choice.ShowDialog();
            string res = choice.m_choice;
            if (!res.Equals("ERRORE") && !res.Equals(""))
            {
                if (res.Equals("Persona Fisica")) txTipo.Text = "F";
                else if (res.Equals("Persona Giuridica")) txTipo.Text = "G";
                btTipo.ForeColor = Color.FromArgb(255, 0, 192, 0);
            }
            else
            {
                btTipo.ForeColor = Color.White;
                txTipo.Text = "";
            }
            if (choice != null) choice.Dispose();
        }

        /// <summary>
        /// Maps each label to a two-digit code by its position in the list, from "00" for none to
        /// "09". A result that matches no label leaves the box unchanged, while the button still
        /// turns green.
        /// </summary>
        private void btRiduzione_Click(object sender, EventArgs e)
        {
            string list = "Nessuna Riduzione|s3p|Autovetture servizio pubblico da piazza|s3p|"+
                "Autoveicoli GPL esclusivo|s3p|Autoveicoli metano esclusivo|s3p|Autoveicoli motore elettrico|s3p|"+
                "Autoveicoli di peso < 12t|s3p|Autovetture noleggio da rimessa|s3p|Autovettura scuola guida|s3p|" +
                "Autobus noleggio da rimessa|s3p|Autobus servizio pubblico di linea";
            FrmChoice choice = new FrmChoice("Riduzione prevista", list);
            choice.ShowDialog();
            string res = choice.m_choice;
            if (!res.Equals("ERRORE") && !res.Equals(""))
            {
                if (res.Equals("Nessuna Riduzione")) txRiduzione.Text = "00";
                else if (res.Equals("Autovetture servizio pubblico da piazza")) txRiduzione.Text = "01";
                else if (res.Equals("Autoveicoli GPL esclusivo")) txRiduzione.Text = "02";
                else if (res.Equals("Autoveicoli metano esclusivo")) txRiduzione.Text = "03";
                else if (res.Equals("Autoveicoli motore elettrico")) txRiduzione.Text = "04";
                else if (res.Equals("Autoveicoli di peso < 12t")) txRiduzione.Text = "05";
                else if (res.Equals("Autovetture noleggio da rimessa")) txRiduzione.Text = "06";
                else if (res.Equals("Autovettura scuola guida")) txRiduzione.Text = "07";
                else if (res.Equals("Autobus noleggio da rimessa")) txRiduzione.Text = "08";
                else if (res.Equals("Autobus servizio pubblico di linea")) txRiduzione.Text = "09";
                btRiduzione.ForeColor = Color.FromArgb(255, 0, 192, 0);
            }
            else
            {
                btRiduzione.ForeColor = Color.White;
                txRiduzione.Text = "";
            }
            if (choice != null) choice.Dispose();
        }

        /// <summary>
        /// Opens an external calculation web page through the system's default handler.
        /// </summary>
        private void btAci_Click(object sender, EventArgs e)
        {
            Process.Start("https://online.aci.it/acinet/calcolobollo/#inizio-pagina");
        }

        /// <summary>
        /// Opens a second external calculation web page the same way.
        /// </summary>
        private void btAE_Click(object sender, EventArgs e)
        {
            Process.Start("http://www1.agenziaentrate.gov.it/servizi/bollo/calcolo/RichiestaPagamentoSemplice.htm");
        }

        /// <summary>
        /// The dialog returns '#'-separated fields, and fields 1 and 2 fill txCC and txIntestato. A
        /// non-empty result therefore needs at least three fields, or the indexing throws.
        /// </summary>
        private void btPayment_Click(object sender, EventArgs e)
        {
            FrmChoiceBollo choice = new FrmChoiceBollo();
            choice.ShowDialog();
            if (!choice.m_choice.Equals(""))
            {                
                string[] items = choice.m_choice.Split('#');
                txCC.Text = items[1];
                txIntestato.Text = items[2];
            }
            choice.Dispose();
            choice = null;
        }

        /// <summary>
        /// txEuro is disabled, so only code writes it. The text is kept when it has at most one
        /// separator ('.' or ',') and each part is plain digits. NumberStyles.None rejects signs
        /// and spaces, and a part too large for Int32 also throws. "111,75" passes; "1.2.3" or "-5"
        /// clears the box; an empty side, as in "12,", counts as "0".
        /// </summary>
        private void txEuro_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string amount = txEuro.Text;
                amount = amount.Replace(".", ",");
                string[] parts = amount.Split(',');
                if (parts.Length < 3)
                {
                    for (int i = 0; i < parts.Length; i++)
                    {
                        string value = parts[i];
                        if (value.Length == 0) value = "0";
                        Int32.Parse(value, System.Globalization.NumberStyles.None);
                    }
                }
                else txEuro.Text = "";
            }
            catch (Exception)
            {
                txEuro.Text = "";
            }
        }

        /// <summary>
        /// Shared by the free-text boxes, and only the last character is examined. An accented
        /// vowel found by AccentOK, or a character outside CharsOK's list, is removed and the caret
        /// is moved to the end. Removing it fires this handler again, which then checks the new
        /// last character.
        /// </summary>
        private void text_TextChanged(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            bool error = false;
            if (box.Text.Length > 0)
            {
                if (!AccentOK(box.Text).Equals(""))
                    error = true;

                else if (CharsOK(box.Text) == false)
                    error = true;
            }
            if (error)
            {
                box.Text = box.Text.Substring(0, box.Text.Length - 1);
                box.SelectionStart = box.Text.Length;
            }
        }

        /// <summary>
        /// Digit-only filter for txCap and txCC: a trailing non-digit is removed and the caret
        /// moved to the end. Empty text passes.
        /// </summary>
        private void number_TextChanged(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (DigitOK(box.Text) == false)
            {
                box.Text = box.Text.Substring(0, box.Text.Length - 1);
                box.SelectionStart = box.Text.Length;
            }
        }

        /// <summary>
        /// Returns true for empty text, or when the last character, upper-cased, is a space, a
        /// Latin letter, a digit or one of the listed punctuation marks. Lower-case letters
        /// therefore pass too.
        /// </summary>
        private bool CharsOK(string text)
        {
            bool retVal = false;

            if (text.Length > 0)
            {
                string last = text.Substring(text.Length - 1).ToUpper();
                if (last.Equals(" ") || last.Equals("A") || last.Equals("B") || last.Equals("C") ||
                    last.Equals("D") || last.Equals("E") || last.Equals("F") || last.Equals("G") ||
                    last.Equals("H") || last.Equals("I") || last.Equals("J") || last.Equals("K") ||
                    last.Equals("L") || last.Equals("M") || last.Equals("N") || last.Equals("O") ||
                    last.Equals("P") || last.Equals("Q") || last.Equals("R") || last.Equals("S") ||
                    last.Equals("T") || last.Equals("U") || last.Equals("V") || last.Equals("W") ||
                    last.Equals("X") || last.Equals("Y") || last.Equals("Z") || last.Equals("0") ||
                    last.Equals("1") || last.Equals("2") || last.Equals("3") || last.Equals("4") ||
                    last.Equals("5") || last.Equals("6") || last.Equals("7") || last.Equals("8") ||
                    last.Equals("9") || last.Equals("!") || last.Equals("(") || last.Equals(")") ||
                    last.Equals("*") || last.Equals("+") || last.Equals(",") || last.Equals("-") ||
                    last.Equals(".") || last.Equals(";") || last.Equals("<") || last.Equals("=") ||
                    last.Equals(">") || last.Equals("@") || last.Equals("[") || last.Equals("]") ||
                    last.Equals("{") || last.Equals("}"))
                {
                    retVal = true;
                }
            }
            else
                retVal = true;

            return retVal;
        }

        /// <summary>
        /// Returns true for empty text or when the last character is an ASCII digit from 0 to 9.
        /// </summary>
        private bool DigitOK(string text)
        {
            bool retVal = false;

            if (text.Length > 0)
            {
                string last = text.Substring(text.Length - 1).ToUpper();
                if (last.Equals("0") || last.Equals("1") || last.Equals("2") || last.Equals("3") ||
                     last.Equals("4") || last.Equals("5") || last.Equals("6") || last.Equals("7") ||
                     last.Equals("8") || last.Equals("9"))
                {
                    retVal = true;
                }
            }
            else
                retVal = true;

            return retVal;
        }

        /// <summary>
        /// Returns the unaccented vowel for a trailing grave- or acute-accented vowel, keeping its
        /// case, so "è" gives "e"; any other character gives "". text_TextChanged only checks
        /// whether the result is non-empty, so the accented character is removed, not replaced.
        /// </summary>
        private string AccentOK(string text)
        {
            string accentChange = "";
            if (text.Length > 0)
            {
                string last = text.Substring(text.Length - 1);
                if (last.Equals("à") || last.Equals("á")) accentChange = "a";
                else if (last.Equals("è") || last.Equals("é")) accentChange = "e";
                else if (last.Equals("ì") || last.Equals("í")) accentChange = "i";
                else if (last.Equals("ò") || last.Equals("ó")) accentChange = "o";
                else if (last.Equals("ù") || last.Equals("ú")) accentChange = "u";

                else if (last.Equals("À") || last.Equals("Á")) accentChange = "A";
                else if (last.Equals("È") || last.Equals("É")) accentChange = "E";
                else if (last.Equals("Ì") || last.Equals("Í")) accentChange = "I";
                else if (last.Equals("Ò") || last.Equals("Ó")) accentChange = "O";
                else if (last.Equals("Ù") || last.Equals("Ú")) accentChange = "U";
            }
            else
                accentChange = "";

            return accentChange;
        }
    }
}
