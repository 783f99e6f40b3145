/*
 * A Windows Forms control for filling in a payment slip. The constructor splits a
 * "|s3p|"-delimited parameter string into either a nine-field full form or a six-field form with
 * most boxes locked or hidden. The TextChanged handlers remove the last typed character whenever
 * it breaks that box's character rules. IsOk checks the boxes and, on success, builds m_result and
 * m_value, which change nowhere else. m_isPT is set once in the constructor and chooses which
 * checks IsOk runs and which output layout it writes.
 */
namespace SelteRio {
  using System;
  using System.Windows.Forms;
  using System.Drawing;
  using System.ComponentModel;

  public class vwERBOL1 : UserControl
  {
    TextBox txProv;
    TextBox txLocalita;
    TextBox txCap;
    TextBox txViaPiazza;
    TextBox txEseguito;
    TextBox txCausale;
    TextBox txIntestato;
    TextBox txEuro;
    TextBox txCC;
    /// <summary>
    /// The "|s3p|"-joined output of the last successful IsOk call; it stays empty until IsOk
    /// returns an empty string.
    /// </summary>
    public string m_result = "";
    /// <summary>
    /// The amount from the last successful IsOk call, in thousandths with no separator, for example
    /// "12500" for 12,50.
    /// </summary>
    public string m_value ="";
    /// <summary>
    /// True only when the constructor received six fields; it switches IsOk to the short checks and
    /// the six-field output.
    /// </summary>
    bool m_isPT = false;
    /// <summary>
    /// These three hold raw six-field input values, which IsOk copies back into m_result unchanged.
    /// </summary>
    string m_idPT = "";
    string m_name = "";
    string m_surname = "";
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// parms must not be null. An empty string, or a field count other than 9 or 6, leaves every
    /// box blank and editable in full mode.
    /// </summary>
    public vwERBOL1(string parms)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      string[] p;

      if (!parms.Equals(""))
      {
        // Empty entries are dropped, so an empty field shifts the later positions and lowers the
        // count, which changes the mode that is chosen.
        p = parms.Split(new string[1] { "|s3p|" }, StringSplitOptions.RemoveEmptyEntries);

        // Nine fields, in order: CC, amount, causale, intestato, eseguito, via/piazza, CAP,
        // localita, provincia. A '+' in a text field becomes a space.
        if (p.Length == 9)
        {
          txCC.Text = p[0];
          // The amount comes in the thousandths form that IsOk produces. "12500" loses its last
          // digit to become "1250", then gets a comma two places from the end: "12,50".
          string tmp = p[1].Substring(0, p[1].Length - 1);
          txEuro.Text = tmp.Insert(tmp.Length - 2, ",");
          txCausale.Text = p[2].Replace('+', ' ');
          txIntestato.Text = p[3].Replace('+', ' ');
          txEseguito.Text = p[4].Replace('+', ' ');
          txViaPiazza.Text = p[5].Replace('+', ' ');
          txCap.Text = p[6];
          txLocalita.Text = p[7].Replace('+', ' ');
          txProv.Text = p[8];
        }
        else 
        {
          // Six fields, in order: id, name, surname, amount, CC, causale. The user can't edit
          // them, and the address and intestato boxes are hidden because this mode doesn't check
          // or output them.
          if (p.Length == 6)
          {
            m_isPT = true;
            m_idPT = p[0];
            txCC.Text = p[4];
            txCC.Enabled = false;
            // An amount that already has a separator is shown as given; otherwise it is converted
            // from thousandths as in the nine-field case.
            if (p[3].Contains(".") || p[3].Contains(","))
              txEuro.Text = p[3];
            else
            {
              string tmp = p[3].Substring(0, p[3].Length - 1);
              txEuro.Text = tmp.Insert(tmp.Length - 2, ",");
            }
            txEuro.Enabled = false;
            txCausale.Text = p[5];
            txCausale.Enabled = false;
            txIntestato.Visible = false;
            txEseguito.Text = p[1] + " " + p[2];
            m_name = p[1];
            m_surname = p[2];
            txEseguito.Enabled = false;
            txViaPiazza.Visible = false;
            txCap.Visible = false;
            txLocalita.Visible = false;
            txProv.Visible = false;
          }
        }
      }
    }

    /// <summary>
    /// Returns "" on success; otherwise returns the message for the first failed check, in the
    /// order written. On failure, m_result and m_value keep their earlier values.
    /// </summary>
    public string IsOk()
    {
      string err = "";
      string tmp;
      string[] parts;

      if (!m_isPT)
      {
        // Minimum lengths here: CC needs 3 characters, eseguito 5, CAP exactly 5 and provincia
        // exactly 2; the other boxes only need to be non-empty.
        if (txCC.Text.Length < 3)
          err = "Inserire numero CC";
        else
          if (txEuro.Text.Length == 0)
            err = "Inserire importo";
          else
            if (txIntestato.Text.Length == 0)
              err = "Inserire intestatario";
            else
              if (txCausale.Text.Length == 0)
                err = "Inserire causale";
              else
                if (txEseguito.Text.Length < 5)
                  err = "Inserire nome dell'esecutore";
                else
                  if (txViaPiazza.Text.Length == 0)
                    err = "Inserire indirizzo";
                  else
                    if (txCap.Text.Length != 5)
                      err = "Inserire CAP corretto";
                    else
                      if (txLocalita.Text.Length == 0)
                        err = "Inserire localita'";
                      else
                        if (txProv.Text.Length != 2)
                          err = "Inserire provincia";
                        else
                        {
                          // The amount is normalised to thousandths with no separator: "12" gives
                          // "12000", "12,5" gives "12500", "12,50" gives "12500", and "12,5678" is
                          // cut to "12,56" and gives "12560".
                          tmp = txEuro.Text;
                          // A '.' is treated as ','. txEuro_TextChanged allows at most one
                          // separator, so parts has at most two elements here.
                          tmp = tmp.Replace(".", ",");
                          if (!tmp.Contains(","))
                            tmp += "000";
                          else
                          {
                            parts = tmp.Split(new char[1] { ',' });
                            // A missing integer part gets a leading zero: ",5" becomes "0,5" and
                            // then "0500".
                            if (parts[0].Length == 0)
                              tmp = "0" + tmp;
                            if (parts[1].Length == 0)
                              tmp += "000";
                            else
                              if (parts[1].Length == 1)
                                tmp += "00";
                              else
                              {
                               if (parts[1].Length == 2)
                                 tmp += "0";
                               else
                                 if (parts[1].Length > 2)
                                   tmp = tmp.Substring(0, tmp.IndexOf(',') + 3) + "0";
                              }

                            tmp = tmp.Replace(",", "");
                          }

                          m_value = tmp;


                          // The fields follow the same order as the nine-field constructor input,
                          // with the amount in the same thousandths form, so this string can be
                          // passed back to the constructor.
                          m_result = txCC.Text.Trim() + "|s3p|" +
                          tmp + "|s3p|" +
                          txCausale.Text.Trim() + "|s3p|" +
                          txIntestato.Text.Trim() + "|s3p|" +
                          txEseguito.Text.Trim() + "|s3p|" +
                          txViaPiazza.Text.Trim() + "|s3p|" +
                          txCap.Text.Trim() + "|s3p|" +
                          txLocalita.Text.Trim() + "|s3p|" +
                          txProv.Text.Trim();
                        }
      }
      else
      {
        // In six-field mode the hidden address and intestato boxes are not checked; the amount is
        // normalised the same way as in the full branch.
        if (txCC.Text.Length < 3)
          err = "Inserire numero CC";
        else
          if (txEuro.Text.Length == 0)
            err = "Inserire importo";
          else
            if (txCausale.Text.Length == 0)
              err = "Inserire causale";
            else
              if (txEseguito.Text.Length < 5)
                err = "Inserire nome dell'esecutore";
              else
              {
                tmp = txEuro.Text;
                tmp = tmp.Replace(".", ",");
                if (!tmp.Contains(","))
                  tmp += "000";
                else
                {
                  parts = tmp.Split(new char[1] { ',' });
                  if (parts[0].Length == 0)
                    tmp = "0" + tmp;
                  if (parts[1].Length == 0)
                    tmp += "000";
                  else
                    if (parts[1].Length == 1)
                      tmp += "00";
                    else
                    {
                     if (parts[1].Length == 2)
                       tmp += "0";
                     else
                       if (parts[1].Length > 2)
                         tmp = tmp.Substring(0, tmp.IndexOf(',') + 3) + "0";
                    }

                  tmp = tmp.Replace(",", "");
                }

                m_value = tmp;

                // The output follows the six-field input order, with the stored id, name and
                // surname and the current amount, CC and causale.
                m_result = m_idPT + "|s3p|" +
                m_name + "|s3p|" +
                m_surname + "|s3p|" +
                tmp + "|s3p|" +
                txCC.Text.Trim() + "|s3p|" +
                txCausale.Text.Trim();
              }
      }

      return err;
    }

    private void vwERBOL1_Load(object sender, EventArgs e)
    {
      // Puts the caret at the start of the CC box with nothing selected.
      txCC.Select(0, 0);
    }

    /// <summary>
    /// Allows digits with at most one ',' or '.'. Each part is parsed with NumberStyles.None, so
    /// any sign, space or letter throws and clears the box. An empty part counts as "0", so "12,"
    /// and ",5" are kept.
    /// </summary>
    private void txEuro_TextChanged(object sender, EventArgs e)
    {
      try
      {
        string amount = txEuro.Text;
        amount = amount.Replace(".", ",");
        string[] parts = amount.Split(new char[1] { ',' });
        if (parts.Length < 3)
        {
          for(int i=0; i < parts.Length; i++)
          {
            string s = parts[i];
            if (s.Length == 0) s = "0";
            // The parsed value is discarded; only a thrown exception matters here.
            Int32.Parse(s, System.Globalization.NumberStyles.None);
          }
        }
        else
          txEuro.Text = "";
      }
      catch (Exception)
      {
        // Clearing raises TextChanged again with empty text, which parses as "0" and passes.
        txEuro.Text = "";
      }
    }

    /// <summary>
    /// Shared by the free-text boxes. Only the last character is checked, on the assumption that
    /// typing adds characters one at a time at the end.
    /// </summary>
    private void text_TextChanged(object sender, EventArgs e)
    {
      TextBox box = (TextBox)sender;
      bool delete = false;

      if (box.Text.Length > 0)
      {
        // An accented vowel is removed, not replaced; only whether AccentOK's result is empty
        // matters here.
        if (!AccentOK(box.Text).Equals(""))
        {
          delete = true;
        }
        else
        {
          if (!CharsOK(box.Text))
            delete = true;
        }
      }

      if (delete)
      {
        // Text is not empty here, because delete is set only when the length is positive.
        box.Text = box.Text.Substring(0, box.Text.Length - 1);
        // Moves the caret back to the end after the text is replaced.
        box.SelectionStart = box.Text.Length;
      }
    }

    private void number_TextChanged(object sender, EventArgs e)
    {
      TextBox box = (TextBox)sender;

      // DigitOK accepts empty text, so Substring only runs when at least one character exists.
      if (!DigitOK(box.Text))
      {
        box.Text = box.Text.Substring(0, box.Text.Length - 1);
        box.SelectionStart = box.Text.Length;
      }
    }

    /// <summary>
    /// Checks only the last character, upper-cased, so lowercase letters pass. Empty text counts as
    /// valid.
    /// </summary>
    private bool CharsOK(string text)
    {
      bool ok = false;
      string tmp;

      if (text.Length > 0)
      {
        tmp = text.Substring(text.Length - 1).ToUpper();

        if (tmp.Equals(" ") || tmp.Equals("A") || tmp.Equals("B") || tmp.Equals("C") || 
          tmp.Equals("D") || tmp.Equals("E") || tmp.Equals("F") || tmp.Equals("G") ||
          tmp.Equals("H") || tmp.Equals("I") || tmp.Equals("J") || tmp.Equals("K") ||
          tmp.Equals("L") || tmp.Equals("M") || tmp.Equals("N") || tmp.Equals("O") ||
          tmp.Equals("P") || tmp.Equals("Q") || tmp.Equals("R") || tmp.Equals("S") ||
          tmp.Equals("T") || tmp.Equals("U") || tmp.Equals("V") || tmp.Equals("W") ||
          tmp.Equals("X") || tmp.Equals("Y") || tmp.Equals("Z") || tmp.Equals("0") ||
          tmp.Equals("1") || tmp.Equals("2") || tmp.Equals("3") || tmp.Equals("4") ||
          tmp.Equals("5") || tmp.Equals("6") || tmp.Equals("7") || tmp.Equals("8") ||
          tmp.Equals("9") || tmp.Equals("!") || tmp.Equals("(") || tmp.Equals(")") ||
          tmp.Equals("*") || tmp.Equals("+") || tmp.Equals(",") || tmp.Equals("-") ||
          tmp.Equals(".") || tmp.Equals(";") || tmp.Equals("<") || tmp.Equals("=") ||
          tmp.Equals(">") || tmp.Equals("@") || tmp.Equals("[") || tmp.Equals("]") ||
          tmp.Equals("{") || tmp.Equals("}"))
        {
          ok = true;
        }
      }
      else
        ok = true;

      return ok;
    }

    /// <summary>
    /// Passes when the last character is 0 to 9, or when the text is empty.
    /// </summary>
    private bool DigitOK(string text)
    {
      bool ok = false;
      string tmp;

      if (text.Length > 0)
      {
        tmp = text.Substring(text.Length - 1).ToUpper();

        if (tmp.Equals("0") || tmp.Equals("1") || tmp.Equals("2") || tmp.Equals("3") ||
          tmp.Equals("4") || tmp.Equals("5") || tmp.Equals("6") || tmp.Equals("7") ||
          tmp.Equals("8") || tmp.Equals("9"))
        {
          ok = true;
        }
      }
      else
        ok = true;

      return ok;
    }

    /// <summary>
    /// Returns the plain vowel for a final grave- or acute-accented vowel, and "" for any other
    /// character or for empty text.
    /// </summary>
    private string AccentOK(string text)
    {
      string plain = "";
      string tmp;

      if (text.Length > 0)
      {
        tmp = text.Substring(text.Length - 1);

        if (tmp.Equals("à") || tmp.Equals("á"))
          plain = "a";
        else
          if (tmp.Equals("è") || tmp.Equals("é"))
            plain = "e";
          else
            if (tmp.Equals("ì") || tmp.Equals("í"))
              plain = "i";
            else
              if (tmp.Equals("ò") || tmp.Equals("ó"))
                plain = "o";
              else
                if (tmp.Equals("ù") || tmp.Equals("ú"))
                  plain = "u";
                else
                  if (tmp.Equals("À") || tmp.Equals("Á"))
                    plain = "A";
                  else
                    if (tmp.Equals("È") || tmp.Equals("É"))
                      plain = "E";
                    else
                      if (tmp.Equals("Ì") || tmp.Equals("Í"))
                        plain = "I";
                      else
                        if (tmp.Equals("Ò") || tmp.Equals("Ó"))
                          plain = "O";
                        else
                          if (tmp.Equals("Ù") || tmp.Equals("Ú"))
                            plain = "U";
      }

      return plain;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Managed components are released only on an explicit Dispose, not from a finalizer.
      if (disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      // The base class releases the text boxes in Controls and the window handle.
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vwERBOL1));
      this.txProv = new System.Windows.Forms.TextBox();
      this.txLocalita = new System.Windows.Forms.TextBox();
      this.txCap = new System.Windows.Forms.TextBox();
      this.txViaPiazza = new System.Windows.Forms.TextBox();
      this.txEseguito = new System.Windows.Forms.TextBox();
      this.txCausale = new System.Windows.Forms.TextBox();
      this.txIntestato = new System.Windows.Forms.TextBox();
      this.txEuro = new System.Windows.Forms.TextBox();
      this.txCC = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // txProv
      // 
      this.txProv.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.txProv.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txProv.ForeColor = System.Drawing.Color.Black;
      this.txProv.Location = new System.Drawing.Point(533, 397);
      this.txProv.MaxLength = 2;
      this.txProv.Name = "txProv";
      this.txProv.Size = new System.Drawing.Size(51, 27);
      this.txProv.TabIndex = 9;
      this.txProv.TextChanged += new System.EventHandler(this.text_TextChanged);
      // 
      // txLocalita
      // 
      this.txLocalita.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.txLocalita.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txLocalita.ForeColor = System.Drawing.Color.Black;
      this.txLocalita.Location = new System.Drawing.Point(202, 397);
      this.txLocalita.MaxLength = 30;
      this.txLocalita.Name = "txLocalita";
      this.txLocalita.Size = new System.Drawing.Size(276, 27);
      this.txLocalita.TabIndex = 8;
      this.txLocalita.TextChanged += new System.EventHandler(this.text_TextChanged);
      // 
      // txCap
      // 
      this.txCap.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.txCap.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txCap.ForeColor = System.Drawing.Color.Black;
      this.txCap.Location = new System.Drawing.Point(65, 397);
      this.txCap.MaxLength = 5;
      this.txCap.Name = "txCap";
      this.txCap.Size = new System.Drawing.Size(56, 27);
      this.txCap.TabIndex = 7;
      this.txCap.TextChanged += new System.EventHandler(this.number_TextChanged);
      // 
      // txViaPiazza
      // 
      this.txViaPiazza.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.txViaPiazza.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txViaPiazza.ForeColor = System.Drawing.Color.Black;
      this.txViaPiazza.Location = new System.Drawing.Point(114, 327);
      this.txViaPiazza.MaxLength = 40;
      this.txViaPiazza.Multiline = true;
      this.txViaPiazza.Name = "txViaPiazza";
      this.txViaPiazza.Size = new System.Drawing.Size(470, 29);
      this.txViaPiazza.TabIndex = 6;
      this.txViaPiazza.TextChanged += new System.EventHandler(this.text_TextChanged);
      // 
      // txEseguito
      // 
      this.txEseguito.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.txEseguito.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txEseguito.ForeColor = System.Drawing.Color.Black;
      this.txEseguito.Location = new System.Drawing.Point(27, 291);
      this.txEseguito.MaxLength = 50;
      this.txEseguito.Name = "txEseguito";
      this.txEseguito.Size = new System.Drawing.Size(557, 27);
      this.txEseguito.TabIndex = 5;
      this.txEseguito.TextChanged += new System.EventHandler(this.text_TextChanged);
      // 
      // txCausale
      // 
      this.txCausale.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.txCausale.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txCausale.ForeColor = System.Drawing.Color.Black;
      this.txCausale.Location = new System.Drawing.Point(110, 203);
      this.txCausale.MaxLength = 110;
      this.txCausale.Multiline = true;
      this.txCausale.Name = "txCausale";
      this.txCausale.Size = new System.Drawing.Size(474, 56);
      this.txCausale.TabIndex = 4;
      this.txCausale.TextChanged += new System.EventHandler(this.text_TextChanged);
      // 
      // txIntestato
      // 
      this.txIntestato.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.txIntestato.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txIntestato.ForeColor = System.Drawing.Color.Black;
      this.txIntestato.Location = new System.Drawing.Point(110, 109);
      this.txIntestato.MaxLength = 70;
      this.txIntestato.Multiline = true;
      this.txIntestato.Name = "txIntestato";
      this.txIntestato.Size = new System.Drawing.Size(485, 60);
      this.txIntestato.TabIndex = 3;
      this.txIntestato.TextChanged += new System.EventHandler(this.text_TextChanged);
      // 
      // txEuro
      // 
      this.txEuro.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.txEuro.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txEuro.ForeColor = System.Drawing.Color.Black;
      this.txEuro.Location = new System.Drawing.Point(474, 64);
      this.txEuro.MaxLength = 8;
      this.txEuro.Name = "txEuro";
      this.txEuro.Size = new System.Drawing.Size(121, 27);
      this.txEuro.TabIndex = 2;
      this.txEuro.TextChanged += new System.EventHandler(this.txEuro_TextChanged);
      // 
      // txCC
      // 
      this.txCC.BackColor = System.Drawing.Color.PaleGoldenrod;
      this.txCC.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txCC.ForeColor = System.Drawing.Color.Black;
      this.txCC.Location = new System.Drawing.Point(128, 64);
      this.txCC.MaxLength = 12;
      this.txCC.Name = "txCC";
      this.txCC.Size = new System.Drawing.Size(232, 27);
      this.txCC.TabIndex = 1;
      this.txCC.TextChanged += new System.EventHandler(this.number_TextChanged);
      // 
      // vwERBOL1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.Controls.Add(this.txProv);
      this.Controls.Add(this.txLocalita);
      this.Controls.Add(this.txCap);
      this.Controls.Add(this.txViaPiazza);
      this.Controls.Add(this.txEseguito);
      this.Controls.Add(this.txCausale);
      this.Controls.Add(this.txIntestato);
      this.Controls.Add(this.txEuro);
      this.Controls.Add(this.txCC);
      this.DoubleBuffered = true;
      this.Name = "vwERBOL1";
      this.Size = new System.Drawing.Size(600, 555);
      this.Load += new System.EventHandler(this.vwERBOL1_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
