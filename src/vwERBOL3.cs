/*
 * A WinForms panel collects a payment amount, a numeric code with a mod-93 check, and a first and
 * last name, and turns them into one record whose fields are joined by "|s3p|". The constructor
 * can prefill the boxes from a record in that same nine-field layout, reading the amount, the code
 * and the "surname+name" parts. While the user types, TextChanged handlers look at the last
 * character and strip it, or clear the amount box, when it breaks that field's rules. The caller
 * then calls IsOk: an empty return means every check passed and m_value and m_result hold the
 * results; otherwise it returns the first error message and both fields keep their earlier values.
 */
using System;
using System.Windows.Forms;

namespace SelteRio
{
    public class vwERBOL3 : UserControl
    {
        /// <summary>
        /// Amount box; MaxLength 6 keeps each digit group well inside the Int32 range used by
        /// txEuro_TextChanged.
        /// </summary>
        TextBox txEuro;
        /// <summary>
        /// Kept hidden; it is filtered by the same character rules as the name boxes.
        /// </summary>
        TextBox txProv;
        /// <summary>
        /// Code box: number_TextChanged keeps it to digits, up to 17 characters, and IsOk checks it
        /// with VerifyCI.
        /// </summary>
        TextBox txCRAV;
        TextBox txName;
        TextBox txSurname;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer container, if one was created, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five boxes; the TextChanged handler wired to each box decides which
        /// characters it keeps.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwERBOL3));
            this.txEuro = new System.Windows.Forms.TextBox();
            this.txProv = new System.Windows.Forms.TextBox();
            this.txCRAV = new System.Windows.Forms.TextBox();
            this.txName = new System.Windows.Forms.TextBox();
            this.txSurname = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txEuro
            // 
            this.txEuro.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txEuro.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txEuro.ForeColor = System.Drawing.Color.Black;
            this.txEuro.Location = new System.Drawing.Point(474, 64);
            this.txEuro.MaxLength = 6;
            this.txEuro.Name = "txEuro";
            this.txEuro.Size = new System.Drawing.Size(121, 27);
            this.txEuro.TabIndex = 1;
            this.txEuro.TextChanged += new System.EventHandler(this.txEuro_TextChanged);
            // 
            // txProv
            // 
            this.txProv.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txProv.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txProv.Location = new System.Drawing.Point(532, 445);
            this.txProv.MaxLength = 2;
            this.txProv.Name = "txProv";
            this.txProv.Size = new System.Drawing.Size(51, 27);
            this.txProv.TabIndex = 9;
            this.txProv.Visible = false;
            this.txProv.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txCRAV
            //
            this.txCRAV.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txCRAV.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCRAV.Location = new System.Drawing.Point(221, 205);
            this.txCRAV.MaxLength = 17;
            this.txCRAV.Multiline = true;
            this.txCRAV.Name = "txCRAV";
            this.txCRAV.Size = new System.Drawing.Size(362, 24);
            this.txCRAV.TabIndex = 2;
            this.txCRAV.TextChanged += new System.EventHandler(this.number_TextChanged);
            // 
            // txName
            // 
            this.txName.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txName.Location = new System.Drawing.Point(85, 292);
            this.txName.MaxLength = 30;
            this.txName.Multiline = true;
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(184, 27);
            this.txName.TabIndex = 3;
            this.txName.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txSurname
            // 
            this.txSurname.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txSurname.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txSurname.Location = new System.Drawing.Point(364, 292);
            this.txSurname.MaxLength = 30;
            this.txSurname.Multiline = true;
            this.txSurname.Name = "txSurname";
            this.txSurname.Size = new System.Drawing.Size(219, 27);
            this.txSurname.TabIndex = 4;
            this.txSurname.TextChanged += new System.EventHandler(this.text_TextChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.txSurname);
            this.Controls.Add(this.txName);
            this.Controls.Add(this.txProv);
            this.Controls.Add(this.txCRAV);
            this.Controls.Add(this.txEuro);
            this.DoubleBuffered = true;
            this.Name = "vwERBOL3";
            this.Size = new System.Drawing.Size(600, 555);
            this.Load += new System.EventHandler(this.vwERBOL3_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Both are set only by IsOk when it returns an empty string, and stay empty until then.
        /// </summary>
        public string m_result = "";
        public string m_value = "";
        public vwERBOL3(string parms)
        {
            InitializeComponent();

            if (!parms.Equals(""))
            {
                // RemoveEmptyEntries drops empty fields, so a nine-field record with a blank field
                // yields fewer than nine parts and the boxes stay empty.
                string[] s = parms.Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);
                if (s.Length == 9)
                {
                    // The amount arrives with three decimals and no separator, as IsOk writes it:
                    // "12500" loses its last digit to become "1250" and gets a comma two places
                    // from the end, giving "12,50".
                    string euro = s[1].Substring(0, s[1].Length - 1);
                    txEuro.Text = euro.Insert(euro.Length - 2, ",");
                    txCRAV.Text = s[2];
                    // The name field holds the surname, then the first name, joined by '+'. IsOk
                    // writes it in the same order. Any other number of parts leaves both boxes
                    // empty.
                    string[] nome = s[4].Split(new char[] { '+' });
                    if (nome.Length == 2)
                    {
                        txName.Text = nome[1];
                        txSurname.Text = nome[0];
                    }
                }
            }
        }

        public string IsOk()
        {
            // Checks run in order and the first failure wins, so only one message comes back; name
            // and surname need at least three characters before trimming.
            string err = "";
            if (txEuro.Text.Length == 0)
                err = "Inserire importo";
            else
                if (txCRAV.Text.Length == 0)
                err = "Inserire Codice RAV";
            else
                if (!VerifyCI(txCRAV.Text))
                err = "Codice RAV Errato";
            else
                if (txName.Text.Length < 3)
                err = "Inserire nome";
            else
                if (txSurname.Text.Length < 3)
                err = "Inserire cognome";
            else
            {
                    // The amount becomes a digit string with exactly three decimal places and no
                    // separator.
                    string value = txEuro.Text;
                    value = value.Replace(".", ",");
                    // With no separator the amount is whole: "7" becomes "7000".
                    if (!value.Contains(","))
                        value += "000";
                    else
                    {
                        // txEuro_TextChanged clears the box when it holds more than one separator,
                        // so parts has exactly two entries here.
                        string[] parts = value.Split(new char[] { ',' });
                        // A leading comma gets a zero: ",5" becomes "0,5", then "0,500", and
                        // finally "0500".
                        if (parts[0].Length == 0)
                            value = "0" + value;
                        // Decimals are padded to three or cut to two before a trailing 0 is added:
                        // "12,5" becomes "12,500" and "3,456" becomes "3,450" before the comma is
                        // removed.
                        if (parts[1].Length == 0)
                            value += "000";
                        else
                            if (parts[1].Length == 1)
                            value += "00";
                        else
                            if (parts[1].Length == 2)
                            value += "0";
                        else
                            if (parts[1].Length > 2)
                            value = value.Substring(0, value.IndexOf(',') + 3) + "0";
                        value = value.Replace(",", "");
                    }

                    m_value = value;

                    // Trimmed names are joined surname first with '+', the form the constructor
                    // splits.
                    string name = txSurname.Text.Trim() + "+" + txName.Text.Trim();

                    // The nine fields are joined by "|s3p|", the layout the constructor reads: the
                    // amount is the second field, the code the third and the name the fifth.
                    m_result = "000000|s3p|" + value + "|s3p|" + txCRAV.Text + "|s3p|" + "31%2F12%2F2022" + "|s3p|" + name + "|s3p|" + "LOCALITA|s3p|XX|s3p|XXXXXX00X00X000X|s3p|CI00000000";
           }

            return err;
        }

        private void vwERBOL3_Load(object sender, EventArgs e)
        {
            // Places the caret at the start of the amount box with nothing selected.
            txEuro.Select(0, 0);
        }

        private void txEuro_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Dots count as commas, so either separator is accepted.
                string value = txEuro.Text;
                value = value.Replace(".", ",");
                string[] parts = value.Split(new char[] { ',' });
                // Two or more separators split the text into three or more parts, and the box is
                // cleared.
                if (parts.Length < 3)
                {
                    for (int i = 0; i < parts.Length; i++)
                    {
                        string d = parts[i];
                        // An empty part, as in "12," or ",5", counts as zero, so a separator typed
                        // at either end is kept.
                        if (d.Length == 0)
                            d = "0";
                        // NumberStyles.None accepts only digits, so a letter, sign or space throws
                        // and the catch clears the whole box; the parsed value is discarded.
                        Int32.Parse(d, System.Globalization.NumberStyles.None);
                    }
                }
                else
                    txEuro.Text = "";

            }
            catch (Exception)
            {
                txEuro.Text = "";
                return;
            }
        }

        /// <summary>
        /// The name boxes and the hidden box share this handler. Only the last character is tested.
        /// If it is an accented vowel or falls outside CharsOK's set, it is removed.
        /// </summary>
        private void text_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            bool delete = false;

            if (tb.Text.Length > 0)
            {
                if (!AccentOK(tb.Text).Equals(""))
                    delete = true;
                else
                    if (!CharsOK(tb.Text))
                    delete = true;
            }

            if (delete)
            {
                // Setting Text raises TextChanged again, so the new last character is checked in
                // turn before the caret moves to the end.
                tb.Text = tb.Text.Substring(0, tb.Text.Length - 1);
                tb.SelectionStart = tb.Text.Length;
            }
        }

        private void number_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // DigitOK passes an empty box, so Substring never runs on an empty string here.
            if (!DigitOK(tb.Text))
            {
                tb.Text = tb.Text.Substring(0, tb.Text.Length - 1);
                tb.SelectionStart = tb.Text.Length;
            }
        }

        /// <summary>
        /// Same pattern as number_TextChanged, but DataOK also lets '/' through, matching the
        /// dd/mm/yyyy form VerifyData expects.
        /// </summary>
        private void data_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (!DataOK(tb.Text))
            {
                tb.Text = tb.Text.Substring(0, tb.Text.Length - 1);
                tb.SelectionStart = tb.Text.Length;
            }
        }

        /// <summary>
        /// Returns true for an empty string; otherwise it tests only the final character.
        /// </summary>
        private bool CharsOK(string text)
        {
            bool ok = false;
            if (text.Length > 0)
            {
                // Uppercasing lets lower-case letters match the A–Z list.
                string tmp = text.Substring(text.Length - 1).ToUpper();
                if (tmp.Equals(" ") || tmp.Equals("A") || tmp.Equals("B") || tmp.Equals("C") || tmp.Equals("D") || tmp.Equals("E") ||
                    tmp.Equals("F") || tmp.Equals("G") || tmp.Equals("H") || tmp.Equals("I") || tmp.Equals("J") || tmp.Equals("K") ||
                    tmp.Equals("L") || tmp.Equals("M") || tmp.Equals("N") || tmp.Equals("O") || tmp.Equals("P") || tmp.Equals("Q") ||
                    tmp.Equals("R") || tmp.Equals("S") || tmp.Equals("T") || tmp.Equals("U") || tmp.Equals("V") || tmp.Equals("W") ||
                    tmp.Equals("X") || tmp.Equals("Y") || tmp.Equals("Z") ||
                    tmp.Equals("0") || tmp.Equals("1") || tmp.Equals("2") || tmp.Equals("3") || tmp.Equals("4") || tmp.Equals("5") ||
                    tmp.Equals("6") || tmp.Equals("7") || tmp.Equals("8") || tmp.Equals("9") ||
                    tmp.Equals("!") || tmp.Equals("(") || tmp.Equals(")") || tmp.Equals("*") || tmp.Equals("+") || tmp.Equals(",") ||
                    tmp.Equals("-") || tmp.Equals(".") || tmp.Equals(";") || tmp.Equals("<") || tmp.Equals("=") || tmp.Equals(">") ||
                    tmp.Equals("@") || tmp.Equals("[") || tmp.Equals("]") || tmp.Equals("{") || tmp.Equals("}")
                    )
                {
                    ok = true;
                }
            }
            else ok = true;
            return ok;
        }

        private bool DigitOK(string text)
        {
            bool ok = false;
            if (text.Length > 0)
            {
                string tmp = text.Substring(text.Length - 1).ToUpper();
                if (tmp.Equals("0") || tmp.Equals("1") || tmp.Equals("2") || tmp.Equals("3") || tmp.Equals("4") || tmp.Equals("5") ||
                    tmp.Equals("6") || tmp.Equals("7") || tmp.Equals("8") || tmp.Equals("9")
                    )
                {
                    ok = true;
                }
            }
            else ok = true;
            return ok;
        }

        /// <summary>
        /// Returns the plain vowel for a grave or acute accented vowel in last place, or an empty
        /// string otherwise; text_TextChanged only tests whether the result is empty.
        /// </summary>
        private string AccentOK(string text)
        {
            string c = "";
            if (text.Length > 0)
            {
                string tmp = text.Substring(text.Length - 1);

                if (tmp.Equals("à") || tmp.Equals("á"))
                    c = "a";
                else
                    if (tmp.Equals("è") || tmp.Equals("é"))
                    c = "e";
                else
                    if (tmp.Equals("ì") || tmp.Equals("í"))
                    c = "i";
                else
                    if (tmp.Equals("ò") || tmp.Equals("ó"))
                    c = "o";
                else
                    if (tmp.Equals("ù") || tmp.Equals("ú"))
                    c = "u";
                 else
                    if (tmp.Equals("À") || tmp.Equals("Á"))
                    c = "A";
                else
                    if (tmp.Equals("È") || tmp.Equals("É"))
                    c = "E";
                else
                    if (tmp.Equals("Ì") || tmp.Equals("Í"))
                    c = "I";
                else
                    if (tmp.Equals("Ò") || tmp.Equals("Ó"))
                    c = "O";
                else
                    if (tmp.Equals("Ù") || tmp.Equals("Ú"))
                    c = "U";
            }
            return c;
        }

        private bool DataOK(string text)
        {
            bool ok = false;
            if (text.Length > 0)
            {
                string tmp = text.Substring(text.Length - 1).ToUpper();
                if (tmp.Equals("/") || tmp.Equals("0") || tmp.Equals("1") || tmp.Equals("2") || tmp.Equals("3") || tmp.Equals("4") || 
                    tmp.Equals("5") || tmp.Equals("6") || tmp.Equals("7") || tmp.Equals("8") || tmp.Equals("9")
                    )
                {
                    ok = true;
                }
            }
            else ok = true;
            return ok;
        }

        /// <summary>
        /// Accepts only dd/mm/yyyy: ten characters, slashes at indexes 2 and 5, and a real calendar
        /// day.
        /// </summary>
        private bool VerifyData(string text)
        {
            bool res = true;
            if (text.Length != 10)
                res = false;
            else
            {
                if (!text.Substring(2, 1).Equals("/"))
                    res = false;
                else
                {
                    if (!text.Substring(5, 1).Equals("/"))
                        res = false;
                    else
                    {
                        try
                        {
                            string d = text.Substring(0, 2);
                            string m = text.Substring(3, 2);
                            string y = text.Substring(6);
                            // The DateTime constructor throws for impossible dates, so
                            // "29/02/2023" fails while "29/02/2024" passes; non-numeric parts fail
                            // in Convert.ToInt32.
                            DateTime dt = new DateTime(Convert.ToInt32(y), Convert.ToInt32(m), Convert.ToInt32(d));
                        }
                        catch (Exception)
                        {
                            res = false;
                        }
                    }
                }
            }

            return res;
        }

        private bool VerifyCI(string ci)
        {
            // At least one leading digit is needed besides the two check digits.
            if (ci.Length < 3)
                return false;
            // The code is valid when the last two digits equal the remaining leading digits mod
            // 93. For example, in "12330" the leading part is 123, and 123 % 93 = 30, which
            // matches the trailing "30". MaxLength 17 leaves at most 15 leading digits, so the
            // value always fits in a long. number_TextChanged checks only the last character, so
            // a letter typed inside the code reaches the conversion and the code is refused.
            try
            {
                long n = Convert.ToInt64(ci.Substring(0, ci.Length - 2));
                int mod = (int)(n % 93);
                int toVerify = Convert.ToInt32(ci.Substring(ci.Length - 2));
                return (mod == toVerify);
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
} 
