/*
 * Shows a form with four boxes: an amount, a numeric code ending in two check digits, a name and a
 * surname. It can be prefilled from a string of fields split by "|s3p|", and it builds a ten-field
 * record in that same layout. TextChanged handlers filter typing: the amount box is cleared when
 * it stops being digits with at most one separator, and the other boxes drop a bad last character.
 * The caller calls IsOk, and only when it returns an empty string are m_result and m_value filled.
 * The amount round-trips: "12340" in the input shows as "12,34", and IsOk turns "12,34" back into
 * "12340".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Net.Security;

using Newtonsoft.Json;

namespace SelteRio
{
    public partial class vwERBOL4 : UserControl
    {
        /// <summary>
        /// Container disposed by Dispose in the designer part.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// m_result and m_value are set only by IsOk when it finds no error, and they keep their
        /// earlier values when it fails.
        /// </summary>
        public String m_result = "";
        public String m_value = "";

        public vwERBOL4(string parms)
        {
            InitializeComponent();

            // An empty string leaves every box blank; otherwise the string is read only when
            // splitting gives exactly ten fields, with empty fields dropped.
            if (!parms.Equals(""))
            {
                string[] values = parms.Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);
                if (values.Length == 10)
                {
                    // The last character of the amount field is dropped and a comma goes before
                    // the last two, so "12340" gives "1234" and then "12,34"; the field needs at
                    // least three characters.
                    string amount = values[1].Substring(0, values[1].Length - 1);
                    txEuro.Text = amount.Insert(amount.Length - 2, ",");
                    txCMAV.Text = values[2];
                    // The name field is "surname+name"; if either part holds a '+', the split
                    // gives more than two parts and both boxes stay empty.
                    string[] nam = values[4].Split(new char[] { '+' });
                    if (nam.Length == 2)
                    {
                        txName.Text = nam[1];
                        txSurname.Text = nam[0];
                    }
                }
            }
        }

        /// <summary>
        /// Returns an Italian error message for the first failed check, in the order amount, code,
        /// name, surname, or an empty string on success; only success sets m_value and m_result.
        /// </summary>
        public string IsOk()
        {
            string ret = "";

            if (txEuro.Text.Length == 0)
                ret = "Inserire importo";
            else if (txCMAV.Text.Length == 0)
                ret = "Inserire Codice MAV";
            else if (!VerifyCI(txCMAV.Text))
                ret = "Codice MAV Errato";
            else if (txName.Text.Length < 3)
                ret = "Inserire nome";
            else if (txSurname.Text.Length < 3)
                ret = "Inserire cognome";
            else
            {
                // The amount is normalised to an integer string with three implied decimals: "12"
                // becomes "12000", "12,5" becomes "125000" after the comma is removed, and
                // "12,345" is cut to "12,34" and becomes "12340".
                String amount = txEuro.Text;
                // A dot and a comma are both accepted as the decimal separator; txEuro_TextChanged
                // already allows at most one, so the split below gives exactly two parts.
                amount = amount.Replace(".", ",");

                if (!amount.Contains(","))
                    amount = amount + "000";
                else
                {
                    string[] parts = amount.Split(new char[] { ',' });
                    // A leading comma such as ",50" gets a zero integer part.
                    if (parts[0].Length == 0)
                        amount = "0" + amount;
                    // parts was taken before any leading "0" was added, so it still reads the
                    // original digits; "12,5" has one decimal digit and becomes "12,500", then
                    // "12500".
                    if (parts[1].Length == 0)
                        amount = amount + "000";
                    else if (parts[1].Length == 1)
                        amount = amount + "00";
                    else if (parts[1].Length == 2)
                        amount = amount + "0";
                    else if (parts[1].Length > 2)
                        amount = amount.Substring(0, amount.IndexOf(',') + 3) + "0";
                    amount = amount.Replace(",", "");
                }

                // m_value holds the digits only, with no separator, the same string put into the
                // second field of m_result.
                m_value = amount;

                string nam = txSurname.Text.Trim() + "+" + txName.Text.Trim();
                // The record has ten "|s3p|" fields in the layout the constructor reads: amount
                // second, code third, "surname+name" fifth, and the rest fixed.
                m_result = "00000|s3p|" + amount + "|s3p|" + txCMAV.Text + "|s3p|31%2F12%2F2022|s3p|" + nam + "|s3p|" + "XXXXX|s3p|00000|s3p|LOCALITA|s3p|XX|s3p|00000000000000000";
            }
            return ret;
        }

        private void vwERBOL4_Load(object sender, EventArgs e)
        {
            // Puts the caret at the start with no selection, so a prefilled amount is not
            // highlighted.
            txEuro.Select(0, 0);
        }

        private void txEuro_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String amount = txEuro.Text;
                // Only the local copy is converted; the box keeps what the user typed.
                amount = amount.Replace(".", ",");

                // Three or more parts mean more than one separator, so the box is cleared.
                string[] parts = amount.Split(new char[] { ',' });
                if (parts.Length < 3)
                {
                    foreach (String part in parts)
                    {
                        String s = part;
                        // An empty part counts as zero, so "12," and ",5" are still accepted while
                        // typing.
                        if (s.Length == 0) s = "0";
                        // NumberStyles.None accepts digits only, with no sign, spaces or
                        // separators, so any other character throws and the catch clears the box.
                        int.Parse(s, System.Globalization.NumberStyles.None);
                    }
                }
                else
                    txEuro.Text = "";
            }
            catch
            {
                // Setting Text raises TextChanged again with an empty string, which passes.
                txEuro.Text = "";
            }
        }

        private void text_TextChanged(object sender, EventArgs e)
        {
            TextBox txTarget = (TextBox)sender;

            bool delete = false;
            if (txTarget.Text.Length > 0)
            {
                // Only the last character is checked. An accented vowel is refused even though
                // AccentOK returns its plain letter, and so is any character outside the CharsOK
                // set.
                if (!AccentOK(txTarget.Text).Equals(""))
                    delete = true;
                else
                {
                    if (!CharsOK(txTarget.Text))
                        delete = true;
                }
            }

            if (delete)
            {
                // Assigning Text raises TextChanged again, so a pasted run of bad characters is
                // trimmed one at a time until the last character is allowed.
                txTarget.Text = txTarget.Text.Substring(0, txTarget.Text.Length - 1);
                txTarget.SelectionStart = txTarget.Text.Length;
            }
        }

        private void number_TextChanged(object sender, EventArgs e)
        {
            TextBox txTarget = (TextBox)sender;
            // Only digits are let through for the code box; an empty box passes because DigitOK
            // returns true.
            if (!DigitOK(txTarget.Text))
            {
                txTarget.Text = txTarget.Text.Substring(0, txTarget.Text.Length - 1);
                txTarget.SelectionStart = txTarget.Text.Length;
            }
        }

        private void data_TextChanged(object sender, EventArgs e)
        {
            TextBox txTarget = (TextBox)sender;
            if (!DataOK(txTarget.Text))
            {
                txTarget.Text = txTarget.Text.Substring(0, txTarget.Text.Length - 1);
                txTarget.SelectionStart = txTarget.Text.Length;
            }
        }

        private bool CharsOK(string text)
        {
            bool ret = false;

            if (text.Length > 0)
            {
                // The last character is upper-cased, so lowercase letters pass too; an empty text
                // is accepted.
                string s = text.Substring(text.Length - 1).ToUpper();
                if (s.Equals(" ") ||
                    s.Equals("A") || s.Equals("B") || s.Equals("C") || s.Equals("D") || s.Equals("E") || s.Equals("F") ||
                    s.Equals("G") || s.Equals("H") || s.Equals("I") || s.Equals("J") || s.Equals("K") || s.Equals("L") ||
                    s.Equals("M") || s.Equals("N") || s.Equals("O") || s.Equals("P") || s.Equals("Q") || s.Equals("R") ||
                    s.Equals("S") || s.Equals("T") || s.Equals("U") || s.Equals("V") || s.Equals("W") || s.Equals("X") ||
                    s.Equals("Y") || s.Equals("Z") ||
                    s.Equals("0") || s.Equals("1") || s.Equals("2") || s.Equals("3") || s.Equals("4") ||
                    s.Equals("5") || s.Equals("6") || s.Equals("7") || s.Equals("8") || s.Equals("9") ||
                    s.Equals("!") || s.Equals("(") || s.Equals(")") || s.Equals("*") || s.Equals("+") || s.Equals(",") ||
                    s.Equals("-") || s.Equals(".") || s.Equals(";") || s.Equals("<") || s.Equals("=") || s.Equals(">") ||
                    s.Equals("@") || s.Equals("[") || s.Equals("]") || s.Equals("{") || s.Equals("}"))
                {
                    ret = true;
                }
            }
            else
                ret = true;

            return ret;
        }

        private bool DigitOK(string text)
        {
            bool ret = false;

            if (text.Length > 0)
            {
                string s = text.Substring(text.Length - 1).ToUpper();
                if (
                    s.Equals("0") || s.Equals("1") || s.Equals("2") || s.Equals("3") || s.Equals("4") ||
                    s.Equals("5") || s.Equals("6") || s.Equals("7") || s.Equals("8") || s.Equals("9"))
                {
                    ret = true;
                }
            }
            else
                ret = true;

            return ret;
        }

        /// <summary>
        /// Returns the plain letter for a grave or acute vowel in the last position, keeping its
        /// case, or an empty string for any other character or an empty text.
        /// </summary>
        private String AccentOK(string text)
        {
            String ret = "";
            if (text.Length > 0)
            {
                string s = text.Substring(text.Length - 1);
                if (s.Equals("à") || s.Equals("á")) ret = "a"; else
                if (s.Equals("è") || s.Equals("é")) ret = "e"; else
                if (s.Equals("ì") || s.Equals("í")) ret = "i"; else
                if (s.Equals("ò") || s.Equals("ó")) ret = "o"; else
                if (s.Equals("ù") || s.Equals("ú")) ret = "u"; else
                if (s.Equals("À") || s.Equals("Á")) ret = "A"; else
                if (s.Equals("È") || s.Equals("É")) ret = "E"; else
                if (s.Equals("Ì") || s.Equals("Í")) ret = "I"; else
                if (s.Equals("Ò") || s.Equals("Ó")) ret = "O"; else
                if (s.Equals("Ù") || s.Equals("Ú")) ret = "U";
            }
            return ret;
        }

        /// <summary>
        /// Accepts digits and '/' in the last position, or an empty text.
        /// </summary>
        private bool DataOK(string text)
        {
            bool ret = false;
            if (text.Length > 0)
            {
                string s = text.Substring(text.Length - 1).ToUpper();
                if (
                    s.Equals("/") || s.Equals("0") || s.Equals("1") || s.Equals("2") || s.Equals("3") || s.Equals("4") ||
                    s.Equals("5") || s.Equals("6") || s.Equals("7") || s.Equals("8") || s.Equals("9"))
                {
                    ret = true;
                }
            }
            else 
                ret = true;

            return ret;
        }

        /// <summary>
        /// Accepts "dd/mm/yyyy" only: ten characters with slashes at positions 2 and 5.
        /// </summary>
        private bool VerifyData(string text)
        {
            bool ret = true;
            if (text.Length != 10)
                ret = false;
            else if (!text.Substring(2, 1).Equals("/"))
                ret = false;
            else if (!text.Substring(5, 1).Equals("/"))
                ret = false;
            else
            {
                try
                {
                    String d = text.Substring(0, 2);
                    String m = text.Substring(3, 2);
                    String a = text.Substring(6);
                    // The DateTime constructor throws for a day that does not exist, such as day
                    // 30 in month 02, and Convert throws for non-digits; both give false.
                    DateTime check = new DateTime(Convert.ToInt32(a), Convert.ToInt32(m), Convert.ToInt32(d));
                }
                catch (System.Exception)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// The code is a digit body followed by two check digits; fewer than three characters leave
        /// no body and fail.
        /// </summary>
        private bool VerifyCI(string ci)
        {
            if (ci.Length < 3)
                return false;

            String start = ci.Substring(0, ci.Length - 2);
            // The body is at most 15 digits because the box holds 17 characters, so it fits in a
            // long; the filter on typing checks only the last character, so a code with a letter
            // inside fails the conversion and is refused.
            try
            {
                long ilstart = Convert.ToInt64(start);
                // The check value is the body modulo 93, from 0 to 92: body "100" gives 7, so
                // "10007" is valid, while check digits 93 to 99 never match.
                int mod = (int)(ilstart % 93);
                // Non-digit check characters throw FormatException and give false.
                int toVerify = Convert.ToInt32(ci.Substring(ci.Length - 2));

                return mod == toVerify;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
