/*
 * Sends fiscalization messages to the tax administration's central information system, both
 * business-premises registration and receipt fiscalization. The constructor refuses to run without
 * a configured certificate, picks the test or production endpoint from app settings or a built-in
 * fallback, and makes sure the working folders exist through FiskalizacijaSetup. PoslovniProstor
 * and FiskalizirajRacun each build a schema object, save the outgoing XML in the sent folder, send
 * it with the configured certificate, and save the reply in the received folder. On failure they
 * write an error XML to the error folder. For receipts, DodajPoreze sums the tax lines per rate,
 * and D2D formats every amount as a two-decimal string.
 */
using Raverus.FiskalizacijaDEV;
using System;
using System.Collections.Generic;
using NacPlaFenneLia = FenneLia.Enums.NacinPlacanja;

namespace FenneLia.Helper
{
    class Fiskalizacija
    {
        /// <summary>
        /// Set once in the constructor; each client created in this class points at it.
        /// </summary>
        string cisUrl = "";
        FiskalizacijaSetup fs = new FiskalizacijaSetup();
        public Fiskalizacija()
        {
            // Throws before any folder is created or any endpoint is chosen.
            if (Cfg.Instance.CertType==Enums.CertType.NoCert)
            {
                throw new Exception("Nema instaliranih certifikata!");
            }
            if (Cfg.Instance.CertType == Enums.CertType.Test)
            {
                // The ?? fallback applies only when the key is absent; an empty setting is used as
                // it is.
                cisUrl = System.Configuration.ConfigurationManager.AppSettings["CisUrlTest"] ?? "https://cistest.apis-it.hr:8449/FiskalizacijaServiceTest";
            }
            else
            {
                cisUrl = System.Configuration.ConfigurationManager.AppSettings["CisUrl"] ?? "https://cis.porezna-uprava.hr:8449/FiskalizacijaService";
            }
            fs.CreateFiskDirs();

        }
        /// <summary>
        /// Reports the result both as a return value and as a message box; an exception is logged
        /// through Cfg.ErrNoModule and shown with its full text.
        /// </summary>
        public bool ProvjeraVeze()
        {
            try
            {
                CentralniInformacijskiSustav cis = new CentralniInformacijskiSustav();
                cis.CisUrl = cisUrl;
                if (cis.Echo("Test"))
                {
                    System.Windows.Forms.MessageBox.Show("Veza prema poreznoj upravi je ispravna!", "Pozor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Veza prema poreznoj upravi je u grešci!", "Pozor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Cfg.ErrNoModule("Provjera veze prema poreznoj upravi", ex.Message);
                System.Windows.Forms.MessageBox.Show("Veza prema poreznoj upravi je u grešci!\r\n\r\n" + ex.ToString() , "Pozor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }



        }
        public static string GetFileName(FenneLia.Model.Rac rac, string path)
        {
            // Example: receipt ID 42 gives "42_" followed by the 14-digit creation timestamp and
            // ".xml". The same name is used in the sent, received and error folders, so the files
            // for one receipt match by name.
            return path + rac.ID.ToString() + "_" + rac.DatIzrade.ToString("yyyyMMddHHmmss") + ".xml";

        }
        string GetFileName(Raverus.FiskalizacijaDEV.Schema.PoslovniProstorType pp, string path)
        {
            // The name uses the current time, so the sent and received names can differ if a
            // second passes between the two calls.
            return path + Cfg.Instance.PodName + "_" + pp.OznPoslProstora + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";

        }
        /// <summary>
        /// fileName is cleared first and set only when an error reply was saved, so the caller gets
        /// a path only in that case; success returns true with fileName empty.
        /// </summary>
        public bool PoslovniProstor(Model.FenneLiaEntities ctx, Model.PProstor p, Enums.PPPrijava tipPrijave, ref string fileName)
        {
            fileName = "";
            Raverus.FiskalizacijaDEV.Schema.PoslovniProstorType ppt = new Raverus.FiskalizacijaDEV.Schema.PoslovniProstorType();
            ppt.Oib = Cfg.Instance.OIBPod;
            ppt.OznPoslProstora = p.Oznaka;
            Raverus.FiskalizacijaDEV.Schema.AdresaType a = new Raverus.FiskalizacijaDEV.Schema.AdresaType();
            a.Ulica = p.Ulica;
            a.BrojPoste = p.PTT;
            a.Naselje = p.Naselje;
            a.Opcina = p.Opcina;
            Raverus.FiskalizacijaDEV.Schema.AdresniPodatakType aPT = new Raverus.FiskalizacijaDEV.Schema.AdresniPodatakType();
            aPT.Item = a;
            // Only a deregistration sets the closing mark; the Specified flag is needed or the
            // closing element is left out of the XML.
            if (tipPrijave == Enums.PPPrijava.Odjava)
            {
                ppt.OznakaZatvaranja = Raverus.FiskalizacijaDEV.Schema.OznakaZatvaranjaType.Z; //Označava da se radi o zatvaranju poslovnog prostora.
                ppt.OznakaZatvaranjaSpecified = true;
            }
            // Kbr and KbrDod must not be null; blank or whitespace-only values leave the house
            // number fields unset.
            if (p.Kbr.Trim().Length > 0)
            {
                a.KucniBroj = p.Kbr;
            }
            if (p.KbrDod.Trim().Length > 0)
            {
                a.KucniBrojDodatak = p.KbrDod;
            }
            ppt.AdresniPodatak = aPT;
            ppt.RadnoVrijeme = p.RadnoVrijeme;
            ppt.DatumPocetkaPrimjene = Raverus.FiskalizacijaDEV.PopratneFunkcije.Razno.FormatirajDatum(p.DatumPocetka);
            //U slucaju slanja prijave poslovnog prostora (šifra „tip poruke“ = 11), 
            //element < SpecNamj > treba sadržavati vrijednost koja odgovara OIB-u poreznog obveznika. 
            //Šifra „tip poruke“ 83, namijenjena je potrebama ugostitelja, hotelijera, parkirališta, kampova i sl. 
            //Za ovu šifru element < SpecNamj > sadrži šifru koja je utvrđena od strane FINA-e. 
            ppt.SpecNamj = ppt.Oib;
            CentralniInformacijskiSustav CIS = new CentralniInformacijskiSustav();
            CIS.CisUrl = cisUrl;
            try
            {
                // The outgoing XML is saved before sending, so a copy exists even when the send
                // fails.
                string fn = GetFileName(ppt, fs.GetDirName(Dirs.ToPorezna));
                ppt.SaveToFile(fn);
                var retXml = CIS.PosaljiPoslovniProstor(ppt, Cfg.Instance.Cert);
                string fnr = GetFileName(ppt, fs.GetDirName(Dirs.FromPorezna));
                retXml.Save(fnr);

                return true;
            }
            catch (Exception ex)
            {
                CALNELIA.Utility.Util.FatalError(ex, "Prijava poslovnog prostora");
                // OdgovorGreska holds the service's error reply; without it only FatalError
                // reports the failure and no error file is written.
                if (CIS.OdgovorGreska != null)
                {
                    string fnr = GetFileName(ppt, fs.GetDirName(Dirs.Error));
                    System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                    xd.LoadXml(CIS.OdgovorGreska.InnerXml);
                    xd.Save(fnr);
                    fileName = fnr;

                }

            }
            return false;
        }
        /// <summary>
        /// Changes rac in place: FisZKod is set before sending, even if sending later fails, and
        /// FisJIR only on success; nothing here saves rac.
        /// </summary>
        public bool FiskalizirajRacun(FenneLia.Model.Rac rac, Enums.FisDostava dostava, List<FenneLia.ModelLocal.PorezItem> porezi)
        {

            var cert = Cfg.Instance.Cert;

            CentralniInformacijskiSustav CIS = new CentralniInformacijskiSustav();
            CIS.CisUrl = cisUrl;
            Raverus.FiskalizacijaDEV.Schema.RacunType rt = new Raverus.FiskalizacijaDEV.Schema.RacunType();
            Raverus.FiskalizacijaDEV.Schema.BrojRacunaType brR = new Raverus.FiskalizacijaDEV.Schema.BrojRacunaType();
            brR.BrOznRac = rac.Broj.ToString();
            brR.OznPosPr = rac.Prostor;
            brR.OznNapUr = rac.Blagajna.ToString();
            rt.BrRac = brR;
            rt.Oib = rac.FisOIB_Pod;
            // Every receipt is declared as inside the VAT system, with sequence marking P.
            rt.USustPdv = true;
            rt.OznSlijed= Raverus.FiskalizacijaDEV.Schema.OznakaSlijednostiType.P;
            rt.DatVrijeme = Raverus.FiskalizacijaDEV.PopratneFunkcije.Razno.FormatirajDatumVrijeme(rac.DatIzrade);
            rt.IznosUkupno = D2D(rac.ValRac);
            // An unmapped payment method throws here, outside the try, so the exception reaches
            // the caller before anything is saved or sent.
            rt.NacinPlac = GetNacin((NacPlaFenneLia)rac.NP);
            rt.OibOper = rac.FisOIB_Op;
            rt.NakDost = (dostava == Enums.FisDostava.Nakdnadna);
            DodajPoreze(rt, porezi);
            // The T in the formatted date-time is replaced by a space for the code input. The
            // amount is the same two-decimal string sent in IznosUkupno, so the code is computed
            // from the sent values.
            string ZastKod = Raverus.FiskalizacijaDEV.PopratneFunkcije.Razno.ZastitniKodIzracun(
                cert,
                rt.Oib, rt.DatVrijeme.Replace('T', ' '),
                rt.BrRac.BrOznRac,
                rt.BrRac.OznPosPr,
                rt.BrRac.OznNapUr,
                rt.IznosUkupno);
            rt.ZastKod = ZastKod;
            rac.FisZKod = rt.ZastKod;
            try
            {
                string fnSend = GetFileName(rac, fs.GetDirName(Dirs.ToPorezna));
                string fnReceive = GetFileName(rac, fs.GetDirName(Dirs.FromPorezna));
                rt.SaveToFile(fnSend);
                var retXml = CIS.PosaljiRacun(rt, cert);
                retXml.Save(fnReceive);
                // The JIR is read from the reply and stored only when the send and the save both
                // succeed.
                rac.FisJIR = Raverus.FiskalizacijaDEV.PopratneFunkcije.XmlDokumenti.DohvatiJir(retXml);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Greška:\r\n" + ex.Message, "Pozor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                string fnError = GetFileName(rac, fs.GetDirName(Dirs.Error));
                System.Xml.XmlDocument errXml = new System.Xml.XmlDocument();
                // With no service reply, the exception message is escaped and wrapped in a root
                // element, so that a message containing < or & still gives a well-formed file.
                if (CIS.OdgovorGreska != null)
                {
                    errXml.LoadXml(CIS.OdgovorGreska.InnerXml);
                }
                else
                {
                    errXml.LoadXml("<root>" + System.Security.SecurityElement.Escape(ex.Message) + "</root>");
                }
                errXml.Save(fnError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sorts the lines into three groups: Skip lines add their base to IznosNePodlOpor, other
        /// zero-rate lines add theirs to IznosOslobPdv, and each nonzero rate becomes one summed
        /// entry. Example: 25% lines with base 100 and tax 25, and base 40 and tax 10, give one PDV
        /// entry with Osnovica "140.00", Iznos "35.00" and Stopa "25.00".
        /// </summary>
        void DodajPoreze(Raverus.FiskalizacijaDEV.Schema.RacunType rt, List<FenneLia.ModelLocal.PorezItem> porezi)
        {
            //u rt se dodaju porezi, koji čine sumu pisanja na računu
            // u porezima su porezi za pojedine stavke

            decimal porez0stopaOsn = 0;
            decimal porezNESTopaOsn = 0;

            Dictionary<decimal, FenneLia.ModelLocal.PorezItem> poreziGrupirani = new Dictionary<decimal, FenneLia.ModelLocal.PorezItem>();
            foreach (var pi in porezi)
            {
                //kutak za nepotlačne robe i usluge
                if (pi.PORTIP == Enums.PORTIP.Skip)
                {
                    // A Skip line must have a zero rate; otherwise the whole receipt is rejected
                    // before sending.
                    if (pi.Stopa!=0)
                    {
                        throw new Exception("Porez se en računa a stopa nije = 0");
                    }
                    porez0stopaOsn += pi.Osnovica;
                    continue;
                }
                if (pi.Stopa == decimal.Zero)
                {
                    porezNESTopaOsn += pi.Osnovica;
                    continue;
                }
                //operacija koja pridjeljuje svakoj stopi njenu osnovicu i porez
                if (!poreziGrupirani.ContainsKey(pi.Stopa))
                {
                    poreziGrupirani.Add(pi.Stopa, new FenneLia.ModelLocal.PorezItem());
                }
                var pg = poreziGrupirani[pi.Stopa];
                // If lines of one rate carry different codes, the last line's code is used for the
                // group.
                pg.Kod = pi.Kod;
                pg.Stopa = pi.Stopa;
                pg.Osnovica += pi.Osnovica;
                pg.Porez += pi.Porez;
            }
            foreach (var pg in poreziGrupirani.Values)
            {
                // Only "PDV" is supported; any other code throws and aborts the receipt before it
                // is sent.
                switch (pg.Kod)
                {
                    case "PDV":
                        rt.Pdv.Add(new Raverus.FiskalizacijaDEV.Schema.PorezType()
                        {
                            Iznos = D2D(pg.Porez),
                            Osnovica = D2D(pg.Osnovica),
                            Stopa = D2D(pg.Stopa)
                        });
                        break;
                    default:
                        throw new Exception("Nije podržan porez " + pg.Kod);
                }

            }
            // Zero totals leave these optional fields unset instead of sending 0.00.
            if (porez0stopaOsn != decimal.Zero)
            {
                rt.IznosNePodlOpor = D2D(porez0stopaOsn);
            }
            if (porezNESTopaOsn != decimal.Zero)
            {
                rt.IznosOslobPdv = D2D(porezNESTopaOsn);
            }
        }
        string D2D(decimal d)
        {
            // Always two decimals, a dot separator, no grouping, and at least one integer digit:
            // 1234.5 gives "1234.50", and 0.5 gives "0.50".
            return d.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Maps the local payment method to the schema code; any value not listed throws.
        /// </summary>
        private Raverus.FiskalizacijaDEV.Schema.NacinPlacanjaType GetNacin(NacPlaFenneLia np)
        {
            switch (np)
            {
                case NacPlaFenneLia.Gotovina:
                    return Raverus.FiskalizacijaDEV.Schema.NacinPlacanjaType.G;
                case NacPlaFenneLia.Kartice:
                    return Raverus.FiskalizacijaDEV.Schema.NacinPlacanjaType.K;
                case NacPlaFenneLia.Cek:
                    return Raverus.FiskalizacijaDEV.Schema.NacinPlacanjaType.C;
                case NacPlaFenneLia.TransakcijskiRacun:
                    return Raverus.FiskalizacijaDEV.Schema.NacinPlacanjaType.T;
                case NacPlaFenneLia.Ostalo:
                    return Raverus.FiskalizacijaDEV.Schema.NacinPlacanjaType.O;
                default:
                    throw new Exception("Nema mapiranja načina plaćanja:" + np.ToString());
            }

        }
    }



}
