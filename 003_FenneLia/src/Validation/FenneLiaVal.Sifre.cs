/*
 * Database-backed checks for this partial validator class: code fields tied to an EditButtonHolder
 * in Param[0], checks that a new record's key is still free, and rules that depend on the country.
 * Code checks look the typed text up through ctx. CheckCode then passes the found record, or an
 * empty state, to FillHolder, so the holder and the returned ModelResult agree. The Get* methods
 * work the other way round and load a record by its numeric ID taken from Val. The free-key checks
 * go through NotExists, which turns "found" into an error. Goods, catalogues, units, premises and
 * documents are searched only within the current company Cfg.Instance.IDPod, while others, such as
 * partners, users and currencies, are not.
 */
using System;
using System.Linq;
using CALNELIA.Validation;
using DevExpress.XtraEditors;
using FenneLia.Forms.Helper;
using FenneLia.Model;

namespace FenneLia.Validation
{
    /// <summary>
    /// Provjere koje čitaju bazu i postavke poduzeća: šifre (s EditButtonHolder-om), postojeći zapisi, pravila po državi.
    /// </summary>
    partial class FenneLiaVal
    {
        #region Šifre s EditButtonHolder-om (Param[0])

        /// <summary>
        /// Puni holder (šifra, ID, zapis, naziv) preko izvora podataka holdera; prazan zapis briše holder.
        /// </summary>
        private static void FillHolder(EditButtonHolder h, object rec, bool allowNull)
        {
            // A found record goes to the holder's GetIDs. The two other branches differ only in
            // how the holder is emptied.
            if (rec != null)
            {
                h.GetIDs(rec);
            }
            else if (allowNull)
            {
                // With allowNull the holder is emptied field by field (record, ID and label text)
                // instead of through ClearData. ClearData is the path taken when a missing record
                // is an error.
                h.Rec = null;
                h.IDRec = null;
                h.Label.Text = "";
            }
            else
            {
                h.ClearData();
            }
        }

        /// <summary>
        /// Param[0] must be the EditButtonHolder. Example: with allowNull set and text "P01" that
        /// matches nothing, the blank-text shortcut is skipped, FillHolder runs with allowNull
        /// false (ClearData) and the error is returned. Only blank text is accepted when empty is
        /// allowed.
        /// </summary>
        private ModelResult CheckCode(ValParamObject p, object rec, bool allowNull, string error)
        {
            var h = (EditButtonHolder)p.Param[0];
            if (allowNull && Txt(p).Length == 0)
            {
                FillHolder(h, null, true);
                return new ModelResult(true);
            }
            FillHolder(h, rec, false);
            if (rec == null)
                return new ModelResult(error);
            return new ModelResult(true);
        }

        /// <summary>
        /// Partners are matched on SIFF alone, with no filter on the current company, unlike goods
        /// below.
        /// </summary>
        private Partner FindPartner(string siff)
        {
            return ctx.Partner.FirstOrDefault(x => x.SIFF == siff);
        }

        private Roba FindRoba(string ident)
        {
            // Goods are looked up only among items of the current company Cfg.Instance.IDPod. An
            // item with the same IDENT under another company is not found.
            return ctx.Roba.FirstOrDefault(x => x.IDPod == Cfg.Instance.IDPod && x.IDENT == ident);
        }

        public ModelResult CheckPartner(ValParamObject p)
        {
            string siff = Txt(p);
            return CheckCode(p, FindPartner(siff), false, "Nema partnera sa šifrom " + siff + "!");
        }

        public ModelResult CheckPartnerAllowNull(ValParamObject p)
        {
            string siff = Txt(p);
            return CheckCode(p, FindPartner(siff), true, "Nema partnera sa šifrom " + siff + "!");
        }

        /// <summary>
        /// Param: holder, editor; skriveni editor se ne provjerava.
        /// </summary>
        public ModelResult CheckPartnerWithVisibility(ValParamObject p)
        {
            // Param[1] must be a BaseEdit. When it is hidden, the method returns before
            // CheckPartner, so the holder in Param[0] is left exactly as it was.
            if (!((BaseEdit)p.Param[1]).Visible)
                return new ModelResult(true);
            return CheckPartner(p);
        }

        public ModelResult CheckRoba(ValParamObject p)
        {
            string ident = Txt(p);
            return CheckCode(p, FindRoba(ident), false, "Nema robe sa šifrom " + ident + "!");
        }

        /// <summary>
        /// Param: holder, dozvoljene vrste robe (VKL); prazno je dozvoljeno.
        /// </summary>
        public ModelResult CheckRobaVKLAllowNull(ValParamObject p)
        {
            string ident = Txt(p);
            Roba r = FindRoba(ident);
            ModelResult res = CheckCode(p, r, true, "Nema robe sa šifrom " + ident + "!");
            // Every Param entry after the holder is an allowed VKL value, compared through
            // Convert.ToInt32. Example: Param {holder, 1, 3} and a found item with VKL 2 give no
            // match, so the kind error is returned. With no kinds listed, every found item is
            // rejected. The ident.Length test keeps blank input valid even if some item has an
            // empty IDENT.
            if (res.IsValid && r != null && ident.Length > 0 && !p.Param.Skip(1).Any(x => Convert.ToInt32(x) == r.VKL))
            {
                // CheckCode has already filled the holder with the rejected item, so it is cleared
                // again here before the error is returned.
                FillHolder((EditButtonHolder)p.Param[0], null, false);
                return new ModelResult("Roba " + ident + " nije dozvoljene vrste!");
            }
            return res;
        }

        /// <summary>
        /// Param: holder, je li prazno dozvoljeno (skriveni katalozi rabata i poreza).
        /// </summary>
        public ModelResult CheckKat(ValParamObject p)
        {
            string kat = Txt(p);
            Kat k = ctx.Kat.FirstOrDefault(x => x.IDPod == Cfg.Instance.IDPod && x.KAT1 == kat);
            // Empty is allowed only when Param[1] is a boxed true. A missing or non-bool second
            // entry means a blank code is an error.
            return CheckCode(p, k, p.Param.Length > 1 && p.Param[1] is bool && (bool)p.Param[1], "Nema kataloga sa šifrom " + kat + "!");
        }

        /// <summary>
        /// Used by the Get* loaders, which expect a NullBehaviour in Param[1] rather than the bool
        /// that CheckKat reads. Anything other than NullBehaviour.Allow, including a missing entry,
        /// counts as not allowed.
        /// </summary>
        private static bool AllowNull(ValParamObject p)
        {
            return p.Param.Length > 1 && p.Param[1] is NullBehaviour && (NullBehaviour)p.Param[1] == NullBehaviour.Allow;
        }

        /// <summary>
        /// Učitava zapis po ID-u (Val) u holder (Param[0]); Param[1] = NullBehaviour.
        /// </summary>
        public void GetPartner(ValParamObject p)
        {
            // Val holds the record ID, not a code. A null Val, or a null result from Find, leaves
            // the holder empty: by field reset or by ClearData, depending on AllowNull.
            FillHolder((EditButtonHolder)p.Param[0], p.Val == null ? null : ctx.Partner.Find(Convert.ToInt32(p.Val)), AllowNull(p));
        }

        public void GetRoba(ValParamObject p)
        {
            FillHolder((EditButtonHolder)p.Param[0], p.Val == null ? null : ctx.Roba.Find(Convert.ToInt32(p.Val)), AllowNull(p));
        }

        public void GetKat(ValParamObject p)
        {
            FillHolder((EditButtonHolder)p.Param[0], p.Val == null ? null : ctx.Kat.Find(Convert.ToInt32(p.Val)), AllowNull(p));
        }

        #endregion

        #region Postoji li već zapis (novi zapis)

        /// <summary>
        /// Returns an error when a match was found, because the new key is then taken; no match is
        /// valid.
        /// </summary>
        private static ModelResult NotExists(bool exists, string error)
        {
            return exists ? new ModelResult(error) : new ModelResult(true);
        }

        /// <summary>
        /// Text that is not an integer yields 0, because TryParse sets its out value to 0 on
        /// failure. The callers then look for a record with key 0.
        /// </summary>
        private static int Int(ValParamObject p)
        {
            int no;
            int.TryParse(Txt(p), out no);
            return no;
        }

        public ModelResult ExistNotPartner(ValParamObject p)
        {
            string siff = Txt(p);
            return NotExists(ctx.Partner.Any(x => x.SIFF == siff), "Partner sa šifrom " + siff + " već postoji!");
        }

        public ModelResult ExistNotRoba(ValParamObject p)
        {
            string ident = Txt(p);
            return NotExists(FindRoba(ident) != null, "Roba sa šifrom " + ident + " već postoji!");
        }

        public ModelResult ExistNotPod(ValParamObject p)
        {
            int id = Int(p);
            return NotExists(ctx.Pod.Any(x => x.ID == id), "Poduzeće sa šifrom " + id + " već postoji!");
        }

        public ModelResult ExistNotOrg(ValParamObject p)
        {
            int oj = Int(p);
            // Organisational units are numbered per company, so OJ is checked only within
            // Cfg.Instance.IDPod.
            return NotExists(ctx.Org.Any(x => x.IDPod == Cfg.Instance.IDPod && x.OJ == oj), "Organizacijska jedinica " + oj + " već postoji!");
        }

        public ModelResult ExistNotPProstor(ValParamObject p)
        {
            string ozn = Txt(p);
            return NotExists(ctx.PProstor.Any(x => x.IDPod == Cfg.Instance.IDPod && x.Oznaka == ozn), "Poslovni prostor " + ozn + " već postoji!");
        }

        public ModelResult ExistNotPoruka(ValParamObject p)
        {
            string kod = Txt(p);
            return NotExists(ctx.Poruka.Any(x => x.Kod == kod), "Poruka sa šifrom " + kod + " već postoji!");
        }

        /// <summary>
        /// Param: lookup države.
        /// </summary>
        public ModelResult ExistNotPosta(ValParamObject p)
        {
            string ptt = Txt(p);
            // Param[0] is the country lookup, and a match needs both the country ID and the PTT. A
            // null EditValue converts to 0.
            int idDrz = Convert.ToInt32(((BaseEdit)p.Param[0]).EditValue);
            return NotExists(ctx.Posta.Any(x => x.IDDrz == idDrz && x.PTT == ptt), "Pošta " + ptt + " već postoji!");
        }

        /// <summary>
        /// Param: broj, oznaka tarife.
        /// </summary>
        public ModelResult ExistNotTar(ValParamObject p)
        {
            // p.Val is ignored. The number and the mark are read, trimmed, from the two editors in
            // Param, and only a tariff matching both makes the check fail.
            string broj = ((BaseEdit)p.Param[0]).Text.Trim();
            string ozn = ((BaseEdit)p.Param[1]).Text.Trim();
            return NotExists(ctx.Tar.Any(x => x.Broj == broj && x.Oznaka == ozn), "Tarifa " + broj + " " + ozn + " već postoji!");
        }

        public ModelResult ExistNotUsr(ValParamObject p)
        {
            // Both sides are lowered, so "Ana" and "ANA" count as the same user. The message shows
            // the lowered name.
            string usr = Txt(p).ToLower();
            return NotExists(ctx.Usr.Any(x => x.USR1.ToLower() == usr), "Korisnik " + usr + " već postoji!");
        }

        public ModelResult ExistValutaKodAlpha(ValParamObject p)
        {
            string kod = Txt(p);
            return NotExists(ctx.Val.Any(x => x.Kod == kod), "Valuta " + kod + " već postoji!");
        }

        public ModelResult ExistValutaKodNum(ValParamObject p)
        {
            int kod = Int(p);
            return NotExists(ctx.Val.Any(x => x.KodNum == kod), "Valuta s numeričkim kodom " + kod + " već postoji!");
        }

        /// <summary>
        /// Called directly with values rather than through ValParamObject. od is compared as
        /// passed, without taking .Date, so its time part must equal the stored VrijediOd for a
        /// match.
        /// </summary>
        public ModelResult ExistNotKatPartner(int idKat, DateTime od, int idPartner)
        {
            return NotExists(ctx.KatPartner.Any(x => x.IDPod == Cfg.Instance.IDPod && x.IDPartner == idPartner && x.IDKatCij == idKat && x.VrijediOd == od),
                string.Format("Partner već ima taj katalog od {0:dd.MM.yyyy}!", od));
        }

        public ModelResult ExistsSklDok(int vs, string broj)
        {
            // A number counts as taken only for the same document kind VS within the current
            // company.
            return NotExists(ctx.SklDok.Any(x => x.IDPod == Cfg.Instance.IDPod && x.VS == vs && x.Broj == broj), "Dokument broj " + broj + " već postoji!");
        }

        /// <summary>
        /// Upozorenje ako OIB već ima neki drugi partner; Param[0]: ID partnera koji se uređuje.
        /// </summary>
        public ModelResult ExistsOIB(ValParamObject p)
        {
            string oib = Txt(p);
            if (oib.Length == 0)
                return new ModelResult(true);
            // Param[0] must be a boxed int, the ID of the partner being edited. That partner is
            // excluded, so its own OIB does not count, and a value of any other type makes the
            // cast throw. A blank OIB returns before the query.
            int id = (int)p.Param[0];
            Partner par = ctx.Partner.FirstOrDefault(x => x.OIB == oib && x.ID != id);
            // The message is built only when a match exists, because it reads SIFF and Naziv from
            // it.
            return NotExists(par != null, par == null ? "" : string.Format("OIB {0} već postoji kod partnera {1} {2}!", oib, par.SIFF, par.Naziv));
        }

        public ModelResult IsRobaNameUnique(ValParamObject p)
        {
            string naziv = Txt(p);
            // Naziv must match exactly within the current company. The found item's IDENT goes
            // into the message.
            Roba r = ctx.Roba.FirstOrDefault(x => x.IDPod == Cfg.Instance.IDPod && x.Naziv == naziv);
            return NotExists(r != null, r == null ? "" : string.Format("Roba s nazivom '{0}' već postoji (šifra {1})!", naziv, r.IDENT));
        }

        public ModelResult ExistsRacunUlazniById(ValParamObject p)
        {
            int id;
            // Unlike the ExistNot checks, this one requires the record: non-numeric text and an ID
            // absent from the current company are both errors.
            if (!int.TryParse(Txt(p), out id))
                return new ModelResult("Ulazni račun mora biti broj!");
            if (!ctx.RacUlazni.Any(x => x.ID == id && x.IDPod == Cfg.Instance.IDPod))
                return new ModelResult("Nema ulaznog računa " + id + "!");
            return new ModelResult(true);
        }

        /// <summary>
        /// IsValid = cijena postoji (Error je poruka za korisnika).
        /// </summary>
        public ModelResult SklCijExist(DateTime dat, int idRoba, int vrc)
        {
            // Unlike the ExistNot checks, IsValid here means a price exists, and Error is filled
            // only in that case. Both dates are cut to midnight, so any time on the same day
            // matches a price stored for that day.
            DateTime d = dat.Date;
            bool exists = ctx.SklCij.Any(x => x.DatCijene == d && x.IDRoba == idRoba && x.SKL_VRC == vrc);
            return new ModelResult(exists) { Error = exists ? string.Format("Cijena na datum {0:dd.MM.yyyy} već postoji!", d) : "" };
        }

        /// <summary>
        /// IsValid = tečaj postoji.
        /// </summary>
        public ModelResult TecajPostoji(DateTime dat, int vrk, int idVal)
        {
            DateTime d = dat.Date;
            // Same inverted meaning as SklCijExist, but with no message; the time of dat is
            // ignored.
            return new ModelResult(ctx.Tecaj.Any(x => x.Datum == d && x.VRK == vrk && x.IDVal == idVal));
        }

        #endregion

        #region Po državi

        /// <summary>
        /// Param: lookup države; OIB se provjerava za hrvatske partnere.
        /// </summary>
        public ModelResult CheckOIBOnPartner(ValParamObject p)
        {
            // An empty OIB and any country other than Cfg.Instance.IDDrzHR pass. Only a Croatian
            // partner gets the length, digit and checksum test of CheckOIB.
            if (Txt(p).Length == 0 || Convert.ToInt32(((BaseEdit)p.Param[0]).EditValue) != Cfg.Instance.IDDrzHR)
                return new ModelResult(true);
            return CheckOIB(p);
        }

        /// <summary>
        /// Param: lookup države; hrvatski VBDI ima 7 znamenki.
        /// </summary>
        public ModelResult IsVBDI(ValParamObject p)
        {
            // Only the length is tested, and only for Croatia. There a 6-character or empty value
            // fails, while for other countries any value passes.
            if (Convert.ToInt32(((BaseEdit)p.Param[0]).EditValue) == Cfg.Instance.IDDrzHR && Txt(p).Length != 7)
                return new ModelResult("VBDI hrvatske banke ima 7 znamenki!");
            return new ModelResult(true);
        }

        #endregion
    }
}
