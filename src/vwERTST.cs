/*
 * A user control for a card top-up form that pre-fills its boxes from a "|s3p|"-separated string
 * and validates them when asked. IsOk checks the fields in a fixed order and returns the first
 * error message, or "" on success. On success it also rebuilds m_result in the same separator
 * format the constructor reads. TextChanged handlers filter typing as it happens: the amount box
 * is cleared on any non-numeric text, and the name and fiscal-code boxes drop a disallowed last
 * character.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SelteRio
{
    public class vwERTST : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.TextBox txIntestatario;
        private System.Windows.Forms.Label lbCodFiscOrd;
        private System.Windows.Forms.Label lbOrdinante;
        private System.Windows.Forms.Label lbCodFiscInt;
        private System.Windows.Forms.Label lbIntestato;
        private System.Windows.Forms.Label lbEuro;
        private System.Windows.Forms.Label lbNCarta;
        private System.Windows.Forms.TextBox txCodFiscOrd;
        private System.Windows.Forms.TextBox txOrdinante;
        private System.Windows.Forms.TextBox txCodFiscInt;
        private System.Windows.Forms.TextBox txEuro;
        private System.Windows.Forms.TextBox txCC;
        /// <summary>
        /// Set only when IsOk succeeds; a later failed IsOk leaves the previous value in place, so
        /// read it only after IsOk returns "".
        /// </summary>
        public string m_result = "";
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label0;
        private Label lbTCarta;
        private ComboBox cbTCarta;
        private System.ComponentModel.IContainer components = null;
        public vwERTST(string parms)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Selects the combo box's single item; the value is never read back, and IsOk always
            // writes "POSTEPAY".
            cbTCarta.SelectedIndex = 0;

            if (!parms.Equals(""))
            {
               // RemoveEmptyEntries drops blank fields, so a string with an empty field has fewer
               // than seven parts and fills nothing.
               string[] parmsArray = parms.Split(new string[] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);

               // Only exactly seven parts are used; the seventh (the card type) is ignored.
               if (parmsArray.Length == 7)
               {
                   // Reverses IsOk's amount encoding: "15000" loses its trailing "0" to give
                   // "1500", then a comma goes before the last two digits to give "15,00".
                   string val = parmsArray[0].Substring(0, (parmsArray[0].Length - 1));
                   txEuro.Text = val.Insert(val.Length - 2, ",");
                   // '+' back to spaces, undoing the encoding IsOk applies to names.
                   txIntestatario.Text = parmsArray[1].Replace('+', ' ');
                   txCodFiscInt.Text = parmsArray[2];
                   txOrdinante.Text = parmsArray[3].Replace('+', ' ');
                   txCodFiscOrd.Text = parmsArray[4];
                   txCC.Text = parmsArray[5];
               }
            }
        }

        public string IsOk()
        {
            string ret = "";
            // Checks run in this order and the first failure is returned: card number exactly 16
            // characters, amount non-empty, holder name at least 3, holder fiscal code exactly 16,
            // payer name at least 3, payer fiscal code non-empty.
            if (txCC.Text.Length != 16)
                ret = "Inserire numero carta";
            else
                if (txEuro.Text.Length == 0)
                    ret = "Inserire importo";
                else
                    if (txIntestatario.Text.Length < 3)
                        ret = "Inserire nome intestatario";
                    else
                        if (txCodFiscInt.Text.Length != 16)
                            ret = "Inserire codice fiscale intestatario";
                        else
                            if (txOrdinante.Text.Length < 3)
                                ret = "Inserire nome ordinante";
                            else
                                if (txCodFiscOrd.Text.Length == 0)
                                    ret = "Inserire codice fiscale ordinante";
                                else
                                {
                                    // Turns the amount into cents followed by a trailing "0", the
                                    // format the constructor reads back: "15" gives "15000",
                                    // "15,5" gives "15500", "15,509" gives "15500".
                                    string val = txEuro.Text;
                                    // A dot is accepted as the decimal separator, the same as in
                                    // txEuro_TextChanged.
                                    val = val.Replace(".", ",");
                                    if (!val.Contains(","))
                                    {
                                        val = val + "000";
                                    }
                                    else
                                    {
                                        // The part lengths come from the unprefixed string, so
                                        // adding "0" below does not affect them: ",5" becomes
                                        // "0,5", then "0,500", then "0500".
                                        string[] valArray = val.Split(',');
                                        if (valArray[0].Length == 0)
                                            val = "0" + val;
                                        if (valArray[1].Length == 0)
                                            val = val + "000";
                                        else
                                            if (valArray[1].Length == 1)
                                                val = val + "00";
                                            else
                                                if (valArray[1].Length == 2)
                                                    val = val + "0";
                                                else
                                                    if (valArray[1].Length > 2)
                                                        val = val.Substring(0, (val.IndexOf(',') + 3)) + "0";
                                        val = val.Replace(",", "");
                                    }
                                    // Text is trimmed and inner spaces become '+', so the
                                    // constructor's Replace('+', ' ') can restore them.
                                    m_result = val + "|s3p|" +
                                               txIntestatario.Text.Trim().Replace(' ', '+') + "|s3p|" +
                                               txCodFiscInt.Text.Trim() + "|s3p|" +
                                               txOrdinante.Text.Trim().Replace(' ', '+') + "|s3p|" +
                                               txCodFiscOrd.Text.Trim() + "|s3p|" +
                                               txCC.Text.Trim() + "|s3p|" + "POSTEPAY";
                                }

            return ret;
        }

        /// <summary>
        /// Runs on every keystroke in the amount box; MaxLength 8 keeps each part small enough for
        /// Int32.Parse.
        /// </summary>
        private void txEuro_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string val = txEuro.Text;
                val = val.Replace(".", ",");
                string[] valArray = val.Split(',');
                // Three or more parts means two separators, for example "1,2,3", which clears the
                // box.
                if (valArray.Length < 3)
                {
                    for (int ix = 0; ix < valArray.Length; ix++)
                    {
                        string temp = valArray[ix];
                        // An empty part becomes "0" so that partial input such as "15," or ",5" is
                        // still accepted.
                        if (temp.Length == 0)
                            temp = "0";
                        // NumberStyles.None rejects signs, spaces and letters; the resulting
                        // exception clears the box.
                        Int32.Parse(temp, System.Globalization.NumberStyles.None);
                    }
                }
                else
                    txEuro.Text = "";
            }
            catch (Exception)
            {
                // Setting Text raises TextChanged again; the empty string splits into one empty
                // part, which parses as "0", so the cycle stops.
                txEuro.Text = "";
            }
        }

        private void vwERTST_Load(object sender, System.EventArgs e)
        {
            // Puts the caret at the start of the card number box without selecting any text.
            txCC.Select(0, 0);
        }

        private void text_TextChanged(object sender, EventArgs e)
        {
            // Shared by the two name boxes and the two fiscal-code boxes.
            TextBox tb = (TextBox)sender;
            string valid = DigitOK(tb.Text);
            // Only a rejected character moves the caret to the end, because resetting Text moves
            // it back to the start; otherwise it stays where the user is typing.
            if (!valid.Equals(tb.Text))
            {
                // Assigning Text raises this handler again; on that pass DigitOK returns the text
                // unchanged, so it does not loop.
                tb.Text = valid;
                tb.SelectionStart = tb.Text.Length;
            }

        }

        /// <summary>
        /// Looks only at the last character, upper-cased so lower-case letters pass. Example: "ab#"
        /// returns "ab". Earlier characters are not checked, so a pasted string is judged by its
        /// final character alone. Empty text is returned as is.
        /// </summary>
        public string DigitOK(string text)
        {
            string valid = text;

            if (valid.Length > 0)
            {
                string last = valid.Substring(valid.Length - 1).ToUpper();

                if (last.Equals(" ") || last.Equals("A") || last.Equals("B") || last.Equals("C") || last.Equals("D") || last.Equals("E") || last.Equals("F") || last.Equals("G") || last.Equals("H") || last.Equals("I") || last.Equals("J") || last.Equals("K") || last.Equals("L") || last.Equals("M") || last.Equals("N") || last.Equals("O") || last.Equals("P") || last.Equals("Q") || last.Equals("R") || last.Equals("S") || last.Equals("T") || last.Equals("U") || last.Equals("V") || last.Equals("W") || last.Equals("X") || last.Equals("Y") || last.Equals("Z") || last.Equals("0") || last.Equals("1") || last.Equals("2") || last.Equals("3") || last.Equals("4") || last.Equals("5") || last.Equals("6") || last.Equals("7") || last.Equals("8") || last.Equals("9") || last.Equals(".") || last.Equals(",") || last.Equals(":") || last.Equals("-") || last.Equals("'") || last.Equals("/") || last.Equals("(") || last.Equals(")"))
                { 
                }
                else
                    valid = valid.Substring(0, (valid.Length - 1));
            }
            
            return valid;
        }
        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container holds only components added to it, so it is disposed only when
            // present.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows form

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwERTST));
            this.txIntestatario = new System.Windows.Forms.TextBox();
            this.lbCodFiscOrd = new System.Windows.Forms.Label();
            this.lbOrdinante = new System.Windows.Forms.Label();
            this.lbCodFiscInt = new System.Windows.Forms.Label();
            this.lbIntestato = new System.Windows.Forms.Label();
            this.lbEuro = new System.Windows.Forms.Label();
            this.lbNCarta = new System.Windows.Forms.Label();
            this.txCodFiscOrd = new System.Windows.Forms.TextBox();
            this.txOrdinante = new System.Windows.Forms.TextBox();
            this.txCodFiscInt = new System.Windows.Forms.TextBox();
            this.txEuro = new System.Windows.Forms.TextBox();
            this.txCC = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label0 = new System.Windows.Forms.Label();
            this.lbTCarta = new System.Windows.Forms.Label();
            this.cbTCarta = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // txIntestatario
            // 
            this.txIntestatario.BackColor = System.Drawing.Color.White;
            this.txIntestatario.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txIntestatario.ForeColor = System.Drawing.Color.Blue;
            this.txIntestatario.Location = new System.Drawing.Point(368, 287);
            this.txIntestatario.MaxLength = 60;
            this.txIntestatario.Name = "txIntestatario";
            this.txIntestatario.Size = new System.Drawing.Size(211, 27);
            this.txIntestatario.TabIndex = 6;
            this.txIntestatario.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // lbCodFiscOrd
            // 
            this.lbCodFiscOrd.AutoSize = true;
            this.lbCodFiscOrd.BackColor = System.Drawing.Color.Transparent;
            this.lbCodFiscOrd.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCodFiscOrd.ForeColor = System.Drawing.Color.Blue;
            this.lbCodFiscOrd.Location = new System.Drawing.Point(209, 437);
            this.lbCodFiscOrd.Name = "lbCodFiscOrd";
            this.lbCodFiscOrd.Size = new System.Drawing.Size(143, 19);
            this.lbCodFiscOrd.TabIndex = 11;
            this.lbCodFiscOrd.Text = "Cod Fisc Ordinante";
            this.lbCodFiscOrd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbOrdinante
            // 
            this.lbOrdinante.AutoSize = true;
            this.lbOrdinante.BackColor = System.Drawing.Color.Transparent;
            this.lbOrdinante.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOrdinante.ForeColor = System.Drawing.Color.Blue;
            this.lbOrdinante.Location = new System.Drawing.Point(209, 391);
            this.lbOrdinante.Name = "lbOrdinante";
            this.lbOrdinante.Size = new System.Drawing.Size(79, 19);
            this.lbOrdinante.TabIndex = 9;
            this.lbOrdinante.Text = "Ordinante";
            this.lbOrdinante.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCodFiscInt
            // 
            this.lbCodFiscInt.AutoSize = true;
            this.lbCodFiscInt.BackColor = System.Drawing.Color.Transparent;
            this.lbCodFiscInt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCodFiscInt.ForeColor = System.Drawing.Color.Blue;
            this.lbCodFiscInt.Location = new System.Drawing.Point(209, 341);
            this.lbCodFiscInt.Name = "lbCodFiscInt";
            this.lbCodFiscInt.Size = new System.Drawing.Size(153, 19);
            this.lbCodFiscInt.TabIndex = 7;
            this.lbCodFiscInt.Text = "Cod Fisc Intestatario";
            this.lbCodFiscInt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIntestato
            // 
            this.lbIntestato.AutoSize = true;
            this.lbIntestato.BackColor = System.Drawing.Color.Transparent;
            this.lbIntestato.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIntestato.ForeColor = System.Drawing.Color.Blue;
            this.lbIntestato.Location = new System.Drawing.Point(209, 293);
            this.lbIntestato.Name = "lbIntestato";
            this.lbIntestato.Size = new System.Drawing.Size(89, 19);
            this.lbIntestato.TabIndex = 5;
            this.lbIntestato.Text = "Intestatario";
            this.lbIntestato.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbEuro
            // 
            this.lbEuro.AutoSize = true;
            this.lbEuro.BackColor = System.Drawing.Color.Transparent;
            this.lbEuro.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEuro.ForeColor = System.Drawing.Color.Blue;
            this.lbEuro.Location = new System.Drawing.Point(209, 246);
            this.lbEuro.Name = "lbEuro";
            this.lbEuro.Size = new System.Drawing.Size(67, 19);
            this.lbEuro.TabIndex = 3;
            this.lbEuro.Text = "Importo";
            this.lbEuro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNCarta
            // 
            this.lbNCarta.AutoSize = true;
            this.lbNCarta.BackColor = System.Drawing.Color.Transparent;
            this.lbNCarta.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNCarta.ForeColor = System.Drawing.Color.Blue;
            this.lbNCarta.Location = new System.Drawing.Point(209, 203);
            this.lbNCarta.Name = "lbNCarta";
            this.lbNCarta.Size = new System.Drawing.Size(108, 19);
            this.lbNCarta.TabIndex = 1;
            this.lbNCarta.Text = "Numero Carta";
            this.lbNCarta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txCodFiscOrd
            // 
            this.txCodFiscOrd.BackColor = System.Drawing.Color.White;
            this.txCodFiscOrd.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCodFiscOrd.ForeColor = System.Drawing.Color.Blue;
            this.txCodFiscOrd.Location = new System.Drawing.Point(368, 434);
            this.txCodFiscOrd.MaxLength = 16;
            this.txCodFiscOrd.Name = "txCodFiscOrd";
            this.txCodFiscOrd.Size = new System.Drawing.Size(211, 27);
            this.txCodFiscOrd.TabIndex = 12;
            this.txCodFiscOrd.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txOrdinante
            // 
            this.txOrdinante.BackColor = System.Drawing.Color.White;
            this.txOrdinante.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txOrdinante.ForeColor = System.Drawing.Color.Blue;
            this.txOrdinante.Location = new System.Drawing.Point(368, 388);
            this.txOrdinante.MaxLength = 60;
            this.txOrdinante.Name = "txOrdinante";
            this.txOrdinante.Size = new System.Drawing.Size(211, 27);
            this.txOrdinante.TabIndex = 10;
            this.txOrdinante.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txCodFiscInt
            // 
            this.txCodFiscInt.BackColor = System.Drawing.Color.White;
            this.txCodFiscInt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCodFiscInt.ForeColor = System.Drawing.Color.Blue;
            this.txCodFiscInt.Location = new System.Drawing.Point(368, 338);
            this.txCodFiscInt.MaxLength = 16;
            this.txCodFiscInt.Name = "txCodFiscInt";
            this.txCodFiscInt.Size = new System.Drawing.Size(211, 27);
            this.txCodFiscInt.TabIndex = 8;
            this.txCodFiscInt.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // txEuro
            // 
            this.txEuro.BackColor = System.Drawing.Color.White;
            this.txEuro.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txEuro.ForeColor = System.Drawing.Color.Blue;
            this.txEuro.Location = new System.Drawing.Point(368, 243);
            this.txEuro.MaxLength = 8;
            this.txEuro.Name = "txEuro";
            this.txEuro.Size = new System.Drawing.Size(211, 27);
            this.txEuro.TabIndex = 4;
            this.txEuro.TextChanged += new System.EventHandler(this.txEuro_TextChanged);
            // 
            // txCC
            // 
            this.txCC.BackColor = System.Drawing.Color.White;
            this.txCC.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCC.ForeColor = System.Drawing.Color.Blue;
            this.txCC.Location = new System.Drawing.Point(368, 200);
            this.txCC.MaxLength = 16;
            this.txCC.Name = "txCC";
            this.txCC.Size = new System.Drawing.Size(211, 27);
            this.txCC.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(342, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(237, 16);
            this.label1.TabIndex = 13;
            this.label1.Text = "Importo massimo ricaricabile: XXX Euro";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(388, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(191, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "Importo commissioni: 2,00 Euro";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(381, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(198, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = "Servizio disponibile nei giorni:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(236, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(343, 16);
            this.label4.TabIndex = 16;
            this.label4.Text = "Feriali dalle 9,00 alle 19.00, Prefestivi dalle 9.00 alle 13.00";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label0
            // 
            this.label0.AutoSize = true;
            this.label0.BackColor = System.Drawing.Color.Transparent;
            this.label0.Font = new System.Drawing.Font("Tahoma", 36F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label0.ForeColor = System.Drawing.Color.Blue;
            this.label0.Location = new System.Drawing.Point(14, 18);
            this.label0.Name = "label0";
            this.label0.Size = new System.Drawing.Size(238, 58);
            this.label0.TabIndex = 17;
            this.label0.Text = "JASTPAY";
            this.label0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTCarta
            // 
            this.lbTCarta.AutoSize = true;
            this.lbTCarta.BackColor = System.Drawing.Color.Transparent;
            this.lbTCarta.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTCarta.ForeColor = System.Drawing.Color.Blue;
            this.lbTCarta.Location = new System.Drawing.Point(209, 162);
            this.lbTCarta.Name = "lbTCarta";
            this.lbTCarta.Size = new System.Drawing.Size(83, 19);
            this.lbTCarta.TabIndex = 18;
            this.lbTCarta.Text = "Tipo Carta";
            this.lbTCarta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTCarta
            // 
            this.cbTCarta.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTCarta.ForeColor = System.Drawing.Color.Blue;
            this.cbTCarta.FormattingEnabled = true;
            this.cbTCarta.Items.AddRange(new object[] {
            "PostePay"});
            this.cbTCarta.Location = new System.Drawing.Point(367, 154);
            this.cbTCarta.Name = "cbTCarta";
            this.cbTCarta.Size = new System.Drawing.Size(212, 27);
            this.cbTCarta.TabIndex = 19;
            // 
            // vwERTST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.cbTCarta);
            this.Controls.Add(this.lbTCarta);
            this.Controls.Add(this.label0);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txIntestatario);
            this.Controls.Add(this.lbCodFiscOrd);
            this.Controls.Add(this.lbOrdinante);
            this.Controls.Add(this.lbCodFiscInt);
            this.Controls.Add(this.lbIntestato);
            this.Controls.Add(this.lbEuro);
            this.Controls.Add(this.lbNCarta);
            this.Controls.Add(this.txCodFiscOrd);
            this.Controls.Add(this.txOrdinante);
            this.Controls.Add(this.txCodFiscInt);
            this.Controls.Add(this.txEuro);
            this.Controls.Add(this.txCC);
            this.DoubleBuffered = true;
            this.Name = "vwERTST";
            this.Size = new System.Drawing.Size(600, 555);
            this.Load += new System.EventHandler(this.vwERTST_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
	}
}
