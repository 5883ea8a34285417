/*
 * Holds private static routines that exercise parts of the program by hand. They cover
 * protective-code calculation with a branch certificate, report import and the report parameter
 * forms, exchange-rate loading with console progress, and two database contexts updating the same
 * log row. Some of them set Cfg.Instance.IDPod to a fixed value first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenneLia.Model;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;
using FenneLia.Forms.Reports.Validation;
using System.Windows.Forms;
using FenneLia.Validation;

namespace FenneLia.Other
{
    class Test
    {
        #region ZKI
        static void TestZKI()
        {
            var pis = new FenneLiaEntities();
            // The certificate comes from the DigCert bytes of the first Pod row. If the table is
            // empty, FirstOrDefault returns null and this line throws.
            X509Certificate2 certificate = new X509Certificate2(pis.Pod.FirstOrDefault().DigCert, "<CERT_PASSWORD>");
            RSACryptoServiceProvider rsaZKI = (RSACryptoServiceProvider)certificate.PrivateKey;

            // Passes fixed sample arguments to the protective-code routine and prints the result
            // between arrows.
            string zki = Razno.ZastitniKodIzracun(certificate, "01234567891", new DateTime(2015, 1, 1).ToString("dd.MM.gggg HH:mm:ss"), "1", "1", "1", "20.20");
            Console.WriteLine("-> {0} <-", zki);
        }
        #endregion ZKI

        #region Izvještaji
        static void TestReports()
        {
            // Sets the global branch ID before the import and the form read any configuration.
            Cfg.Instance.IDPod = 10000;

            FenneLia.DataLoader.ImportReport ir = new DataLoader.ImportReport();
            ir.Import();

            var frm = new CALNELIA.Reports.Forms.ParameterViewer();
            frm.ReportConfig = new CALNELIA.Reports.Data.ReportCfg(new Reports.Sources.Partneri() ); 
            frm.ShowDialog();
        }

        static void TestParamTable()
        {
            Cfg.Instance.IDPod = 10000;

            var ctx = new FenneLiaEntities();
            var val = new FenneLiaVal(ctx);

            CALNELIA.Reports.Forms.ParamTable frm = new CALNELIA.Reports.Forms.ParamTable();
            frm.MainForm = null;
            frm.SetParams(new List<CALNELIA.Reports.Data.IdItem>());
            // The form is given a ValPartner built on the same context as its report
            // configuration, with an empty parameter list.
            frm.ReportCfg = new ValPartner(ctx);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
        }
        #endregion Izvještaji

        #region Tečajna lista
        static void TestExRate()
        {
            var xc = new FenneLia.Loaders.ExchangeRateLoader();
            xc.Progress += l_Progress;
            // Loads rates from ten days ago up to now. Each progress event is printed by
            // l_Progress.
            xc.Load(DateTime.Now.AddDays(-10), DateTime.Now, true);
        }

        /// <summary>
        /// Prikaz trenutnog stanja učitavanja tečajne liste.
        /// </summary>
        /// <param name="datum"></param>
        static void l_Progress(DateTime datum, string val, string valn)
        {
            // Only the date is printed; val and valn are ignored.
            Console.WriteLine(datum);
        }
        #endregion Tečajna lista
        #region UpdateSet
        static void Testx()
        {
            var ctx = new FenneLiaEntities();
            // A second context loads its own copy of the same row, so both copies exist before
            // either change is saved.
            var ctx1 = new FenneLiaEntities();
            DateTime dt = DateTime.Now;
            var i = new AppLog() { Module = "1", Message = "1", SysTime = dt, SysUser = 0 };
            var j = new AppLog() { Module = "2", Message = "2", SysTime = dt, SysUser = 0 };
            ctx.AppLog.Add(i);
            ctx.AppLog.Add(j);
            ctx.SaveChanges();
            // Find uses the composite key order Module then SysTime. Both rows share dt, so the
            // module value tells them apart.
            var z = ctx.AppLog.Find("1", dt);
            var zz = ctx1.AppLog.Find("1", dt);
            z.Message = "x";
            ctx.SaveChanges();
            // ctx1 saves "y" from the copy it loaded before ctx saved "x". The mapping of AppLog
            // decides how that save behaves.
            zz.Message = "y";
            ctx1.SaveChanges();
        }
        #endregion UpdateSet
    }
}
