namespace PisHub3.Registration
{
    /// <summary>
    /// Vrsta licence koja se traži mailom: Osnovna (1 poduzeće, 1 korisnik), Standardna (2 poduzeća, 5 korisnika), Napredna (neograničeno)
    /// </summary>
    public enum LicenseType
    {
        Osnovna,
        Standardna,
        Napredna
    }
}
