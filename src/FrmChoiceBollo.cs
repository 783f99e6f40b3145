namespace SelteRio
{
    /// <summary>
    /// Scelta del conto corrente regionale per il bollo auto (BOL006): come FrmChoice, con un
    /// pulsante per regione. m_choice = "regione#conto#intestatario", "" se chiuso senza scelta.
    /// ATTENZIONE: i conti qui sotto sono segnaposto; vanno sostituiti con quelli reali.
    /// </summary>
    public class FrmChoiceBollo : FrmChoice
    {
        private static readonly string[,] s_accounts = {
            { "Lazio",     "000000000011", "REGIONE LAZIO" },
            { "Lombardia", "000000000022", "REGIONE LOMBARDIA" },
            { "Campania",  "000000000033", "REGIONE CAMPANIA" },
            { "Sicilia",   "000000000044", "REGIONE SICILIA" } };

        public FrmChoiceBollo() : base("Conto della Regione", Options())
        {
            this.Name = "FrmChoiceBollo";
        }
        private static string Options()
        {
            string r = "";
            for (int i = 0; i < s_accounts.GetLength(0); i++)
                r += (i > 0 ? "|s3p|" : "") + s_accounts[i, 0] + " - CC " + s_accounts[i, 1];
            return r;
        }
        protected override string Choice(int i, string label)
        {
            return s_accounts[i, 0] + "#" + s_accounts[i, 1] + "#" + s_accounts[i, 2];
        }
    }
}
