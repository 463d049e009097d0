namespace KatipSecSis
{
    /// <summary>
    /// One recorded attempt from tblIstatistik, every column read as text by Veritabani.getIstatistik.
    /// </summary>
    public class Istatistik
    {
        public string TarihSaat { get; set; }
        public string Dogru { get; set; }
        public string Yanlis { get; set; }
        public string Toplam { get; set; }
    }
}
