/*
 * Manages warehouse settings (SklMod), one row per organisation. InsertSklMod adds a default row
 * for a warehouse-type organisation into the caller's context. DataSource lists the settings with
 * decoded code names, yes/no flags and a count of storage positions. The New and Del buttons are
 * disabled for this list.
 */
using DevExpress.XtraGrid.Views.Grid;
using MK.Utility;
using FenneLia.Enums;
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace FenneLia.Data
{
    class SrcSklMod : MasterSource
    {

        public SrcSklMod()
        {
            SourceSet = typeof(SklMod);

            EditableFormType = typeof(FenneLia.Forms.SklEditMod);
        }

        public static void InsertSklMod(Org rec, FenneLiaEntities ctx, SKL_INVPER invper, bool izal)
        {
            // Only organisations with TIPOJ 4 get a settings row. For any other type the method
            // does nothing.
            if (rec.TIPOJ != 4)
            {
                return;
            }
            // An existing row is left unchanged, so invper and izal take effect only on first
            // creation.
            var sklmod = ctx.SklMod.Where(x => x.IDOrg == rec.ID).FirstOrDefault();
            if (sklmod == null)
            {
                SklMod s = new SklMod();
                s.IDOrg = rec.ID;
                s.SKL_INVPER = (int)invper;
                // The flags are stored as ints: izal true gives 1, positions start off (0),
                // packaging starts on (1), and SKL_ISKL defaults to 3.
                s.SKL_IZAL = Convert.ToInt32(izal);
                s.SKL_IPOZIC = Convert.ToInt32(0);
                s.SKL_ISKL = 3;
                s.SKL_IAMB = Convert.ToInt32(true);
                s.SysTime = DateTime.Now;
                s.SysUser = Cfg.Instance.IDUsr;
                // The row is only added to ctx. The caller must call SaveChanges for it to be
                // stored.
                ctx.SklMod.Add(s);
            }
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            return new DevExpress.Data.Linq.LinqServerModeSource
            {
                QueryableSource = from s in ctx.SklMod
                                  join o in ctx.Org on s.IDOrg equals o.ID
                                  join ip in ctx.Ozv on new { Ozn = "SKL_INVPER", Vri = s.SKL_INVPER } equals new { Ozn = ip.OZN, Vri = ip.Vri }
                                  join sk in ctx.Ozv on new { Ozn = "SKL_ISKL", Vri = s.SKL_ISKL } equals new { Ozn = sk.OZN, Vri = sk.Vri }
                                  where o.IDPod == Cfg.Instance.IDPod
                                  select new
                                  {
                                      s.ID,
                                      Org = o.OJ,
                                      o.NazivKratki,
                                      InvPer = ip.Naziv,
                                      Iskl = sk.Naziv,
                                      Pozicija = s.SKL_IPOZIC != 0,
                                      Zaliha = s.SKL_IZAL != 0,
                                      Ambalaza = s.SKL_IAMB != 0,
                                      BrojPozicija = ctx.SklPoz.Count(x => x.IDOrg == s.IDOrg)
                                  }
            };
        }

        public override void RecInfo(object id)
        {
            base.RecInfoMaster(id, "SklMod");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["ID"].Visible = false;
            gv.Columns["Org"].Width = 50;
            gv.Columns["NazivKratki"].Width = 100;
            gv.Columns["InvPer"].Width = 150;
            gv.Columns["Iskl"].Width = 200;
            gv.Columns["Pozicija"].Width = 100;
            gv.Columns["Zaliha"].Width = 150;
            gv.Columns["Ambalaza"].Width = 200;
            gv.Columns["BrojPozicija"].Width = 100;

            gv.Columns["Org"].Caption = "Šifra";
            gv.Columns["NazivKratki"].Caption = "Naziv";
            gv.Columns["InvPer"].Caption = "Period inventure";
            gv.Columns["Iskl"].Caption = "Vrsta skladišta";
            gv.Columns["Pozicija"].Caption = "Vode se pozicije";
            gv.Columns["Zaliha"].Caption = "Dozvoljena negativna zaliha";
            gv.Columns["Ambalaza"].Caption = "Automatsko vođenje ambalaže";
            gv.Columns["BrojPozicija"].Caption = "Broj pozicija";
            this.SetGridFilterOperators(gv);
        }

        /// <summary>
        /// The list disables New and Del.
        /// </summary>
        public override List<DataListButtons> GetDisableButtonList()
        {
            return new List<DataListButtons>()
            {
                DataListButtons.New, DataListButtons.Del
            };
        }
    }
}
