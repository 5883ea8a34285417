namespace PisHub3.Registration
{
    /// <summary>
    /// Stanje registracije programa (RegData.RegistrationStatus, pohranjeno u tablici Cpr)
    /// </summary>
    public enum RegStatus
    {
        Not_Registrated,
        Demo,
        Registrated,
        Expired
    }
}
