namespace FenneLia.ModelLocal
{
    /// <summary>
    /// Roba iz datoteke početnog učitavanja
    /// </summary>
    internal class MyRoba
    {
        public int VKL { get; set; }
        public int IDENT { get; set; }
        public string Naziv { get; set; }
        public string IDENTNew { get; set; }
    }
}
