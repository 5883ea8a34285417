using System.IO;
using FenneLia.Model;

namespace FenneLia.DataLoader
{
    /// <summary>
    /// Učitava definicije izvještaja (ReportGroup, Report, ReportParam) iz osnovnih podataka (odjeljak izvještaja u FenneLiaSeed.sql).
    /// </summary>
    class ImportReport
    {
        private const string Pocetak = "-- Izvještaji (Reports/Sources)";

        public void Import()
        {
            string seed;
            using (Stream s = typeof(FenneLiaInitializer).Assembly.GetManifestResourceStream(FenneLiaInitializer.SeedResource))
            using (StreamReader r = new StreamReader(s))
            {
                seed = r.ReadToEnd();
            }
            int od = seed.IndexOf(Pocetak);
            int kraj = seed.IndexOf("\n-- ", seed.IndexOf("INSERT INTO ReportParam", od));

            FenneLiaEntities ctx = new FenneLiaEntities();
            ctx.Database.ExecuteSqlCommand("DELETE FROM ReportParam; DELETE FROM Report; DELETE FROM ReportGroup;");
            ctx.Database.ExecuteSqlCommand(kraj < 0 ? seed.Substring(od) : seed.Substring(od, kraj - od));
        }
    }
}
