/*
 * Recomputes the SklZal balance rows of one SklInv inside a single database transaction. Each row
 * is first reset to its carry-forward values. Then every SklDok of the current IDPod in the
 * inventory's date window that touches its IDOrg is walked, and each of its lines is repriced and
 * added to the matching row, which is created if it is missing. Rows left with no movements only
 * get a current price and a revalued carry-forward. Any exception shows an error and rolls
 * everything back.
 */
using CALNELIA.Utility;
using FenneLia.Enums;
using FenneLia.Model;
using System;
using System.Linq;

namespace FenneLia.Helper
{
    class SKLHelperIzracunStanja
    {
        public void IzracunStanja(SklInv inv)
        {
            var start = inv.DatStanja.Date;

            DateTime end = DateTime.Now;
            // The window starts at midnight of DatStanja. It ends now, unless SKL_TPS is nonzero,
            // in which case it ends at DatZavrsetka.
            if (inv.SKL_TPS != 0) end = inv.DatZavrsetka;

            FenneLiaEntities ctx = new FenneLiaEntities();
            // The SaveChanges inside the loop also runs under this transaction, so a rollback
            // removes newly created SklZal rows as well.
            var transaction = ctx.Database.BeginTransaction();
            try
            {
                //POCETNO STANJE SKLADSITA ------------------------------------------
                var zali = ctx.SklZal.Where(x => x.IDSklInv == inv.ID);
                // Zeroing the movement totals and restoring each balance to its Donos values lets
                // the calculation run again without counting documents twice.
                foreach(var x in zali)
                {
                    x.Ulaz = decimal.Zero;
                    x.Izlaz = decimal.Zero;
                    x.Stanje = x.Donos;

                    x.PrimUlaz = decimal.Zero;
                    x.PrimIzlaz = decimal.Zero;
                    x.PrimStanje = x.PrimDonos;

                    x.SecUlaz = decimal.Zero;
                    x.SecIzlaz = decimal.Zero;
                    x.SecStanje = x.SecDonos;
                }

                //PROLAZ KROZ DOKUMENTE I UPDATE ZALIHE ------------------------------------------
                var dokumenti = ctx.SklDok.Where(x => 
                                    x.IDPod == Cfg.Instance.IDPod
                                    && x.DatDokumenta >= start && x.DatDokumenta <= end                              
                                    && (x.U_IDOrg_Skl == inv.IDOrg || x.I_IDOrg_Skl == inv.IDOrg)
                                    && x.SKL_IDOK > 0);
                // Only documents with SKL_IDOK above zero count, whether the organisation appears
                // on the U_ side or the I_ side.
                foreach (var d in dokumenti)
                {
                    //Stavke
                    var stavke = ctx.SklDokDet.Where(x => x.IDSklDok == d.ID).ToList<SklDokDet>();
                    foreach (var s in stavke)
                    {
                        //Select proper SklZal
                        var z = zali.FirstOrDefault(x => x.IDSklInv == inv.ID 
                        && x.IDOrg == inv.IDOrg 
                        && x.IDRoba == s.IDRoba 
                        && x.IDSklPoz == s.IDSklPoz
                        && x.VRSTA == s.VRSTA);
                        //Create new zalih if it doesn't exist
                        if (z == null)
                        {
                            // A missing row starts with zero carry-forward and zero prices, so its
                            // balance comes only from the movements that follow.
                            z = new SklZal
                            {
                                IDOrg = inv.IDOrg,
                                IDSklInv = inv.ID,
                                IDRoba = s.IDRoba,
                                IDSklPoz = s.IDSklPoz,
                                VRSTA = s.VRSTA,

                                DatStanja = inv.DatStanja,
                                Donos = 0,
                                PrimDonos = 0,
                                SecDonos = 0,
                                PrimCijena = 0,
                                SecCijena = 0,
                                SysTime = DateTime.Now,
                                SysUser = Cfg.Instance.IDUsr
                            };
                            ctx.SklZal.Add(z);
                            // Saving at once means the next database query through zali finds this
                            // row when a later line has the same key, instead of creating a
                            // duplicate.
                            ctx.SaveChanges();
                        }

                        //Cijene
                        decimal primCij = s.PrimCijena; decimal secCij = s.SecCijena;
                        // The line's own prices stay as the fallback when GetCij finds no price
                        // record.
                        GetCij(ctx, s.IDRoba, end, ref primCij, ref secCij, inv);
                        // The line amounts must be recalculated before UpdateZal reads PrimIzn and
                        // SecIzn, or the totals would use stale amounts.
                        UpdateDoc(d, s, primCij, secCij);
                        UpdateZal(z, s, 1, primCij, secCij);
                    }

                }

                //Zaliha
                var zalihe = zali.ToList().Where(x => x.IDSklInv == inv.ID && x.IDOrg == inv.IDOrg && (x.Ulaz == 0) && (x.Izlaz == 0));
                // ToList reloads every row of the inventory, including rows created above, and
                // keeps those whose Ulaz and Izlaz are still zero.
                foreach (var z in zalihe)
                {
                    decimal primCij = 0; decimal secCij = 0;
                    GetCij(ctx, z.IDRoba, end, ref primCij, ref secCij, inv);
                    UpdateZal_No_IO(z, primCij, secCij);
                }

                // This persists the tracked balance rows and repriced document lines together
                // before the commit.
                ctx.SaveChanges();
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the caller returns normally after the
                // rollback.
                Util.DisplayErrorNoModule(ex, "Izračun stanja skladišta", "Ponovni izračun stanja");
                transaction.Rollback();
            }
        }

        /// <summary>
        /// With Donos 10 and a price of 2.5, PrimDonos becomes 25.
        /// </summary>
        private static void UpdateZal_No_IO(SklZal zal, decimal primCij, decimal secCij)
        {
            zal.PrimCijena = primCij;
            zal.SecCijena = secCij;
            zal.PrimDonos = zal.Donos * zal.PrimCijena;
            zal.SecDonos = zal.Donos * zal.SecCijena;
            CalcZal(zal);
        }

        /// <summary>
        /// SKL_UI 2 counts as an outflow and any other value as an inflow. The add factor scales
        /// all three amounts, and the only call here passes 1.
        /// </summary>
        private static void UpdateZal(SklZal zal, SklDokDet det, int add, decimal primCij, decimal secCij)
        {
            zal.PrimCijena = primCij;
            zal.SecCijena = secCij;
            if (det.SKL_UI == 2)
            {
                zal.Izlaz = zal.Izlaz + add * det.Kol;
                zal.PrimIzlaz = zal.PrimIzlaz + add * det.PrimIzn;
                zal.SecIzlaz = zal.SecIzlaz + add * det.SecIzn;
            }
            else
            {
                zal.Ulaz = zal.Ulaz + add * det.Kol;
                zal.PrimUlaz = zal.PrimUlaz + add * det.PrimIzn;
                zal.SecUlaz = zal.SecUlaz + add * det.SecIzn;
            }
            // The carry-forward amount is revalued at each line's price, so the last line
            // processed sets its value.
            zal.PrimDonos = zal.Donos * zal.PrimCijena;
            zal.SecDonos = zal.Donos * zal.SecCijena;
            CalcZal(zal);
        }

        private static void CalcZal(SklZal z)
        {
            // With Donos 10, Ulaz 5 and Izlaz 3, Stanje is 12.
            z.Stanje = z.Donos + z.Ulaz - z.Izlaz;
            z.PrimStanje = z.PrimDonos + z.PrimUlaz - z.PrimIzlaz;
            z.SecStanje = z.SecDonos + z.SecUlaz - z.SecIzlaz;
        }

        private void UpdateDoc(SklDok r, SklDokDet sd, decimal primCij, decimal secCij)
        {
            sd.PrimCijena = primCij;
            sd.SecCijena = secCij;
            CalcDoc(r, sd);
        }

        /// <summary>
        /// With Kol 3 and PrimCijena 1.005, PrimIzn is 3.015, which rounds away from zero to 3.02.
        /// With TecValIzn 2, Izn is 1.51 and Cijena is 0.5033. A zero TecValIzn gives Izn 0, and a
        /// zero Kol falls back to PrimCijena divided by TecValIzn.
        /// </summary>
        public static void CalcDoc(SklDok s, SklDokDet sd)
        {
            sd.PrimIzn = Math.Round(sd.Kol * sd.PrimCijena, 2, MidpointRounding.AwayFromZero);
            sd.SecIzn = Math.Round(sd.Kol * sd.SecCijena, 2, MidpointRounding.AwayFromZero);
            if (s.TecValIzn != 0)
            {
                sd.Izn = Math.Round(sd.PrimIzn / s.TecValIzn, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                sd.Izn = 0;
            }
            if (sd.Kol != 0)
            {
                sd.Cijena = Math.Round(sd.Izn / sd.Kol, 4, MidpointRounding.AwayFromZero);
            }
            else if (s.TecValIzn != 0)
            {
                sd.Cijena = Math.Round(sd.PrimCijena / s.TecValIzn, 4, MidpointRounding.AwayFromZero);
            }
            else
            {
                sd.Cijena = 0;
            }
        }

        private void GetCij(FenneLiaEntities ctx, int idRoba, DateTime dat, ref decimal primCij, ref decimal secCij, SklInv sklInv)
        {
            // Takes the latest SKL_VRC 1 price for the article dated on or before dat, across all
            // organisations.
            var cij = ctx.SklCij.Where(x => x.IDRoba == idRoba && x.SKL_VRC == 1 && x.DatCijene <= dat).OrderByDescending(x => x.DatCijene).FirstOrDefault();
            if (cij != null)
            {
                primCij = cij.PrimCij;
                secCij = cij.SecCij;
            }
        }
    }
}
