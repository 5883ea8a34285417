/*
 * Builds a UBL invoice object for one Rac record read through FenneLiaEntities, and can write such
 * an invoice to an XML file. Map loads the record, the configured seller partner and the buyer,
 * then calls the BG_ step methods in a fixed order, each filling one part of the InvoiceType;
 * BG_25 builds one invoice line per RacDet and calls the line-level steps for each. Line discounts
 * are gathered in allowanceDetail and document discounts in allowanceHead, then copied into arrays
 * once their part is done. Tax categories come from DeterminePDV and DeterminePDVLine, which pick
 * entries of the shared taxItem map. Data the format cannot carry raises an Exception, for example
 * a non-EUR currency, a missing e-mail, an unknown tax case or an unmapped unit, so Map returns no
 * partly filled invoice.
 */
using PrilaRen;
using PrilaRen.Models.UBL;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Other;
using FenneLia.Reports;
using FenneLia.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace FenneLia.ERac
{
    /// <summary>
    /// Keeps per-call state in fields (seller and the two allowance lists), so calls to Map on one
    /// instance must not overlap.
    /// </summary>
    internal class Mapper
    {
        public const string UBLVer = "2.1";
        /// <summary>
        /// Only currency accepted: BG_00 throws for any other currency, and every amount written by
        /// this class is tagged with it.
        /// </summary>
        public const string EUR = "EUR";        
        /// <summary>
        /// Scheme id written with each OIB endpoint; BG_04 and BG_07 also put the same value
        /// literally into their "9934:" identification strings, so a change has to be made in all
        /// three places.
        /// </summary>
        public const string OIB_SCHEME_ID = "9934";

        /// <summary>
        /// One data context per Mapper, used for every lookup (invoice, partners, tax rows, goods,
        /// attachments).
        /// </summary>
        FenneLiaEntities ctx = new FenneLiaEntities();
        /// <summary>
        /// Set by Map before the BG_ steps run; BG_16 reads its IBAN list, so it must not run
        /// before Map has loaded the seller.
        /// </summary>
        Partner seller;

        /// <summary>
        /// Document-level discounts waiting to be copied into InvoiceType.AllowanceCharge by
        /// Glava_AddAllowances; cleared at the start of Map.
        /// </summary>
        List<AllowanceChargeType> allowanceHead = new List<AllowanceChargeType>();
        /// <summary>
        /// Discounts of the invoice line being built; BG_27 fills it, Stavka_AddAlowances copies it
        /// onto the line, and BG_25 clears it before and after every line.
        /// </summary>
        List<AllowanceChargeType> allowanceDetail = new List<AllowanceChargeType>();
        /// <summary>
        /// Maps each of the three tax cases to its category code and scheme; the entries are shared
        /// objects, and their TaxExemptReason is overwritten by every lookup that picks them.
        /// </summary>
        Dictionary<HRTaxType, HRTaxItem> taxItem = new Dictionary<HRTaxType, HRTaxItem>();               

        /// <summary>
        /// Registers the standard VAT (S), exempt (E) and not-taxable (O) categories, all under the
        /// "VAT" scheme.
        /// </summary>
        public Mapper()
        {
            taxItem.Add(HRTaxType.Standard_PDV, new HRTaxItem() { ID = "S", Name="PDV", SchemaName = "VAT", TaxTypeCode = "StandardRated" });
            taxItem.Add(HRTaxType.Oslobodjeno, new HRTaxItem() { ID = "E", Name = "OSLOBOĐENO_POREZA", SchemaName = "VAT", TaxTypeCode = "ZeroRated" });
            taxItem.Add(HRTaxType.Neoporezivo, new HRTaxItem() { ID = "O", Name = "NEOPOREZIVO", SchemaName = "VAT", TaxTypeCode = "ZeroRated" });
        }

        /// <summary>
        /// Builds the whole invoice for the Rac with the given id. The order of the steps matters:
        /// later steps overwrite what earlier ones set, for example BG_03 replaces the empty order
        /// reference from BG_00 and BG_06 replaces the seller contact from BG_04, and the head
        /// allowances are copied only after every step has run.
        /// </summary>
        public InvoiceType Map(int idRac)
        {

            Rac r = ctx.Rac.Find(idRac);
            // Starts the document discount list empty for this call; line discounts are reset
            // inside BG_25.
            allowanceHead.Clear();
            // The seller is always the partner set in configuration, whatever the invoice record
            // holds.
            seller = ctx.Partner.Find(Cfg.Instance.IDPartnerPod);

            Partner buyer = ctx.Partner.Find(r.IDPartner_Racun);
            InvoiceType erac = CreateOtgoingInvoice(seller, buyer, idRac);

            BG_00_OsnovniPojmovi(erac, r);
            BG_01_NapomenaNaRacunu(erac, r);
            BG_02_ProcesnaKontrola(erac, r);
            BG_03_ReferencaNaPrethodniRacun(erac, r);

            BG_04_Prodavatelj(erac, r);
            BG_05_Prodavatelj_Adresa(erac, r);
            BG_06_Prodavatelj_Kontakt(erac, r);

            BG_07_Kupac(erac, r);
            BG_08_Kupac_Adresa(erac, r);
            BG_09_Kupac_Kontakt(erac, r);
            BG_10_PrimateljPlacanja(erac, r);
            BG_11_PorezniZastupnikProdavatelja(erac, r);
            BG_12_PorezniZastupnikProdavatelja_Adresa(erac, r);
            BG_13_InformacijeOIsporuci(erac, r);
            BG_14_ObracunskoRazdoblje(erac, r);
            BG_15_DostavnaAdresa(erac, r);
            BG_16_UputeZaPlacanje(erac, r);
            BG_17_KreditniTransfer(erac, r);
            BG_18_InformacijeOKarticiZaPlacanje(erac, r);
            BG_19_IzravnoTerecenje(erac, r);
            BG_22_UkupniIznosi(erac, r);
            BG_23_RaspodjelaPDVa(erac, r);
            // attachDoc true puts the rendered PDF of the invoice in the first document slot,
            // ahead of the file attachments.
            BG_24_DodatniPopratniDokumenti(erac, r, attachDoc: true); //attach document

            //OVDJE IDU STAVKE
            BG_25_Stavke(erac, r);
            // Runs last so that any document discount added by an earlier step is included; with
            // an empty list the invoice keeps no AllowanceCharge.
            Glava_AddAllowances(erac);

            return erac;
        }

        /// <summary>
        /// Fills the invoice number, the dates, the type code 380 and the currency, and rejects any
        /// invoice whose currency code is not EUR.
        /// </summary>
        private void BG_00_OsnovniPojmovi(InvoiceType i, Rac r)
        {

            // FisklaniBroj returning null gives an empty id rather than a missing element.
            i.ID = new IDType() { Value = Data.SrcRac.FisklaniBroj(r) ?? "" };
            // Issue time and issue date both come from the creation timestamp DatIzrade.
            i.IssueTime = new IssueTimeType() { Value = r.DatIzrade };
            i.IssueDate = new IssueDateType() { Value = r.DatIzrade };
            i.DueDate = new DueDateType() { Value = r.DatDospijeca };
            i.InvoiceTypeCode = new InvoiceTypeCodeType() { Value = "380", name = "" };

            // Currency is checked before the currency code is written, so a non-EUR invoice stops
            // the whole mapping with an exception.
            if (ctx.Val.Find(r.IDVal).Kod != EUR)
            {
                throw new Exception(String.Format("Valuta nije {0} {1}", EUR, r));
            }

            i.DocumentCurrencyCode = new DocumentCurrencyCodeType() { Value = EUR };
            i.TaxPointDate = new TaxPointDateType() { Value = r.DatIsporuke };
            // Written as an empty reference here; BG_03 replaces it when the record holds a
            // non-blank Doc_Vas.
            i.OrderReference = new OrderReferenceType() { ID = new IDType() { Value = "" } }; //Predbilješka, veza na ugovor ili sl.dokumente  br 
        }

        /// <summary>
        /// Writes four notes: operator mark, issue time, the responsible user's name, and the
        /// invoice remark followed by the partner messages. Throws when the record's SysUser is not
        /// found.
        /// </summary>
        private void BG_01_NapomenaNaRacunu(InvoiceType i, Rac r)
        {
            Usr u = ctx.Usr.Find(r.SysUser);
            if (u == null)
                throw new Exception(String.Format("E-RAC:Ne mogu naći korisnika {0}", r.SysUser));

            System.Data.DataTable porukePartner = ReportSources.GetPorukePartner(r.VS, r.IDPartner_Racun, ctx);
            string napomenePartner = "";
            // Each partner message is prefixed with a line break, so remark "A" with messages "x"
            // and "y" becomes "A", "x" and "y" on three lines; a null message still adds an empty
            // line.
            foreach (System.Data.DataRow pr in porukePartner.Rows)
            {
                napomenePartner += Environment.NewLine + pr["Poruka"]?.ToString();
            }

            i.Note = new NoteType[]
            {               
                new NoteType() { Value = String.Format("Oznaka operatera: {0}", r.SysUser) },
                new NoteType() { Value = "Vrijeme izdavanja: " + r.DatIzrade.ToString("HH:mm:ss")},
                new NoteType() { Value = "Odgovorna osoba: " + u.Naziv },
                new NoteType() { Value = r.Napomena + napomenePartner }                
            };
        }

        /// <summary>
        /// Sets fixed process values: profile P3 and the EN 16931 customization URN.
        /// </summary>
        private void BG_02_ProcesnaKontrola(InvoiceType i, Rac r)
        {
            i.ProfileID = new ProfileIDType() { Value = "P3" };
            i.CustomizationID = new CustomizationIDType() { Value = "urn:cen.eu:en16931:2017" };
        }

        /// <summary>
        /// Replaces the order reference with Doc_Vas only when that value is neither null nor
        /// blank; otherwise the empty reference from BG_00 stays.
        /// </summary>
        private void BG_03_ReferencaNaPrethodniRacun(InvoiceType i, Rac r)
        {
            if (r.Doc_Vas == null)
                return;

            if (r.Doc_Vas.Trim() == "")
                return;

            i.OrderReference = new OrderReferenceType()
            {
                ID = new IDType()
                {
                    Value = r.Doc_Vas
                }
            };
        }

        /// <summary>
        /// Fills the seller party: name, legal entity and address come from GetPartyInfo, then
        /// contact, OIB endpoint, "9934:"-prefixed identification and a VAT tax scheme entry whose
        /// company id is "HR" followed by the OIB.
        /// </summary>
        private void BG_04_Prodavatelj(InvoiceType i, Rac r)
        {
            i.AccountingSupplierParty = new SupplierPartyType() { Party = GetPartyInfo(Cfg.Instance.IDPartnerPod) };
            Partner seller = ctx.Partner.Find(Cfg.Instance.IDPartnerPod);

            ContactType sellerContact = new ContactType();
            // This contact is replaced later by BG_06, which sets only the e-mail.
            i.AccountingSupplierParty.Party.Contact = new ContactType()
            {
                Name = new NameType1() { Value = seller.Naziv },
                ElectronicMail = new ElectronicMailType() { Value = seller.Email }
            };
            i.AccountingSupplierParty.Party.EndpointID = new EndpointIDType() { Value = seller.OIB, schemeID = OIB_SCHEME_ID };
            i.AccountingSupplierParty.Party.PartyIdentification = new PartyIdentificationType[]
            {
                new PartyIdentificationType()
                {
                    // Identification is the scheme id and the OIB joined by a colon, e.g. OIB
                    // 12345678901 gives "9934:12345678901".
                    ID = new IDType()
                    {
                        Value = String.Format("9934:{0}", seller.OIB)
                    }
                }
            };

            i.AccountingSupplierParty.Party.PartyTaxScheme = new PartyTaxSchemeType[]
            {
                new PartyTaxSchemeType()
                {
                   CompanyID = new CompanyIDType() { Value = "HR" + seller.OIB},
                   TaxScheme = new TaxSchemeType()
                   {
                       ID = new IDType()
                       {
                            Value = "VAT"
                       }
                   }
                }
            };
        }
        
        /// <summary>
        /// Writes nothing; the seller address is already set through GetPartyInfo in BG_04.
        /// </summary>
        private void BG_05_Prodavatelj_Adresa(InvoiceType i, Rac r)
        {

        }

        /// <summary>
        /// Requires the seller partner to have an e-mail and throws otherwise; then sets the seller
        /// contact to that e-mail alone.
        /// </summary>
        private void BG_06_Prodavatelj_Kontakt(InvoiceType i, Rac r)
        {
            Partner seller = ctx.Partner.Find(Cfg.Instance.IDPartnerPod);
            if (String.IsNullOrEmpty(seller.Email))
            {
                throw new Exception("Partner " + seller.Naziv + " mora imati mail adresu!");
            }

            i.AccountingSupplierParty.Party.Contact = new ContactType()
            {

                ElectronicMail = new ElectronicMailType() { Value = seller.Email }
            };            
        }

        /// <summary>
        /// Fills the buyer party through GetPartyInfo and, when the buyer exists, sets its OIB
        /// endpoint and identification, adding a suffix taken from the buyer's note when that note
        /// holds "FinaId:" followed by digits.
        /// </summary>
        private void BG_07_Kupac(InvoiceType i, Rac r)
        {
            i.AccountingCustomerParty = new CustomerPartyType() { Party = GetPartyInfo(r.IDPartner_Racun) };
            Partner buyer = ctx.Partner.Find(r.IDPartner_Racun);

            if (buyer != null)
            {

                // Case-insensitive, so "finaid:123" also matches; \d* also accepts "FinaId:" with
                // no digits after it.
                Regex regFinaIDPrefix = new Regex(@"(?<FinaId>FinaId:\d*)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                string finaIDPostfix = "";
                Match m = regFinaIDPrefix.Match(buyer.Napomena ?? "");                
                if (m.Success)
                {
                    // Trace: note "... finaid:4567" matches "finaid:4567", upper-casing gives
                    // "FINAID:4567", removing "FINAID:" leaves "4567", so the suffix is
                    // "::HR99:4567" and the identification becomes "9934:<OIB>::HR99:4567".
                    string finaId = m.Groups["FinaId"].Value.ToUpper().Replace(("FinaId").ToUpper() + ":", "");
                    finaIDPostfix = "::HR99:" + finaId;
                }
                i.AccountingCustomerParty.Party.EndpointID = new EndpointIDType() { Value = buyer.OIB, schemeID = OIB_SCHEME_ID };
                i.AccountingCustomerParty.Party.PartyIdentification = new PartyIdentificationType[]
                {
                    new PartyIdentificationType()
                    {
                        ID = new IDType()
                        {
                            Value = String.Format("9934:{0}{1}", buyer.OIB, finaIDPostfix)
                        }
                    }

                };
           }

        }

        /// <summary>
        /// Writes nothing; the buyer address is already set through GetPartyInfo in BG_07.
        /// </summary>
        private void BG_08_Kupac_Adresa(InvoiceType i, Rac r)
        {

        }

        /// <summary>
        /// Sets the buyer contact e-mail and throws when the chosen partner has none.
        /// </summary>
        private void BG_09_Kupac_Kontakt(InvoiceType i, Rac r)
        {
            Partner buyer = ctx.Partner.Find(r.IDPartner_Racun);
            // When IDPod is 9999 the configured seller partner's e-mail is used in place of the
            // buyer's.
            if (Cfg.Instance.IDPod == 9999)
                buyer = ctx.Partner.Find(Cfg.Instance.IDPartnerPod);

            if (String.IsNullOrEmpty(buyer.Email))
            {
                throw new Exception("Partner " + buyer.Naziv + " mora imati mail adresu!");
            }

            i.AccountingCustomerParty.Party.Contact = new ContactType()
            {
                ElectronicMail = new ElectronicMailType() { Value = buyer.Email }
            };

        }
       
        private void BG_10_PrimateljPlacanja(InvoiceType i, Rac r)
        {

        }

        private void BG_11_PorezniZastupnikProdavatelja(InvoiceType i, Rac r)
        {

        }

        private void BG_12_PorezniZastupnikProdavatelja_Adresa(InvoiceType i, Rac r)
        {

        }

        private void BG_13_InformacijeOIsporuci(InvoiceType i, Rac r)
        {

        }
               
        /// <summary>
        /// Writes a one-day invoice period: both start and end are the delivery date DatIsporuke.
        /// </summary>
        private void BG_14_ObracunskoRazdoblje(InvoiceType i, Rac r)
        {

            DateTime from = r.DatIsporuke;
            DateTime to = r.DatIsporuke;
            
            i.InvoicePeriod = new PeriodType[]
            {
                new PeriodType()
                {
                    EndDate = new EndDateType() { Value = to },
                    StartDate = new StartDateType() { Value = from }
                }
            };
        }

        private void BG_15_DostavnaAdresa(InvoiceType i, Rac r)
        {

        }

        /// <summary>
        /// Writes one payment means with code 30, paid to the seller's IBAN, with a note naming the
        /// invoice number and a payment id built from the model and reference number.
        /// </summary>
        private void BG_16_UputeZaPlacanje(InvoiceType i, Rac r)
        {
            // The IBAN is the seller's entry with the highest Prioritet; a seller with no IBAN
            // entries makes First throw.
            i.PaymentMeans = new PaymentMeansType[]
            {
                new PaymentMeansType()
                {
                    PaymentMeansCode = new PaymentMeansCodeType()
                    {
                        Value = "30"
                    },
                    PayeeFinancialAccount = new FinancialAccountType()
                    {
                        ID = new IDType()
                        {
                            Value = seller.PartnerIBAN.OrderByDescending(x=>x.Prioritet).First().IBAN
                        }
                    }
                }
            };

            string pozivnaBrojPlacanja = r.Poziv;
            i.PaymentMeans[0].InstructionNote = new InstructionNoteType[]
            {
                new InstructionNoteType()
                {
                    Value = "Plaćanje po računu " + Data.SrcRac.FisklaniBroj(r)                    
                }
            };

            i.PaymentMeans[0].PaymentID = new PaymentIDType[]
            {
                new PaymentIDType()
                {
                    // Model and reference are joined after "HR" with one space, e.g. Model "01"
                    // and Poziv "123-45" give "HR01 123-45".
                    Value = "HR" + r.Model + " " + r.Poziv
                }
            };

        }

        private void BG_17_KreditniTransfer(InvoiceType i, Rac r)
        {

        }

        private void BG_18_InformacijeOKarticiZaPlacanje(InvoiceType i, Rac r)
        {

        }

        private void BG_19_IzravnoTerecenje(InvoiceType i, Rac r)
        {

        }

        /// <summary>
        /// Builds one document-level discount whose amount is the sum of all line discounts ValRab
        /// and whose base is the sum of all ValIzn, and adds it to allowanceHead for
        /// Glava_AddAllowances.
        /// </summary>
        private void BG_20_PopustiNaRaziniDokumenta(InvoiceType i, Rac r)
        {        
            AllowanceChargeType ct = new AllowanceChargeType()
            {
                ChargeIndicator = new ChargeIndicatorType()
                {
                    Value = false
                },
                Amount = new AmountType2()
                {
                    Value = r.RacDet.Sum(x => x.ValRab),
                    currencyID = EUR
                },
                BaseAmount = new BaseAmountType()
                {
                    Value = r.RacDet.Sum(x => x.ValIzn),
                    currencyID = EUR
                },
                AllowanceChargeReason =  new AllowanceChargeReasonType[]
                {
                    new AllowanceChargeReasonType()
                    {
                        Value = "Popust/Rabat"
                    }
                }
            };

            allowanceHead.Add(ct);
        }

        private void BG_21_TroskoviNaRaziniDokumenta(InvoiceType i, Rac r)
        {

        }

        /// <summary>
        /// Computes document totals from the lines: net is the sum of ValRac minus ValPor, gross is
        /// the sum of ValRac. E.g. lines (ValRac 125, ValPor 25) and (50, 0) give net 150 and gross
        /// 175.
        /// </summary>
        private void BG_22_UkupniIznosi(InvoiceType i, Rac r)
        {

            decimal taxExclusiveAmount = r.RacDet.Sum(x => x.ValRac - x.ValPor);
            decimal taxInclusiveAmount = r.RacDet.Sum(x => x.ValRac);

            // Line and tax-exclusive totals use the same net sum as the line amounts in BG_25;
            // allowance and charge totals are written as 0, and the payable amount equals the
            // gross sum.
            i.LegalMonetaryTotal = new MonetaryTotalType()
            {
                LineExtensionAmount = new LineExtensionAmountType()
                {
                    Value = taxExclusiveAmount,
                    currencyID = EUR
                },
                AllowanceTotalAmount = new AllowanceTotalAmountType()
                {
                    Value = 0,
                    currencyID = EUR
                },                
                ChargeTotalAmount = new ChargeTotalAmountType()
                {
                    Value = 0,
                    currencyID = EUR
                },                
                TaxExclusiveAmount = new TaxExclusiveAmountType()
                {
                    Value = taxExclusiveAmount,
                    currencyID = EUR
                },
                TaxInclusiveAmount = new TaxInclusiveAmountType()
                {
                    Value = taxInclusiveAmount,
                    currencyID = EUR
                },
                PayableAmount = new PayableAmountType()
                {
                    Value = taxInclusiveAmount,
                    currencyID = EUR
                }

            };
        }

        /// <summary>
        /// Writes one tax total and one subtotal per tax group from StavkePoreza, each with its
        /// rate, its category from DeterminePDV, and the group's tax and taxable amounts.
        /// </summary>
        private void BG_23_RaspodjelaPDVa(InvoiceType i, Rac r)
        {
            Dictionary<int, PorezItem> d = StavkePoreza(r);

            i.TaxTotal = new TaxTotalType[]
            {
                new TaxTotalType()
                {
                    TaxAmount = new TaxAmountType()
                    {
                        Value = d.Sum(x => x.Value.Porez),
                        currencyID = EUR
                    }
                }
            };

            TaxTotalType tt = i.TaxTotal[0];
            // Sized to the number of groups and filled in the dictionary's enumeration order,
            // using counter c as the slot.
            tt.TaxSubtotal = new TaxSubtotalType[d.Count()];

            int c = 0;
            foreach (KeyValuePair<int, PorezItem> kvp in d)
            {
                TaxSubtotalType tst = new TaxSubtotalType();
                tt.TaxSubtotal[c] = tst;

                // The description is passed only for the message of the exception thrown for an
                // unknown tax case.
                HRTaxItem taxItem = DeterminePDV(kvp.Value, "Rac ID:" + r.ID.ToString());

                tst.TaxCategory = new TaxCategoryType()
                {
                    Percent = new PercentType1()
                    {
                        Value = kvp.Value.Stopa
                    },
                    ID = new IDType()
                    {
                        Value = taxItem.ID
                    },                   
                    TaxScheme = new TaxSchemeType()
                    {
                        ID = new IDType()
                        {
                            Value = taxItem.SchemaName
                        }
                    }
                };

                if (!String.IsNullOrEmpty(taxItem.TaxExemptReason))
                {
                    tst.TaxCategory.TaxExemptionReason = new TaxExemptionReasonType[]
                    {
                        new TaxExemptionReasonType()
                        {
                            Value = taxItem.TaxExemptReason
                        }
                    };
                }

                tst.TaxAmount = new TaxAmountType()
                {
                    Value = kvp.Value.Porez,
                    currencyID = EUR
                };
                tst.TaxableAmount = new TaxableAmountType()
                {
                    Value = kvp.Value.Osnovica,
                    currencyID = EUR
                };

                c++;
            }
        }
        
        /// <summary>
        /// Attaches documents when attachDoc is true: slot 0 is the PDF of the invoice, followed by
        /// each attachment of this record whose extension is in the MIME list. With attachDoc false
        /// nothing is set.
        /// </summary>
        private void BG_24_DodatniPopratniDokumenti(InvoiceType i, Rac r, bool attachDoc)
        {
            List<RacPrilog> prilozi = ctx.RacPrilog.Where(IsFinaAllowedType).Where(x => x.IDRac == r.ID).ToList();

            // One slot for the PDF plus one per allowed attachment, e.g. two allowed files give an
            // array of three.
            int docsToAdd = 1 + prilozi.Count;

            if (attachDoc)
            {
                i.AdditionalDocumentReference = new DocumentReferenceType[docsToAdd];
                i.AdditionalDocumentReference[0] = AttachDoc(r);
                int prilogCter = 1;
                foreach (var prilog in prilozi)
                {
                    i.AdditionalDocumentReference[prilogCter] = AttachPrilog(r, prilog);
                    prilogCter++;
                }
                
            }

        }

        /// <summary>
        /// Accepts an attachment when its file extension, as returned by Path.GetExtension with the
        /// leading dot, matches an entry of the MIME list under CompareMimeTypes.
        /// </summary>
        private bool IsFinaAllowedType(RacPrilog r)
        {
            string ext = Path.GetExtension(r.Path);
            if(MIMEItem.GetMimeTypes().Any(x=>MIMEItem.CompareMimeTypes(x.Ext, ext)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds one invoice line per RacDet in collection order, then runs the line steps that
        /// fill tax category, item data and discounts. allowanceDetail is emptied before the first
        /// line and after each line, so a line carries only its own discounts.
        /// </summary>
        private void BG_25_Stavke(InvoiceType i, Rac r)
        {
            allowanceDetail.Clear();
            // Sized from the RacDet count, and counter c fills the slots in the same order as the
            // loop.
            i.InvoiceLine = new InvoiceLineType[r.RacDet.Count];
            int c = 0;
            foreach (RacDet s in r.RacDet)
            {
                Roba roba = ctx.Roba.Find(s.IDRoba);

                InvoiceLineType invoiceLine = new InvoiceLineType();

                i.InvoiceLine[c] = invoiceLine;

                invoiceLine.ID = new IDType()
                {
                    Value = s.Rbr.ToString()
                };

                invoiceLine.InvoicedQuantity = new InvoicedQuantityType()
                {
                    Value = s.KolRac,
                    unitCode = GetUOM(roba, s)
                };

                // Line net amount is ValRac minus ValPor, the same formula BG_22 sums for the
                // totals.
                invoiceLine.LineExtensionAmount = new LineExtensionAmountType()
                {
                    Value = (s.ValRac - s.ValPor),
                    currencyID = EUR
                };

                // Unit price Cijena is given per one unit, with the same unit code as the
                // quantity.
                invoiceLine.Price = new PriceType()
                {
                    PriceAmount = new PriceAmountType()
                    {
                        Value = s.Cijena,
                        currencyID = EUR
                    },
                    BaseQuantity = new BaseQuantityType()
                    {
                        Value = 1,
                        unitCode = GetUOM(roba, s)
                    }
                };

                if (!String.IsNullOrEmpty(s.Napomena))
                {
                    invoiceLine.Note = new NoteType[]
                    {
                        new NoteType()
                        {
                            Value = s.Napomena
                        }

                    };
                }

                // Item must exist before BG_30 and BG_31, which write into line.Item.
                ItemType item = new ItemType();
                invoiceLine.Item = item;

                BG_26_ObracunskoRazdobljeStavke(invoiceLine, s);
                BG_27_PopustiNaStavkuRacuna(invoiceLine, s);
                BG_28_Troskovi_na_Stavku(invoiceLine, s, r.RacDet);
                BG_30_PDV_na_Stavku(invoiceLine, s);
                BG_31_InformacijeOArtiklu(invoiceLine, roba);                
                BG_32_AtributiArtikla(invoiceLine, s);

                // Must come after BG_27, which is the step that adds the line's discount to
                // allowanceDetail.
                Stavka_AddAlowances(invoiceLine);
                allowanceDetail.Clear();

                c++;
            }



        }

        private void BG_26_ObracunskoRazdobljeStavke(InvoiceLineType line, RacDet r)
        {

        }

        /// <summary>
        /// Adds a discount for the line when ValRab is not zero: amount ValRab, base ValIzn, factor
        /// RabStopa, plus a tax category for the line from DeterminePDVLine.
        /// </summary>
        private void BG_27_PopustiNaStavkuRacuna(InvoiceLineType line, RacDet r)
        {
            if (r.ValRab == 0m)
                return;
            
            AllowanceChargeType ct = new AllowanceChargeType()
            {
                ChargeIndicator = new ChargeIndicatorType()
                {
                    Value = false
                },
                Amount = new AmountType2()
                {
                    Value = r.ValRab,
                    currencyID = EUR
                },
                BaseAmount = new BaseAmountType()
                {
                    Value = r.ValIzn,
                    currencyID = EUR
                },
                MultiplierFactorNumeric = new MultiplierFactorNumericType()
                {
                    Value = r.RabStopa
                },
                AllowanceChargeReason = new AllowanceChargeReasonType[]
                {
                    new AllowanceChargeReasonType()
                    {
                        Value = "Popust/Rabat"
                    }
                }
            };

            HRTaxItem taxItem = DeterminePDVLine(r, "Stavka:" + r.Rbr.ToString());

            ct.TaxCategory = new TaxCategoryType[]
            {
                new TaxCategoryType()
                {
                    ID = new IDType()
                    {
                        Value = taxItem.ID
                    },
                    TaxScheme = new TaxSchemeType()
                    {
                        ID = new IDType()
                        {
                            Value = taxItem.SchemaName
                        }
                    },
                    Percent = new PercentType1()
                    {
                        Value = r.PorStopa
                    }

                }
            };


            allowanceDetail.Add(ct);

        }

        private void BG_28_Troskovi_na_Stavku(InvoiceLineType line, RacDet s, IEnumerable<RacDet> stavke)
        {

        }

        private void BG_29_DetaljiOCijeni(InvoiceLineType line, Rac r)
        {

        }

        /// <summary>
        /// Writes the item's tax category from DeterminePDVLine with the line's rate PorStopa,
        /// adding the exemption reason only when the chosen category has one.
        /// </summary>
        private void BG_30_PDV_na_Stavku(InvoiceLineType line, RacDet s)
        {
            HRTaxItem taxItem = DeterminePDVLine(s, "Stavka:" + s.Rbr.ToString());

            line.Item.ClassifiedTaxCategory = new TaxCategoryType[]
            {
                new TaxCategoryType()
                {
                    ID = new IDType()
                    {
                        Value = taxItem.ID
                    },
                    Percent = new PercentType1()
                    {
                        Value = s.PorStopa
                    },
                    TaxScheme = new TaxSchemeType()
                    {
                        ID = new IDType()
                        {
                            Value = taxItem.SchemaName
                        }
                    }
                }
            };

            if (!String.IsNullOrEmpty(taxItem.TaxExemptReason))
            {
                line.Item.ClassifiedTaxCategory[0].TaxExemptionReason = new TaxExemptionReasonType[]
                {
                    new TaxExemptionReasonType()
                    {
                        Value = taxItem.TaxExemptReason
                    }
                };
            }
            
        }

        /// <summary>
        /// Writes the trimmed goods name and an "EAN" item property; goods without an EAN get a
        /// fixed fallback value.
        /// </summary>
        private void BG_31_InformacijeOArtiklu(InvoiceLineType line, Roba roba)
        {
            line.Item.Name = new NameType1()
            {
                Value = roba.Naziv.Trim()
            };

            string eanNumber = roba.EAN;
            if (String.IsNullOrEmpty(roba.EAN))
                eanNumber = "1111111111116";

            line.Item.AdditionalItemProperty = new ItemPropertyType[]
            {
                new ItemPropertyType()
                {
                    Name = new NameType1()
                    {
                        Value = "EAN"
                    },
                    Value = new PrilaRen.Models.UBL.ValueType()
                    {
                        Value = eanNumber
                    }
                }
            };

        }

        private void BG_32_AtributiArtikla(InvoiceLineType line, RacDet s)
        {


        }

        /// <summary>
        /// Copies the collected line discounts into the line's AllowanceCharge array in list order;
        /// with none collected the line keeps no array.
        /// </summary>
        private void Stavka_AddAlowances(InvoiceLineType line)
        {
            if (allowanceDetail.Count == 0)
                return;

            line.AllowanceCharge = new AllowanceChargeType[allowanceDetail.Count];
            int cter = 0;
            foreach(var ac in allowanceDetail)
            {
                line.AllowanceCharge[cter] = ac;
                cter++;
            }

        }

        /// <summary>
        /// Copies the collected document discounts into the invoice's AllowanceCharge array in list
        /// order; with none collected the invoice keeps no array.
        /// </summary>
        private void Glava_AddAllowances(InvoiceType i)
        {
            if (allowanceHead.Count == 0)
                return;


            i.AllowanceCharge = new AllowanceChargeType[allowanceHead.Count];
            int cter = 0;
            foreach (var ac in allowanceHead)
            {
                i.AllowanceCharge[cter] = ac;
                cter++;
            }
        }


        #region HELPER FUNCTIONS

        private void AddUblExtensions(InvoiceType i, Partner seller)
        {
                
        }
        
        /// <summary>
        /// Starts from an empty InvoiceType; the BG_ steps of Map fill every part of it.
        /// </summary>
        private InvoiceType CreateOtgoingInvoice(Partner sellerPdv, Partner buyer, int idRac)
        {
            return new InvoiceType();
        }


        /// <summary>
        /// Packs the record's attachments into one zip through PackAttach and embeds it as base64
        /// application/zip, named after the zip file; an empty path from the packer throws.
        /// </summary>
        private DocumentReferenceType AttachPrilozi(Rac r)
        {
            string zipPath= PackAttach.PackAttachToZip(r.ID);
            if (zipPath.Trim().Length == 0)
                throw new Exception($"Račun ID:{r.ID} ima privitke koji ne postoje na disku. E-račun neće biti kreiran dok ne obrišete nepostojeće privitke.");

            byte[] zipBytes = File.ReadAllBytes(zipPath);

            DocumentReferenceType dr = new DocumentReferenceType();            
            dr.ID = new IDType() { Value = Path.GetFileNameWithoutExtension(zipPath) };
            dr.IssueDate = new IssueDateType() { Value = DateTime.Now };

            dr.Attachment = new AttachmentType()
            {
                EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObjectType()
                {
                    mimeCode = "application/zip",
                    encodingCode = "base64",
                    filename = Path.GetFileName(zipPath),
                    Value = zipBytes
                }
            };

            return dr;
        }

        /// <summary>
        /// Reads the whole file into memory and embeds it as base64, named after the file and typed
        /// with the MIME entry that matches its upper-cased extension.
        /// </summary>
        private DocumentReferenceType AttachPrilog(Rac r, RacPrilog f)
        {
            byte[] fileBytes = File.ReadAllBytes(f.Path);

            DocumentReferenceType dr = new DocumentReferenceType();
            dr.ID = new IDType() { Value = Path.GetFileNameWithoutExtension(f.Path) };
            dr.IssueDate = new IssueDateType() { Value = DateTime.Now };
            string ext = Path.GetExtension(f.Path).ToUpper();
            dr.Attachment = new AttachmentType()
            {
                EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObjectType()
                {
                    mimeCode = MIMEItem.GetMimeTypes().Where(x=>MIMEItem.CompareMimeTypes(x.Ext, ext)).FirstOrDefault().MIMETypeName,
                    encodingCode = "base64",
                    filename = Path.GetFileName(f.Path),
                    Value = fileBytes
                }
            };

            return dr;
        }

        /// <summary>
        /// Renders the invoice to a PDF through ReportSources.Racun, which returns the file path by
        /// ref, and embeds that file as base64 application/pdf named after it.
        /// </summary>
        private DocumentReferenceType AttachDoc(Rac r)
        {
            ReportSources rs = new ReportSources();
            string pathPdf = "";
            rs.Racun(new List<int>() { r.ID }, ReportOutput.Email, ref pathPdf, (VSDoc)r.VS, ReportType.PDF);
            byte[] fileBytes = File.ReadAllBytes(pathPdf);

            DocumentReferenceType dr = new DocumentReferenceType();
            dr.ID = new IDType() { Value = Path.GetFileNameWithoutExtension(pathPdf) };
            dr.IssueDate = new IssueDateType() { Value = DateTime.Now };
            
            dr.Attachment = new AttachmentType()
            {
                EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObjectType()
                {
                    mimeCode = "application/pdf",
                    encodingCode = "base64",
                    filename = Path.GetFileName(pathPdf),
                    Value = fileBytes
                }
            };

            return dr;
        }

        /// <summary>
        /// Chooses the tax category for a whole tax group. Non-zero tax gives S; zero tax, PORTIP
        /// Skip and rate 0 gives E; zero tax and rate 0 otherwise gives O; anything else, such as a
        /// 25% group whose tax sums to 0, throws.
        /// </summary>
        private HRTaxItem DeterminePDV(PorezItem i, string desc)
        {
            if(i.Porez != 0)
            {
                return taxItem[HRTaxType.Standard_PDV];
            }
            else if(i.Porez == 0 && i.PORTIP == PORTIP.Skip && i.Stopa == 0.00m)
            {
                // The returned object is the shared map entry; its exemption reason is overwritten
                // with the group's Kod on every call, and the caller copies the string out at
                // once.
                HRTaxItem taxItem = this.taxItem[HRTaxType.Oslobodjeno];
                taxItem.TaxExemptReason = i.Kod;
                return taxItem;
            }
            else if (i.Porez == 0 && i.Stopa == 0.00m)
            {
                HRTaxItem taxItem = this.taxItem[HRTaxType.Neoporezivo];
                taxItem.TaxExemptReason = i.Kod;
                return taxItem;
            }

            throw new Exception($"Nedefiniran tip poreza {desc} {i}");
        }

        /// <summary>
        /// Same decision as DeterminePDV but for one line: non-zero ValPor gives S without a tax
        /// row lookup; otherwise the PorezDet row decides between E (PORTIP 0 and rate 0) and O
        /// (rate 0), with the row's Napomena as the reason. Zero tax at a non-zero rate throws.
        /// </summary>
        private HRTaxItem DeterminePDVLine(RacDet i, string desc)
        {
            if(i.ValPor != 0)
            {
                return taxItem[HRTaxType.Standard_PDV];
            }
            PorezDet pd = ctx.PorezDet.Find(i.IDPorDet);
            if (i.ValPor == 0 && pd.PORTIP == 0 && i.PorStopa == 0.00m)
            {
                HRTaxItem taxItem = this.taxItem[HRTaxType.Oslobodjeno];
                taxItem.TaxExemptReason = pd.Napomena;
                return taxItem;
            }
            else if (i.ValPor == 0 && i.PorStopa == 0.00m)
            {
                HRTaxItem taxItem = this.taxItem[HRTaxType.Neoporezivo];
                taxItem.TaxExemptReason = pd.Napomena;
                return taxItem;
            }

            throw new Exception($"Nedefiniran tip poreza {desc} {i}");
        }

        /// <summary>
        /// Builds the party block for a partner: legal entity with trimmed name and OIB, postal
        /// address from GetAdresa, and party name.
        /// </summary>
        private PartyType GetPartyInfo(int idPartner)
        {
            Partner p = ctx.Partner.Find(idPartner);

            PartyLegalEntityType pt = new PartyLegalEntityType();
            pt = new PartyLegalEntityType()
            {
                RegistrationName = new RegistrationNameType() { Value = p.Naziv.Trim() },
                CompanyID = new CompanyIDType() { Value = p.OIB }
                
            };

            PartyType pm = new PartyType() {  PartyLegalEntity = new PartyLegalEntityType []{pt}, PostalAddress = GetAdresa(p) };

            pm.PartyName = new PartyNameType[] { new PartyNameType() { Name = new NameType1() { Value = p.Naziv.Trim() } } };

            return pm;

        }

        /// <summary>
        /// Builds the postal address with country HR and a single address line made of street,
        /// house number, postal code and place. The house number is the last word of Ulica when,
        /// after trailing a, b, c and dots are trimmed, it parses as an integer; the untrimmed word
        /// is kept.
        /// </summary>
        private AddressType GetAdresa(Partner partner)
        {
            string[] adresaTokens = partner.Ulica.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries);

            char[] charsToTrimEnd = { 'a', 'b', 'c', '.', 'b' };
            string kbrStan = "";
            if (adresaTokens.Length > 1)
            {
                // E.g. "Ilica 12b" gives "12", which parses, so kbrStan is "12b"; "Trg Bana" gives
                // "Ban", which does not parse, so it stays empty; a one-word street is never
                // tested.
                kbrStan = adresaTokens[adresaTokens.Length - 1].TrimEnd(charsToTrimEnd);
                int kbr;
                if (!int.TryParse(kbrStan, out kbr))
                {
                    kbrStan = "";
                }
                else
                {
                    kbrStan = adresaTokens[adresaTokens.Length - 1];
                }
            }               

            AddressType a = new AddressType()
            {
                StreetName = new StreetNameType() { Value = partner.Ulica.Trim() },
                CityName = new CityNameType() { Value = partner.Mjesto.Trim() },
                PostalZone = new PostalZoneType() { Value = partner.PTT.ToString().Trim() },                
                Country = new CountryType()
                {
                    IdentificationCode = new IdentificationCodeType() { Value = "HR" }
                },
            };

            a.AddressLine = new AddressLineType[]
            {
                new AddressLineType()
                {
                    Line = new LineType()
                    {
                        Value = partner.Ulica.Trim() + " " + kbrStan + ", " + partner.PTT.ToString() + " " + partner.Mjesto.Trim()
                    }
                }
            };

            return a;
        }

        /// <summary>
        /// Codes written for one tax category: ID is the category code, SchemaName the tax scheme,
        /// and TaxExemptReason is set per lookup by DeterminePDV and DeterminePDVLine.
        /// </summary>
        class HRTaxItem
        {
            public string ID { get; set; }
            public string Name { get; set; }
            public string TaxTypeCode { get; set; }
            public string TaxExemptReason { get; set; }
            public string SchemaName { get; set; }
        }

        /// <summary>
        /// Groups the lines by tax row IDPorDet, summing tax (ValPor) and taxable base (ValRac
        /// minus ValPor) per group and taking rate, type and note text from the PorezDet row.
        /// Throws when two lines with the same rate key point to different IDPorez values.
        /// </summary>
        Dictionary<int, PorezItem> StavkePoreza(Rac r)
        {
            Dictionary<int, PorezItem> d = new Dictionary<int, PorezItem>();
            Dictionary<string, int> dStavka = new Dictionary<string, int>();
            foreach (RacDet s in r.RacDet)
            {
                if (!d.ContainsKey(s.IDPorDet))
                {
                    d.Add(s.IDPorDet, new PorezItem());
                }

                PorezDet poreziDetalji = ctx.PorezDet.Find(s.IDPorDet);

                // The key lets different tax rows share one rate only when they belong to the same
                // IDPorez; e.g. two 25% rows with IDPorez 1 and 2 give the same key and stop the
                // mapping.
                string stavkaKey = GetKey_PorezStavka(s, poreziDetalji);
                if(!dStavka.ContainsKey(stavkaKey))
                {
                    dStavka.Add(stavkaKey, poreziDetalji.IDPorez);
                }
                else if(dStavka[stavkaKey] != poreziDetalji.IDPorez)
                {
                    throw new Exception($"Dva poreza s istom stopom, a različitom ID vrijendostima {dStavka[stavkaKey]} <=> {poreziDetalji.IDPorez}");
                }

                PorezItem pItem = d[s.IDPorDet];
                pItem.Kod = poreziDetalji.Napomena;
                pItem.Stopa = poreziDetalji.Stopa;
                pItem.PORTIP = (PORTIP)poreziDetalji.PORTIP;
                // Sums accumulate over every line of the group; rate, type and note are reassigned
                // per line from the same PorezDet row, so they end with the same values.
                pItem.Porez += s.ValPor;
                pItem.Osnovica += (s.ValRac - s.ValPor);
                
            }

            return d;

        }

        /// <summary>
        /// Key of a line's rate: the rate alone when it is non-zero, the rate and the PorezDet type
        /// joined by "/" when it is zero, so zero-rate rows of different types do not clash.
        /// </summary>
        string GetKey_PorezStavka(RacDet s, PorezDet d)
        {
            if (s.PorStopa == 0)
            {
                return String.Format("{0}/{1}", s.PorStopa, d.PORTIP);
            }
            else
            {
                return String.Format("{0}", s.PorStopa);
            }
        }

        /// <summary>
        /// Translates the goods unit code JM into a UN/ECE unit code, e.g. JM 3 gives KGM and JM 2
        /// gives H87; any code not in the table, such as 7, throws with the line in the message.
        /// </summary>
        string GetUOM(Roba roba, RacDet s)
        {
            Dictionary<int, string> jmDict = new Dictionary<int, string>();
            jmDict.Add(1, "LTR");
            jmDict.Add(2, "H87");
            jmDict.Add(3, "KGM");
            jmDict.Add(4, "MTR");
            jmDict.Add(5, "MTK");
            jmDict.Add(6, "TNE");
            jmDict.Add(10, "DAY");
            jmDict.Add(11, "HUR");
            jmDict.Add(15, "MTQ");
            if (jmDict.ContainsKey(roba.JM))
            {
                return jmDict[roba.JM];
            }
            else
                throw new Exception($"Nema JM {roba.JM}, Stavka {s}");
            

            /*
            Kg	KGM
            M	MTR
            M2	MTK
            Dan	DAY
            L 	LTR
            Sat	HUR
            m3	MTQ
            t 	TNE
            kom	H87       
             
             */


        }

        /// <summary>
        /// Serializes the invoice to XML with the cbc, cac and ext prefixes bound to the UBL 2
        /// namespaces and saves it under fileName through XmlUtil.
        /// </summary>
        public void SaveERacToFile(string fileName, InvoiceType invoice)
        {
            List<KeyValuePair<string, string>> ns = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"),
                new KeyValuePair<string, string>("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"),
                new KeyValuePair<string, string>("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2"),
            };        

            XmlDocument invoiceNode = XmlUtil.CreateXmlDoc<InvoiceType>(invoice, ns);            

            XmlUtil.SaveXMLFile(fileName, invoiceNode);
        }
        #endregion



    }
}
