/*
 * Shows one product's recharge or payment screen and returns what the operator entered. The
 * constructor tests the product's m_name and m_noRead to decide which view control goes into
 * pnImage and which buttons and conditions text are visible. The button handlers run the same
 * tests again. They ask the hosted view to validate through IsOk, where an empty string means
 * valid, then copy its m_result and m_value into the public m_returned and m_value and set
 * DialogResult, which closes the form when it was opened with ShowDialog. Pre-print sends the same
 * data to FrmMain.PrePrint and keeps the form open. m_noRead "1" and "0" are always tested before
 * any product name, so a product with either flag never reaches the name branches.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelteRio
{
    public partial class FrmExecuteRecharge : Form
    {
        /// <summary>
        /// Main window, used for the application path when the product image is loaded and as the
        /// target of every PrePrint call.
        /// </summary>
        private FrmMain m_main = null;
        /// <summary>
        /// Product whose m_descript fills the title and whose m_name and m_noRead choose the layout
        /// in the constructor and the branch taken in every click handler.
        /// </summary>
        private csProd m_theProd = null;


        
        /// <summary>
        /// In each branch the constructor creates one view from this group, and it creates none
        /// when nothing matches. The handlers null-check the field that matches the product, so a
        /// product that got no view makes the OK and pre-print buttons do nothing.
        /// </summary>
        private vwER0 m_er0 = null;
        private vwER1 m_er1 = null;
        private vwERBOL1 m_erbol1 = null;
        private vwERBOL2 m_erbol2 = null;
        private vwERBOL3 m_erbol3 = null;
        private vwERBOL4 m_erbol4 = null;
        private vwERBOL6 m_erbol6 = null;
        private vwERBOL7 m_erbol7 = null;
        private vwERRPP m_errpp = null;
        private vwERBTK m_erbtk = null;
        private vwERTST m_ertst = null;
        private vwERCEK m_ercek = null;
        private vwCRP m_crp = null;
        private vwERAMZ m_eramz = null;


        /// <summary>
        /// Result read by the caller after the form closes. It is set from the hosted view's
        /// m_result, and the deferred button adds "**DF**" to the end. Pre-print also writes it
        /// without closing the form, so it can hold a value even after Cancel.
        /// </summary>
        public String m_returned = "";
        /// <summary>
        /// Set only by the branches whose views expose m_value (the BOL, RPP001 and CEK001 views).
        /// For every other product it stays "".
        /// </summary>
        public String m_value = "";
        
        /// <summary>
        /// parms is passed unchanged to each view constructor except vwER0, which gets the product
        /// name or a fixed page address. repeat matters only for BOL0/RPP0 products, where it hides
        /// the deferred button and the conditions text.
        /// </summary>
        public FrmExecuteRecharge(FrmMain main, csProd theProd, String parms, Boolean repeat)
        {
            m_main = main;
            m_theProd = theProd;
            // The designer controls must exist before the code below changes their text and
            // visibility.
            InitializeComponent();

            lbTitle.Text = m_theProd.m_descript;

            // The path is joined by plain concatenation, so m_appPath must end with a separator.
            // With app path "C:\App\" and name "BOL001" the result is "C:\App\images/BOL001.png".
            // If the file is missing, pnLevel3 keeps no image and the designer's Dispose skips it.
            String sImage = m_main.m_appPath + "images/" + theProd.m_name + ".png";            
            if (File.Exists(sImage)) pnLevel3.BackgroundImage = new Bitmap(sImage);

            //BARCODE
            if (m_theProd.m_name.Equals("BOL002")) pnBar.Visible = true;

            // Products outside the BOL0 and RPP0 families never show the deferred-payment button
            // or the conditions. For them, pre-print is also hidden when the name starts with
            // "BTK" or when m_noRead is "0".
            if ((!m_theProd.m_name.StartsWith("BOL0")) && (!m_theProd.m_name.StartsWith("RPP0")))
            {
                pnOKDF.Visible = false;
                lbCondition.Visible = false;
                txCondition.Visible = false;
                // For BOL0/RPP0 products pre-print stays visible here. Later branches or
                // EnablePrePrint can still change it.
                if ((m_theProd.m_name.StartsWith("BTK")) || m_theProd.m_noRead.Equals("0")) pnPre.Visible = false;
            }
            else
            {
                // On a repeated operation the conditions are not shown again, and deferred payment
                // is not offered.
                if(repeat)
                {
                    pnOKDF.Visible = false;
                    lbCondition.Visible = false;
                    txCondition.Visible = false;
                }
                else
                {
                    //BOLLETTINI
                    txCondition.Text = "CONDIZIONI SPECIFICHE DI UTILIZZO DELLA FUNZIONE SERVIZI POSTALI" + Environment.NewLine;
                    // Each += appends to the text. Fragments without Environment.NewLine join into
                    // one paragraph that the multiline box wraps, which is why each of them ends
                    // in a space.
                    txCondition.Text += "PROFILI NORMATIVI" + Environment.NewLine;
                    txCondition.Text += "Il pagamento dei bollettini postali è un servizio di pagamento per il cui esercizio professionale è necessaria un'apposita autorizzazione rilasciata dalla Banca d'Italia. In particolare, l'articolo 114-sexies del Testo unico bancario (d.lgs. 385/1993) riserva la prestazione di servizi di pagamento alle banche, agli istituti di moneta elettronica, a Poste Italiane Spa e agli Istituti di Pagamento (c.d. “prestatori di servizi di pagamento”, PSP). I soggetti che offrono alla clientela il servizio “Pagamento bollettini di conto corrente” devono operare o come prestatori di servizi di pagamento oppure sulla base di un contratto con un prestatore di servizi di pagamento autorizzato. Lo stesso vale anche nel caso di soggetti, diversi da Poste Italiane, abilitati all'offerta di servizi postali; la sola autorizzazione e/o la licenza rilasciata dal Ministero dello Sviluppo Economico per i servizi postali non abilita quindi tali soggetti allo svolgimento del servizio 'Pagamento bollettini postali'." + Environment.NewLine;
                    txCondition.Text += "1. OGGETTO E DESCRIZIONE" + Environment.NewLine;
                    txCondition.Text += "I servizi inclusi nella sezione  vengono evasi in collaborazione con PagoRete Srl.  "; 
                    txCondition.Text += "Il cliente affiliato, una volta attivato l'account a lui riservato, per  ";    
                    txCondition.Text += "utilizzare il servizio di pagamento utenze dovrà seguire le istruzioni ";   
                    txCondition.Text += "contenute nella pagina dedicata. La funzione “Prodotti Postali” permette ";    
                    txCondition.Text += "ai Clienti Affiliati, di inviare a PagoRete Srl la richiesta di effettuare il ";  
                    txCondition.Text += "pagamento di bollettini postali  mediante addebito sul Borsellino ";  
                    txCondition.Text += "Elettronico prepagato  dell' importo del bollettino da pagare sommato  ai ";   
                    txCondition.Text += "relativi diritti postali e commissioni." + Environment.NewLine;  
                    txCondition.Text += "PagoRete Srl provvede ad effettuare il pagamento inviando la richiesta in ";    
                    txCondition.Text += "modalità telematica ai sistemi delle Poste Italiane Spa con le seguenti ";    
                    txCondition.Text += "modalità:" + Environment.NewLine;  
                    txCondition.Text += "Pagamento immediato: immediatamente alla ricezione della richiesta." + Environment.NewLine;    
                    txCondition.Text += "Pagamento in differita: eccezionalmente, viene concesso ai Clienti ";  
                    txCondition.Text += "Affiliati, in caso di assenza momentanea di capienza sul Borsellino ";   
                    txCondition.Text += "Elettronico prepagato, la gestione dell’addebito sul Borsellino Elettronico ";   
                    txCondition.Text += "per 24 ore. Il mancato ripristino dei fondi, autorizza Gestore Servizi Srl al blocco ";   
                    txCondition.Text += "immediato del servizio ed allo storno dei bollettini già inseriti." + Environment.NewLine;   
                    txCondition.Text += "Il pagamento del bollettino avverrà con le modalità sopra descritte fatte ";   
                    txCondition.Text += "salve interruzioni, sospensioni, ritardi o anomalie presenti a sistema; PagoRete ";   
                    txCondition.Text += "Srl ed Gestore Servizi Srl inoltre non dovranno essere ritenute responsabili per ";   
                    txCondition.Text += "eventuali mancati pagamenti, eventualmente inseriti verso conti correnti ";   
                    txCondition.Text += "non abilitati alla ricezione di pagamenti online." + Environment.NewLine;  
                    txCondition.Text += "2. MODALITA' DI ESECUZIONE" + Environment.NewLine;   
                    txCondition.Text += "PagoRete Srl accetterà le disposizioni ricevute purché il Cliente Affiliato ";   
                    txCondition.Text += "provveda ad indicare, nell' apposita maschera online, che riproduce la ";   
                    txCondition.Text += "ricevuta di versamento/accredito sul c/c postale, tutti i dati ivi richiesti e ";   
                    txCondition.Text += "darà corso al pagamento del bollettino postale se all'atto dell'effettivo ";  
                    txCondition.Text += "addebito il Borsellino Elettronico del Cliente presenti la necessaria ";  
                    txCondition.Text += "provvista (comprensiva dei costi)." + Environment.NewLine;  
                    txCondition.Text += "Nel caso in cui il pagamento del bollettino postale sia collegato ad un ";   
                    txCondition.Text += "scadenza, il Cliente avrà cura di impartire la disposizione online in tempo ";   
                    txCondition.Text += "utile, tenendo conto dei termini di cui al precedente punto 1 necessario a ";   
                    txCondition.Text += "PagoRete Srl per dare esecuzione alla disposizione ricevuta; in ogni caso ";   
                    txCondition.Text += "PagoRete Srl  eseguirà l'incarico di pagare i bollettini di c/c postale nel ";   
                    txCondition.Text += "termine ad essa consentito ma eventuali indennità o interessi di mora che ";   
                    txCondition.Text += "fossero reclamati dal beneficiario del versamento, per intervenuta ";  
                    txCondition.Text += "decorrenza della scadenza prevista, rimarranno a totale carico del Cliente. ";   
                    txCondition.Text += "I dati inseriti online dal Cliente (importo, numero ed intestazione del c/c ";   
                    txCondition.Text += "postale da accreditare, causale, soggetto che effettua il pagamento, ecc.) ";   
                    txCondition.Text += "saranno riprodotti da PagoRete Srl cosi come indicati nel bollettino postale ";   
                    txCondition.Text += "di versamento cartaceo utilizzato per l'esecuzione della disposizione; ";   
                    txCondition.Text += "pertanto, resta a carico del cliente ogni conseguenza derivante dalla ";   
                    txCondition.Text += "incompleta o non corretta indicazione dei dati inseriti. " ;
                    txCondition.Text += "Con l'invio in pagamento del bollettino postale entro il termine di cui al ";   
                    txCondition.Text += "precedente punto 1, PagoRete Srl avrà adempiuto il proprio mandato; ";  
                    txCondition.Text += "conseguentemente, il Cliente Affiliato farà valere nei confronti della PagoRete ";   
                    txCondition.Text += "Srl eventuali inadempienze alla medesima imputabili nel successivo  ";   
                    txCondition.Text += "svolgimento del pagamento / accreditamento degli importi versati. In ogni ";   
                    txCondition.Text += "caso l'esito della disposizione impartita sarà consultabile in ogni momento ";   
                    txCondition.Text += "nell'Elenco Transazioni presente sull’applicazione." + Environment.NewLine; 
                }
            }

            // The flag tests come before the name tests. For example, a "BOL001" product with
            // m_noRead "0" gets a vwER0 view and none of the bill handling, because that branch is
            // never reached.
            if (m_theProd.m_noRead.Equals("1"))
            {
                // The phone-number view receives parms, and the OK and pre-print handlers read the
                // number back from its m_number.
                m_er1 = new vwER1(parms);
                pnImage.Controls.Add(m_er1);
            }
            else if (m_theProd.m_noRead.Equals("0"))
            {
                // This view is built from the product name alone, and parms is not used.
                m_er0 = new vwER0(m_theProd.m_name);
                pnImage.Controls.Add(m_er0);
            }
            else if (m_theProd.m_name.Equals("BOL001"))
            {
                // The bill-type and RPP001 branches reveal the two labels in the header that the
                // designer hides.
                label1.Visible = true;
                label2.Visible = true;
                m_erbol1 = new vwERBOL1(parms);
                pnImage.Controls.Add(m_erbol1);
            }
            else if (m_theProd.m_name.Equals("BOL002"))
            {
                // BOL002 also has the barcode button, which was made visible earlier in the
                // constructor. pnBar_Click fills this view from the barcode dialog.
                label1.Visible = true;
                label2.Visible = true;
                m_erbol2 = new vwERBOL2(parms);
                pnImage.Controls.Add(m_erbol2);
            }
            else if (m_theProd.m_name.Equals("BOL003"))
            {
                label1.Visible = true;
                label2.Visible = true;
                m_erbol3 = new vwERBOL3(parms);
                pnImage.Controls.Add(m_erbol3);
            }
            else if (m_theProd.m_name.Equals("BOL004"))
            {
                label1.Visible = true;
                label2.Visible = true;
                m_erbol4 = new vwERBOL4(parms);
                pnImage.Controls.Add(m_erbol4);
            }
            else if (m_theProd.m_name.Equals("BOL006"))
            {
                label1.Visible = true;
                label2.Visible = true;
                m_erbol6 = new vwERBOL6(parms);
                pnImage.Controls.Add(m_erbol6);
            }
            else if (m_theProd.m_name.Equals("BOL007"))
            {
                // BOL007 hides deferred payment and pre-print even when it is not a repeat. Only
                // OK and Cancel remain available.
                pnOKDF.Visible = false;
                pnPre.Visible = false;
                label1.Visible = true;
                label2.Visible = true;
                m_erbol7 = new vwERBOL7(parms);
                pnImage.Controls.Add(m_erbol7);
            }
            else if (m_theProd.m_name.Equals("RPP001"))
            {
                label1.Visible = true;
                label2.Visible = true;
                m_errpp = new vwERRPP(parms);
                pnImage.Controls.Add(m_errpp);
            }
            else if (m_theProd.m_name.Equals("BTK001"))
            {
                // The pre-print button is already hidden for this product by the "BTK" prefix rule
                // above.
                m_erbtk = new vwERBTK(parms);
                pnImage.Controls.Add(m_erbtk);
            }
            else if (m_theProd.m_name.Equals("AMZ000"))
            {
                m_eramz = new vwERAMZ(parms);
                pnImage.Controls.Add(m_eramz);
            }
            else if (m_theProd.m_name.Equals("TST001"))
            {
                // This product gets a vwER0 built from a fixed page address instead of the product
                // name. OK and pre-print are hidden, so only Cancel closes the form.
                m_er0 = new vwER0("http://www.demo-portal.example/images/jp.html");
                pnImage.Controls.Add(m_er0);
                pnOK.Visible = false;
                pnPre.Visible = false;
            }
            else if (m_theProd.m_name.Equals("CEK001"))
            {
                // OK is set visible explicitly, even though the designer already leaves it
                // visible.
                pnOK.Visible = true;
                m_ercek = new vwERCEK(parms);
                pnImage.Controls.Add(m_ercek);
            }
            else if (m_theProd.m_name.StartsWith("CRP0"))
            {
                // StartsWith is tested last, so the exact names above take priority. Like the
                // display-only branch above, it hides OK and pre-print.
                m_er0 = new vwER0("http://www.demo-portal.example/images/cv.html");
                pnImage.Controls.Add(m_er0);
                pnOK.Visible = false;
                pnPre.Visible = false;
            }
            
        }
        
        /// <summary>
        /// Lets other code show the pre-print button after the constructor hid it. It does not
        /// check the product, so the pre-print branch for that product must exist for the button to
        /// do anything.
        /// </summary>
        public void EnablePrePrint()
        {
            pnPre.Visible = true;
        }

        /// <summary>
        /// Runs the OK logic as if the button were clicked. The handler never reads its EventArgs,
        /// so passing null is harmless. On a validation failure the message box appears and the
        /// form stays open.
        /// </summary>
        public void EnableExecute()
        {
            pnOK_Click(this, null);
        }

        /// <summary>
        /// Accepts the entry for the current product. Each branch validates first and either sets
        /// the outputs and DialogResult.OK or shows a warning. A product with no matching branch,
        /// or whose view is null, makes the click do nothing.
        /// </summary>
        private void pnOK_Click(object sender, EventArgs e)
        {
            // No-read products need no input, so the form closes with m_returned and m_value still
            // "".
            if (m_theProd.m_noRead.Equals("0"))
            {
                DialogResult = DialogResult.OK;
            }
            else if (m_theProd.m_noRead.Equals("1"))
            {
                // ok stays false when there is no view or the number is empty, and in both cases
                // the warning appears and the form stays open.
                Boolean ok = false;
                if (m_er1 != null)
                {
                    if (!m_er1.m_number.Equals(""))
                    {
                        m_returned = m_er1.m_number;
                        ok = true;
                    }                    
                }

                if (ok) DialogResult = DialogResult.OK;
                else MessageBox.Show("Inserire un numero di telefono", "Attenzione");

            }
            else if (m_theProd.m_name.Equals("BOL001"))
            {
                if (m_erbol1 != null)
                {
                    // IsOk returns "" when the view's data is complete. Otherwise it returns the
                    // message shown to the operator.
                    String sRet = m_erbol1.IsOk();
                    if (sRet.Equals(""))
                    {
                        // m_result and m_value are copied only after validation succeeds, so a
                        // failed attempt leaves the previous outputs in place.
                        m_returned = m_erbol1.m_result;
                        m_value = m_erbol1.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL002"))
            {
                if (m_erbol2 != null)
                {
                    String sRet = m_erbol2.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbol2.m_result;
                        m_value = m_erbol2.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL003"))
            {
                if (m_erbol3 != null)
                {
                    String sRet = m_erbol3.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbol3.m_result;
                        m_value = m_erbol3.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL004"))
            {
                if (m_erbol4 != null)
                {
                    String sRet = m_erbol4.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbol4.m_result;
                        m_value = m_erbol4.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL006"))
            {
                if (m_erbol6 != null)
                {
                    String sRet = m_erbol6.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbol6.m_result;
                        m_value = m_erbol6.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL007"))
            {
                if (m_erbol7 != null)
                {
                    String sRet = m_erbol7.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbol7.m_result;
                        m_value = m_erbol7.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("RPP001"))
            {
                if (m_errpp != null)
                {
                    String sRet = m_errpp.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_errpp.m_result;
                        m_value = m_errpp.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BTK001"))
            {
                if (m_erbtk != null)
                {
                    // The BTK001 and AMZ000 branches set only m_returned, so m_value stays "" for
                    // those products.
                    String sRet = m_erbtk.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbtk.m_result;                        
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("AMZ000"))
            {
                if (m_eramz != null)
                {
                    String sRet = m_eramz.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_eramz.m_result;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("TST001"))
            {
               if (m_ertst != null)
                {
                    String sRet = m_ertst.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_ertst.m_result;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.StartsWith("CRP0"))
            {
                // This branch has no IsOk step. m_result is taken as it is whenever the view
                // exists.
                if (m_crp != null)
                {
                    m_returned = m_crp.m_result;
                    DialogResult = DialogResult.OK;
                }
                
            }
            else if (m_theProd.m_name.Equals("CEK001"))
            {
                // CEK001 is tested after the CRP0 prefix. That order works only because "CEK001"
                // does not start with "CRP0".
                if (m_ercek != null)
                {
                    String sRet = m_ercek.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_ercek.m_result;
                        m_value = m_ercek.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
        }

        /// <summary>
        /// Same validation and copy as OK, but "**DF**" is added to the end of m_returned to mark
        /// the deferred request. For example, a result "ABC" becomes "ABC**DF**". Only BOL001 to
        /// BOL004, BOL006 and RPP001 have a branch, and for any other product the click does
        /// nothing.
        /// </summary>
        private void pnOKDF_Click(object sender, EventArgs e)
        {
            if (m_theProd.m_name.Equals("BOL001"))
            {
                if (m_erbol1 != null)
                {
                    String sRet = m_erbol1.IsOk();
                    if (sRet.Equals(""))
                    {
                        // m_value is copied unchanged, so the caller can tell a deferred request
                        // only by the suffix on m_returned.
                        m_returned = m_erbol1.m_result + "**DF**";
                        m_value = m_erbol1.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL002"))
            {
                if (m_erbol2 != null)
                {
                    String sRet = m_erbol2.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbol2.m_result + "**DF**";
                        m_value = m_erbol2.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL003"))
            {
                if (m_erbol3 != null)
                {
                    String sRet = m_erbol3.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbol3.m_result + "**DF**";
                        m_value = m_erbol3.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL004"))
            {
                if (m_erbol4 != null)
                {
                    String sRet = m_erbol4.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbol4.m_result + "**DF**";
                        m_value = m_erbol4.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL006"))
            {
                if (m_erbol6 != null)
                {
                    String sRet = m_erbol6.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbol6.m_result + "**DF**";
                        m_value = m_erbol6.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("RPP001"))
            {
                if (m_errpp != null)
                {
                    String sRet = m_errpp.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_errpp.m_result + "**DF**";
                        m_value = m_errpp.m_value;
                        DialogResult = DialogResult.OK;
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
        }

        /// <summary>
        /// Cancels the form. It first disposes several of the hosted views (the BOL views except
        /// BOL007, and the BTK, AMZ and RPP views) and clears their fields, then sets
        /// DialogResult.Cancel. m_returned is not cleared, so a value written by pre-print survives
        /// and callers must check DialogResult first.
        /// </summary>
        private void pnNOK_Click(object sender, EventArgs e)
        {
            if (m_erbol1 != null)
            {
                m_erbol1.Dispose();
                m_erbol1 = null;
            }
            if (m_erbol2 != null)
            {
                m_erbol2.Dispose();
                m_erbol2 = null;
            }
            if (m_erbol3 != null)
            {
                m_erbol3.Dispose();
                m_erbol3 = null;
            }
            if (m_erbol4 != null)
            {
                m_erbol4.Dispose();
                m_erbol4 = null;
            }
            if (m_erbol6 != null)
            {
                m_erbol6.Dispose();
                m_erbol6 = null;
            }
            if (m_erbtk != null)
            {
                m_erbtk.Dispose();
                m_erbtk= null;
            }
            if (m_eramz != null)
            {
                m_eramz.Dispose();
                m_eramz = null;
            }
            
            if (m_errpp != null)
            {
                m_errpp.Dispose();
                m_errpp = null;
            }
            // This is the only path that returns Cancel.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Sends the current data to FrmMain.PrePrint and keeps the form open. It validates with
        /// the same IsOk rules as OK, and as a side effect it stores the result in m_returned.
        /// </summary>
        private void pnPre_Click(object sender, EventArgs e)
        {
            if (m_theProd.m_noRead.Equals("0"))
            {
                // No-read products have no input, so an empty string is printed.
                m_main.PrePrint("");
            }
            else if (m_theProd.m_noRead.Equals("1"))
            {
                if (m_er1 != null)
                {
                    // The phone number goes straight to PrePrint, and m_returned is left
                    // unchanged.
                    if (!m_er1.m_number.Equals("")) m_main.PrePrint(m_er1.m_number);
                    else MessageBox.Show("Inserire numero telefonico", "Attenzione");
                }
                
            }
            else if (m_theProd.m_name.Equals("BOL001"))
            {
                if (m_erbol1 != null)
                {
                    String sRet = m_erbol1.IsOk();
                    if (sRet.Equals(""))
                    {
                        // m_returned is updated before printing. If the operator then cancels,
                        // this value remains in m_returned.
                        m_returned = m_erbol1.m_result;
                        m_main.PrePrint(m_returned);
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL002"))
            {
                if (m_erbol2 != null)
                {
                    String sRet = m_erbol2.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbol2.m_result;
                        m_main.PrePrint(m_returned);
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL003"))
            {
                if (m_erbol3 != null)
                {
                    String sRet = m_erbol3.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbol3.m_result;
                        m_main.PrePrint(m_returned);
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL004"))
            {
                if (m_erbol4 != null)
                {
                    String sRet = m_erbol4.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbol4.m_result;
                        m_main.PrePrint(m_returned);
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BOL006"))
            {
                // Pre-print for BOL006 returns without printing or validating.
                return;
            }
            else if (m_theProd.m_name.Equals("RPP001"))
            {
                if (m_errpp != null)
                {
                    String sRet = m_errpp.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_errpp.m_result;
                        m_main.PrePrint(m_returned);
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("BTK001"))
            {
                if (m_erbtk != null)
                {
                    String sRet = m_erbtk.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_erbtk.m_result;
                        m_main.PrePrint(m_returned);
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("AMZ000"))
            {
                if (m_eramz != null)
                {
                    String sRet = m_eramz.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_eramz.m_result;
                        m_main.PrePrint(m_returned);
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.Equals("CEK001"))
            {
                if (m_ercek != null)
                {
                    String sRet = m_ercek.IsOk();
                    if (sRet.Equals(""))
                    {
                        m_returned = m_ercek.m_result;
                        m_main.PrePrint(m_returned);
                    }
                    else MessageBox.Show(sRet, "Attenzione");
                }
            }
            else if (m_theProd.m_name.StartsWith("CRP0"))
            {
                // As in the OK handler, no validation takes place, and the view's m_result is
                // printed as it is.
                if (m_crp != null)
                {
                    m_returned = m_crp.m_result;
                    m_main.PrePrint(m_returned);
                }
            }
        }

        /// <summary>
        /// Opens the barcode dialog modally and, after it closes, copies its four fields into the
        /// BOL002 view. The copy happens only when that view exists and every field is non-empty. A
        /// cancelled dialog or a partial read leaves the view unchanged.
        /// </summary>
        private void pnBar_Click(object sender, EventArgs e)
        {
            FrmBOLBarcode frm = new FrmBOLBarcode();
            frm.ShowDialog();

            // m_erbol2 exists only for BOL002, which is also the only product that shows this
            // button.
            if((m_erbol2 != null) && (!frm.m_cc.Equals(""))&&(!frm.m_importo.Equals(""))&&(!frm.m_codice.Equals(""))&&(!frm.m_tipo.Equals("")))
            {
                m_erbol2.SetBarcode(frm.m_cc, frm.m_importo, frm.m_codice, frm.m_tipo);    
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once its fields have been read.
            frm.Dispose();
            frm = null;
        }

        
        
    }
}
