namespace CALNELIA.Reports.Data
{
    /// <summary>
    /// Jedna granica parametra izvještaja (od ili do): vrijednost i njen opis.
    /// </summary>
    public class ParDesc
    {
        public object Val { get; set; }
        public string Desc { get; set; }

        public ParDesc()
        {
            Clear();
        }

        public void Clear()
        {
            Val = null;
            Desc = "";
        }

        public override string ToString()
        {
            if (Val == null)
                return "";
            object val = Val is System.DateTime ? ((System.DateTime)Val).ToString("dd.MM.yyyy") : Val;
            return string.Format("{0} {1}", val, Desc).Trim();
        }
    }
}
