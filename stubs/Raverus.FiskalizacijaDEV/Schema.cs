// Zamjena (stand-in) za knjižnicu fiskalizacije Raverus.FiskalizacijaDEV (nije na NuGetu):
// tipovi podataka zahtjeva CIS-a (račun, poslovni prostor) s članovima koje FenneLia koristi
// i njihov XML u imenskom prostoru sheme fiskalizacije (redoslijed elemenata po shemi).
using System.Collections.Generic;
using System.Xml.Linq;

namespace Raverus.FiskalizacijaDEV.Schema
{
    /// <summary>Oznaka slijednosti broja računa: P na razini poslovnog prostora, N na razini naplatnog uređaja.</summary>
    public enum OznakaSlijednostiType { P, N }

    /// <summary>Način plaćanja: gotovina, kartice, ček, transakcijski račun, ostalo.</summary>
    public enum NacinPlacanjaType { G, K, C, T, O }

    /// <summary>Oznaka zatvaranja poslovnog prostora.</summary>
    public enum OznakaZatvaranjaType { Z }

    public class BrojRacunaType
    {
        public string BrOznRac { get; set; }
        public string OznPosPr { get; set; }
        public string OznNapUr { get; set; }
    }

    public class PorezType
    {
        public string Stopa { get; set; }
        public string Osnovica { get; set; }
        public string Iznos { get; set; }
    }

    public class RacunType
    {
        public string Oib { get; set; }
        public bool USustPdv { get; set; }
        public string DatVrijeme { get; set; }
        public OznakaSlijednostiType OznSlijed { get; set; }
        public BrojRacunaType BrRac { get; set; }
        public List<PorezType> Pdv { get; set; } = new List<PorezType>();
        public string IznosOslobPdv { get; set; }
        public string IznosNePodlOpor { get; set; }
        public string IznosUkupno { get; set; }
        public NacinPlacanjaType NacinPlac { get; set; }
        public string OibOper { get; set; }
        public string ZastKod { get; set; }
        public bool NakDost { get; set; }

        internal XElement UXml()
        {
            XNamespace ns = Shema.Ns;
            return new XElement(ns + "Racun",
                new XElement(ns + "Oib", Oib),
                new XElement(ns + "USustPdv", Shema.Bool(USustPdv)),
                new XElement(ns + "DatVrijeme", DatVrijeme),
                new XElement(ns + "OznSlijed", OznSlijed.ToString()),
                new XElement(ns + "BrRac",
                    new XElement(ns + "BrOznRac", BrRac?.BrOznRac),
                    new XElement(ns + "OznPosPr", BrRac?.OznPosPr),
                    new XElement(ns + "OznNapUr", BrRac?.OznNapUr)),
                Pdv.Count == 0 ? null : new XElement(ns + "Pdv", Pdv.ConvertAll(p => new XElement(ns + "Porez",
                    new XElement(ns + "Stopa", p.Stopa),
                    new XElement(ns + "Osnovica", p.Osnovica),
                    new XElement(ns + "Iznos", p.Iznos)))),
                Shema.Opc("IznosOslobPdv", IznosOslobPdv),
                Shema.Opc("IznosNePodlOpor", IznosNePodlOpor),
                new XElement(ns + "IznosUkupno", IznosUkupno),
                new XElement(ns + "NacinPlac", NacinPlac.ToString()),
                new XElement(ns + "OibOper", OibOper),
                new XElement(ns + "ZastKod", ZastKod),
                new XElement(ns + "NakDost", Shema.Bool(NakDost)));
        }

        /// <summary>Zapisuje XML računa (element Racun zahtjeva) u datoteku.</summary>
        public void SaveToFile(string fileName)
        {
            UXml().Save(fileName);
        }
    }

    public class AdresaType
    {
        public string Ulica { get; set; }
        public string KucniBroj { get; set; }
        public string KucniBrojDodatak { get; set; }
        public string BrojPoste { get; set; }
        public string Naselje { get; set; }
        public string Opcina { get; set; }
    }

    public class AdresniPodatakType
    {
        /// <summary>AdresaType ili tekst ostalih tipova poslovnog prostora.</summary>
        public object Item { get; set; }
    }

    public class PoslovniProstorType
    {
        public string Oib { get; set; }
        public string OznPoslProstora { get; set; }
        public AdresniPodatakType AdresniPodatak { get; set; }
        public string RadnoVrijeme { get; set; }
        public string DatumPocetkaPrimjene { get; set; }
        public OznakaZatvaranjaType OznakaZatvaranja { get; set; }
        public bool OznakaZatvaranjaSpecified { get; set; }
        public string SpecNamj { get; set; }

        internal XElement UXml()
        {
            XNamespace ns = Shema.Ns;
            object adresa = AdresniPodatak?.Item is AdresaType a
                ? new XElement(ns + "Adresa",
                    Shema.Opc("Ulica", a.Ulica),
                    Shema.Opc("KucniBroj", a.KucniBroj),
                    Shema.Opc("KucniBrojDodatak", a.KucniBrojDodatak),
                    Shema.Opc("BrojPoste", a.BrojPoste),
                    Shema.Opc("Naselje", a.Naselje),
                    Shema.Opc("Opcina", a.Opcina))
                : Shema.Opc("OstaliTipoviPP", AdresniPodatak?.Item as string);
            return new XElement(ns + "PoslovniProstor",
                new XElement(ns + "Oib", Oib),
                new XElement(ns + "OznPoslProstora", OznPoslProstora),
                new XElement(ns + "AdresniPodatak", adresa),
                new XElement(ns + "RadnoVrijeme", RadnoVrijeme),
                new XElement(ns + "DatumPocetkaPrimjene", DatumPocetkaPrimjene),
                OznakaZatvaranjaSpecified ? new XElement(ns + "OznakaZatvaranja", OznakaZatvaranja.ToString()) : null,
                new XElement(ns + "SpecNamj", SpecNamj));
        }

        /// <summary>Zapisuje XML poslovnog prostora (element PoslovniProstor zahtjeva) u datoteku.</summary>
        public void SaveToFile(string fileName)
        {
            UXml().Save(fileName);
        }
    }

    static class Shema
    {
        public const string Ns = "http://www.apis-it.hr/fin/2012/types/f73";

        public static string Bool(bool b)
        {
            return b ? "true" : "false";
        }

        /// <summary>Neobavezni element: izostavlja se kad nema vrijednosti.</summary>
        public static XElement Opc(string ime, string vrijednost)
        {
            return string.IsNullOrEmpty(vrijednost) ? null : new XElement(XNamespace.Get(Ns) + ime, vrijednost);
        }
    }
}
