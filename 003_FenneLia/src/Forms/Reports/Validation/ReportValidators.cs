/*
 * Validates and looks up report parameter values (markings, partners, price lists, companies and
 * goods) typed by the user. Each validator passes its context, key column name and description
 * column name to ReportValBase, and sets FieldName. GetLookupSource supplies the rows for a lookup
 * grid. GetParamObject hooks the private CheckFunction in as the custom check. On success,
 * CheckFunction stores the accepted key in KeyVal and its description in KeyDesc. On failure it
 * returns a message-bearing result.
 */
using System;
using System.Linq;
using CALNELIA.Validation;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data.Linq.Helpers;
using FenneLia.Model;
using FenneLia.ModelLocal;
using DevExpress.Data.Linq;


namespace FenneLia.Forms.Reports.Validation
{
    class ValOzn : ReportValBase
    {
        /// <summary>
        /// Selects which cached marking list is used, so it must be set before the lookup or check
        /// runs.
        /// </summary>
        public string Ozn { get; set; }
        public ValOzn(FenneLiaEntities ctx) : base(ctx, "ID", "Name")
        {
            FieldName = "";
        }

        public override LinqServerModeSource GetLookupSource()
        {
            // Reads from the in-memory cache rather than the database, materialising a list and
            // exposing it as a queryable.
            LinqServerModeSource ls = new LinqServerModeSource()
            {
                QueryableSource = Cfg.Instance.Cache.Ozn[Ozn].Select(m => new CacheItem(m.ID, m.Name, m.Reserved)).ToList().AsQueryable()
            };
            return ls;
        }

        public override ValParamObject GetParamObject()
        {
            ValParamObject vp = new ValParamObject()
            {
                CustomFunc = CheckFunction
            };
            return vp;
        }

        private ModelResult CheckFunction(ValParamObject v)
        {
            var vri = 0;
            // Rejects any value that isn't an integer before it is looked up in the cache.
            if (!int.TryParse(v.Val.ToString(), out vri))
            {
                return new ModelResult("Morate unijeti broj");
            }
            var ozn = Convert.ToInt32(v.Val);

            CacheItem cozn = Cfg.Instance.Cache.Ozn[Ozn].Where(x => x.ID == ozn).FirstOrDefault();

            if (cozn == null)
            {
                return new ModelResultExt("Nema oznake sa šifrom " + ozn.ToString() + "!");
            }
                        
            ModelResult mrOk = new ModelResult(true);

            // Stored as text, so a value entered as "007" becomes "7".
            KeyVal = ozn.ToString();
            KeyDesc = cozn.Name;

            return mrOk;
        }

    }

    class ValPartner : ReportValBase
    {
        public ValPartner(FenneLiaEntities ctx) : base(ctx, "SIFF", "Naziv")
        {
            FieldName = "Partner";
        }

        public override LinqServerModeSource GetLookupSource()
        {
            // Unlike the catalog and goods lookups, this partner list is not limited to the
            // current company.
            LinqServerModeSource ls = new LinqServerModeSource()
            {
                QueryableSource = ctx.Partner.Select(i => new { ID = i.ID, SIFF = i.SIFF, Naziv = i.Naziv, Mjesto = i.Mjesto, PTT = i.PTT, PTTNaziv = i.PTTNaziv})
            };

            return ls;
        }

        public override ValParamObject GetParamObject()
        {
            ValParamObject vp = new ValParamObject()
            {
                CustomFunc = CheckFunction
            };
            return vp;
        }

        private ModelResult CheckFunction(ValParamObject v)
        {
            // Matches the partner by SIFF code as exact text, so the entered value is used without
            // parsing.
            string siff = v.Val.ToString();

            Partner p = ctx.Partner.Where(x => x.SIFF == siff).FirstOrDefault();

            if (p == null)
            {
                return new ModelResultExt("Nema partnera sa šifrom " + siff + "!");
            }

            ModelResult mrOk = new ModelResult(true);

            KeyVal = siff;
            KeyDesc = p.Naziv;
            
            return mrOk;
        }
    }
 
    class ValKat : ReportValBase
    {
        public ValKat(FenneLiaEntities ctx) : base(ctx, "Kat", "Naziv")
        {
            FieldName = "Kat";
        }

        public override LinqServerModeSource GetLookupSource()
        {
            LinqServerModeSource ls = new LinqServerModeSource()
            {
                QueryableSource = ctx.Kat.Where(i => i.IDPod == Cfg.Instance.IDPod).Select(i => new { ID = i.ID, Kat = i.KAT1, Naziv = i.Naziv }) 
            };
            return ls;
        }

        public override ValParamObject GetParamObject()
        {
            ValParamObject vp = new ValParamObject()
            {
                CustomFunc = CheckFunction
            };
            return vp;
        }

        private ModelResult CheckFunction(ValParamObject v)
        {
            string kat = v.Val.ToString();

            // Filters by the current company as well, so a code from another company is rejected.
            Kat k = ctx.Kat.Where(x => x.KAT1 == kat && x.IDPod == Cfg.Instance.IDPod).FirstOrDefault();

            if (k == null)
            {
                return new ModelResultExt("Nema kataloga sa šifrom " + kat + "!");
            }


            ModelResult mrOk = new ModelResult(true);

            KeyVal = kat.ToString();
            KeyDesc = k.Naziv;
            
            return mrOk;
        }

        /// <summary>
        /// Addresses columns by the anonymous-type property names from GetLookupSource, so renaming
        /// one there breaks the lookup here.
        /// </summary>
        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false;
            gv.Columns["Kat"].Width = 100;
            gv.Columns["Naziv"].Width = 300;
            gv.Columns["Kat"].Caption = "Cjenik";

        }
    }

    class ValPoduzece : ReportValBase
    {
        public ValPoduzece(FenneLiaEntities ctx)
            : base(ctx, "ID", "Naziv")
        {
            FieldName = "Pod";
        }

        public override LinqServerModeSource GetLookupSource()
        {
            LinqServerModeSource ls = new LinqServerModeSource()
            {
                QueryableSource = ctx.Pod.Select(i => new { ID = i.ID, Naziv = i.Naziv })
            };
            return ls;
        }

        public override ValParamObject GetParamObject()
        {
            ValParamObject vp = new ValParamObject()
            {
                CustomFunc = CheckFunction
            };
            return vp;
        }

        private ModelResult CheckFunction(ValParamObject v)
        {
            int idPod = 0;
            // Non-numeric input fails here with a message instead of raising an error from the
            // database query.
            if (!int.TryParse(v.Val.ToString(), out idPod))
            {
                return new ModelResultExt("Šifra poduzeća mora biti broj!");
            }
            Pod p = ctx.Pod.Where(x => x.ID == idPod).FirstOrDefault();

            if (p == null)
            {
                return new ModelResultExt("Nema poduzeća sa šifrom " + idPod.ToString() + "!");
            }

            ModelResult mrOk = new ModelResult(true);

            KeyVal = idPod.ToString();
            KeyDesc = p.Naziv;
            
            return mrOk;
        }
    }

    class ValRoba : ReportValBase
    {
        /// <summary>
        /// These bounds default to the full int range, so the lookup applies no real VKL limit
        /// unless they are changed.
        /// </summary>
        private int VKLFrom = int.MinValue;
        private int VKLTo = int.MaxValue;

        public ValRoba(FenneLiaEntities ctx) : base(ctx, "IDENT", "Naziv")
        {
            FieldName = "Roba";
        }

        public override LinqServerModeSource GetLookupSource()
        {
            LinqServerModeSource ls = new LinqServerModeSource()
            {
                QueryableSource = ctx.Roba.Where(i => i.IDPod == Cfg.Instance.IDPod && i.VKL >= VKLFrom && i.VKL <= VKLTo).Select(i => new { ID = i.ID, IDENT = i.IDENT, Naziv = i.Naziv, VKL = i.VKL })
            };
            return ls;
        }

        public override ValParamObject GetParamObject()
        {
            ValParamObject vp = new ValParamObject()
            {
                CustomFunc = CheckFunction
            };
            return vp;
        }

        private ModelResult CheckFunction(ValParamObject v)
        {
            string ident = v.Val.ToString();

            // Matches IDENT within the current company only, like the lookup list.
            Model.Roba r = ctx.Roba.Where(x => x.IDENT == ident && x.IDPod == Cfg.Instance.IDPod).FirstOrDefault();

            if (r == null)
            {
                return new ModelResultExt("Nema robe sa šifrom " + ident+ "!");
            }


            ModelResult mrOk = new ModelResult(true);

            KeyVal = ident;
            KeyDesc = r.Naziv;
            
            return mrOk;
        }
    }
}
