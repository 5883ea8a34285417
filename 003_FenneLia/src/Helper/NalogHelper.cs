/*
 * Turns parsed bank statements into database rows and display items, and then posts pending
 * statement transactions as open items. Two input layouts are handled: a fixed-record layout
 * (group start, transaction and group end records) and a SEPA layout (transaction groups). A group
 * is stored first through AddGrupa or AddGrupaSepa, which refuse a group already on file. Its
 * transactions are then added with AddTrans or AddTransSepa, which try to match a partner and
 * leave saving to the caller. AddIzvodToSK later turns each pending transaction with a partner
 * into a Stv or StvGot row and updates the transaction and group status codes.
 */
using FenneLia.Enums;
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using FenneLia.ModelLocal;
using FenneLia.ModelLocal.SEPA;
using BankovniIzvadak.ModelIzvadak;
using Izvadak = FenneLia.Model.Izvadak;
using CALNELIA.Utility;

namespace FenneLia.Helper
{
    class NalogHelper
    {
        public NalogHelper()
        {
        }
        HashSet<string> ibanBag = new HashSet<string>();

        /// <summary>
        /// Builds a display item for a fixed-record group: the statement identity comes from the
        /// group start record and the totals and new balance from the group end record. IZVSTS
        /// starts at 0, and FileName and IDIzvadak are left unset.
        /// </summary>
        public IzvodItem GetIzvItemFromGrupa(GrupaPodataka grp)
        {
            IzvodItem dbI = new IzvodItem
            {
                Broj = grp.Pocetak.RedniBrojIzvatka,
                Datum = grp.Pocetak.DatumIzvatka,
                Grupa = grp.Pocetak.RedniBrojGrupePaketa,
                IBAN = FenneLia.Utility.IBAN.DecorateIBAN(grp.Pocetak.RacunKlijenta),
                Valuta = grp.Pocetak.ValutaRacuna,
                Podbroj = grp.Pocetak.PodbrojIzvatka,
                Duguje = grp.Kraj.UkupniDugovniPromet,
                Potrazuje = grp.Kraj.UkupniPotrazniPromet,
                NovoStanje = grp.Kraj.NovoStanje,
                Age = GetAge(grp.Pocetak.DatumIzvatka),
                IZVSTS = 0
            };
            return dbI;
        }
        /// <summary>
        /// Same mapping as GetIzvItemFromGrupa, but for a SEPA group, where identity and totals all
        /// sit on the one TransGroup object.
        /// </summary>
        public IzvodItem GetIzvItemFromGrupaSepa(TransGroup grp)
        {
            IzvodItem dbI = new IzvodItem
            {
                Broj = grp.RedniBroj,
                Datum = grp.DatumIzvoda,
                Grupa = grp.RedniBrojGrupa,
                IBAN = FenneLia.Utility.IBAN.DecorateIBAN(grp.IBAN),
                Valuta = grp.Valuta,
                Podbroj = grp.PodBroj,
                Duguje = grp.DugIznos,
                Potrazuje = grp.PotIznos,
                NovoStanje = grp.NovoStanjeIznos,
                Age = GetAge(grp.DatumIzvoda),
                IZVSTS = 0
            };
            return dbI;
        }

        /// <summary>
        /// Rebuilds a display item from a stored statement row. The currency code is looked up
        /// through IDVal, so a missing Val row makes Find return null and the .Kod access throw.
        /// IDIzvadak and the stored IZVSTS are carried over so the item can be tied back to the
        /// row.
        /// </summary>
        public IzvodItem GetIzvItemFromDb(Izvadak i, FenneLiaEntities ctx)
        {
            IzvodItem dbI = new IzvodItem();
            dbI.Broj = i.RedniBroj;
            dbI.Datum = i.DatumIzvatka;
            dbI.Grupa = i.BrojGrupe;
            dbI.IBAN = FenneLia.Utility.IBAN.DecorateIBAN(i.IBAN);
            // Val.Find looks in the context first and goes to the database only if the currency is
            // not already loaded.
            dbI.Valuta = ctx.Val.Find(i.IDVal).Kod;
            dbI.Podbroj = i.Podbroj;
            dbI.Duguje = i.Duguje;
            dbI.Potrazuje = i.Potrazuje;
            dbI.NovoStanje = i.NovoStanje;
            dbI.Age = GetAge(i.DatumIzvatka);
            dbI.FileName = "";
            dbI.IDIzvadak = i.ID;
            dbI.IZVSTS = i.IZVSTS;
            return dbI;
        }

        public Izvadak AddGrupaSepa(TransGroup g, FenneLiaEntities ctx, IzvodItem itm)
        {
            // The group's currency code must exist in Val, otherwise FirstOrDefault returns null
            // and reading .ID throws before anything is added.
            int iDVal = ctx.Val.Where(x => x.Kod == g.Valuta).FirstOrDefault().ID;
            Izvadak dbI = new Izvadak
            {
                IDPod = Cfg.Instance.IDPod,
                BrojGrupe = g.RedniBrojGrupa,
                DatumIzvatka = g.DatumIzvoda,
                IBAN = g.IBAN,
                IDVal = iDVal,
                Klijent_Naziv = g.NazivKlijenta.TrimToLen(70),
                Klijent_Sjediste = g.SjedisteKlijenta.TrimToLen(35),
                Klijent_OIB = g.OIB.ToString(),
                RedniBroj = g.RedniBroj,
                VBDI = Convert.ToInt32(g.VBDI),
                Duguje = g.DugIznos,
                Potrazuje = g.PotIznos,
                NovoStanje = g.NovoStanjeIznos,
                SysTime = DateTime.Now,
                SysUser = Cfg.Instance.IDUsr,
                Podbroj = g.PodBroj,
                ID = int.MinValue,
                IZVSTS = 0
            };

            // ExistGrupa also copies the matching stored ID into dbI.ID, which is why the else
            // branch can hand the caller the ID of the statement already on file.
            if (!ExistGrupa(ctx, dbI))
            {
                itm.StatusUcitavanja = 0; // Staus da je izvod ispravno učitan
                ctx.Izvadak.Add(dbI);
                // The group is saved at once, before its transactions are added, so that dbI.ID
                // holds the key of the new row when it is copied into itm.
                ctx.SaveChanges();

                itm.IDIzvadak = dbI.ID;
                return dbI;
            }
            else
            {
                itm.StatusUcitavanja = 1; // Staus da je izvod od prije učitan
                itm.IDIzvadak = dbI.ID;
                // Returning null tells the caller the group was already loaded; itm still gets the
                // existing ID and status 1.
                return null;
            }
        }
        /// <summary>
        /// Fixed-record counterpart of AddGrupaSepa: the header fields come from the group start
        /// record g and the totals from the group end record k. The duplicate check, the immediate
        /// save and the status codes on itm are the same.
        /// </summary>
        public Izvadak AddGrupa(R903_GrupaPocetak g, R907_GrupaKraj k, FenneLiaEntities ctx, IzvodItem itm)
        {
            int iDVal = ctx.Val.Where(x => x.Kod == g.ValutaRacuna).FirstOrDefault().ID;
            Izvadak dbI = new Izvadak
            {

                IDPod = Cfg.Instance.IDPod,
                BrojGrupe = g.RedniBrojGrupePaketa,
                DatumIzvatka = g.DatumIzvatka,
                IBAN = g.RacunKlijenta,
                IDVal = iDVal,
                Klijent_Naziv = g.NazivKlijenta,
                Klijent_Sjediste = g.SjedisteKlijenta,
                Klijent_OIB = g.OIB.ToString(),
                RedniBroj = g.RedniBrojIzvatka,
                VBDI = g.VodeciBrojBanke,
                Duguje = k.UkupniDugovniPromet,
                Potrazuje = k.UkupniPotrazniPromet,
                NovoStanje = k.NovoStanje,
                SysTime = DateTime.Now,
                SysUser = Cfg.Instance.IDUsr,
                Podbroj = g.PodbrojIzvatka,
                ID = int.MinValue,
                IZVSTS = 0
            };

            if (!ExistGrupa(ctx, dbI))
            {
                itm.StatusUcitavanja = 0; // Staus da je izvod ispravno učitan
                ctx.Izvadak.Add(dbI);
                ctx.SaveChanges();

                itm.IDIzvadak = dbI.ID;
                return dbI;
            }
            else
            {
                itm.StatusUcitavanja = 1; // Staus da je izvod od prije učitan
                itm.IDIzvadak = dbI.ID;
                return null;
            }
        }
        /// <summary>
        /// Returns true when the IBAN is longer than 12 characters and its character at index 12 is
        /// '0', '7' or '8'. For example, a 21-character IBAN with '7' at index 12 gives true, and
        /// any string of 12 characters or fewer gives false.
        /// </summary>
        public bool IsRacunBanke(string iban)
        {
            if (iban.Length > 12)
            {
                string sub = iban.Substring(12, 1);
                if (sub == "0" || sub == "7" || sub == "8")
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Matches a partner by exact IBAN in PartnerIBAN and reports the outcome through
        /// partnerConflict. IBANs that IsRacunBanke accepts are not looked up at all and count as
        /// no match. Zero rows gives NemaIBANa and one row gives its partner. Two or more rows give
        /// ViseIBANa and null, so an IBAN shared by partners is never guessed.
        /// </summary>
        public int? FindByIBAN(string iban, FenneLiaEntities ctx, ref IzvodPartnerConflict partnerConflict)
        {
            if (IsRacunBanke(iban))
            {
                partnerConflict = IzvodPartnerConflict.NemaIBANa;
                return null;
            }

            IQueryable<PartnerIBAN> qpi = ctx.PartnerIBAN.Where(x => x.IBAN == iban);

            // The query runs once for Count and again for First in the single-match case.
            switch (qpi.Count())
            {
                case 0:
                    partnerConflict = IzvodPartnerConflict.NemaIBANa;
                    return null;
                case 1:
                    partnerConflict = IzvodPartnerConflict.NemaKonflikta;
                    return qpi.First().IDPartner;
                default:
                    partnerConflict = IzvodPartnerConflict.ViseIBANa;
                    return null;
            }
        }
        /// <summary>
        /// For a reference such as "hr03 123" the text is uppercased, mod becomes "03" (the first
        /// four characters with "HR" removed), and the method returns true. Any other prefix
        /// returns false and leaves mod untouched. The uppercased text stays local, because the
        /// parameter is passed by value.
        /// </summary>
        bool IsModel03(string poziv, ref string mod)
        {
            poziv = poziv.ToUpper();
            if (poziv.StartsWith("HR03"))
            {
                mod = "";
                mod = poziv.Substring(0, 4).Replace("HR", "");
                return true;

            }
            return false;
        }
        /// <summary>
        /// Tries the payment reference first and falls back to the transaction IBAN.
        /// partnerConflict starts as NemaIBANa, so the IBAN lookup runs whenever the reference is
        /// not model 03 or its lookup fails. In that case both p and partnerConflict are
        /// overwritten by the IBAN result.
        /// </summary>
        public int? FindPartner(Trans t, FenneLiaEntities ctx, ref IzvodPartnerConflict partnerConflict)
        {
            partnerConflict = IzvodPartnerConflict.NemaIBANa;
            int? p = null;
            string mod = "";
            // Every "HR03" in the uppercased reference is removed, so "HR031234-567" becomes
            // "1234-567" before it is split.
            string poz = t.PoizvNaBroj_Prim.ToUpper().Replace("HR03", "");

            if (IsModel03(t.PoizvNaBroj_Prim, ref mod))
            {
                p = FindByPozivPrim(mod, poz, ctx, ref partnerConflict);
            }
            if (partnerConflict != IzvodPartnerConflict.NemaKonflikta)
            {
                p = FindByIBAN(t.IBAN, ctx, ref partnerConflict);
            }

            return p;
        }
        /// <summary>
        /// Reads a model-03 reference of the form "&lt;partner digits&gt;-&lt;account digits&gt;"
        /// and drops the last digit of each part. For example, "1234-567" gives partner 123 and
        /// account 56. A match is returned only when both rows exist and the account's
        /// IDPartner_Racun equals that partner.
        /// </summary>
        private int? FindByPozivPrim(string model, string poziv, FenneLiaEntities ctx, ref IzvodPartnerConflict partnerConflict)
        {
            partnerConflict = IzvodPartnerConflict.NemaIBANa;

            int m = 0;
            if (!int.TryParse(model, out m))
            {
                return null;
            }
            // Only the outer blanks are trimmed; more or fewer than one '-' rejects the reference.
            string[] pozs = poziv.Trim().Split('-');
            if (pozs.Length != 2)
            {
                return null;
            }
            // Each part must be an integer of at least two characters, so something is left after
            // its last digit is cut off.
            if (!pozs[0].IsInt().IsValid || !pozs[1].IsInt().IsValid || pozs[0].Length < 2 || pozs[1].Length < 2)
            {
                return null;
            }
            int idPar = Convert.ToInt32(pozs[0].Substring(0, pozs[0].Length - 1));
            int idRac = Convert.ToInt32(pozs[1].Substring(0, pozs[1].Length - 1));
            Partner par = ctx.Partner.Find(idPar);
            Rac rac = ctx.Rac.Find(idRac);

            if (par != null && rac != null)
            {
                if (rac.IDPartner_Racun == par.ID)
                {
                    partnerConflict = IzvodPartnerConflict.NemaKonflikta;
                    return idPar;
                }
                return null;
            }
            return null;
        }
        /// <summary>
        /// Dodaje u izvadak i trans u irgadak i trans. 
        /// masterVal je val na grupi
        /// </summary>
        public void AddTrans(R905_Transakcija t, FenneLiaEntities ctx, int idIzvadak, int masterVal, ref bool hasUnrecognized)
        {
            // The transaction's own cover currency is used when its code exists in Val, otherwise
            // the group currency masterVal.
            Val val = ctx.Val.Where(x => x.Kod == t.ValutaPokrica).FirstOrDefault();
            int iDValPokrica = masterVal;
            if (val != null)
            {
                //BankovniIzvadak ima valutu pokrica koja postoji u bazi
                iDValPokrica = val.ID;
            }

            IzvodPartnerConflict partnerConflict = IzvodPartnerConflict.NemaKonflikta;
            IzvadakTransakcija dbT = new IzvadakTransakcija
            {
                IDPod = Cfg.Instance.IDPod,
                IDIzvadak = idIzvadak,
                Naziv = t.Naziv_PrimateljaPlatitelja,
                Adresa = t.Adresa_PrimateljaPlatitelja,
                Sjediste = t.Sjedište_PrimateljaPlatitelja,
                IDPartner = FindByIBAN(t.Racun_PrimateljaPlatitelja, ctx, ref partnerConflict),
                DatIzvrsenja = t.DatumIzvršenja,
                DatValute = t.DatumValute,
                IBAN = t.Racun_PrimateljaPlatitelja,
                IDValPokrica = iDValPokrica,
                Iznos = t.Iznos,
                TecajValPokrica = t.TecajKoeficijent,
                IznosValPokrica = t.IznosUValutiPokrica,
                Opis = t.OpisPlacanja,
                OznTrans = t.OznakaTransakcije,
                PozivPlatitelj = t.PozivNaBrojPlatitelja,
                PozivPrimatelj = t.PozivNaBrojPrimatelja,
                SifraNamjene = t.SifraNamjene,
                RefBnk = "",
                Ref = "",
                IZVSTS = 0,
                SysTime = DateTime.Now,
                SysUser = Cfg.Instance.IDUsr

            };

            if (dbT.IDPartner == null)
            {
                hasUnrecognized = true;
            }

            ctx.IzvadakTransakcija.Add(dbT);
        }
        /// <summary>
        /// Dodaje u izvadak u tablicu izvadak i SEPA trans u tablici 
        /// izvadakTranskacija
        /// </summary>
        public void AddTransSepa(TransGroup tg, Trans t, FenneLiaEntities ctx, int idIzvadak, int masterVal, ref bool hasUnrecognized)
        {
            Val val = ctx.Val.Where(x => x.Kod == tg.Valuta).FirstOrDefault();
            int iDValPokrica = masterVal;
            if (val != null)
            {
                //BankovniIzvadak ima valutu pokrica koja postoji u bazi
                iDValPokrica = val.ID;
            }

            IzvodPartnerConflict partnerConflict = IzvodPartnerConflict.NemaKonflikta;
            IzvadakTransakcija dbT = new IzvadakTransakcija
            {
                IDPod = Cfg.Instance.IDPod,
                IDIzvadak = idIzvadak,
                Naziv = t.Naziv.TrimToLen(70),
                Adresa = t.Adresa.TrimToLen(35),
                Sjediste = t.Sjediste.TrimToLen(35),
                IDPartner = FindPartner(t, ctx, ref partnerConflict),
                DatIzvrsenja = t.DatumIzvrsenja,
                DatValute = t.DatumValute,
                IBAN = t.IBAN,
                IDValPokrica = iDValPokrica,
                Iznos = t.Iznos,
                TecajValPokrica = 1,
                IznosValPokrica = t.Iznos,
                Opis = t.OpisPlacanja.TrimToLen(140),
                OznTrans = t.VrstaTranskcije == Trans.VrstaStavke.DBIT_Odobrenje ? 10 : 20,
                //Lista za odabir ima samo 20 ili 10.
                PozivPlatitelj = t.PoizvNaBroj_Pla.TrimToLen(26),
                PozivPrimatelj = t.PoizvNaBroj_Prim.TrimToLen(26),
                SifraNamjene = t.SifraNamjene,
                Ref = t.IdentifikatorTranskacije,
                RefBnk = t.IdentifikatorTranskacijeBanka,
                IZVSTS = 0,
                SysTime = DateTime.Now,
                SysUser = Cfg.Instance.IDUsr

            };
            // A type-20 transaction whose name matches a PartnerGotovina entry is reclassified as
            // 30 and takes that entry's partner. The match ignores case and outer blanks, and this
            // replaces any partner that FindPartner returned.
            if (dbT.OznTrans == 20)
            {
                var p = ctx.PartnerGotovina.Where(x => x.NazivuIzvodu.ToLower().Trim() == dbT.Naziv.ToLower().Trim()).FirstOrDefault();
                if (p != null)
                {
                    dbT.OznTrans = 30;
                    dbT.IDPartner = p.IDPartner;
                }

            }
            if (dbT.IDPartner == null)
            {
                hasUnrecognized = true;
            }

            ctx.IzvadakTransakcija.Add(dbT);
        }

        /// <summary>
        /// A group counts as already loaded when a row of the same IDPod, IBAN, RedniBroj, Podbroj,
        /// DatumIzvatka and IDVal exists; BrojGrupe is not compared. On a match, the ID of the
        /// first such row is written into i.ID.
        /// </summary>
        bool ExistGrupa(FenneLiaEntities ctx, Izvadak i)
        {
            var qSS = ctx.Izvadak.Where(x => x.IDPod == Cfg.Instance.IDPod && x.IBAN == i.IBAN && x.RedniBroj == i.RedniBroj && x.Podbroj == i.Podbroj && x.DatumIzvatka == i.DatumIzvatka && x.IDVal == i.IDVal);
            if (qSS.Count() > 0)
            {
                i.ID = qSS.First().ID;
                return true;
            }
            return false;
        }
        /// <summary>
        /// True when an open item exists for this IDPod with the same document number, partner and
        /// obligation date.
        /// </summary>
        bool ExistStv(FenneLiaEntities ctx, int idPartner, DateTime datumObveze, string brojDokumenta)
        {
            var qstv = ctx.Stv.Where(x => x.IDPod == Cfg.Instance.IDPod && x.BrojDokumenta == brojDokumenta && x.IDPartner == idPartner && x.DatObveze == datumObveze);
            return qstv.Count() > 0;
        }
        /// <summary>
        /// Uses whole elapsed days from the value to now, so the time of day counts. For example, a
        /// date at midnight, checked at 10:00 the next day, is 34 hours back, so Days is 1 and the
        /// result is "jučer". From 3 days on, the default text with the count is used.
        /// </summary>
        string GetAge(DateTime d)
        {
            TimeSpan ts = DateTime.Now - d;
            switch (ts.Days)
            {
                case 0: return "danas";
                case 1: return "jučer";
                case 2: return "prekjučer";
                default: return $"prije {ts.Days} dana";
            }
        }
        /// <summary>
        /// Maps a conflict kind to its user text and throws for any value outside the three handled
        /// ones.
        /// </summary>
        string GetKonflikt(IzvodPartnerConflict c)
        {
            switch (c)
            {
                case IzvodPartnerConflict.NemaIBANa:
                    return "Partnera nije pronađen";
                case IzvodPartnerConflict.ViseIBANa:
                    return "Više IBAN-a";
                case IzvodPartnerConflict.NemaKonflikta:
                    return "Nema konflikta";
                default:
                    throw new Exception($"Getkonflikt {c} not supported!");
            }
        }
        /// <summary>
        /// Posts the pending transactions of the given statement IDs, using a context of its own.
        /// The konto lookups for "120" and "220" and the org with OJ 0 must all exist, otherwise
        /// reading .ID throws before anything is posted. The counter i runs across all groups of
        /// the call, so posted document numbers keep counting up from one group to the next.
        /// </summary>
        public void AddIzvodToSK(List<int> listaIzvoda)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            RacHelper rh = new RacHelper(null, null, ctx, null);

            int IDKontoKup = ctx.Konto.Where(x => x.Konto1 == "120").FirstOrDefault().ID;
            int IDKontoDob = ctx.Konto.Where(x => x.Konto1 == "220").FirstOrDefault().ID;
            int IDOrg = ctx.Org.Where(x => x.OJ == 0 && x.IDPod == Cfg.Instance.IDPod).FirstOrDefault().ID;

            int i = 0;

            foreach (int idIzvadak in listaIzvoda)
            {
                foreach (Izvadak grp in ctx.Izvadak.Where(x => x.IDPod == Cfg.Instance.IDPod && x.ID == idIzvadak).ToList())
                {
                    // Document number base, e.g. "<ddMMyy>/12/1/3" for RedniBroj 12, Podbroj 1 and
                    // BrojGrupe 3; AddIzvadakTransToSk appends the running counter to it.
                    string brDok = $"{grp.DatumIzvatka:ddMMyy}/{grp.RedniBroj}/{grp.Podbroj}/{grp.BrojGrupe}";
                    // Only transactions with IZVSTS 0 are posted; a group with none is skipped and
                    // keeps its status.
                    List<IzvadakTransakcija> it = grp.IzvadakTransakcija.Where(x => x.IZVSTS == 0).ToList();
                    if (it.Count() == 0) continue;
                    AddIzvadakTransToSk(it, ctx, IDOrg, IDKontoDob, IDKontoKup, brDok, grp.IDVal, ref i, grp, rh);
                    // Group status after posting: 0 when no transaction has IZVSTS 1, 1 when all
                    // have it, and 2 for a mix. For example, 3 of 5 gives 2.
                    int statusKolik = grp.IzvadakTransakcija.Where(x => x.IZVSTS == 1).Count();
                    int statusKolikUkupno = grp.IzvadakTransakcija.Count();
                    if (statusKolik == 0) grp.IZVSTS = 0; //Nije nista proslo!!
                    else if (statusKolik == statusKolikUkupno) grp.IZVSTS = 1; // Sve je proslo
                    else grp.IZVSTS = 2;

                }
            }
            // This final save stores the group statuses and the IDStv/IDStvGot links set after
            // each per-item save.
            ctx.SaveChanges();
        }
        /// <summary>
        /// j is advanced for every transaction in the list, skipped ones included, and its value
        /// becomes the last part of the document number. Dispatch is on OznTrans: debit and credit
        /// transactions become Stv rows, collective payments become StvGot rows, and any other code
        /// throws. A throw stops the remaining transactions, while items already saved stay saved.
        /// </summary>
        private void AddIzvadakTransToSk(List<IzvadakTransakcija> list,
            FenneLiaEntities ctx, int idOrg, int idKontoDob, int idKontoKup,
            string brDok, int idVal, ref int j, Izvadak i, RacHelper rh)
        {
            // These counts are only kept locally and not returned.
            int nemaPartnera = 0, imaPartnera = 0;
            foreach (IzvadakTransakcija t in list)
            {
                j++;
                /// Neće se učitati u SK ako je IZVSTS=3 ili partner nije pronađen....
                if (t.IZVSTS == 3 || !t.IDPartner.HasValue)
                {
                    nemaPartnera++;
                    continue;
                }
                imaPartnera++;
                string fisBr = $"{brDok}/{j}";
                switch ((OznTrans)t.OznTrans)
                {
                    case OznTrans.Duguje:
                    case OznTrans.Potrazuje:
                        // An item is skipped when one already exists for the same partner, value
                        // date and document number, so a rerun does not post the same number
                        // twice.
                        if (!ExistIzvStv(ctx, t.IDPartner.Value, t.DatValute, fisBr))
                        {
                            AddStv(ctx, t, fisBr, idOrg, idKontoDob, idKontoKup, i, rh);
                        }
                        break;

                    case OznTrans.ZbirnaUplata:
                        if (!ExistIzvStvGot(ctx, t.IDPartner.Value, t.DatValute, fisBr))
                        {
                            AddStvGot(ctx, t, fisBr, idOrg, idKontoDob, idKontoKup, i, rh);
                        }
                        break;
                    default:
                        throw new Exception($"Nepoznata vrsta transkacije {t.OznTrans}!");
                }
            }
        }
        /// <summary>
        /// Creates one open item from a debit or credit transaction. Potrazuje becomes a customer
        /// item on the customer konto, and Duguje a supplier item on the supplier konto. Other
        /// codes throw, but only after the new Stv has been added to the context.
        /// </summary>
        private void AddStv(FenneLiaEntities ctx, IzvadakTransakcija t, string fisBr, int idOrg, int idKontoDob, int idKontoKup, Izvadak i, RacHelper rh)
        {
            Stv s = new Stv();
            ctx.Stv.Add(s);
            s.IDPod = Cfg.Instance.IDPod;
            if (t.OznTrans != (int)OznTrans.Potrazuje && t.OznTrans != (int)OznTrans.Duguje)
            {
                throw new Exception($"Nedozvoljena vrsta transakcije za Stv {t.OznTrans}");
            }
            if (t.OznTrans == (int)OznTrans.Potrazuje)
            {
                s.VS = 100;
                s.DK = (int)DK.Kupac;
                s.ITO = (int)ITO.Izlazna;
                s.IDP = 2;// Obv_ovdje
                s.IDKonto = idKontoKup;
            }
            else
            {
                s.VS = 210;
                s.DK = (int)DK.Dobavljac;
                s.ITO = (int)ITO.Ulazna;
                s.IDP = 1;// Tra_trazbina
                s.IDKonto = idKontoDob;
            }
            s.RBT = 0;
            s.DatStavke = t.DatIzvrsenja;
            s.DatDospijeca = t.DatValute;
            s.DatObveze = t.DatValute;
            s.Rok = 0;
            s.BrojDokumenta = fisBr;
            s.ISCK = 0;//Ne

            s.IDPartner = (int)t.IDPartner;
            s.IDPartnerKorp = s.IDPartner;

            Partner p = ctx.Partner.Find(t.IDPartner);
            s.IDOrg = idOrg;
            s.IDOKST = 0;
            s.SEKTOR = p.SEKTOR;
            s.IDDrz = p.IDDrz;
            Drz d = ctx.Drz.Find(p.IDDrz);
            // IZVOZ is 1 for a partner whose country class is not 10 and 0 otherwise; the partner
            // and its country must exist or the field reads throw.
            s.IZVOZ = Convert.ToInt32(d.DRZKLAS != 10); // 10 je RH
            s.IDKasa = null;
            s.NP = (int)NacinPlacanja.Avansni;
            s.OPK = 0; // Nije posebnog karaktera
            s.Opis = t.Opis.TrimToLen(50);
            s.IDVal = t.IDValPokrica;
            s.VRK = 101; // Ulaz Robe 

            /// u tablci se upisuju tečaj i sekundarni tečaj
            /// kao multiplicator
            rh.CalcTecajVal(s, s.DatDospijeca);
            // The amounts below use TecValIzn and TecSecIzn, read only after these two calls for
            // the due date.
            rh.CalcTecajSec(s, s.DatDospijeca);

            s.IznVal = t.Iznos;
            // Amounts go from currency to primary by multiplying and from primary to secondary by
            // dividing, each rounded to 2 places. For example, 100 at TecValIzn 2 gives 200.00,
            // and at TecSecIzn 4 gives 50.00. The saldo fields start equal to the amounts, as
            // nothing has been paid yet.
            s.IznPrim = Math.Round(s.IznVal * s.TecValIzn, 2);
            s.IznSec = Math.Round(s.IznPrim / s.TecSecIzn, 2);
            s.SaldoVal = s.IznVal;
            s.SaldoPrim = s.IznPrim;
            s.SaldoSec = s.IznSec;
            s.SysUser = Cfg.Instance.IDUsr;
            s.SysTime = DateTime.Now;
            // IZVSTS 1 marks the transaction as posted; the SaveChanges below stores it together
            // with the new item.
            t.IZVSTS = 1;
            s.IzvodBroj = i.RedniBroj;
            s.IzvodRedniBroj = i.Podbroj;
            s.IzvodDatum = i.DatumIzvatka;

            ctx.SaveChanges();
            // The new key is copied only after the save; it is stored by the next SaveChanges on
            // this context.
            t.IDStv = s.ID;
        }

        /// <summary>
        /// Creates one item of the StvGot kind for a transaction reclassified as collective payment
        /// (code 30). The PartnerGotovina entry is found again by name and must still exist and
        /// point to the same partner, otherwise the method throws. Unlike AddStv, all three dates
        /// are the execution date and the payment method comes from that entry.
        /// </summary>
        private void AddStvGot(FenneLiaEntities ctx, IzvadakTransakcija t, string fisBr, int idOrg, int idKontoDob, int idKontoKup, Izvadak i, RacHelper rh)
        {
            PartnerGotovina pg = ctx.PartnerGotovina.Where(x => x.NazivuIzvodu.ToLower().Trim() == t.Naziv.ToLower().Trim()).FirstOrDefault();
            if (pg == null)
            {
                throw new Exception($"Ne mogu naći zapis u tablici PartnerGotovina za tablicu IzvadakTranskacija  {t.ID}");
            }
            if (pg.IDPartner != t.IDPartner)
            {
                throw new Exception($"Partneri u tablicama PartnerGotovina i IzvadakTranskacija su različiti PartnerGotovina.IDPartner={pg.IDPartner} TranskacijaIzvadak.IDPartner={t.IDPartner}");
            }
            StvGot s = new StvGot();
            ctx.StvGot.Add(s);
            s.IDPod = Cfg.Instance.IDPod;
            if (t.OznTrans != 30)
            {
                throw new Exception($"Dozvoljena vrsta transakcije za StvGot je isključivo Zbirna uplata! Sada:{t.OznTrans}");
            }
            s.VS = 110; // Na static. Ovo je prijenos novca. NIje prodaja!
            s.DK = (int)DK.Kupac;
            s.ITO = (int)ITO.Izlazna;
            s.IDP = (int)IDP.Potrazuje;
            s.IDKonto = idKontoKup;
            s.RBT = 0;
            s.DatStavke = t.DatIzvrsenja;
            s.DatDospijeca = t.DatIzvrsenja;
            s.DatObveze = t.DatIzvrsenja;
            s.Rok = 0;
            s.BrojDokumenta = fisBr;
            s.ISCK = 0;//Ne

            s.IDPartner = (int)t.IDPartner;
            s.IDPartnerKorp = s.IDPartner;

            Partner p = ctx.Partner.Find(t.IDPartner);
            s.IDOrg = idOrg;
            s.IDOKST = 0;
            s.SEKTOR = p.SEKTOR;
            s.IDDrz = p.IDDrz;
            Drz d = ctx.Drz.Find(p.IDDrz);
            s.IZVOZ = Convert.ToInt32(d.DRZKLAS != 10); // 10 je RH
            s.IDKasa = null;
            s.NP = pg.NP;
            s.OPK = 0; // Nije posebnog karaktera
            s.Opis = t.Opis.TrimToLen(50);
            s.IDVal = t.IDValPokrica;
            s.VRK = 101; // Ulaz Robe 

            rh.CalcTecajVal(s, s.DatDospijeca);
            rh.CalcTecajSec(s, s.DatDospijeca);
            s.IznVal = t.Iznos;
            s.IznPrim = Math.Round(s.IznVal * s.TecValIzn, 2);
            s.IznSec = Math.Round(s.IznPrim / s.TecSecIzn, 2);
            s.SaldoVal = s.IznVal;
            s.SaldoPrim = s.IznPrim;
            s.SaldoSec = s.IznSec;
            s.SysUser = Cfg.Instance.IDUsr;
            s.SysTime = DateTime.Now;
            t.IZVSTS = 1;
            s.IzvodBroj = i.RedniBroj;
            s.IzvodRedniBroj = i.Podbroj;
            s.IzvodDatum = i.DatumIzvatka;

            ctx.SaveChanges();
            t.IDStvGot = s.ID;
        }
        /// <summary>
        /// Duplicate check used before AddStv; it compares the value date with DatObveze, which
        /// AddStv fills from DatValute.
        /// </summary>
        bool ExistIzvStv(FenneLiaEntities ctx, int idPartner, DateTime datValute, string fisBr)
        {
            var qstv = ctx.Stv.Where(x => x.IDPartner == idPartner && x.DatObveze == datValute && x.BrojDokumenta == fisBr);
            return qstv.Count() > 0;
        }

        /// <summary>
        /// Duplicate check used before AddStvGot, comparing the passed value date with DatObveze,
        /// which AddStvGot fills from DatIzvrsenja.
        /// </summary>
        bool ExistIzvStvGot(FenneLiaEntities ctx, int idPartner, DateTime datValute, string fisBr)
        {
            var qstv = ctx.StvGot.Where(x => x.IDPartner == idPartner && x.DatObveze == datValute && x.BrojDokumenta == fisBr);
            return qstv.Count() > 0;
        }
    }
}
