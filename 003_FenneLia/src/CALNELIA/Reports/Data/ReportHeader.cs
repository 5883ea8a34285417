namespace Max.Reports.Sources
{
    /// <summary>
    /// Zaglavlje izvještaja: podaci koji idu u parametre RDLC-a.
    /// </summary>
    public class ReportHeader
    {
        public string AppName { get; set; }
        public string FirmName { get; set; }
        public string ModuleName { get; set; }
        public string ReportCode { get; set; }
        public string ReportTitle { get; set; }
    }

    /// <summary>
    /// Parametri konfiguracije izvještaja (ReportCfg.Parameters).
    /// </summary>
    public class Parameters
    {
    }
}
