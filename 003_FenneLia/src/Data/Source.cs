/*
 * Four grid data sources for tax entries (Pdv), their account mappings (PdvKontiranje), offers
 * (Rac rows of the offer kind) and incoming invoices (RacUlazni), each deriving from MasterSource.
 * Each constructor tells the base class which entity type and edit form belong to the source.
 * DataSource builds a DevExpress LINQ server-mode query over the inherited ctx, so the grid pages,
 * sorts and filters on the database side. Delete works in its own FenneLiaEntities context and
 * commits with one SaveChanges, and SetGridColumns styles the grid by column names that must match
 * the property names of the anonymous type projected in DataSource.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CALNELIA.Utility;
using FenneLia.Forms;
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Data
{

    /// <summary>
    /// Grid source for tax book entries of the current company (Cfg.Instance.IDPod). Deletion is
    /// guarded by the period lock and a list of allowed VS values.
    /// </summary>
    class SrcPdv : MasterSource
    {
        public SrcPdv()
        {
            SourceSet = typeof(Pdv);
            EditableFormType = typeof(PDVEditStavke);
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            // The inner join to Partner drops entries whose partner row is missing. The three Ozv
            // joins are left joins keyed by OZN group, so Knjiga, Vrsta and VSN are null when no
            // lookup row matches. IPDN turns the numeric IPD status into text: anything other than
            // Enums.IPD.Dojavljen reads "Nije dojavljen".
            return new DevExpress.Data.Linq.LinqServerModeSource
            {
                QueryableSource =
                    from p in ctx.Pdv
                    join par in ctx.Partner on p.IDPartner equals par.ID
                    join pd in ctx.Ozv.Where(x => x.OZN == "PD") on p.PD equals pd.Vri into pdl
                    from pd in pdl.DefaultIfEmpty()
                    join vpd in ctx.Ozv.Where(x => x.OZN == "VPD") on p.VPD equals vpd.Vri into vpdl
                    from vpd in vpdl.DefaultIfEmpty()
                    join vs in ctx.Ozv.Where(x => x.OZN == "VS") on p.VS equals vs.Vri into vsl
                    from vs in vsl.DefaultIfEmpty()
                    where p.IDPod == Cfg.Instance.IDPod
                    select new
                    {
                        // These property names double as grid column keys in SetGridColumns;
                        // renaming one here without renaming it there makes the Columns lookup
                        // there fail.
                        p.ID,
                        p.PD,
                        Knjiga = pd.Naziv,
                        p.VPD,
                        Vrsta = vpd.Naziv,
                        Partner = par.Naziv,
                        p.VS,
                        VSN = vs.Naziv,
                        p.BRDK,
                        p.DatDok,
                        p.DatUpis,
                        p.PrimOsn,
                        p.PrimPor,
                        p.PrimIzn,
                        p.DojavaDat,
                        p.DojavaBr,
                        p.DatPerDojava,
                        p.IPD,
                        IPDN = p.IPD == (int)Enums.IPD.Dojavljen ? "Dojavljen" : "Nije dojavljen"
                    }
            };
        }

        /// <summary>
        /// Deletes one tax entry with its PdvDet rows, after the period and VS checks. It also
        /// clears the back link on the source invoice and may remove a companion RB 1 entry. The id
        /// is expected to name an existing row.
        /// </summary>
        public override int Delete(object id)
        {
            // A fresh context, separate from the query context ctx, so nothing here is written
            // until the SaveChanges at the end.
            FenneLiaEntities DB = new FenneLiaEntities();

            var pdv = DB.Pdv.Find(id);
            
            // Checked before anything is changed: when the entry's PdvPer period is
            // ZatvorenPotpuno, the user is told and nothing is removed.
            if (DB.PdvPer.Find(pdv.IDPdvPer).PER == (int)Enums.FlagZatvorenosti.ZatvorenPotpuno)
            {
                MessageBox.Show("Period je zaključen, brisanje nije dozvoljeno!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }

            // Only these VS values may be deleted; for example an entry with VS 712 is refused
            // with a message and left untouched.
            var moze = new List<int>() { 710, 711, 771, 760, 761, 100, 101, 200, 201, 210, 211, 220, 221, 720, 721 };
            if (!moze.Contains(pdv.VS))
            {
                MessageBox.Show("Brisanje stavke VS = " + pdv.VS + " nije dozvoljeno!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }

            // For VS 710 and 711, IDDoc points at a Rac row. Its IDPdv link is nulled so the
            // invoice no longer refers to the removed entry, and that screen is marked for
            // refresh. The change is saved by the same SaveChanges below.
            if (pdv.VS == 710 || pdv.VS == 711)
            {
                var rac = DB.Rac.Find(pdv.IDDoc);
                rac.IDPdv = null;
                Cfg.Instance.DirtyScreen(typeof(SrcRac));
            }

            // Same unlinking for VS 200 and 201, whose IDDoc points at an incoming invoice
            // (RacUlazni).
            if (pdv.VS == 200 || pdv.VS == 201)
            {
                var rac = DB.RacUlazni.Find(pdv.IDDoc);
                rac.IDPdv = null;
                Cfg.Instance.DirtyScreen(typeof(SrcRacUlazni));
            }

            // For books PD 7, 8 and 9, the entry with RB 1 for the same company, VS and BRDK is
            // removed together with its details. For example, deleting RB 2 of document "A-5" also
            // removes RB 1 of "A-5".
            if (new List<int>() { 7, 8, 9 }.Contains(pdv.PD))
            {
                var p = DB.Pdv.Where(x => x.IDPod == pdv.IDPod && x.VS == pdv.VS && x.BRDK == pdv.BRDK && x.RB == 1).FirstOrDefault();

                if (!(p is null))
                {
                    // ToList copies the details first, because Remove updates the navigation
                    // collection and enumerating it directly while it changes would throw.
                    foreach (var d in p.PdvDet.ToList())
                        DB.PdvDet.Remove(d);

                    DB.Pdv.Remove(p);

                }
            }

            // Details go before the header so no PdvDet row is left pointing at a removed Pdv.
            foreach (var d in pdv.PdvDet.ToList())
                DB.PdvDet.Remove(d);

            DB.Pdv.Remove(pdv);
            // All removals and unlinks above are committed together by this single call.
            DB.SaveChanges();
            // Every path, refusals included, returns 0, so callers cannot tell a refusal from a
            // deletion by the return value.
            return 0;
        }

        /// <summary>
        /// Passes the table name so the shared record-info routine knows which table the id belongs
        /// to.
        /// </summary>
        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Pdv");
        }

        /// <summary>
        /// Autowidth is off so the fixed widths below hold. IPD keeps its number but is drawn
        /// through an image combo editor, which is why the text twin IPDN is hidden. Newest IDs
        /// come first.
        /// </summary>
        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.OptionsView.ShowGroupPanel = false;

            gv.Columns["IPDN"].Visible = false;

            gv.Columns["ID"].Width = 60;
            gv.Columns["PD"].Width = 50;
            gv.Columns["Knjiga"].Width = 100;
            gv.Columns["VPD"].Width = 50;
            gv.Columns["Vrsta"].Width = 130;
            gv.Columns["Partner"].Width = 200;
            gv.Columns["VS"].Width = 40;
            gv.Columns["VSN"].Width = 60;
            gv.Columns["BRDK"].Width = 110;
            gv.Columns["DatDok"].Width = 100;
            gv.Columns["DatUpis"].Width = 90;
            gv.Columns["PrimOsn"].Width = 100;
            gv.Columns["PrimPor"].Width = 100;
            gv.Columns["PrimIzn"].Width = 100;
            gv.Columns["DojavaDat"].Width = 90;
            gv.Columns["DojavaBr"].Width = 90;
            gv.Columns["DatPerDojava"].Width = 90;
            gv.Columns["IPD"].Width = 100;

            gv.Columns["ID"].Caption = "ID";
            // Code columns PD and VS get a blank caption; the neighbouring name columns Knjiga and
            // VSN carry the readable text.
            gv.Columns["PD"].Caption = " ";
            gv.Columns["Knjiga"].Caption = "Knjiga";
            gv.Columns["VPD"].Caption = "VPD";
            gv.Columns["Vrsta"].Caption = "Vrsta";
            gv.Columns["Partner"].Caption = "Partner";
            gv.Columns["VS"].Caption = " ";
            gv.Columns["VSN"].Caption = "Vrsta";
            gv.Columns["BRDK"].Caption = "Dokument";
            gv.Columns["DatDok"].Caption = "Datum dokumenta";
            gv.Columns["DatUpis"].Caption = "Period upisa";
            gv.Columns["PrimOsn"].Caption = "Osnovica";
            gv.Columns["PrimPor"].Caption = "Porez";
            gv.Columns["PrimIzn"].Caption = "Iznos";
            gv.Columns["IPD"].Caption = "Status";
            gv.Columns["DojavaDat"].Caption = "Dojava";
            gv.Columns["DojavaBr"].Caption = "Broj dojave";
            gv.Columns["DatPerDojava"].Caption = "Period dojave";

            gv.Columns["IPD"].ColumnEdit = Editors.IPDStatus(new RepositoryItemImageComboBox());

            // Applies the shared decimal display format to the three amount columns.
            DevEx.SetDecFormat(new List<string>() { "PrimOsn", "PrimPor", "PrimIzn" }, gv);

            gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            SetGridFilterOperators(gv);
        }
    }

    /// <summary>
    /// Grid source for the mapping rows that pick a ledger account (Konto) per tax book, tax kind,
    /// country class and tax rate. Unlike the other sources here, the query has no company filter.
    /// </summary>
    class SrcPdvKontiranje : MasterSource
    {
        public SrcPdvKontiranje()
        {
            SourceSet = typeof(PdvKontiranje);
            EditableFormType = typeof(PDVEditKontiranje);
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            // VPD, KONTODRZ and IDPorezDet are nullable, so the other join side is cast to int? to
            // give both keys the same type. Stopa is cast to decimal? so a row without a PorezDet
            // match yields null instead of failing. The inner join to Konto hides mappings whose
            // account row is missing. Rows come ordered by PD, then VPD.
            return new DevExpress.Data.Linq.LinqServerModeSource
            {
                QueryableSource =
                    from k in ctx.PdvKontiranje
                    join kon in ctx.Konto on k.IDKonto equals kon.ID
                    join pd in ctx.Ozv.Where(x => x.OZN == "PD") on k.PD equals pd.Vri into pdl
                    from pd in pdl.DefaultIfEmpty()
                    join vpd in ctx.Ozv.Where(x => x.OZN == "VPD") on k.VPD equals (int?)vpd.Vri into vpdl
                    from vpd in vpdl.DefaultIfEmpty()
                    join drz in ctx.Ozv.Where(x => x.OZN == "DRZKLAS") on k.KONTODRZ equals (int?)drz.Vri into drzl
                    from drz in drzl.DefaultIfEmpty()
                    join por in ctx.PorezDet on k.IDPorezDet equals (int?)por.ID into porl
                    from por in porl.DefaultIfEmpty()
                    orderby k.PD, k.VPD
                    select new
                    {
                        k.ID,
                        k.PD,
                        PDN = pd.Naziv,
                        k.VPD,
                        VPDN = vpd.Naziv,
                        DRZ = k.KONTODRZ,
                        DRZN = drz.Naziv,
                        Stopa = (decimal?)por.Stopa,
                        Konto = kon.Konto1,
                        kon.NazivKratki
                    }
            };
        }

        /// <summary>
        /// Removes the mapping row with no checks and returns 0.
        /// </summary>
        public override int Delete(object id)
        {
            FenneLiaEntities DB = new FenneLiaEntities();
            var r = DB.PdvKontiranje.Find(id);
            DB.PdvKontiranje.Remove(r);
            DB.SaveChanges();
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "PdvKontiranje");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;

            // ID stays in the projection for row identity but is hidden from view.
            gv.Columns["ID"].Visible = false;

            gv.Columns["PD"].Width = 50;
            gv.Columns["PDN"].Width = 150;
            gv.Columns["VPD"].Width = 50;
            gv.Columns["VPDN"].Width = 200;
            gv.Columns["DRZ"].Width = 30;
            gv.Columns["DRZN"].Width = 70;
            gv.Columns["Stopa"].Width = 50;
            gv.Columns["Konto"].Width = 60;
            gv.Columns["NazivKratki"].Width = 300;

            gv.Columns["PD"].Caption = " ";
            gv.Columns["PDN"].Caption = "PDV Knjiga";
            gv.Columns["VPD"].Caption = " ";
            gv.Columns["VPDN"].Caption = "Vrsta poreza";
            gv.Columns["DRZ"].Caption = " ";
            gv.Columns["DRZN"].Caption = "Tip države";
            gv.Columns["Stopa"].Caption = "PDV %";
            gv.Columns["Konto"].Caption = "Konto";
            gv.Columns["NazivKratki"].Caption = "Naziv konta";

            // Right-aligns the rate so percentages line up by digit.
            gv.Columns["Stopa"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            SetGridFilterOperators(gv);
        }
    }

    /// <summary>
    /// Grid source for offers: Rac rows of the current company whose VS equals Enums.VSDoc.Ponuda,
    /// newest first.
    /// </summary>
    class SrcPonuda : MasterSource
    {
        public int IDProstor { get; set; }
        public int IDBlagajna { get; set; }

        public SrcPonuda()
        {
            SourceSet = typeof(Rac);
            EditableFormType = typeof(EditRac);
        }

        /// <summary>
        /// Returns the row ID as text.
        /// </summary>
        private string Rac(Rac r)
        {
            return r.ID.ToString();
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            // The NP join matches on a composite anonymous key; both sides must use the same
            // property names (Ozn, Vri) for the keys to compare. The left joins to Usr, to a
            // linked Rac (Veza) and to RadNal leave those columns null when no match exists, hence
            // the int? casts on Broj. PRILOG is 1 when at least one RacPrilog row refers to the
            // offer, otherwise 0.
            return new DevExpress.Data.Linq.LinqServerModeSource
            {
                QueryableSource =
                    from r in ctx.Rac
                    join p in ctx.Partner on r.IDPartner_Racun equals p.ID
                    join v in ctx.Val on r.IDVal equals v.ID
                    join np in ctx.Ozv on new { Ozn = "NP", Vri = r.NP } equals new { Ozn = np.OZN, Vri = np.Vri } into npl
                    from np in npl.DefaultIfEmpty()
                    join u in ctx.Usr on r.SysUser equals u.ID into ul
                    from u in ul.DefaultIfEmpty()
                    join vz in ctx.Rac on r.Veza_IDDoc equals (int?)vz.ID into vzl
                    from vz in vzl.DefaultIfEmpty()
                    join rn in ctx.RadNal on r.IDRadNal equals (int?)rn.ID into rnl
                    from rn in rnl.DefaultIfEmpty()
                    where r.IDPod == Cfg.Instance.IDPod && r.VS == (int)Enums.VSDoc.Ponuda
                    orderby r.ID descending
                    select new
                    {
                        r.ID,
                        r.VS,
                        PRILOG = ctx.RacPrilog.Any(x => x.IDRac == r.ID) ? 1 : 0,
                        r.Godina,
                        r.Broj,
                        r.DatIzrade,
                        p.Naziv,
                        v.Kod,
                        NP = np.Naziv,
                        r.ValRac,
                        r.PrimRac,
                        r.SecRac,
                        Veza = (int?)vz.Broj,
                        Korisnik = u.Naziv,
                        VezaRadNal = (int?)rn.Broj,
                        VezaKupac = r.Doc_Vas
                    }
            };
        }

        /// <summary>
        /// Removes the Rac row with its RacDet rows in one SaveChanges and returns 0.
        /// </summary>
        public override int Delete(object id)
        {
            FenneLiaEntities DB = new FenneLiaEntities();
            var r = DB.Rac.Find(id);

            // When the row has VS 705 and points at a VS 710 document, that linked Rac has its
            // Veza_IDDoc and Veza_VS cleared, so it no longer refers to the deleted row. If the
            // linked row is not found, this step is skipped.
            if (r.VS == 705 && r.Veza_VS == 710)
            {
                var rodjak = DB.Rac.Find(r.Veza_IDDoc);
                if (!(rodjak is null))
                {
                    rodjak.Veza_IDDoc = null;
                    rodjak.Veza_VS = null;
                }

            }

            // Detail rows are removed before their header.
            DB.RacDet.RemoveRange(r.RacDet);

            DB.Rac.Remove(r);
            DB.SaveChanges();
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Rac");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;

            // ID is shown here, while VS is hidden because every row in this grid has the same VS.
            gv.Columns["ID"].Visible = true;
            gv.Columns["VS"].Visible = false;
            gv.Columns["PRILOG"].Width = 10;
            gv.Columns["Godina"].Width = 50;
            gv.Columns["Broj"].Width = 70;
            gv.Columns["DatIzrade"].Width = 80;
            gv.Columns["Naziv"].Width = 150;
            gv.Columns["Kod"].Width = 40;
            gv.Columns["NP"].Width = 110;
            gv.Columns["ValRac"].Width = 100;
            gv.Columns["PrimRac"].Width = 100;
            gv.Columns["SecRac"].Width = 100;
            gv.Columns["Veza"].Width = 100;
            gv.Columns["Korisnik"].Width = 100;
            gv.Columns["VezaRadNal"].Width = 100;
            gv.Columns["VezaKupac"].Width = 100;

            gv.Columns["PRILOG"].Caption = "P";
            gv.Columns["DatIzrade"].Caption = "Datum izrade";
            gv.Columns["Kod"].Caption = "Valuta";
            gv.Columns["NP"].Caption = "Plaćanje";
            gv.Columns["ValRac"].Caption = "Iznos";
            // Captions carry the configured primary and secondary currency names, so they follow
            // Cfg.Instance.
            gv.Columns["PrimRac"].Caption = "Iznos u " + Cfg.Instance.PrimValName;
            gv.Columns["SecRac"].Caption = "Iznos u " + Cfg.Instance.SecValName;
            gv.Columns["Veza"].Caption = "Veza";
            gv.Columns["Korisnik"].Caption = "Korisnik";

            gv.Columns["ValRac"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns["PrimRac"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns["SecRac"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns["DatIzrade"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns["Veza"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns["Veza"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            // PRILOG's 0/1 value is drawn by an image combo editor in a 10-pixel column, not as a
            // number.
            gv.Columns["PRILOG"].ColumnEdit = Editors.Prilog(new RepositoryItemImageComboBox());

            DevEx.SetDecFormat(new List<string>() { "ValRac", "PrimRac", "SecRac" }, gv);

            gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

            // Runs after the formats are set and receives both converted amount columns by name.
            DevEx.ShowHidePrimVal(gv, "PrimRac", "SecRac");
            SetGridFilterOperators(gv);
        }
    }

    /// <summary>
    /// Grid source for incoming invoices of the current company, with flags showing whether each
    /// one was already passed on to stock, tax or KPI.
    /// </summary>
    class SrcRacUlazni : MasterSource
    {
        public SrcRacUlazni()
        {
            SourceSet = typeof(RacUlazni);
            EditableFormType = typeof(EditRacUlazni);
        }

        private string Rac(RacUlazni r)
        {
            return r.ID.ToString();
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            // This Ozv join is an inner join on the SKL_IDOK group, so an invoice whose IDOK has
            // no lookup row is left out of the grid. SK, PDV and KPI are true when the matching
            // link column is set. Kalkulacija is the linked calculation ID as text, or an empty
            // string when there is none.
            return new DevExpress.Data.Linq.LinqServerModeSource
            {
                QueryableSource = from r in ctx.RacUlazni
                                  join p in ctx.Partner on r.IDPartner equals p.ID
                                  join v in ctx.Val on r.IDVal equals v.ID
                                  join ok in ctx.Ozv on new { Ozn = "SKL_IDOK", Vri = r.IDOK } equals new { Ozn = ok.OZN, Vri = ok.Vri }
                                  where r.IDPod == Cfg.Instance.IDPod
                                  orderby r.ID descending
                                  select new
                                  {
                                      r.ID, r.Broj, r.DatIsporuke, r.DatDospijeca, p.Naziv, v.Kod, r.ValRac, r.PrimRac, r.SecRac, r.Napomena,
                                      r.IDOK, IDOKN = ok.Naziv, r.PLASTS,
                                      SK = r.IDStv != null, PDV = r.IDPdv != null, KPI = r.IDKpiDet != null,
                                      Kalkulacija = r.Veza_IDKalk == null ? "" : r.Veza_IDKalk.Value.ToString()
                                  }
            };
        }

        /// <summary>
        /// Deletes an incoming invoice and its detail rows only when nothing else refers to it. It
        /// returns -1 after showing an error when deletion is refused, and 0 after saving.
        /// </summary>
        public override int Delete(object id)
        {
            FenneLiaEntities DB = new FenneLiaEntities();
            var ru = DB.RacUlazni.Find(id);
            // Any one of the four links blocks deletion; for example an invoice with IDPdv set but
            // no stock link is still refused.
            if (ru.IDStv is not null || ru.IDPdv is not null || ru.Veza_IDDoc is not null || ru.IDKpiDet is not null)
            {
                Util.MBoxErr("Brisanje nije dozvoljeno!\r\nRačun je već prebačen u modul Novac/PDV/Skladište/KPI!\r\nPrvo obrišite račun u modulima Novac, PDV i Skladište.");
                return -1;
            }
            // Checked separately so the message can name the blocking calculation ID.
            if (ru.Veza_IDKalk is not null)
            {
                Util.MBoxErr($"Brisanje nije dozvoljeno!\r\nPostoji kalkulacija za račun! ID kalkulacije={ru.Veza_IDKalk}");
                return -1;
            }

            // Details are loaded by foreign key and removed before the header, all saved in the
            // same SaveChanges.
            DB.RacUlazniDet.RemoveRange(DB.RacUlazniDet.Where(x => x.IDRacUlazni == ru.ID).ToList());
            DB.RacUlazni.Remove(ru);
            DB.SaveChanges();
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "RacUlazni");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            // IDOKN is hidden because IDOK itself is drawn through the status image editor below.
            gv.Columns["IDOKN"].Visible = false;

            gv.Columns["ID"].Width = 80;
            gv.Columns["Broj"].Width = 100;
            gv.Columns["DatIsporuke"].Width = 80;
            gv.Columns["DatDospijeca"].Width = 80;
            gv.Columns["Naziv"].Width = 200;
            gv.Columns["Kod"].Width = 40;
            gv.Columns["ValRac"].Width = 100;
            gv.Columns["PrimRac"].Width = 100;
            gv.Columns["SecRac"].Width = 100;
            gv.Columns["Napomena"].Width = 200;
            gv.Columns["IDOK"].Width = 100;
            gv.Columns["IDOKN"].Width = 80;
            gv.Columns["PLASTS"].Width = 50;
            gv.Columns["SK"].Width = 30;
            gv.Columns["PDV"].Width = 30;
            gv.Columns["KPI"].Width = 30;
            gv.Columns["Kalkulacija"].Width = 70;

            gv.Columns["Broj"].Caption = "Broj";
            gv.Columns["DatIsporuke"].Caption = "Isporuka";
            gv.Columns["DatDospijeca"].Caption = "Dospijeće";
            gv.Columns["IDOK"].Caption = "Status";
            gv.Columns["Kod"].Caption = "Valuta";
            gv.Columns["ValRac"].Caption = "Iznos";
            gv.Columns["PrimRac"].Caption = "Iznos u " + Cfg.Instance.PrimValName;
            gv.Columns["SecRac"].Caption = "Iznos u " + Cfg.Instance.SecValName;
            gv.Columns["Kalkulacija"].Caption = "Kalkulacija";
            gv.Columns["PLASTS"].Caption = "Plaćen";

            gv.Columns["ValRac"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns["PrimRac"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns["SecRac"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            gv.Columns["IDOK"].ColumnEdit = Editors.IDOK(new RepositoryItemImageComboBox());
            gv.Columns["PLASTS"].ColumnEdit = Editors.PlaStsEd(new RepositoryItemImageComboBox());

            DevEx.SetDecFormat(new List<string>() { "ValRac", "PrimRac", "SecRac" }, gv);
            SetGridFilterOperators(gv);

            // Newest invoices first; set after the filter operators, the same effect as the order
            // in the query.
            gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
        }
    }
}
