/*
 * Data-entry panel that collects a 16-digit card number, an amount, and the executor's document
 * type, document number, first name, surname and birth date, then packs them into one
 * "|s3p|"-separated string. TextChanged handlers filter what is typed: the card box takes digits,
 * the amount box takes digits with at most one separator, the name and document boxes take a
 * limited ASCII set, and the date box takes digits and slashes. The host calls IsOk. An empty
 * return means every field passed and m_value and m_result are filled; otherwise the Italian
 * message names the first field to fix. The constructor can prefill the card and amount from a
 * string in the same seven-field layout that IsOk produces.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelteRio
{
    public class vwERCEK : UserControl
    {
        private TextBox txEuro;
        private TextBox txCarta;
        private TextBox txDocNo;
        private TextBox txNome;
        private TextBox txCognome;
        private ComboBox cbDocType;
        private TextBox txDataNasc;
        /// <summary>
        /// Seven fields joined by "|s3p|": card, amount code, document type text, document number,
        /// first name, surname, and birth date with each slash written as %2F. Set only when IsOk
        /// succeeds.
        /// </summary>
        public string m_result = "";
        /// <summary>
        /// Amount as a digit string with three implied decimals, for example "12,5" becomes
        /// "12500". Set only when IsOk succeeds.
        /// </summary>
        public string m_value = "";
        private IContainer components = null;
        public vwERCEK(string parms)
        {
            this.InitializeComponent();
            // An empty parms leaves every box blank. parms must not be null, because Equals is
            // called on it.
            if (!parms.Equals(""))
            {
                string[] fields = parms.Split(new string[]
				{
					"|s3p|"
				}, StringSplitOptions.RemoveEmptyEntries);
                // Boxes are prefilled only when there are exactly seven non-empty fields, and only
                // the first two fields are used.
                if (fields.Length == 7)
                {
                    this.txCarta.Text = fields[0];
                    // Drops the last digit of the amount code and puts a comma before the last two
                    // remaining digits, reversing IsOk's encoding: "15000" becomes "1500" and then
                    // "15,00".
                    string tmp = fields[1].Substring(0, fields[1].Length - 1);
                    this.txEuro.Text = tmp.Insert(tmp.Length - 2, ",");
                }
            }
        }
        /// <summary>
        /// Checks the fields in tab order and returns the message for the first failure, so each
        /// call reports one problem. On success it returns an empty string and builds m_value and
        /// m_result.
        /// </summary>
        public string IsOk()
        {
            string result = "";
            if (this.txCarta.Text.Length != 16)
            {
                result = "Inserire numero Carta Elektra da ricaricare";
            }
            else
            {
                if (this.txEuro.Text.Length == 0)
                {
                    result = "Inserire importo";
                }
                else
                {
                    if (this.cbDocType.SelectedIndex == -1)
                    {
                        result = "Inserire il Tipo Documento dell'esecutore";
                    }
                    else
                    {
                        // The document number needs at least 6 characters and each name at least
                        // 2. Only lengths are checked here; the typed characters are restricted by
                        // the TextChanged filters.
                        if (this.txDocNo.Text.Length < 6)
                        {
                            result = "Inserire il Numero Documento dell'esecutore";
                        }
                        else
                        {
                            if (this.txNome.Text.Length < 2)
                            {
                                result = "Inserire il Nome dell'esecutore";
                            }
                            else
                            {
                                if (this.txCognome.Text.Length < 2)
                                {
                                    result = "Inserire il Cognome dell'esecutore";
                                }
                                else
                                {
                                    if (!this.VerifyData(this.txDataNasc.Text))
                                    {
                                        result = "Inserire Data di Nascita dell'esecutore nel formato GG/MM/AAAA";
                                    }
                                    else
                                    {
                                        // Turns the amount into digits with three decimal places
                                        // and no separator. "15" gives "15000"; "15,5" gives
                                        // "15,500" and then "15500"; ",5" gives "0,500" and then
                                        // "0500".
                                        string tmp = this.txEuro.Text;
                                        tmp = tmp.Replace(".", ",");
                                        if (!tmp.Contains(","))
                                        {
                                            tmp += "000";
                                        }
                                        else
                                        {
                                            // txEuro_TextChanged allows at most one separator, so
                                            // parts has two entries here.
                                            string[] parts = tmp.Split(new char[]
											{
												','
											});
                                            if (parts[0].Length == 0)
                                            {
                                                tmp = "0" + tmp;
                                            }
                                            if (parts[1].Length == 0)
                                            {
                                                tmp += "000";
                                            }
                                            else
                                            {
                                                if (parts[1].Length == 1)
                                                {
                                                    tmp += "00";
                                                }
                                                else
                                                {
                                                    if (parts[1].Length == 2)
                                                    {
                                                        tmp += "0";
                                                    }
                                                    else
                                                    {
                                                        // More than two decimals are cut to two and a zero
                                                        // is added, so "1,234" becomes "1,230" and then
                                                        // "1230".
                                                        if (parts[1].Length > 2)
                                                        {
                                                            tmp = tmp.Substring(0, tmp.IndexOf(',') + 3) + "0";
                                                        }
                                                    }
                                                }
                                            }
                                            tmp = tmp.Replace(",", "");
                                        }
                                        this.m_value = tmp;
                                        // The document type is stored as the item's text, such as
                                        // "Passaporto". The date "01/02/1990" is sent as
                                        // "01%2F02%2F1990".
                                        this.m_result = string.Concat(new string[]
										{
											this.txCarta.Text,
											"|s3p|",
											tmp,
											"|s3p|",
											this.cbDocType.Items[this.cbDocType.SelectedIndex].ToString(),
											"|s3p|",
											this.txDocNo.Text.Trim(),
											"|s3p|",
											this.txNome.Text.Trim(),
											"|s3p|",
											this.txCognome.Text.Trim(),
											"|s3p|",
											this.txDataNasc.Text.Replace("/", "%2F")
										});
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        private void vwERCEK_Load(object sender, EventArgs e)
        {
            // Puts the caret at the start of the amount box with nothing selected.
            this.txEuro.Select(0, 0);
        }
        /// <summary>
        /// Accepts digits with at most one '.' or ',' separator. Anything else, including a second
        /// separator, a sign or a space, clears the whole box rather than trimming one character.
        /// With MaxLength 6 each part stays well inside Int32 range, so Parse fails only on
        /// non-digits.
        /// </summary>
        private void txEuro_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string tmp = this.txEuro.Text;
                tmp = tmp.Replace(".", ",");
                string[] parts = tmp.Split(new char[]
				{
					','
				});
                // Two separators give three parts, as in "1,2,3", so the box is cleared.
                if (parts.Length < 3)
                {
                    for (int i = 0; i < parts.Length; i++)
                    {
                        string value = parts[i];
                        // An empty side of the separator, as in "5," while typing, counts as 0 so
                        // it is not rejected.
                        if (value.Length == 0)
                        {
                            value = "0";
                        }
                        // Only a thrown exception matters here; the parsed value is discarded.
                        Int32.Parse(value, System.Globalization.NumberStyles.None);
                    }
                }
                else
                {
                    this.txEuro.Text = "";
                }
            }
            catch (Exception)
            {
                this.txEuro.Text = "";
            }
        }
        /// <summary>
        /// Used by the document-number, first-name and surname boxes. Only the last character is
        /// examined, and an accented vowel or a character outside CharsOK's set is removed.
        /// Removing it raises TextChanged again, so the check repeats on the new last character
        /// until it passes or the box is empty.
        /// </summary>
        private void text_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            bool invalid = false;
            if (textBox.Text.Length > 0)
            {
                // A non-empty AccentOK result means the last character is an accented vowel; the
                // plain letter it returns is not put into the box.
                if (!this.AccentOK(textBox.Text).Equals(""))
                {
                    invalid = true;
                }
                else
                {
                    if (!this.CharsOK(textBox.Text))
                    {
                        invalid = true;
                    }
                }
            }
            if (invalid)
            {
                textBox.Text = textBox.Text.Substring(0, textBox.Text.Length - 1);
                // Puts the caret back at the end after the text is replaced.
                textBox.SelectionStart = textBox.Text.Length;
            }
        }
        /// <summary>
        /// Used by the card box: the last character must be a digit. DigitOK accepts empty text, so
        /// an emptied box is never trimmed.
        /// </summary>
        private void number_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (!this.DigitOK(textBox.Text))
            {
                textBox.Text = textBox.Text.Substring(0, textBox.Text.Length - 1);
                textBox.SelectionStart = textBox.Text.Length;
            }
        }
        /// <summary>
        /// Used by the birth-date box. Only digits and '/' pass here; VerifyData checks positions
        /// later.
        /// </summary>
        private void data_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (!this.DataOK(textBox.Text))
            {
                textBox.Text = textBox.Text.Substring(0, textBox.Text.Length - 1);
                textBox.SelectionStart = textBox.Text.Length;
            }
        }
        /// <summary>
        /// Returns true for empty text, or when the last character, upper-cased, is a space, an
        /// ASCII letter or digit, or one of ! ( ) * + , - . ; &lt; = &gt; @ [ ] { }. Lowercase
        /// letters pass through ToUpper. The double negation means the result is true if the
        /// character equals any listed string.
        /// </summary>
        private bool CharsOK(string text)
        {
            bool result = false;
            if (text.Length > 0)
            {
                string last = text.Substring(text.Length - 1).ToUpper();
                if (!(!last.Equals(" ") && !last.Equals("A") && !last.Equals("B") && !last.Equals("C") && !last.Equals("D") && !last.Equals("E") && !last.Equals("F") && !last.Equals("G") && !last.Equals("H") && !last.Equals("I") && !last.Equals("J") && !last.Equals("K") && !last.Equals("L") && !last.Equals("M") && !last.Equals("N") && !last.Equals("O") && !last.Equals("P") && !last.Equals("Q") && !last.Equals("R") && !last.Equals("S") && !last.Equals("T") && !last.Equals("U") && !last.Equals("V") && !last.Equals("W") && !last.Equals("X") && !last.Equals("Y") && !last.Equals("Z") && !last.Equals("0") && !last.Equals("1") && !last.Equals("2") && !last.Equals("3") && !last.Equals("4") && !last.Equals("5") && !last.Equals("6") && !last.Equals("7") && !last.Equals("8") && !last.Equals("9") && !last.Equals("!") && !last.Equals("(") && !last.Equals(")") && !last.Equals("*") && !last.Equals("+") && !last.Equals(",") && !last.Equals("-") && !last.Equals(".") && !last.Equals(";") && !last.Equals("<") && !last.Equals("=") && !last.Equals(">") && !last.Equals("@") && !last.Equals("[") && !last.Equals("]") && !last.Equals("{") && !last.Equals("}")))
                {
                    result = true;
                }
            }
            else
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Same last-character test as CharsOK, limited to the ten digits; empty text passes.
        /// </summary>
        private bool DigitOK(string text)
        {
            bool result = false;
            if (text.Length > 0)
            {
                string last = text.Substring(text.Length - 1).ToUpper();
                if (!(!last.Equals("0") && !last.Equals("1") && !last.Equals("2") && !last.Equals("3") && !last.Equals("4") && !last.Equals("5") && !last.Equals("6") && !last.Equals("7") && !last.Equals("8") && !last.Equals("9")))
                {
                    result = true;
                }
            }
            else
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Maps a trailing grave- or acute-accented vowel, in either case, to its plain letter;
        /// "caffè" gives "e". Any other last character, or empty text, returns "".
        /// </summary>
        private string AccentOK(string text)
        {
            string result = "";
            if (text.Length > 0)
            {
                string last = text.Substring(text.Length - 1);
                if (last.Equals("à") || last.Equals("á"))
                {
                    result = "a";
                }
                else
                {
                    if (last.Equals("è") || last.Equals("é"))
                    {
                        result = "e";
                    }
                    else
                    {
                        if (last.Equals("ì") || last.Equals("í"))
                        {
                            result = "i";
                        }
                        else
                        {
                            if (last.Equals("ò") || last.Equals("ó"))
                            {
                                result = "o";
                            }
                            else
                            {
                                if (last.Equals("ù") || last.Equals("ú"))
                                {
                                    result = "u";
                                }
                                else
                                {
                                    if (last.Equals("À") || last.Equals("Á"))
                                    {
                                        result = "A";
                                    }
                                    else
                                    {
                                        if (last.Equals("È") || last.Equals("É"))
                                        {
                                            result = "E";
                                        }
                                        else
                                        {
                                            if (last.Equals("Ì") || last.Equals("Í"))
                                            {
                                                result = "I";
                                            }
                                            else
                                            {
                                                if (last.Equals("Ò") || last.Equals("Ó"))
                                                {
                                                    result = "O";
                                                }
                                                else
                                                {
                                                    if (last.Equals("Ù") || last.Equals("Ú"))
                                                    {
                                                        result = "U";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Same last-character test, allowing '/' and digits; empty text passes.
        /// </summary>
        private bool DataOK(string text)
        {
            bool result = false;
            if (text.Length > 0)
            {
                string last = text.Substring(text.Length - 1).ToUpper();
                if (!(!last.Equals("/") && !last.Equals("0") && !last.Equals("1") && !last.Equals("2") && !last.Equals("3") && !last.Equals("4") && !last.Equals("5") && !last.Equals("6") && !last.Equals("7") && !last.Equals("8") && !last.Equals("9")))
                {
                    result = true;
                }
            }
            else
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Requires the GG/MM/AAAA layout: ten characters with '/' at index 2 and index 5. Building
        /// the DateTime rejects impossible dates, so "31/02/2000" fails while "29/02/2000" passes.
        /// The placeholder "GG/MM/AAAA" fails because its parts do not convert to numbers.
        /// </summary>
        private bool VerifyData(string text)
        {
            bool result = true;
            if (text.Length != 10)
            {
                result = false;
            }
            else
            {
                if (!text.Substring(2, 1).Equals("/"))
                {
                    result = false;
                }
                else
                {
                    if (!text.Substring(5, 1).Equals("/"))
                    {
                        result = false;
                    }
                    else
                    {
                        try
                        {
                            string day = text.Substring(0, 2);
                            string month = text.Substring(3, 2);
                            string year = text.Substring(6);
                            new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), Convert.ToInt32(day));
                        }
                        catch (Exception)
                        {
                            result = false;
                        }
                    }
                }
            }
            return result;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// txDataNasc gets its GG/MM/AAAA placeholder before data_TextChanged is attached, so the
        /// placeholder itself is not filtered. After that, only each appended character is checked.
        /// The MaxLength values 16, 6, 12, 40, 40 and 10 cap the fields.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(vwERCEK));
            this.txEuro = new TextBox();
            this.txCarta = new TextBox();
            this.txDocNo = new TextBox();
            this.txNome = new TextBox();
            this.txCognome = new TextBox();
            this.cbDocType = new ComboBox();
            this.txDataNasc = new TextBox();
            this.SuspendLayout();
            this.txEuro.BackColor = Color.MediumTurquoise;
            this.txEuro.Font = new Font("Tahoma", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txEuro.ForeColor = Color.Black;
            this.txEuro.Location = new Point(262, 205);
            this.txEuro.MaxLength = 6;
            this.txEuro.Name = "txEuro";
            this.txEuro.Size = new Size(288, 36);
            this.txEuro.TabIndex = 2;
            this.txEuro.TextChanged += new EventHandler(this.txEuro_TextChanged);
            this.txCarta.BackColor = Color.MediumTurquoise;
            this.txCarta.Font = new Font("Tahoma", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txCarta.ForeColor = Color.Black;
            this.txCarta.Location = new Point(262, 152);
            this.txCarta.MaxLength = 16;
            this.txCarta.Name = "txCarta";
            this.txCarta.Size = new Size(288, 36);
            this.txCarta.TabIndex = 1;
            this.txCarta.TextChanged += new EventHandler(this.number_TextChanged);
            this.txDocNo.BackColor = Color.MediumTurquoise;
            this.txDocNo.Font = new Font("Tahoma", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txDocNo.ForeColor = Color.Black;
            this.txDocNo.Location = new Point(262, 339);
            this.txDocNo.MaxLength = 12;
            this.txDocNo.Name = "txDocNo";
            this.txDocNo.Size = new Size(288, 36);
            this.txDocNo.TabIndex = 4;
            this.txDocNo.TextChanged += new EventHandler(this.text_TextChanged);
            this.txNome.BackColor = Color.MediumTurquoise;
            this.txNome.Font = new Font("Tahoma", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txNome.ForeColor = Color.Black;
            this.txNome.Location = new Point(262, 391);
            this.txNome.MaxLength = 40;
            this.txNome.Name = "txNome";
            this.txNome.Size = new Size(288, 36);
            this.txNome.TabIndex = 5;
            this.txNome.TextChanged += new EventHandler(this.text_TextChanged);
            this.txCognome.BackColor = Color.MediumTurquoise;
            this.txCognome.Font = new Font("Tahoma", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txCognome.ForeColor = Color.Black;
            this.txCognome.Location = new Point(262, 444);
            this.txCognome.MaxLength = 40;
            this.txCognome.Name = "txCognome";
            this.txCognome.Size = new Size(288, 36);
            this.txCognome.TabIndex = 6;
            this.txCognome.TextChanged += new EventHandler(this.text_TextChanged);
            this.cbDocType.BackColor = Color.MediumTurquoise;
            this.cbDocType.Font = new Font("Tahoma", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cbDocType.FormattingEnabled = true;
            this.cbDocType.Items.AddRange(new object[]
			{
				"Carta d'Identità",
				"Passaporto"
			});
            this.cbDocType.Location = new Point(262, 284);
            this.cbDocType.Name = "cbDocType";
            this.cbDocType.Size = new Size(288, 37);
            this.cbDocType.TabIndex = 3;
            this.txDataNasc.BackColor = Color.MediumTurquoise;
            this.txDataNasc.Font = new Font("Tahoma", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txDataNasc.ForeColor = Color.Black;
            this.txDataNasc.Location = new Point(262, 495);
            this.txDataNasc.MaxLength = 10;
            this.txDataNasc.Name = "txDataNasc";
            this.txDataNasc.Size = new Size(288, 36);
            this.txDataNasc.TabIndex = 7;
            this.txDataNasc.Text = "GG/MM/AAAA";
            this.txDataNasc.TextChanged += new EventHandler(this.data_TextChanged);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Center;
            this.Controls.Add(this.txDataNasc);
            this.Controls.Add(this.cbDocType);
            this.Controls.Add(this.txCognome);
            this.Controls.Add(this.txNome);
            this.Controls.Add(this.txDocNo);
            this.Controls.Add(this.txCarta);
            this.Controls.Add(this.txEuro);
            this.DoubleBuffered = true;
            this.Name = "vwERCEK";
            this.Size = new Size(600, 555);
            this.Load += new EventHandler(this.vwERCEK_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
