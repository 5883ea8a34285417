using System;
using System.Collections.Generic;
using CALNELIA.Reports.Data;
using CALNELIA.Reports.Helpers;
using Xunit;

namespace FenneLia.Tests
{
    public class ReportsTests
    {
        static RepPar Par(string typ, string fld, object od, object @do, params string[] tablica)
        {
            RepPar p = new RepPar { TYP = typ, FLDID = fld };
            p.From.Val = od;
            p.To.Val = @do;
            foreach (string id in tablica)
            {
                p.ParamTable.Add(new IdItem { Id = id, Name = "" });
            }
            return p;
        }

        [Fact]
        public void WhereBuilder_SpajaRasponeATablicaPostajeIn()
        {
            var pars = new List<RepPar>
            {
                Par("int", "IDPod", "9999", "9999"),
                Par("date", "DatIsporuke", new DateTime(2025, 5, 1), new DateTime(2025, 5, 31, 23, 59, 59)),
                Par("string", "SIFF", null, null, "B200", "O'Neil"),
                Par("string", "Naziv", "A", null),
                Par("int", "RAD", null, null),
                Par("int", "IDVal", null, null, "978", "x")
            };

            string sql = new WhereBuilder().Build(pars);

            Assert.Equal("WHERE ( IDPod >= 9999 AND IDPod <= 9999 )\r\n AND "
                + "( DatIsporuke >= '2025-05-01 00:00:00' AND DatIsporuke <= '2025-05-31 23:59:59' )\r\n AND "
                + " ( SIFF IN ('B200','O''Neil') )\r\n AND "
                + "( Naziv >= 'A' )\r\n AND "
                + " ( IDVal IN (978,'x') )\r\n", sql);
        }

        [Fact]
        public void WhereBuilder_BezVrijednostiNemaUvjetaANepoznatTipJeGreska()
        {
            Assert.Equal("", new WhereBuilder().Build(new List<RepPar> { Par("date", "Datum", null, null) }));
            Assert.Throws<Exception>(() => new WhereBuilder().Build(new List<RepPar> { Par("decimal", "Iznos", "1", "2") }));
        }
    }
}
