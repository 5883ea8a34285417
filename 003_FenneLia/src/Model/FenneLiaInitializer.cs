using System.Data.Entity;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace FenneLia.Model
{
    /// <summary>
    /// Kreira bazu iz modela kad je nema, puni je osnovnim podacima (FenneLiaSeed.sql) i kreira poglede (FenneLiaViews.sql)
    /// </summary>
    public class FenneLiaInitializer : CreateDatabaseIfNotExists<FenneLiaEntities>
    {
        public const string SeedResource = "FenneLia.Model.FenneLiaSeed.sql";
        public const string ViewsResource = "FenneLia.Model.FenneLiaViews.sql";

        protected override void Seed(FenneLiaEntities context)
        {
            using (Stream s = typeof(FenneLiaInitializer).Assembly.GetManifestResourceStream(SeedResource))
            using (StreamReader r = new StreamReader(s, Encoding.UTF8))
            {
                context.Database.ExecuteSqlCommand(r.ReadToEnd());
            }
            // svaki pogled zasebno (blokovi do retka GO): SQL Server dopušta jedan CREATE VIEW po bloku
            using (Stream s = typeof(FenneLiaInitializer).Assembly.GetManifestResourceStream(ViewsResource))
            using (StreamReader r = new StreamReader(s, Encoding.UTF8))
            {
                foreach (string view in Regex.Split(r.ReadToEnd(), @"^GO\s*$", RegexOptions.Multiline))
                {
                    context.Database.ExecuteSqlCommand(view);
                }
            }
        }
    }
}
