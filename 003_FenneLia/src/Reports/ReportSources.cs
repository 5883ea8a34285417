using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Utility;
using FenneLia.Enums;
using FenneLia.Forms.Reports;
using FenneLia.Model;
using Microsoft.Reporting.WinForms;

namespace FenneLia.Reports
{
    /// <summary>
    /// Ispis dokumenata (račun, ponuda, radni nalog, kalkulacija) s podacima iz baze:
    /// u preglednik, u datoteku ili u datoteku za prilog e-pošte.
    /// </summary>
    public class ReportSources
    {
        /// <summary>
        /// RDLC definitions must be embedded resources under this namespace prefix.
        /// </summary>
        private const string reportBase = "FenneLia.Reports.Definitions.";

        public Form MainForm { get; set; }

        /// <summary>Vrsta dokumenta čiji se predložak prikazuje (Empty).</summary>
        public int VS { get; set; }

        /// <summary>
        /// There is one context per instance. Templates are read with AsNoTracking, so the
        /// inheritance copying in Template is never saved back.
        /// </summary>
        private FenneLiaEntities ctx = new FenneLiaEntities();
        /// <summary>
        /// This is set only by NewReport in Report mode, and Output uses it only in that mode.
        /// </summary>
        private RepView view;

        #region Dokumenti

        public void Racun(List<int> ids, ReportOutput output, ref string fileName, VSDoc vs, ReportType reportType)
        {
            RacDokument(ids, output, ref fileName, (int)vs, reportType, "Racun");
        }

        public void Ponuda(List<int> ids, ReportOutput output, ref string fileName, ReportType reportType = ReportType.PDF)
        {
            RacDokument(ids, output, ref fileName, (int)VSDoc.Ponuda, reportType, "Ponuda");
        }

        public void RadniNalog(List<int> ids, ReportOutput output, ref string fileName)
        {
            var rn = ctx.RadNal.Where(x => ids.Contains(x.ID)).OrderBy(x => x.ID).ToList();
            // The template type comes from the first work order. An empty list falls back to the
            // RadniNalog type.
            DocTemplate t = Template(rn.Count > 0 ? rn[0].VS : (int)VSDoc.RadniNalog);
            LocalReport rep = NewReport(t, "RadniNalog", output);

            rep.DataSources.Add(new ReportDataSource("dsRadniNalog", rn.Select(r => new
            {
                r.ID,
                Dokument = t.DocNameOnReport,
                r.Broj,
                Status = OzvNaziv("RNSTS", r.RNSTS),
                Partner = ctx.Partner.Find(r.IDPartner_RadniNalog).Naziv,
                Roba = ctx.Roba.Find(r.IDRoba).Naziv,
                r.RnBrSer,
                r.DatDokumenta,
                r.DatPrijava,
                r.DatIsporuke,
                r.Prijava_Opis,
                r.ZavrsniOpis,
                Radnik = ctx.Rad.Where(x => x.ID == r.IDRad).Select(x => x.Naziv).FirstOrDefault()
            }).ToList()));

            var det = (from d in ctx.RadNalDet
                       join rb in ctx.Roba on d.IDRoba equals rb.ID
                       where ids.Contains(d.IDRadNal)
                       orderby d.IDRadNal, d.Rbr
                       select new { d.IDRadNal, d.Rbr, d.DatServisa, Sifra = rb.IDENT, rb.Naziv, Kolicina = d.KolDoc, d.Cijena, d.ValIzn, d.Napomena }).ToList();
            rep.DataSources.Add(new ReportDataSource("dsRadniNalogStavke", det));

            // Work orders always render as PDF. The file name carries the document number only
            // when exactly one document is printed.
            Output(rep, output, ref fileName, ReportType.PDF, DocName(t, rn.Count == 1 ? rn[0].Broj.ToString() : ""));
        }

        public void Kalkulacija(List<int> ids, ReportOutput output, ref string fileName, VSDoc vs)
        {
            var kalk = ctx.Kalk.Where(x => ids.Contains(x.ID)).OrderBy(x => x.ID).ToList();
            DocTemplate t = Template((int)vs);
            LocalReport rep = NewReport(t, "Kalkulacija", output);

            rep.DataSources.Add(new ReportDataSource("dsKalkulacija", kalk.Select(k => new
            {
                k.ID,
                Dokument = t.DocNameOnReport,
                k.Broj,
                Dobavljac = ctx.Partner.Find(k.IDPartner).Naziv,
                k.DatIzrade,
                k.DatIsporuke,
                k.Napomena
            }).ToList()));

            var det = (from d in ctx.KalkDet
                       join rb in ctx.Roba on d.IDRoba equals rb.ID
                       where ids.Contains(d.IDKalk)
                       orderby d.IDKalk, d.Rbr
                       select new
                       {
                           d.IDKalk, d.Rbr, Sifra = rb.IDENT, rb.Naziv, d.Kol, d.PrimCijena, d.PrimRab, d.NetoCijena, d.Trosak,
                           d.Marza, d.MarzaStopa, d.VPCijena, d.VPRac, d.Stopa, d.PrimPor, d.PrimRac
                       }).ToList();
            rep.DataSources.Add(new ReportDataSource("dsKalkulacijaStavke", det));

            Output(rep, output, ref fileName, ReportType.PDF, DocName(t, kalk.Count == 1 ? kalk[0].Broj : ""));
        }

        /// <summary>
        /// Predložak dokumenta vrste VS bez stavaka (pregled iz uređivanja predložaka).
        /// </summary>
        public void Empty()
        {
            string fileName = "";
            // With an empty ID list the report shows only the template data.
            RacDokument(new List<int>(), ReportOutput.Report, ref fileName, VS, ReportType.PDF, "Racun");
        }

        /// <summary>
        /// Poruke partnera koje idu na dokument vrste vs (kolona Poruka).
        /// </summary>
        public static DataTable GetPorukePartner(int vs, int idPartner, FenneLiaEntities ctx)
        {
            // Tax-exempt customer messages go on every document type; invoices and quotes add
            // their own type.
            List<int> vtxt = new List<int> { (int)VTXT.Kupac_oslobodjen_PDV };
            switch ((VSDoc)vs)
            {
                case VSDoc.Racun:
                case VSDoc.RacunStorno:
                    vtxt.Add((int)VTXT.Racun);
                    break;
                case VSDoc.Ponuda:
                    vtxt.Add((int)VTXT.Ponuda);
                    break;
            }

            var poruke = (from pp in ctx.PartnerPor
                          join p in ctx.Poruka on pp.IDPoruka equals p.ID
                          where pp.IDPartner == idPartner && vtxt.Contains(pp.VTXT)
                          orderby pp.ID
                          select p.Poruka1).ToList();

            DataTable dt = new DataTable();
            dt.Columns.Add("Poruka", typeof(string));
            foreach (string p in poruke)
            {
                dt.Rows.Add(p);
            }
            return dt;
        }

        private void RacDokument(List<int> ids, ReportOutput output, ref string fileName, int vs, ReportType reportType, string definition)
        {
            var rac = ctx.Rac.Where(x => ids.Contains(x.ID)).OrderBy(x => x.ID).ToList();
            DocTemplate t = Template(vs);
            LocalReport rep = NewReport(t, definition, output);

            rep.DataSources.Add(new ReportDataSource("dsRacun", rac.Select(r =>
            {
                Partner p = ctx.Partner.Find(r.IDPartner_Racun);
                return new
                {
                    r.ID,
                    Dokument = t.DocNameOnReport,
                    BrojDokumenta = Data.SrcRac.FisklaniBroj(r),
                    r.DatIzrade,
                    r.DatIsporuke,
                    r.DatDospijeca,
                    Kupac = p.Naziv,
                    KupacAdresa = p.Ulica,
                    KupacMjesto = (p.PTT + " " + p.Mjesto).Trim(),
                    KupacOIB = p.OIB,
                    Valuta = ctx.Val.Find(r.IDVal).Kod,
                    NacinPlacanja = OzvNaziv("NP", r.NP),
                    r.Model,
                    r.Poziv,
                    r.Napomena,
                    r.ValRac,
                    r.PrimRac,
                    r.FisZKod,
                    r.FisJIR,
                    Operater = ctx.Usr.Where(x => x.ID == r.SysUser).Select(x => x.Naziv).FirstOrDefault()
                };
            }).ToList()));

            var det = (from d in ctx.RacDet
                       join rb in ctx.Roba on d.IDRoba equals rb.ID
                       join jm in ctx.Ozv on new { Ozn = "JM", Vri = rb.JM } equals new { Ozn = jm.OZN, Vri = jm.Vri } into jms
                       from jm in jms.DefaultIfEmpty()
                       where ids.Contains(d.IDRac)
                       orderby d.IDRac, d.Rbr
                       select new
                       {
                           d.IDRac, d.Rbr, Sifra = rb.IDENT, rb.Naziv, JM = jm.Naziv, Kolicina = d.KolRac, d.Cijena, d.RabStopa,
                           d.PorStopa, d.ValIzn, d.ValRab, d.ValPor, d.ValRac, d.Napomena
                       }).ToList();
            rep.DataSources.Add(new ReportDataSource("dsRacunStavke", det));

            var poruke = new List<object>();
            foreach (Rac r in rac)
            {
                foreach (DataRow pr in GetPorukePartner(r.VS, r.IDPartner_Racun, ctx).Rows)
                {
                    poruke.Add(new { IDRac = r.ID, Poruka = pr["Poruka"].ToString() });
                }
            }
            rep.DataSources.Add(new ReportDataSource("dsPoruke", poruke));

            // Options are passed as strings, and a missing option is passed as "".
            rep.SetParameters(new ReportParameter("PrikaziPodatkeZaPlacanje", Opcija(Data.OpcVal.InvoiceShowPayementDataOnReport)));
            rep.SetParameters(new ReportParameter("IspisIsporuke", Opcija(Data.OpcVal.SalesModulePrintDelivery)));

            Output(rep, output, ref fileName, reportType, DocName(t, rac.Count == 1 ? Data.SrcRac.FisklaniBroj(rac[0]) : ""));
        }

        #endregion

        #region Predložak i izlaz

        /// <summary>
        /// Predložak dokumenta poduzeća za vrstu vs; naslijeđeni dijelovi dolaze iz temeljnog predloška (VS 0).
        /// </summary>
        private DocTemplate Template(int vs)
        {
            // If no master template exists, an empty one is used, so NewReport falls back to the
            // default definition name.
            DocTemplate master = ctx.DocTemplate.AsNoTracking().Where(x => x.IDPod == Cfg.Instance.IDPod && x.VS == (int)VSDoc.Master).FirstOrDefault()
                ?? new DocTemplate { DocNameOnReport = "", RDLCName = "" };
            // Without a template for vs, the master itself is used, and its own inherit flags copy
            // its fields onto itself.
            DocTemplate t = ctx.DocTemplate.AsNoTracking().Where(x => x.IDPod == Cfg.Instance.IDPod && x.VS == vs).FirstOrDefault() ?? master;

            if (t.HeaderTextInherit == 1) t.HeaderText = master.HeaderText;
            if (t.FooterTextInherit == 1) t.FooterText = master.FooterText;
            if (t.MarketingTextInherit == 1) t.MarketingText = master.MarketingText;
            if (t.HeaderLogoPicPathInherit == 1) t.HeaderLogoPicPath = master.HeaderLogoPicPath;
            if (t.SignPicPathInherit == 1) t.SignPicPath = master.SignPicPath;
            return t;
        }

        private LocalReport NewReport(DocTemplate t, string definition, ReportOutput output)
        {
            LocalReport rep = new LocalReport();
            if (output == ReportOutput.Report)
            {
                view = new RepView();
                view.MainForm = MainForm;
                // In Report mode the viewer's LocalReport replaces the new one, so all data
                // sources end up in the viewer.
                rep = view.rpv.LocalReport;
            }
            // A template's RDLCName overrides the definition name passed by the caller.
            string rdlc = string.IsNullOrWhiteSpace(t.RDLCName) ? definition : t.RDLCName.Trim();
            rep.ReportEmbeddedResource = reportBase + rdlc + ".rdlc";

            Dictionary<string, string> vars = new Helper.DocTemplate().GetDocTempVars();
            string picDir = AppSpecific.AppDataRoot(AppSpecific.AppDataDir.DocPics);
            rep.DataSources.Add(new ReportDataSource("dsDocTemplate", new List<object>
            {
                new
                {
                    Dokument = t.DocNameOnReport,
                    Zaglavlje = ReplaceVars(t.HeaderText, vars),
                    Podnozje = ReplaceVars(t.FooterText, vars),
                    Marketing = ReplaceVars(t.MarketingText, vars),
                    Logo = string.IsNullOrEmpty(t.HeaderLogoPicPath) ? "" : new Uri(Path.Combine(picDir, t.HeaderLogoPicPath)).AbsoluteUri,
                    Potpis = string.IsNullOrEmpty(t.SignPicPath) ? "" : new Uri(Path.Combine(picDir, t.SignPicPath)).AbsoluteUri
                }
            }));
            return rep;
        }

        private static string ReplaceVars(string text, Dictionary<string, string> vars)
        {
            if (text == null)
                return "";
            // Longer keys are replaced first, so "@ABC" is not partly consumed by a shorter key
            // "@AB".
            foreach (var v in vars.OrderByDescending(x => x.Key.Length))
            {
                text = text.Replace("@" + v.Key, v.Value ?? "");
            }
            return text;
        }

        /// <summary>
        /// Example: "Račun" with "1/1/1" becomes "Račun_1-1-1". Invalid file-name characters become
        /// '-', and spaces become '_'.
        /// </summary>
        private static string DocName(DocTemplate t, string broj)
        {
            string name = (t.DocNameOnReport ?? "").Trim();
            if (name.Length == 0)
                name = "Dokument";
            if (broj.Length > 0)
                name += "_" + broj;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '-');
            }
            return name.Replace(' ', '_');
        }

        private void Output(LocalReport rep, ReportOutput output, ref string fileName, ReportType reportType, string name)
        {
            switch (output)
            {
                case ReportOutput.Report:
                    view.ReportName = rep.ReportEmbeddedResource;
                    view.ShowDialog();
                    break;
                case ReportOutput.File:
                case ReportOutput.Email:
                    // Only File and Email set fileName; Report mode leaves it unchanged.
                    new ReportRenderer().RenderReport(reportType, rep, name, out fileName);
                    break;
            }
            if (MainForm != null)
                MainForm.Cursor = Cursors.Default;
        }

        private string OzvNaziv(string ozn, int vri)
        {
            return ctx.Ozv.Where(x => x.OZN == ozn && x.Vri == vri).Select(x => x.Naziv).FirstOrDefault() ?? "";
        }

        private string Opcija(string key)
        {
            return ctx.Opc.Where(x => x.ID == key).Select(x => x.Val).FirstOrDefault() ?? "";
        }

        #endregion
    }
}
