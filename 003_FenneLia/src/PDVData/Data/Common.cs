/*
 * Builds the shared pieces of several electronic tax forms and provides table helpers for the form
 * builders. A MetaData instance carries the taxpayer, period and document details. The Metadata*
 * methods copy its document fields into each form schema's metadata block. The Zaglavlje* methods
 * copy its period, taxpayer and preparer fields into that schema's header. A builder such as
 * ObrPDV creates one MetaData and passes it to the Metadata* and Zaglavlje* methods of the same
 * schema. It then fills the body from DataTables summed through PorezPoStopi and PorezUkupno, or
 * grouped with CountByVat and GetVAT, and ToFile writes the finished form object as XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FenneLia.PDVData.Data
{
    /// <summary>
    /// Holds everything a form builder needs besides the tax amounts: document metadata, filing
    /// period, taxpayer identity and address, the preparer's name, carried-over amounts and further
    /// settings. The constructor fills only the period and the document metadata; the caller sets
    /// every other member afterwards.
    /// </summary>
    [Serializable]
    class MetaData
    {
        public const int CommandTimeout = 400;
        public string OIB { get; set; }
        public string Naziv { get; set; }
        public string Naslov { get; set; }
        /// <summary>
        /// Computed on each read from Ime and Prezime joined by one space, so it reflects later
        /// changes to either; with both unset it yields a single space, because concatenation
        /// treats null as empty.
        /// </summary>
        public string Autor { get { return Ime + " " + Prezime; } }
        public DateTime Datum { get; set; }
        public string Identifikator { get; set; }
        public string Uskladjenost { get; set; }
        public string Adresant { get; set; }
        public string PodrucjeDjelatnosti { get; set; }
        public string SifraDjelatnosti { get; set; }
        public string Ime { get; set; }
        public string Prezime { get; set; }
        public string Broj { get; set; }
        public string Mjesto { get; set; }
        public string Ulica { get; set; }
        /// <summary>
        /// A public field rather than a property, initialised to an empty string so the headers
        /// that copy it get "" rather than null unless a caller assigns null.
        /// </summary>
        public string Ispostava = "";
        public DateTime Od { get; set; }
        public DateTime Do { get; set; }
        /// <summary>
        /// ViseUplaceno, Povrat, Predujam and Ustup are copied unchanged into the PDV form body by
        /// ObrPDV.KreirajObrazac.
        /// </summary>
        public decimal ViseUplaceno { get; set; }
        public decimal OdbitakPretporeza { get; set; }
        public decimal Povrat { get; set; }
        public decimal Predujam { get; set; }
        public decimal Ustup { get; set; }
        public string Connection { get; set; }
        public string Prefix { get; set; }
        public int Firma { get; set; }
        public string Direktorij { get; set; }

        /// <summary>
        /// Sets the period from _od and _do and stamps the document. Datum is the local time of
        /// construction and Identifikator is a new GUID string, so every MetaData instance, and
        /// every form built from a fresh one, gets its own identifier. imeObrasca becomes the
        /// conformance value, which ObrPDV and ObrPDV_S overwrite on the built metadata.
        /// </summary>
        public MetaData(string imeObrasca, DateTime _od, DateTime _do)
        {
            Od = _od;
            Do = _do;
            Naslov = "Prijava poreza na dodanu vrijednost";
            Datum = DateTime.Now;
            Identifikator = Guid.NewGuid().ToString();
            Uskladjenost = imeObrasca;
            Adresant = "Ministarstvo financija,Porezna uprava, Zagreb";
        }
    }
    class Common
    {
        public Common()
        {

        }
        /// <summary>
        /// Maps MetaData onto the PDV schema's metadata block, wrapping each value in that schema's
        /// own element type. Language, format and type are fixed here rather than taken from meta.
        /// The other Metadata* methods repeat this mapping for their schemas, so a change to the
        /// shared fields has to be made in each of them.
        /// </summary>
        public PUPDV2015.sPDVmetapodaci MetadataPDV(MetaData meta)
        {
            return new PUPDV2015.sPDVmetapodaci
            {
                Naslov = new PUPDV2015.sNaslovTemeljni { Value = meta.Naslov },
                Autor = new PUPDV2015.sAutorTemeljni { Value = meta.Autor },
                Datum = new PUPDV2015.sDatumTemeljni { Value = meta.Datum },
                Jezik = new PUPDV2015.sJezikTemeljni { Value = PUPDV2015.tJezik.hrHR }, //Croatian (Croatia)
                Identifikator = new PUPDV2015.sIdentifikatorTemeljni { Value = meta.Identifikator },
                Uskladjenost = new PUPDV2015.sUskladjenost { Value = meta.Uskladjenost },
                Adresant = new PUPDV2015.sAdresantTemeljni { Value = meta.Adresant },
                Format = new PUPDV2015.sFormatTemeljni { Value = PUPDV2015.tFormat.textxml },
                Tip = new PUPDV2015.sTipTemeljni { Value = PUPDV2015.tTip.Elektroničkiobrazac }
            };
        }
        /// <summary>
        /// Same mapping as MetadataPDV, for the PDVS schema; its element classes are separate
        /// types, so the PDV builder cannot produce them.
        /// </summary>
        public PUPDVS.sPDVSmetapodaci MetadataPDVS(MetaData meta)
        {
            return new PUPDVS.sPDVSmetapodaci
            {
                Naslov = new PUPDVS.sNaslovTemeljni { Value = meta.Naslov },
                Autor = new PUPDVS.sAutorTemeljni { Value = meta.Autor },
                Datum = new PUPDVS.sDatumTemeljni { Value = meta.Datum },
                Jezik = new PUPDVS.sJezikTemeljni { Value = PUPDVS.tJezik.hrHR }, // Croatian (Croatia)
                Identifikator = new PUPDVS.sIdentifikatorTemeljni { Value = meta.Identifikator },
                Uskladjenost = new PUPDVS.sUskladjenost { Value = meta.Uskladjenost },
                Adresant = new PUPDVS.sAdresantTemeljni { Value = meta.Adresant },
                Format = new PUPDVS.sFormatTemeljni { Value = PUPDVS.tFormat.textxml },
                Tip = new PUPDVS.sTipTemeljni { Value = PUPDVS.tTip.Elektroničkiobrazac }
            };
        }

        /// <summary>
        /// Same mapping for the ZP schema.
        /// </summary>
        public PUZP.sZPmetapodaci MetadataZP(MetaData meta)
        {
            return new PUZP.sZPmetapodaci
            {
                Naslov = new PUZP.sNaslovTemeljni { Value = meta.Naslov },
                Autor = new PUZP.sAutorTemeljni { Value = meta.Autor },
                Datum = new PUZP.sDatumTemeljni { Value = meta.Datum },
                Jezik = new PUZP.sJezikTemeljni { Value = PUZP.tJezik.hrHR }, // Croatian (Croatia)
                Identifikator = new PUZP.sIdentifikatorTemeljni { Value = meta.Identifikator },
                Uskladjenost = new PUZP.sUskladjenost { Value = meta.Uskladjenost },
                Adresant = new PUZP.sAdresantTemeljni { Value = meta.Adresant },
                Format = new PUZP.sFormatTemeljni { Value = PUZP.tFormat.textxml },
                Tip = new PUZP.sTipTemeljni { Value = PUZP.tTip.Elektroničkiobrazac }
            };
        }

        /// <summary>
        /// Same mapping for the PPO schema; only the metadata type name differs.
        /// </summary>
        public PUPPO.sPPO20132014metapodaci MetadataPPO(MetaData meta)
        {
            return new PUPPO.sPPO20132014metapodaci
            {
                Naslov = new PUPPO.sNaslovTemeljni { Value = meta.Naslov },
                Autor = new PUPPO.sAutorTemeljni { Value = meta.Autor },
                Datum = new PUPPO.sDatumTemeljni { Value = meta.Datum },
                Jezik = new PUPPO.sJezikTemeljni { Value = PUPPO.tJezik.hrHR }, // Croatian (Croatia)
                Identifikator = new PUPPO.sIdentifikatorTemeljni { Value = meta.Identifikator },
                Uskladjenost = new PUPPO.sUskladjenost { Value = meta.Uskladjenost },
                Adresant = new PUPPO.sAdresantTemeljni { Value = meta.Adresant },
                Format = new PUPPO.sFormatTemeljni { Value = PUPPO.tFormat.textxml },
                Tip = new PUPPO.sTipTemeljni { Value = PUPPO.tTip.Elektroničkiobrazac }
            };
        }

        /// <summary>
        /// Same mapping for the URA schema.
        /// </summary>
        public URA.sURAmetapodaci MetadataURA(MetaData meta)
        {
            return new URA.sURAmetapodaci
            {
                Naslov = new URA.sNaslovTemeljni { Value = meta.Naslov },
                Autor = new URA.sAutorTemeljni { Value = meta.Autor },
                Datum = new URA.sDatumTemeljni { Value = meta.Datum },
                Jezik = new URA.sJezikTemeljni { Value = URA.tJezik.hrHR }, // Croatian (Croatia)
                Identifikator = new URA.sIdentifikatorTemeljni { Value = meta.Identifikator },
                Uskladjenost = new URA.sUskladjenost { Value = meta.Uskladjenost },
                Adresant = new URA.sAdresantTemeljni { Value = meta.Adresant },
                Format = new URA.sFormatTemeljni { Value = URA.tFormat.textxml },
                Tip = new URA.sTipTemeljni { Value = URA.tTip.Elektroničkiobrazac }
            };
        }

        /// <summary>
        /// Builds the PDV header from the period, taxpayer, address and preparer fields of meta.
        /// </summary>
        public PUPDV2015.sZaglavlje ZaglavljePDV(MetaData meta)
        {
            PUPDV2015.sZaglavlje zaglavlje = new PUPDV2015.sZaglavlje();
            zaglavlje.Razdoblje = new PUPDV2015.sRazdoblje
            {
                DatumOd = meta.Od,
                DatumDo = meta.Do
            };

            zaglavlje.Obveznik = new PUPDV2015.sPoslovniSubjektProsireno();
            // Items and ItemsElementName are parallel arrays read by XmlSerializer's choice
            // mechanism: ItemsElementName[0] tells the serializer to write Items[0] as the Naziv
            // element, so both arrays must line up position by position.
            zaglavlje.Obveznik.Items = new string[1];
            zaglavlje.Obveznik.Items[0] = meta.Naziv;
            zaglavlje.Obveznik.ItemsElementName = new PUPDV2015.ItemsChoiceType[1];
            zaglavlje.Obveznik.ItemsElementName[0] = PUPDV2015.ItemsChoiceType.Naziv;
            // The single Item/ItemElementName pair works the same way and marks the OIB value as
            // the OIB element.
            zaglavlje.Obveznik.Item = meta.OIB;
            zaglavlje.Obveznik.ItemElementName = PUPDV2015.ItemChoiceType.OIB;
            zaglavlje.Obveznik.Adresa = new PUPDV2015.sAdresa
            {
                Broj = meta.Broj,
                Mjesto = meta.Mjesto,
                Ulica = meta.Ulica
            };
            zaglavlje.ObracunSastavio = new PUPDV2015.sObracunSastavio
            {
                Ime = meta.Ime,
                Prezime = meta.Prezime
            };
            // Copies the Ispostava field, an empty string unless the caller changed it.
            zaglavlje.Ispostava = meta.Ispostava;
            return zaglavlje;
        }

        /// <summary>
        /// Same header as ZaglavljePDV for the PDVS schema, except that this schema exposes OIB as
        /// a plain property instead of a choice item.
        /// </summary>
        public PUPDVS.sZaglavlje ZaglavljePDVS(MetaData meta)
        {
            PUPDVS.sZaglavlje zaglavlje = new PUPDVS.sZaglavlje();
            zaglavlje.Razdoblje = new PUPDVS.sRazdoblje
            {
                DatumOd = meta.Od,
                DatumDo = meta.Do
            };
            zaglavlje.Obveznik = new PUPDVS.sPoslovniSubjektProsireno();
            zaglavlje.Obveznik.Items = new string[1];
            zaglavlje.Obveznik.ItemsElementName = new PUPDVS.ItemsChoiceType[1];
            zaglavlje.Obveznik.Items[0] = meta.Naziv;
            zaglavlje.Obveznik.ItemsElementName[0] = PUPDVS.ItemsChoiceType.Naziv;
            zaglavlje.Obveznik.OIB = meta.OIB;
            zaglavlje.Obveznik.Adresa = new PUPDVS.sAdresa
            {
                Broj = meta.Broj,
                Mjesto = meta.Mjesto,
                Ulica = meta.Ulica
            };

            zaglavlje.ObracunSastavio = new PUPDVS.sObracunSastavio
            {
                Ime = meta.Ime,
                Prezime = meta.Prezime
            };
            zaglavlje.Ispostava = meta.Ispostava;
            return zaglavlje;
        }

        /// <summary>
        /// ZP header, built like ZaglavljePDVS with OIB as a plain property.
        /// </summary>
        public PUZP.sZaglavlje ZaglavljeZP(MetaData meta)
        {
            PUZP.sZaglavlje zaglavlje = new PUZP.sZaglavlje();
            zaglavlje.Razdoblje = new PUZP.sRazdoblje
            {
                DatumOd = meta.Od,
                DatumDo = meta.Do
            };
            zaglavlje.Obveznik = new PUZP.sPoslovniSubjektProsireno();
            zaglavlje.Obveznik.Items = new string[1];
            zaglavlje.Obveznik.ItemsElementName = new PUZP.ItemsChoiceType[1];
            zaglavlje.Obveznik.Items[0] = meta.Naziv;
            zaglavlje.Obveznik.ItemsElementName[0] = PUZP.ItemsChoiceType.Naziv;
            zaglavlje.Obveznik.OIB = meta.OIB;
            zaglavlje.Obveznik.Adresa = new PUZP.sAdresa
            {
                Broj = meta.Broj,
                Mjesto = meta.Mjesto,
                Ulica = meta.Ulica
            };
            zaglavlje.ObracunSastavio = new PUZP.sObracunSastavio
            {
                Ime = meta.Ime,
                Prezime = meta.Prezime
            };
            zaglavlje.Ispostava = meta.Ispostava;
            return zaglavlje;
        }

        /// <summary>
        /// PPO header with the same fields as ZaglavljePDV; the OIB goes into Item.
        /// </summary>
        public PUPPO.sZaglavlje ZaglavljePPO(MetaData meta)
        {
            PUPPO.sZaglavlje zaglavlje = new PUPPO.sZaglavlje();
            zaglavlje.Razdoblje = new PUPPO.sRazdoblje
            {
                DatumOd = meta.Od,
                DatumDo = meta.Do
            };

            zaglavlje.Obveznik = new PUPPO.sPoslovniSubjektProsireno();
            zaglavlje.Obveznik.Items = new string[1];
            zaglavlje.Obveznik.ItemsElementName = new PUPPO.ItemsChoiceType[1];
            zaglavlje.Obveznik.Items[0] = meta.Naziv;
            zaglavlje.Obveznik.ItemsElementName[0] = PUPPO.ItemsChoiceType.Naziv;
            zaglavlje.Obveznik.Item = meta.OIB;
            zaglavlje.Obveznik.Adresa = new PUPPO.sAdresa
            {
                Broj = meta.Broj,
                Mjesto = meta.Mjesto,
                Ulica = meta.Ulica
            };

            zaglavlje.ObracunSastavio = new PUPPO.sObracunSastavio
            {
                Ime = meta.Ime,
                Prezime = meta.Prezime
            };
            zaglavlje.Ispostava = meta.Ispostava;
            return zaglavlje;
        }

        /// <summary>
        /// URA header. Here the taxpayer type is sPorezniObveznik and the preparer type is
        /// sIspunjavatelj. Instead of Ispostava, it carries the activity code and activity area on
        /// the taxpayer.
        /// </summary>
        public URA.sZaglavlje ZaglavljeURA(MetaData meta)
        {
            URA.sZaglavlje zaglavlje = new URA.sZaglavlje();
            zaglavlje.Razdoblje = new URA.sRazdoblje
            {
                DatumOd = meta.Od,
                DatumDo = meta.Do
            };

            zaglavlje.Obveznik = new URA.sPorezniObveznik();
            zaglavlje.Obveznik.Items = new string[1];
            zaglavlje.Obveznik.ItemsElementName = new URA.ItemsChoiceType[1];
            zaglavlje.Obveznik.Items[0] = meta.Naziv;
            zaglavlje.Obveznik.ItemsElementName[0] = URA.ItemsChoiceType.Naziv;
            zaglavlje.Obveznik.Item = meta.OIB;
            zaglavlje.Obveznik.Adresa = new URA.sAdresa
            {
                Broj = meta.Broj,
                Mjesto = meta.Mjesto,
                Ulica = meta.Ulica
            };

            zaglavlje.ObracunSastavio = new URA.sIspunjavatelj
            {
                Ime = meta.Ime,
                Prezime = meta.Prezime
            };
            zaglavlje.Obveznik.SifraDjelatnosti = meta.SifraDjelatnosti;
            zaglavlje.Obveznik.PodrucjeDjelatnosti = meta.PodrucjeDjelatnosti;
            return zaglavlje;
        }

        /// <summary>
        /// Serializes obrazac to fileName as UTF-8 XML, overwriting any existing file. The
        /// serializer is built for the compile-time type T, so callers should pass the concrete
        /// form type rather than a base type. NewLineHandling.None writes line breaks inside values
        /// unchanged, and CloseOutput lets the XmlWriter close the underlying StreamWriter.
        /// </summary>
        public static void ToFile<T>(T obrazac, string fileName)
        {
            StreamWriter xmlFile = new StreamWriter(fileName, false, Encoding.UTF8);
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            XmlWriterSettings xws = new XmlWriterSettings();
            xws.NewLineChars = Environment.NewLine;
            xws.NewLineOnAttributes = false;
            xws.NewLineHandling = NewLineHandling.None;
            xws.CloseOutput = true;
            XmlWriter xw = XmlWriter.Create(xmlFile, xws);
            serializer.Serialize(xw, obrazac);
            xmlFile.Close();
        }

        /// <summary>
        /// Counts the distinct values of the VAT column after trimming, compared case-sensitively;
        /// the dictionary only serves as a set. For rows "HR1", "HR1 " and "SI2" the result is 2.
        /// ObrPDV_S uses this count to size its per-VAT array.
        /// </summary>
        public static int CountByVat(DataTable dt)
        {
            Dictionary<string, string> iznosi = new Dictionary<string, string>();
            foreach (DataRow dr in dt.Rows)
            {
                string vat = dr["VAT"].ToString().Trim();
                if (!iznosi.ContainsKey(vat))
                {
                    iznosi.Add(vat, "");
                }
            }
            return iznosi.Count;
        }

        /// <summary>
        /// Sums Osnovica, Porez and Iznos over rows whose PD equals knjiga and whose PorStopa
        /// equals stopa. The query is deferred, so each of the three Sum calls enumerates the table
        /// again. With no matching rows, all three sums are 0. Field&lt;T&gt; unboxes directly, so
        /// PD must be stored as int and the amounts as decimal, and a DBNull in a scanned column
        /// throws.
        /// </summary>
        public static PDVResult PorezPoStopi(int knjiga, decimal stopa, DataTable table)
        {

            var query = from myRow in table.AsEnumerable()
                        where myRow.Field<decimal>("PorStopa") == stopa && myRow.Field<int>("PD") == knjiga
                        select new
                        {
                            Osnovica = myRow.Field<decimal>("Osnovica"),
                            Porez = myRow.Field<decimal>("Porez"),
                            Iznos = myRow.Field<decimal>("Iznos")
                        };
            // Example: rows (PD 11, rate 25, 100/25/125), (PD 11, rate 13, 50/6.5/56.5) and (PD
            // 12, rate 25, 40/10/50) with knjiga 11 and stopa 25 give Osnovica 100, Porez 25 and
            // Iznos 125.
            PDVResult result = new PDVResult()
            {
                Osnovica = query.Sum(x => x.Osnovica),
                Porez = query.Sum(x => x.Porez),
                Iznos = query.Sum(x => x.Iznos)
            };
            return result;
        }

        /// <summary>
        /// Same sums as PorezPoStopi, but over every rate of book knjiga; with the example rows
        /// there and knjiga 11, the result is 150, 31.5 and 181.5.
        /// </summary>
        public static PDVResult PorezUkupno(int knjiga, DataTable table)
        {

            var query = from myRow in table.AsEnumerable()
                        where myRow.Field<int>("PD") == knjiga
                        select new
                        {
                            Osnovica = myRow.Field<decimal>("Osnovica"),
                            Porez = myRow.Field<decimal>("Porez"),
                            Iznos = myRow.Field<decimal>("Iznos")
                        };
            PDVResult result = new PDVResult()
            {
                Osnovica = query.Sum(x => x.Osnovica),
                Porez = query.Sum(x => x.Porez),
                Iznos = query.Sum(x => x.Iznos)
            };
            return result;
        }

        /// <summary>
        /// Trims vat and keeps only the text before its first inner space, so " HR123 45 " becomes
        /// "HR123"; a value with no space comes back just trimmed. The test space &gt; 0 is enough
        /// because no space can remain at index 0 after trimming. A null argument throws at Trim.
        /// </summary>
        public static string GetVAT(string vat)
        {
            vat = vat.Trim();
            int space = vat.IndexOf(" ");
            if (space > 0)
            {
                vat = vat.Substring(0, space);
            }
            return vat;
        }
    }
    /// <summary>
    /// Accumulator for the three summed columns; every member starts at 0, which the SumMore
    /// methods in ObrPDV rely on when adding into a new instance.
    /// </summary>
    class PDVResult
    {
        public decimal Osnovica { get; set; }
        public decimal Porez { get; set; }
        public decimal Iznos { get; set; }
    }
}
