using System.Windows.Forms;

namespace SelteRio {
    /// <summary>
    /// Inserimento per i prodotti CRP0. FrmExecuteRecharge la dichiara e ne legge solo m_result,
    /// ma non la crea mai (i CRP0 mostrano una pagina vwER0).
    /// </summary>
    public class vwCRP : UserControl {
        public string m_result = "";
    }
}
