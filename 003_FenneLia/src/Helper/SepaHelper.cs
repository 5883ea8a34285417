/*
 * Reads a camt.053 bank statement XML. Each Stmt element found anywhere in the document becomes a
 * TransGroup, numbered in document order, carrying account and owner data and the opening and
 * closing balances. Each of its Ntry elements becomes a Trans, and its amount is added to the
 * group's debit or credit total. Elements are matched by local name only, so the namespace version
 * does not matter. The El and Val helpers walk a path of direct children and return null or ""
 * when any step is missing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using FenneLia.ModelLocal.SEPA;

namespace FenneLia.Helper
{
    /// <summary>
    /// Čitanje SEPA izvatka (ISO 20022 camt.053 XML) u grupe (TransGroup) s transakcijama (Trans)
    /// </summary>
    class SepaHelper
    {
        /// <summary>
        /// Only the file extension is checked, case-insensitively; the content is not inspected.
        /// </summary>
        public static bool IsSepa(string fileName)
        {
            return fileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase);
        }

        public List<TransGroup> Ucitaj(string fileName)
        {
            List<TransGroup> grupe = new List<TransGroup>();
            XDocument doc = XDocument.Load(fileName);
            int rbGrupe = 0;
            foreach (XElement stmt in doc.Descendants().Where(x => x.Name.LocalName == "Stmt"))
            {
                rbGrupe++;
                List<StanjeHolder> stanja = new List<StanjeHolder>();
                foreach (XElement bal in Els(stmt, "Bal"))
                {
                    string tp = Val(bal, "Tp", "CdOrPrtry", "Cd");
                    // Balance types other than opening (OPBD) and closing (CLBD) are skipped.
                    if (tp != "OPBD" && tp != "CLBD") continue;
                    stanja.Add(new StanjeHolder(tp == "OPBD" ? StanjeHolder.Stanje.Pocetno : StanjeHolder.Stanje.Zavrsno,
                        Iznos(bal), Datum(Val(bal, "Dt", "Dt"))));
                }
                // The statement date and new balance come from the first closing balance. Without
                // one, the date falls back to CreDtTm and the balance to 0.
                StanjeHolder zavrsno = stanja.FirstOrDefault(x => x.TipStanja == StanjeHolder.Stanje.Zavrsno);
                string iban = Val(stmt, "Acct", "Id", "IBAN");
                // VBDI is the seven characters after the country code and check digits. For
                // example, "HR12" followed by "1234567..." gives "1234567". An IBAN shorter than
                // 11 characters gives "0".
                TransGroup g = new TransGroup
                {
                    RedniBroj = ToInt(Val(stmt, "ElctrncSeqNb")),
                    RedniBrojGrupa = rbGrupe,
                    PodBroj = ToInt(Val(stmt, "LglSeqNb")),
                    DatumIzvoda = zavrsno != null ? zavrsno.Datum : Datum(Val(stmt, "CreDtTm")),
                    IBAN = iban,
                    Valuta = Val(stmt, "Acct", "Ccy"),
                    NazivKlijenta = Val(stmt, "Acct", "Ownr", "Nm"),
                    SjedisteKlijenta = Val(stmt, "Acct", "Ownr", "PstlAdr", "TwnNm"),
                    OIB = Val(stmt, "Acct", "Ownr", "Id", "OrgId", "Othr", "Id"),
                    VBDI = iban.Length >= 11 ? iban.Substring(4, 7) : "0",
                    NovoStanjeIznos = zavrsno != null ? zavrsno.Iznos : 0
                };
                foreach (XElement ntry in Els(stmt, "Ntry"))
                {
                    // For a debit entry the counterparty is the creditor (Cdtr), otherwise the
                    // debtor (Dbtr).
                    bool dbit = Val(ntry, "CdtDbtInd") == "DBIT";
                    string strana = dbit ? "Cdtr" : "Dbtr";
                    // Only the first TxDtls is read. Without NtryDtls/TxDtls, the party, reference
                    // and purpose paths are read from the Ntry itself.
                    XElement tx = El(ntry, "NtryDtls", "TxDtls") ?? ntry;
                    // An EndToEndId of "NOTPROVIDED" is stored as "".
                    Trans t = new Trans
                    {
                        VrstaTranskcije = dbit ? Trans.VrstaStavke.DBIT_Odobrenje : Trans.VrstaStavke.CRDT_Terecenje,
                        IBAN = Val(tx, "RltdPties", strana + "Acct", "Id", "IBAN"),
                        Naziv = Val(tx, "RltdPties", strana, "Nm"),
                        Adresa = Val(tx, "RltdPties", strana, "PstlAdr", "StrtNm"),
                        Sjediste = Val(tx, "RltdPties", strana, "PstlAdr", "TwnNm"),
                        DatumIzvrsenja = Datum(Val(ntry, "BookgDt", "Dt")),
                        DatumValute = Datum(Val(ntry, "ValDt", "Dt")),
                        Iznos = Iznos(ntry),
                        OpisPlacanja = Val(tx, "RmtInf", "Ustrd"),
                        PoizvNaBroj_Pla = Val(tx, "Refs", "EndToEndId") == "NOTPROVIDED" ? "" : Val(tx, "Refs", "EndToEndId"),
                        PoizvNaBroj_Prim = Val(tx, "RmtInf", "Strd", "CdtrRefInf", "Ref"),
                        SifraNamjene = Val(tx, "Purp", "Cd"),
                        IdentifikatorTranskacije = Val(tx, "Refs", "TxId"),
                        IdentifikatorTranskacijeBanka = Val(ntry, "AcctSvcrRef")
                    };
                    // With no TwnNm, the first AdrLine is used as the town.
                    if (t.Sjediste == "")
                        t.Sjediste = Val(tx, "RltdPties", strana, "PstlAdr", "AdrLine");
                    // Debit entries add to DugIznos, all others to PotIznos.
                    if (dbit) g.DugIznos += t.Iznos;
                    else g.PotIznos += t.Iznos;
                    g.Transakcije.Add(t);
                }
                grupe.Add(g);
            }
            return grupe;
        }

        static IEnumerable<XElement> Els(XElement e, string name)
        {
            return e.Elements().Where(x => x.Name.LocalName == name);
        }

        /// <summary>
        /// At each step it takes the first direct child with that local name and returns null as
        /// soon as a step is missing. An empty path returns e itself.
        /// </summary>
        static XElement El(XElement e, params string[] path)
        {
            foreach (string name in path)
            {
                e = Els(e, name).FirstOrDefault();
                if (e == null) return null;
            }
            return e;
        }

        static string Val(XElement e, params string[] path)
        {
            XElement r = El(e, path);
            // Value joins the text of all descendants, trimmed; a missing element gives "".
            return r == null ? "" : r.Value.Trim();
        }

        static decimal Iznos(XElement e)
        {
            string amt = Val(e, "Amt");
            // Amt is parsed with the invariant culture, so a dot is the decimal separator. A
            // missing Amt gives 0, and malformed text throws FormatException.
            decimal izn = amt == "" ? 0 : decimal.Parse(amt, CultureInfo.InvariantCulture);
            // The amount is negated only when the indicator is DBIT and a Tp/CdOrPrtry/Cd path
            // exists, which is the path balances have. So a debit closing balance of 150.00
            // becomes -150.00.
            return Val(e, "CdtDbtInd") == "DBIT" && Val(e, "Tp", "CdOrPrtry", "Cd") != "" ? -izn : izn;
        }

        static DateTime Datum(string s)
        {
            // Only the first ten characters are parsed, the date part of an ISO date or date-time.
            // "" gives DateTime.MinValue, and a shorter non-empty string throws
            // ArgumentOutOfRangeException.
            return s == "" ? DateTime.MinValue : DateTime.Parse(s.Substring(0, 10), CultureInfo.InvariantCulture);
        }

        static int ToInt(string s)
        {
            int i;
            // Missing or non-numeric text gives 0.
            return int.TryParse(s, out i) ? i : 0;
        }
    }
}
