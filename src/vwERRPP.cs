/*
 * Data-entry view for a card top-up with six fields. The constructor splits a "|s3p|"-delimited
 * string into the boxes, and TextChanged handlers filter the amount, name and tax-code boxes as
 * the user types. IsOk checks the boxes in a fixed order, then writes the amount digits to m_value
 * and all six fields to m_result, joined in the order the constructor reads them. Read m_value and
 * m_result only after IsOk returns an empty string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace SelteRio {
    public class vwERRPP : UserControl {

        private IContainer components = null;
        private TextBox txIntestatario;
        private Label lbCodFiscOrd;
        private Label lbOrdinante;
        private Label lbCodFiscInt;
        private Label lbIntestato;
        private Label lbEuro;
        private Label lbNCarta;
        private TextBox txCodFiscOrd;
        private TextBox txOrdinante;
        private TextBox txCodFiscInt;
        private TextBox txEuro;
        private TextBox txCC;
        private Label label1;
        private Label label2;
        private Label label3;

        public string m_result = "";
        public string m_value = "";

        public vwERRPP(string parms) {

            InitializeComponent();

            if(!parms.Equals("")) {
                // RemoveEmptyEntries drops blank fields, so a string with an empty field yields
                // fewer than six parts and leaves every box blank. The field order is amount,
                // holder name, holder tax code, orderer name, orderer tax code, card number.
                string[] w_parms = parms.Split(new string[] { "|s3p|" }, System.StringSplitOptions.RemoveEmptyEntries);
                if(w_parms.Length == 6) {
                    // The amount uses the same form as in vwERBTK: "12340" loses its last
                    // character and is shown as "12,34". Names arrive with '+' in place of spaces.
                    string w_v = w_parms[0].Substring(0, w_parms[0].Length - 1);
                    this.txEuro.Text = w_v.Insert(w_v.Length - 2, ",");
                    this.txIntestatario.Text = w_parms[1].Replace('+',' ');
                    this.txCodFiscInt.Text = w_parms[2];
                    this.txOrdinante.Text = w_parms[3].Replace('+',' ');
                    this.txCodFiscOrd.Text = w_parms[4];
                    this.txCC.Text = w_parms[5];
                }
            }
        }
        public string IsOk() {
            string w_return = "";

            // Checks stop at the first failure and return its message. Only the length of txCC is
            // checked; it has no TextChanged filter, so its characters are not restricted here.
            if(this.txCC.Text.Length != 16) w_return = "Inserire numero carta";
            else {
                if(this.txEuro.Text.Length == 0) w_return = "Inserire importo";
                else {
                    if(this.txIntestatario.Text.Length < 3) w_return = "Inserire nome intestatario";
                    else {
                        // The holder's tax code must be exactly 16 characters, while the orderer's
                        // needs only one; MaxLength caps both at 16.
                        if(this.txCodFiscInt.Text.Length != 16) w_return = "Inserire codice fiscale intestatario";
                        else {
                            if(this.txOrdinante.Text.Length < 3) w_return = "Inserire nome ordinante";
                            else {
                                if(this.txCodFiscOrd.Text.Length == 0) w_return = "Inserire codice fiscale ordinante";
                                else {
                                    // This is the same conversion as vwERBTK.IsOk: "7,5" becomes
                                    // "7500" and "7" becomes "7000".
                                    string w_value = this.txEuro.Text;
                                    w_value = w_value.Replace(".", ",");
                                    if(!w_value.Contains(",")) w_value += "000";
                                    else {
                                        string[] w_splitted = w_value.Split(',');
                                        if(w_splitted[0].Length == 0) w_value = "0" + w_value;
                                        if(w_splitted[1].Length == 0) w_value += "000";
                                        else {
                                            if(w_splitted[1].Length == 1) w_value += "00";
                                            else {
                                                if(w_splitted[1].Length == 2) w_value += "0";
                                                else {
                                                    if(w_splitted[1].Length > 2) w_value = w_value.Substring(0, w_value.IndexOf(',') + 3) + "0";
                                                }
                                            }
                                        }
                                        w_value = w_value.Replace(",", "");
                                    }
                                    this.m_value = w_value;
                                    // Names are trimmed and their spaces turned into '+', the
                                    // reverse of the constructor's mapping, so "AB CD " is sent as
                                    // "AB+CD".
                                    this.m_result =
                                        w_value + "|s3p|" +
                                        this.txIntestatario.Text.Trim().Replace(' ','+') +  "|s3p|" +
                                        this.txCodFiscInt.Text.Trim() + "|s3p|" +
                                        this.txOrdinante.Text.Trim().Replace(' ', '+') + "|s3p|" +
                                        this.txCodFiscOrd.Text.Trim() + "|s3p|" +
                                        this.txCC.Text.Trim();
                                }
                            }
                        }
                    }
                }
            }

            return w_return;
        }
        /// <summary>
        /// Works like vwERBTK's handler: at most one dot or comma and digits only, otherwise the
        /// box is emptied; an empty part counts as "0".
        /// </summary>
        private void txEuro_TextChanged(object sender, EventArgs e) {
            try {
                string w_text = this.txEuro.Text;
                w_text = w_text.Replace(".", ",");
                string[] w_num = w_text.Split(',');
                if(w_num.Length < 3) {
                    for(int w_i = 0; w_i < w_num.Length; w_i++) {
                        string w_v = w_num[w_i];
                        if(w_v.Length == 0) w_v = "0";
                        Int32.Parse(w_v, System.Globalization.NumberStyles.None);
                    }
                }
                else
                    this.txEuro.Text = "";
            }
            catch(Exception) {
                this.txEuro.Text = "";
            }
        }

        private void vwERRPP_Load(object sender, EventArgs e) {
            // Sets an empty selection at position 0 of txCC.
            this.txCC.Select(0, 0);
        }
        /// <summary>
        /// Shared by the name and tax-code boxes. Only a rejected character rewrites Text, which
        /// re-raises this event, and then the caret is moved to the end because assigning Text
        /// resets it.
        /// </summary>
        private void text_TextChanged(object sender, EventArgs e) {
            TextBox w_txt = (TextBox)sender;
            string w_valid = this.DigitOK(w_txt.Text);
            if(!w_valid.Equals(w_txt.Text)) {
                w_txt.Text = w_valid;
                w_txt.SelectionStart = w_txt.Text.Length;
            }
        }
        /// <summary>
        /// Examines only the last character, uppercased. Space, A–Z, 0–9 and . , : - ' / ( ) are
        /// kept, and anything else is removed, so "ROSSI!" returns "ROSSI". Lowercase letters pass
        /// but are not converted, empty input comes back unchanged, and earlier characters are not
        /// checked.
        /// </summary>
        public string DigitOK(string text) {
            string w_txt = text;
            if(w_txt.Length > 0) {
                string w_v = w_txt.Substring(w_txt.Length - 1).ToUpper();
                if(w_v.Equals(" ") || w_v.Equals("A") || w_v.Equals("B") || w_v.Equals("C") || w_v.Equals("D") || w_v.Equals("E") ||
                   w_v.Equals("F") || w_v.Equals("G") || w_v.Equals("H") || w_v.Equals("I") || w_v.Equals("J") || w_v.Equals("K") ||
                   w_v.Equals("L") || w_v.Equals("M") || w_v.Equals("N") || w_v.Equals("O") || w_v.Equals("P") || w_v.Equals("Q") ||
                   w_v.Equals("R") || w_v.Equals("S") || w_v.Equals("T") || w_v.Equals("U") || w_v.Equals("V") || w_v.Equals("W") ||
                   w_v.Equals("X") || w_v.Equals("Y") || w_v.Equals("Z") || w_v.Equals("0") || w_v.Equals("1") || w_v.Equals("2") ||
                   w_v.Equals("3") || w_v.Equals("4") || w_v.Equals("5") || w_v.Equals("6") || w_v.Equals("7") || w_v.Equals("8") ||
                   w_v.Equals("9") || w_v.Equals(".") || w_v.Equals(",") || w_v.Equals(":") || w_v.Equals("-") || w_v.Equals("'") ||
                   w_v.Equals("/") || w_v.Equals("(") || w_v.Equals(")")) { }
                else
                    w_txt = w_txt.Substring(0, w_txt.Length - 1);
            }
            return w_txt;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(vwERRPP));
            this.txIntestatario = new TextBox();
            this.lbCodFiscOrd = new Label();
            this.lbOrdinante = new Label();
            this.lbCodFiscInt = new Label();
            this.lbIntestato = new Label();
            this.lbEuro = new Label();
            this.lbNCarta = new Label();
            this.txCodFiscOrd = new TextBox();
            this.txOrdinante = new TextBox();
            this.txCodFiscInt = new TextBox();
            this.txEuro = new TextBox();
            this.txCC = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // txIntestatario
            // 
            this.txIntestatario.BackColor = Color.White;
            this.txIntestatario.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txIntestatario.ForeColor = Color.Blue;
            this.txIntestatario.Location = new Point(368, 287);
            this.txIntestatario.MaxLength = 60;
            this.txIntestatario.Name = "txIntestatario";
            this.txIntestatario.Size = new Size(211, 27);
            this.txIntestatario.TabIndex = 6;
            this.txIntestatario.TextChanged += new EventHandler(this.text_TextChanged);
            // 
            // lbCodFiscOrd
            // 
            this.lbCodFiscOrd.AutoSize = true;
            this.lbCodFiscOrd.BackColor = Color.Transparent;
            this.lbCodFiscOrd.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbCodFiscOrd.ForeColor = Color.Blue;
            this.lbCodFiscOrd.Location = new Point(209, 437);
            this.lbCodFiscOrd.Name = "lbCodFiscOrd";
            this.lbCodFiscOrd.Size = new Size(143, 19);
            this.lbCodFiscOrd.TabIndex = 11;
            this.lbCodFiscOrd.Text = "Cod Fisc Ordinante";
            this.lbCodFiscOrd.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbOrdinante
            // 
            this.lbOrdinante.AutoSize = true;
            this.lbOrdinante.BackColor = Color.Transparent;
            this.lbOrdinante.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbOrdinante.ForeColor = Color.Blue;
            this.lbOrdinante.Location = new Point(209, 391);
            this.lbOrdinante.Name = "lbOrdinante";
            this.lbOrdinante.Size = new Size(79, 19);
            this.lbOrdinante.TabIndex = 9;
            this.lbOrdinante.Text = "Ordinante";
            this.lbOrdinante.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCodFiscInt
            // 
            this.lbCodFiscInt.AutoSize = true;
            this.lbCodFiscInt.BackColor = Color.Transparent;
            this.lbCodFiscInt.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbCodFiscInt.ForeColor = Color.Blue;
            this.lbCodFiscInt.Location = new Point(209, 341);
            this.lbCodFiscInt.Name = "lbCodFiscInt";
            this.lbCodFiscInt.Size = new Size(153, 19);
            this.lbCodFiscInt.TabIndex = 7;
            this.lbCodFiscInt.Text = "Cod Fisc Intestatario";
            this.lbCodFiscInt.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbIntestato
            // 
            this.lbIntestato.AutoSize = true;
            this.lbIntestato.BackColor = Color.Transparent;
            this.lbIntestato.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbIntestato.ForeColor = Color.Blue;
            this.lbIntestato.Location = new Point(209, 293);
            this.lbIntestato.Name = "lbIntestato";
            this.lbIntestato.Size = new Size(89, 19);
            this.lbIntestato.TabIndex = 5;
            this.lbIntestato.Text = "Intestatario";
            this.lbIntestato.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbEuro
            // 
            this.lbEuro.AutoSize = true;
            this.lbEuro.BackColor = Color.Transparent;
            this.lbEuro.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbEuro.ForeColor = Color.Blue;
            this.lbEuro.Location = new Point(209, 246);
            this.lbEuro.Name = "lbEuro";
            this.lbEuro.Size = new Size(67, 19);
            this.lbEuro.TabIndex = 3;
            this.lbEuro.Text = "Importo";
            this.lbEuro.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbNCarta
            // 
            this.lbNCarta.AutoSize = true;
            this.lbNCarta.BackColor = Color.Transparent;
            this.lbNCarta.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbNCarta.ForeColor = Color.Blue;
            this.lbNCarta.Location = new Point(209, 203);
            this.lbNCarta.Name = "lbNCarta";
            this.lbNCarta.Size = new Size(108, 19);
            this.lbNCarta.TabIndex = 1;
            this.lbNCarta.Text = "Numero Carta";
            this.lbNCarta.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txCodFiscOrd
            // 
            this.txCodFiscOrd.BackColor = Color.White;
            this.txCodFiscOrd.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txCodFiscOrd.ForeColor = Color.Blue;
            this.txCodFiscOrd.Location = new Point(368, 434);
            this.txCodFiscOrd.MaxLength = 16;
            this.txCodFiscOrd.Name = "txCodFiscOrd";
            this.txCodFiscOrd.Size = new Size(211, 27);
            this.txCodFiscOrd.TabIndex = 12;
            this.txCodFiscOrd.TextChanged += new EventHandler(this.text_TextChanged);
            // 
            // txOrdinante
            // 
            this.txOrdinante.BackColor = Color.White;
            this.txOrdinante.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txOrdinante.ForeColor = Color.Blue;
            this.txOrdinante.Location = new Point(368, 388);
            this.txOrdinante.MaxLength = 60;
            this.txOrdinante.Name = "txOrdinante";
            this.txOrdinante.Size = new Size(211, 27);
            this.txOrdinante.TabIndex = 10;
            this.txOrdinante.TextChanged += new EventHandler(this.text_TextChanged);
            // 
            // txCodFiscInt
            // 
            this.txCodFiscInt.BackColor = Color.White;
            this.txCodFiscInt.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txCodFiscInt.ForeColor = Color.Blue;
            this.txCodFiscInt.Location = new Point(368, 338);
            this.txCodFiscInt.MaxLength = 16;
            this.txCodFiscInt.Name = "txCodFiscInt";
            this.txCodFiscInt.Size = new Size(211, 27);
            this.txCodFiscInt.TabIndex = 8;
            this.txCodFiscInt.TextChanged += new EventHandler(this.text_TextChanged);
            // 
            // txEuro
            // 
            this.txEuro.BackColor = Color.White;
            this.txEuro.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txEuro.ForeColor = Color.Blue;
            this.txEuro.Location = new Point(368, 243);
            this.txEuro.MaxLength = 8;
            this.txEuro.Name = "txEuro";
            this.txEuro.Size = new Size(211, 27);
            this.txEuro.TabIndex = 4;
            this.txEuro.TextChanged += new EventHandler(this.txEuro_TextChanged);
            // 
            // txCC
            // 
            this.txCC.BackColor = Color.White;
            this.txCC.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txCC.ForeColor = Color.Blue;
            this.txCC.Location = new Point(368, 200);
            this.txCC.MaxLength = 16;
            this.txCC.Name = "txCC";
            this.txCC.Size = new Size(211, 27);
            this.txCC.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Blue;
            this.label1.Location = new Point(43, 135);
            this.label1.Name = "label1";
            this.label1.Size = new Size(496, 16);
            this.label1.TabIndex = 13;
            this.label1.Text = "Attenzione: a causa della normativa sull'antiriciclaggio, l'importo massimo ricaricabile";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Blue;
            this.label2.Location = new Point(71, 155);
            this.label2.Name = "label2";
            this.label2.Size = new Size(426, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "è di Euro 200 + commissioni. Non è possibile effettuare, in una giornata, ";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Blue;
            this.label3.Location = new Point(141, 175);
            this.label3.Name = "label3";
            this.label3.Size = new Size(298, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = "più di due ricariche verso la stessa carta Postepay.";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // vwERRPP
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Center;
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
            this.Name = "vwERRPP";
            this.Size = new Size(600, 555);
            this.Load += new EventHandler(this.vwERRPP_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
