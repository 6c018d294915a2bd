namespace EstractorApp.Lib
{
    /// <summary>
    /// A listing as the exporters write it, made from a ContattiPG by Extender.ToContatto.
    /// </summary>
    public class Contatto
    {
        public string Cap { get; set; }
        public string Categoria { get; set; }
        public string CdCategoria { get; set; }
        public string CdOpec { get; set; }
        public string Comune { get; set; }
        public string Id { get; set; }
        public string IdSedePadre { get; set; }
        public string Indirizzo { get; set; }
        public string Link { get; set; }
        public string PIva { get; set; }
        public string Prov { get; set; }
        public string RagioneSociale { get; set; }
        public string Regione { get; set; }
        public float Lat { get; set; }
        public float Long { get; set; }
        public float PesoCommerciale { get; set; }
        public float Score { get; set; }
        public string[] EMail { get; set; }
        public string[] Fax { get; set; }
        public string[] Telefoni { get; set; }
        public string[] Whatsapp { get; set; }
        /// <summary>
        /// Addresses found on the listing's web site; the main window fills it before exporting.
        /// </summary>
        public string[] EMailWeb { get; set; }
    }
}
