namespace CALNELIA.Validation
{
    /// <summary>
    /// Rezultat provjere: ispravno ili greška s porukom.
    /// </summary>
    public class ModelResult
    {
        public bool IsValid { get; set; }

        public string Error { get; set; }

        public ModelResult(bool isValid)
        {
            IsValid = isValid;
            Error = "";
        }

        public ModelResult(string error)
        {
            IsValid = false;
            Error = error;
        }
    }

    /// <summary>
    /// Rezultat provjere šifre: uz ispravnost nosi ključ i opis pronađenog zapisa.
    /// </summary>
    public class ModelResultExt : ModelResult
    {
        public string Key { get; set; }

        public string Desc { get; set; }

        public ModelResultExt(string error)
            : base(error)
        {
        }

        public ModelResultExt(bool isValid, string key, string desc)
            : base(isValid)
        {
            Key = key;
            Desc = desc;
        }
    }
}
