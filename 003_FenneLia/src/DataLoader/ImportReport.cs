/*
 * Registers report classes found by reflection: every concrete ReportBase type in the
 * FenneLia.Reports.Sources namespace of this assembly gets a Report row if none carries its full
 * class name. Types are processed in full-name order, and each new row is saved at once. The
 * method returns how many rows it added.
 */
using System;
using System.Linq;
using CALNELIA.Reports.Data;
using FenneLia.Model;

namespace FenneLia.DataLoader
{
    /// <summary>
    /// Učitavanje definicija izvještaja: svaki izvor iz Reports/Sources (ReportBase) koji nema zapis u Report dobiva ga,
    /// u grupi prema prva dva slova šifre izvještaja
    /// </summary>
    public class ImportReport
    {
        const string SourcesNamespace = "FenneLia.Reports.Sources";
        const string GrupaOpci = "IZ";

        public int Import()
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            int cnt = 0;
            var sources = typeof(ImportReport).Assembly.GetTypes()
                .Where(t => t.Namespace == SourcesNamespace && !t.IsAbstract && typeof(ReportBase).IsAssignableFrom(t))
                .OrderBy(t => t.FullName);

            foreach (Type t in sources)
            {
                if (ctx.Report.Any(x => x.Class == t.FullName))
                {
                    continue;
                }

                // Activator.CreateInstance needs a public parameterless constructor. A type
                // without one stops the import with an exception, and reports added before it stay
                // saved.
                ReportBase rb = (ReportBase)Activator.CreateInstance(t);
                // The code falls back to the class name. When its first two characters are both
                // letters, they give the upper-case group code; otherwise the report goes to the
                // IZ group. For example, "ab1" goes to AB and "1AB" goes to IZ.
                string code = string.IsNullOrEmpty(rb.ReportCode) ? t.Name : rb.ReportCode;
                // The display name drops the definitions namespace prefix and the .rdlc extension
                // and turns underscores into spaces.
                string naziv = rb.ReportName.Replace("FenneLia.Reports.Definitions.", "").Replace(".rdlc", "").Replace("_", " ");
                string grupa = code.Length >= 2 && char.IsLetter(code[0]) && char.IsLetter(code[1]) ? code.Substring(0, 2).ToUpper() : GrupaOpci;

                ReportGroup g = ctx.ReportGroup.Where(x => x.Code == grupa).FirstOrDefault();
                // A missing group is created and saved first, so g.ID is known for the new report.
                if (g == null)
                {
                    g = new ReportGroup() { Code = grupa, Name = grupa, SysUser = Cfg.Instance.IDUsr, SysTime = DateTime.Now };
                    ctx.ReportGroup.Add(g);
                    ctx.SaveChanges();
                }

                // SortOrder is ten above the highest value in the group, starting at 10 for an
                // empty group. Each report is saved before the next one, so reports added to a new
                // group in one run get 10, 20 and 30 in turn.
                ctx.Report.Add(new Report()
                {
                    IDReportGroup = g.ID,
                    Code = code,
                    Class = t.FullName,
                    Name = naziv,
                    Desc = naziv,
                    Activity = 1,
                    SortOrder = (ctx.Report.Where(x => x.IDReportGroup == g.ID).Max(x => (int?)x.SortOrder) ?? 0) + 10,
                    UserControl = "",
                    UserCode = "",
                    SysUser = Cfg.Instance.IDUsr,
                    SysTime = DateTime.Now
                });
                ctx.SaveChanges();
                cnt++;
            }
            return cnt;
        }
    }
}
