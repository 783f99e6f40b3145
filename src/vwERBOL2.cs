/*
 * Builds a payment form with an account number, amount, code, reason, payer name and address. The
 * constructor can prefill it from nine fields joined by "|s3p|", and SetBarcode can fill the
 * account, code and amount from scanned values. As the user types, TextChanged handlers strip a
 * trailing character that is not allowed, or clear the amount box. IsOk checks the fields in a
 * fixed order. When every check passes, it stores the amount in m_value and all nine fields, in
 * the order the constructor reads them, in m_result.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace SelteRio
{
    public partial class vwERBOL2 : UserControl
    {
        /// <summary>
        /// Set only when IsOk returns an empty string. A failed check leaves the previous value in
        /// place.
        /// </summary>
        public string m_result = "";
        /// <summary>
        /// The amount in IsOk's format: digits only, with three decimal places. For example, 12,34
        /// becomes "12340".
        /// </summary>
        public string m_value = "";

        public vwERBOL2(string parms)
        {
            InitializeComponent();

            // An empty parms leaves every field blank.
            if (!parms.Equals(""))
            {
                //parametri di input: CC|s3p|importo|s3p|CI|s3p|CAUSALE|s3p|NOME_ESECUTORE+COGNOME_ESECUTORE|s3p|INDIRIZZO|s3p|CAP|s3p|LOCALITA|s3p|PROV    
                string[] parameters = parms.Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);
                if (parameters.Length == 9)
                {
                    // Each assignment below fires that box's TextChanged filter, so a value that
                    // ends in a rejected character is cut back.
                    txCC.Text = parameters[0];
                    // The amount arrives in the form IsOk produces, with one digit beyond cents.
                    // For example, "12340" loses its last digit to become "1234", and a comma
                    // before the last two digits gives "12,34".
                    string importo = parameters[1].Substring(0, parameters[1].Length - 1);
                    txEuro.Text = importo.Insert(importo.Length - 2, ",");
                    txCI.Text = parameters[2];
                    txCausale.Text = parameters[3];
                    // The payer field is surname+name, the same order IsOk writes in name.
                    string[] s = parameters[4].Split('+');
                    // A payer field without exactly one '+' leaves both name boxes blank.
                    if (s.Length == 2)
                    {
                        txName.Text = s[1];
                        txSurname.Text = s[0];
                    }
                    // '+' stands for a space in the address and locality fields.
                    txViaPiazza.Text = parameters[5].Replace('+', ' ');
                    txCap.Text = parameters[6];
                    txLocalita.Text = parameters[7].Replace('+', ' ');
                    txProv.Text = parameters[8];
                }
            }
        }

        public string IsOk()
        {
            // Returns the message for the first check that fails. An empty string means every
            // check passed and both result fields were rebuilt.
            string result = "";

            if (txCC.Text.Length < 3)
                result = "Inserire numero CC";
            else if (txEuro.Text.Length == 0)
                result = "Inserire importo";
            else if (txName.Text.Length < 3)
                result = "Inserire nome dell'esecutore";
            else if (txSurname.Text.Length < 3)
                result = "Inserire cognome dell'esecutore";
            else if (txViaPiazza.Text.Length == 0)
                result = "Inserire indirizzo";
            else if (txCap.Text.Length != 5)
                result = "Inserire CAP corretto";
            else if (txLocalita.Text.Length == 0)
                result = "Inserire localita'";
            else if (txProv.Text.Length != 2)
                result = "Inserire provincia";
            else if (txCausale.Text.Length < 5)
                result = "Inserire causale";
            else if (txCI.Text.Length == 0)
                result = "Inserire codice identificativo";
            else if (!VerifyCI(txCI.Text))
            {
                result = "Codice Identificativo Errato";
            }
            else
            {
                // The amount is rewritten with three decimals and no separator, truncated rather
                // than rounded. "12" becomes "12000", ".5" becomes "0,500" and then "0500", and
                // "12,345" is cut to "12,34" plus "0", giving "12340".
                string val = txEuro.Text;
                val = val.Replace(".", ",");
                if (!val.Contains(",")) val += "000";
                else
                {
                    string[] parts = val.Split(',');
                    // A leading separator gets a zero integer part.
                    if (parts[0].Length == 0)
                    {
                        val = "0" + val;
                        parts[0] = "0";
                    }
                    // A trailing separator, as in "12,", gets all three zeros.
                    if (parts[1].Length == 0) val += "000";
                    else if (parts[1].Length == 1) val += "00";
                    else if (parts[1].Length == 2) val += "0";
                    else if (parts[1].Length > 2) val = val.Substring(0, val.IndexOf(',') + 3) + "0";
                    val = val.Replace(",", "");
                }
                m_value = val;
                string name = txSurname.Text.Trim() + "+" + txName.Text.Trim();
                // Spaces in the address and locality are kept here. Only the constructor maps '+'
                // back to spaces.
                m_result = txCC.Text.Trim() + "|s3p|" + val + "|s3p|" +
                    txCI.Text.Trim() + "|s3p|" + txCausale.Text.Trim() + "|s3p|" +
                    name + "|s3p|" +
                    txViaPiazza.Text.Trim() + "|s3p|" +
                    txCap.Text.Trim() + "|s3p|" + txLocalita.Text.Trim() + "|s3p|" + txProv.Text.Trim();
            }
            return result;
        }

        public void SetBarcode(string cc, string importo, string codice, string tipo)
        {
            // Leading zeros are stripped, so an all-zero account ends up empty.
            while (cc.StartsWith("0"))
                cc = cc.Substring(1);
            // Setting Text fires number_TextChanged, which checks only the last character.
            txCC.Text = cc;
            txCI.Text = codice;
            while (importo.StartsWith("0"))
                importo = importo.Substring(1);
            // The amount arrives as cents with leading zeros. For example, "000001234" becomes
            // "1234" and then "12,34". An amount below one euro is padded back to three digits,
            // so "000000005" becomes "005" and then "0,05".
            importo = importo.PadLeft(3, '0');
            importo = importo.Insert(importo.Length-2, ",");
            txEuro.Text = importo;
            // After the scanned fields are filled, focus moves to the payer's name.
            txName.Focus();
        }

        private void vwERBOL2_Load(object sender, EventArgs e)
        {
            // Puts the caret at the start of the box with nothing selected.
            txCC.Select(0, 0);
        }

        private void txEuro_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string val = txEuro.Text;
                val = val.Replace(".", ",");
                string[] parts = val.Split(',');
                // At most one decimal separator is allowed, with '.' treated as ','.
                // Int32.Parse is called only so that it throws on anything but digits, and the catch
                // clears the field.
                if (parts.Length < 3)
                {
                    for (int i = 0; i < parts.Length; i++)
                    {
                        string s = parts[i];
                        // An empty part stands for zero, so "12," or ",5" passes while the user is
                        // still typing.
                        if (s.Length == 0) s = "0";
                        // NumberStyles.None admits no sign, whitespace or separator, so any such
                        // character throws.
                        Int32.Parse(s, System.Globalization.NumberStyles.None);
                    }
                }
                else
                    txEuro.Text = "";
            }
            catch (Exception)
            {
                // A bad character clears the whole field, not just the last character. Setting the
                // field to empty re-enters this handler, and it passes there because a lone empty
                // part counts as zero.
                txEuro.Text = "";
            }
        }

        private void text_TextChanged(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            bool delete = false;
            // Only the last character is tested. An accented vowel is refused even though AccentOK
            // returns its plain letter, because this handler only checks whether that result is
            // empty.
            if (t.Text.Length > 0)
            {
                if (!AccentOK(t.Text).Equals(""))
                    delete = true;
                else if (!CharsOK(t.Text))
                    delete = true;
            }
            if (delete)
            {
                // Assigning Text raises this handler again. Rejected trailing characters are
                // therefore removed one at a time until the last one passes or the box is empty.
                // Moving SelectionStart keeps the caret at the end.
                t.Text = t.Text.Substring(0, t.Text.Length - 1);
                t.SelectionStart = t.Text.Length;
            }
        }

        private void number_TextChanged(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            // DigitOK accepts an empty text, so Substring never runs on an empty box.
            if (!DigitOK(t.Text))
            {
                t.Text = t.Text.Substring(0, t.Text.Length - 1);
                t.SelectionStart = t.Text.Length;
            }
        }

        private bool CharsOK(string text)
        {
            bool result = false;
            if (text.Length > 0)
            {
                // Uppercasing lets lowercase letters match the list. Only a space, A to Z, digits
                // and the listed punctuation pass, so an accented letter fails.
                string val = text.Substring(text.Length - 1).ToUpper();
                if (val.Equals(" ") ||
                    val.Equals("A") || val.Equals("B") || val.Equals("C") ||
                    val.Equals("D") || val.Equals("E") || val.Equals("F") ||
                    val.Equals("G") || val.Equals("H") || val.Equals("I") ||
                    val.Equals("J") || val.Equals("K") || val.Equals("L") ||
                    val.Equals("M") || val.Equals("N") || val.Equals("O") ||
                    val.Equals("P") || val.Equals("Q") || val.Equals("R") ||
                    val.Equals("S") || val.Equals("T") || val.Equals("U") ||
                    val.Equals("V") || val.Equals("W") || val.Equals("X") ||
                    val.Equals("Y") || val.Equals("Z") ||
                    val.Equals("0") || val.Equals("1") || val.Equals("2") || 
                    val.Equals("3") || val.Equals("4") || val.Equals("5") || 
                    val.Equals("6") || val.Equals("7") || val.Equals("8") || val.Equals("9") ||
                    val.Equals("!") || val.Equals("(") || val.Equals(")") || val.Equals("*") ||
                    val.Equals("+") || val.Equals(",") || val.Equals("-") || val.Equals(".") || 
                    val.Equals(";") || val.Equals("<") || val.Equals("=") || val.Equals(">") ||
                    val.Equals("@") || val.Equals("[") || val.Equals("]") || val.Equals("{") || val.Equals("}"))
                {
                    result = true;
                }
            }
            else
                result = true;
            return result;
        }

        /// <summary>
        /// Like CharsOK, it looks only at the last character, allows 0 to 9 and treats an empty
        /// text as valid.
        /// </summary>
        private bool DigitOK(string text)
        {
            bool result = false;
            if (text.Length > 0)
            {
                string val = text.Substring(text.Length - 1).ToUpper();
                if (val.Equals("0") || val.Equals("1") || val.Equals("2") ||
                    val.Equals("3") || val.Equals("4") || val.Equals("5") ||
                    val.Equals("6") || val.Equals("7") || val.Equals("8") || val.Equals("9"))
                {
                    result = true;
                }
            }
            else
                result = true;
            return result;
        }

        /// <summary>
        /// Returns the plain vowel, in the same case, for a trailing grave or acute vowel, and an
        /// empty string for anything else.
        /// </summary>
        private string AccentOK(string text)
        {
            string result = "";
            if (text.Length > 0)
            {
                string val = text.Substring(text.Length - 1);
                if (val.Equals("à") || val.Equals("á")) result = "a";
                else if (val.Equals("è") || val.Equals("é")) result = "e";
                else if (val.Equals("ì") || val.Equals("í")) result = "i";
                else if (val.Equals("ò") || val.Equals("ó")) result = "o";
                else if (val.Equals("ù") || val.Equals("ú")) result = "u";
                else if (val.Equals("À") || val.Equals("Á")) result = "A";
                else if (val.Equals("È") || val.Equals("É")) result = "E";
                else if (val.Equals("Ì") || val.Equals("Í")) result = "I";
                else if (val.Equals("Ò") || val.Equals("Ó")) result = "O";
                else if (val.Equals("Ù") || val.Equals("Ú")) result = "U";
            }
            return result;
        }
        /// <summary>
        /// The last two digits are a check number equal to the rest of the code modulo 93. For
        /// "10007", 100 % 93 = 7 and the suffix "07" parses to 7, so the code is valid.
        /// </summary>
        private bool VerifyCI(string ci)
        {
            bool result = false;
            // Under three characters there is no prefix to check against.
            if (ci.Length < 3)
                return result;
            // Convert.ToInt64 throws on a non-digit prefix, and such a code is refused. With txCI
            // limited to 18 characters, the prefix has at most 16 digits, which fits in a long.
            try
            {
                long lparte1 = Convert.ToInt64(ci.Substring(0, ci.Length - 2));

                int ncicalc = (int)(lparte1 % 93);
                int ncin = Convert.ToInt32(ci.Substring(ci.Length - 2));
                result = (ncicalc == ncin);
            }
            catch (FormatException)
            {
            }
            return result;
        }

    }
}
