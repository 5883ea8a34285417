namespace BankovniIzvadak.Converters
{
    internal class DecimalIzvadakTecajConverter : DecimalNalogIznosConverter
    {
        //15 znakova: 9 cijelih + 6 decimala (tečaj/koeficijent u slogu 905)
        protected override int Decimale { get { return 6; } }
    }
}
