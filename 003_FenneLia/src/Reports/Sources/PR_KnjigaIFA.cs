/*
 * Report source that turns the screen's Sort parameter into an ORDER BY clause, appends it to the
 * caller's SQL and returns the result of GetDataGeneric.
 */
using CALNELIA.Reports.Data;
using System.Collections.Generic;

namespace FenneLia.Reports.Sources
{
    internal class PR_KnjigaIFA : ReportBase
    {
        public PR_KnjigaIFA() : base("PR009R", "", "dsPR_KnjigaIFA", "PR_KnjigaIFA")
        {
        }

        public override object GetData(string sql, Dictionary<string, ModelLocal.RepParamFromScreen> additionalParams)
        {
            // Rows are always ordered by Prostor and then Valuta, and the chosen column goes after
            // the trailing comma.
            string sort = " ORDER BY Prostor,Valuta,";
            // If the "Sort" key is missing, the indexer throws KeyNotFoundException, and a value
            // that names no TipSortiranja member makes Enum.Parse throw.
            FenneLia.UC.PRKnjigaIFA.TipSortiranja tipSortiranja = (UC.PRKnjigaIFA.TipSortiranja)
                System.Enum.Parse(typeof(UC.PRKnjigaIFA.TipSortiranja), additionalParams["Sort"].Value.ToString());
            switch (tipSortiranja)
            {
                case UC.PRKnjigaIFA.TipSortiranja.BrojRacuna:
                    sort += "IDRac"; break;
                case UC.PRKnjigaIFA.TipSortiranja.DatumDospijeca:
                    sort += "DatDospijeca"; break;
                case UC.PRKnjigaIFA.TipSortiranja.DatumIsporuke:
                    sort += "DatIsporuke"; break;
                case UC.PRKnjigaIFA.TipSortiranja.NazivPartnera:
                    sort += "Partner"; break;
            }

            // The clause is appended as plain text, so sql must end where ORDER BY may follow, for
            // example NazivPartnera gives sql + " ORDER BY Prostor,Valuta,Partner".
            return GetDataGeneric(sql + sort);
        }
    }
}
