namespace KatipSecSis
{
    /// <summary>
    /// One row of tblMetins, as Veritabani.getMetinList reads it.
    /// </summary>
    public class Metinler
    {
        public int MetinID { get; set; }
        public string Metin { get; set; }
        public string MetinBaslik { get; set; }
    }
}
