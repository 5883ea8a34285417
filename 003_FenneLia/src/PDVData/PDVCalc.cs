/*
 * Creates the report XML files for a period. CreatePDV fills meta from the PdvPodaci record for
 * the current IDPod and resolves the output directory. It then builds each requested document type
 * through ProcessObr, which runs a builder, writes the result with Common.ToFile and reports any
 * failure in a message box. GetPrijava and FillFirma read from the separate "Zendavan" connection
 * string.
 */
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using MK.Utility;
using FenneLia.Enums;
using FenneLia.PDVData.Data;
using PUPDV2015;
using PUPDVS;
using PUZP;
using URA;


namespace FenneLia.PDVData
{
    class PDVCalc
    {
        /// <summary>
        /// When no PdvPodaci record exists, meta is left exactly as passed in. Otherwise Prefix is
        /// set to empty, and null activity fields become empty strings.
        /// </summary>
        private void FillMeta(MetaData meta)
        {
            FenneLia.Model.FenneLiaEntities en = new FenneLiaEntities();
            var pp = en.PdvPodaci.Find(Cfg.Instance.IDPod);
            if (pp == null)
            {
                return;
            }
            meta.Ime = pp.Ime;
            meta.Prezime = pp.Prezime;
            meta.OIB = pp.OIB;
            meta.Ispostava = pp.Ispostava;

            meta.Naziv = pp.Naziv;
            meta.Broj = pp.Broj;
            meta.Mjesto = pp.Mjesto;
            meta.Ulica = pp.Ulica;

            meta.Prefix = "";
            meta.PodrucjeDjelatnosti = pp.PodrucjeDjelatnosti==null ? "" : pp.PodrucjeDjelatnosti;
            meta.SifraDjelatnosti = pp.SifraDjelatnosti == null ? "" : pp.SifraDjelatnosti;
        }

  

        /// <summary>
        /// Only the year and month of od are used; the day is ignored.
        /// </summary>
        private DataTable GetPrijava(DateTime od, int firma)
        {
            var c = ConfigurationManager.ConnectionStrings["Zendavan"].ConnectionString;
            SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM PDVPrijava_Podaci" + 
                                                        " WHERE Firma=@Firma AND Godina=@Godina AND Mjesec=@Mjesec",c);
            da.SelectCommand.Parameters.AddWithValue("Godina",od.Year);
            da.SelectCommand.Parameters.AddWithValue("Mjesec", od.Month);
            da.SelectCommand.Parameters.AddWithValue("Firma", firma);
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Replaces the combo items with one Item per firm in Sort order and selects the first.
        /// With zero rows, setting SelectedIndex to 0 throws ArgumentOutOfRangeException.
        /// </summary>
        private void FillFirma(ComboBox cmbFirma)
        {
            var c = ConfigurationManager.ConnectionStrings["Zendavan"].ConnectionString;
            SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM PDVPrijava_Firme ORDER BY Sort",c);
            DataTable dt = new DataTable();
            da.Fill(dt);
            cmbFirma.Items.Clear();
            foreach(DataRow r in dt.Rows)
            {
                cmbFirma.Items.Add(new Item{ID=Convert.ToInt32(r["Firma"].ToString()), Name=r["Naziv"].ToString() });
            }
            cmbFirma.SelectedIndex = 0;
        }

        #region file support

        /// <summary>
        /// When the configured directory is missing, AppSpecific is asked to create the default
        /// option value, which is read again before the directory is created. If creation fails,
        /// the error is shown and then rethrown, wrapped, to the caller.
        /// </summary>
        public string GetRootPath()
        {
            string epDir = Cfg.Instance.Cache.GetOpc("PD_EPoreznaDir");
            if (!Directory.Exists(epDir))
            {
                var en = new FenneLia.Model.FenneLiaEntities();
                AppSpecific.CreateDefaultDirIfDoesNotExists("PD_EPoreznaDir", en);
                epDir = Cfg.Instance.Cache.GetOpc("PD_EPoreznaDir");
                try
                {
                    Directory.CreateDirectory(epDir);
                }
                catch (Exception ex)
                {
                    string s = "Ne mogu kreirati " + epDir + "!";
                    MessageBox.Show(s + "\r\n+" + ex.Message, "Greška", MessageBoxButtons.OK,
                           MessageBoxIcon.Stop);
                    throw new Exception(s, ex);
                }
            }
            return epDir;
        }

        #endregion

        #region objasweb


        /// <summary>
        /// Shares one signature across the builders so that ProcessObr can wrap any of them.
        /// </summary>
        private delegate void FuncProcessor(MetaData meta, string path);

        /// <summary>
        /// Every exception is caught here, so a failing document does not stop the remaining
        /// documents in the CreatePDV loop.
        /// </summary>
        void ProcessObr(FuncProcessor proc, MetaData meta, string path)
        {
            try
            {
                proc(meta, path);
            }
            catch (Exception e)
            {
                MessageBox.Show("PDV Greška:" + e.Message + "\r\n\r\nDatoteka:" + path, "Pozor", MessageBoxButtons.OK,
                           MessageBoxIcon.Stop);
            }
        }

        void PDV(MetaData meta, string path)
        {
            var rd = new ObrPDV();
            Common.ToFile(rd.KreirajObrazac(meta), path);
        }

        void PDVS(MetaData meta, string path)
        {
            var rd = new ObrPDV_S();
            Common.ToFile(rd.KreirajObrazac(meta), path);
        }

        void PDVZP(MetaData meta, string path)
        {
            var rd = new ObrPDV_ZP();
            Common.ToFile(rd.KreirajObrazac(meta), path);
        }


        /// <summary>
        /// The empty skip list keeps every row. CreatePDV does not reach this method, because its
        /// PPO case only shows a message.
        /// </summary>
        public void PPOCreate(MetaData meta, string path)
        {
            var rd = new ObrPPO();
            Common.ToFile(rd.KreirajObrazac(meta, new List<SkipItem>()), path);
        }

        public void URACreate(MetaData meta, string path)
        {
            var rd = new ObrURA();
            Common.ToFile(rd.KreirajObrazac(meta,new List<SkipItem>()), path);
        }


   

        #endregion

        /// <summary>
        /// FillMeta must run before the builders because they read meta. GetRootPath can throw, and
        /// that ends the call before any file is written.
        /// </summary>
        public void CreatePDV(MetaData meta, List<PDVTipDok> docs)
        {
            FillMeta(meta);
            meta.Direktorij = GetRootPath();
            // The base path joins the cleaned company name and meta.Od as yyyyMM. For company
            // "Abc" this gives "<dir>\Abc_YYYYMM_", and the PDV file becomes "Abc_YYYYMM_PDV.xml".
            string filepathBase = Path.Combine(meta.Direktorij,
                    Util.ClearFileNameFromInvalidChars(Cfg.Instance.PodName) + "_" + 
                    meta.Od.ToString("yyyyMM") + "_");
            foreach (var doc in docs)
            {
                switch (doc)
                {
                    case PDVTipDok.PDV:
                        ProcessObr(PDV, meta, filepathBase+"PDV.xml");
                        break;
                    case PDVTipDok.PDV_ZP:
                        ProcessObr(PDVZP, meta, filepathBase + "PDV_ZP.xml");
                        break;
                    case PDVTipDok.PDV_S:
                        ProcessObr(PDVS, meta, filepathBase + "PDV_S.xml");
                        break;
                    case PDVTipDok.URA:
                        ProcessObr(URACreate, meta, filepathBase+"Popis URA.xml");
                        break;
                    case PDVTipDok.PPO:
                        // PPO produces no file here.
                        MessageBox.Show("PPO nije implementiran!");
                        break;
                    default:
                        // This throw happens outside ProcessObr, so it propagates and skips the
                        // documents still left in the list.
                        throw new Exception("Nije podržano " + doc.ToString());
                        
                }
            }
        }
    }
}
