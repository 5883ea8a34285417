using System.Data.Entity;
using System.IO;
using System.Text;

namespace FenneLia.Model
{
    /// <summary>
    /// Kreira bazu iz modela kad je nema i puni je osnovnim podacima (FenneLiaSeed.sql)
    /// </summary>
    public class FenneLiaInitializer : CreateDatabaseIfNotExists<FenneLiaEntities>
    {
        public const string SeedResource = "FenneLia.Model.FenneLiaSeed.sql";

        protected override void Seed(FenneLiaEntities context)
        {
            using (Stream s = typeof(FenneLiaInitializer).Assembly.GetManifestResourceStream(SeedResource))
            using (StreamReader r = new StreamReader(s, Encoding.UTF8))
            {
                context.Database.ExecuteSqlCommand(r.ReadToEnd());
            }
        }
    }
}
