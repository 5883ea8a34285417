/*
 * Sets up the warehouse for company idPod. If the company has no Org row of type TIPOJ.SkladiSte,
 * it adds one with code OJ_Skladiste and saves it. It then calls SrcSklMod.InsertSklMod with
 * SKL_INVPER.Godisnja and false for every Org of that type, and saves once more.
 */
using System;
using System.Linq;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Model;

namespace FenneLia.Loaders
{
    /// <summary>
    /// Početno skladište poduzeća: skladište (Org TIPOJ Skladište) ako ga poduzeće nema i skladišni modul (SklMod) za svako skladište
    /// </summary>
    public class ImportSkl
    {
        /// <summary>
        /// OJ value given to the unit that LoadSkl creates when the company has none of type
        /// SkladiSte.
        /// </summary>
        public const int OJ_Skladiste = 30;

        public void LoadSkl(int idPod, FenneLiaEntities ctx)
        {
            if (!ctx.Org.Any(x => x.IDPod == idPod && x.TIPOJ == (int)TIPOJ.SkladiSte))
            {
                // The parent is the company's unit with OJ 0. When there is none, the new unit
                // gets a null IDOrgNadredjen instead of failing.
                Org nadredjena = ctx.Org.Where(x => x.IDPod == idPod && x.OJ == 0).FirstOrDefault();
                ctx.Org.Add(new Org()
                {
                    IDPod = idPod,
                    OJ = OJ_Skladiste,
                    IDOrgNadredjen = nadredjena == null ? (int?)null : nadredjena.ID,
                    Naziv = "Skladište",
                    NazivKratki = "Skladište",
                    Adresa = "",
                    TIPOJ = (int)TIPOJ.SkladiSte,
                    SysTime = DateTime.Now,
                    SysUser = Cfg.Instance.IDUsr
                });
                // Saved before the loop because the query below reads the database, which would
                // not return an added but unsaved unit.
                ctx.SaveChanges();
            }

            foreach (Org org in ctx.Org.Where(x => x.IDPod == idPod && x.TIPOJ == (int)TIPOJ.SkladiSte).ToList())
            {
                SrcSklMod.InsertSklMod(org, ctx, SKL_INVPER.Godisnja, false);
            }
            ctx.SaveChanges();
        }
    }
}
