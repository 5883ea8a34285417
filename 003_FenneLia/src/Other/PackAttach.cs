using Ionic.Zip;
using MK.Utility;
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FenneLia.Other
{
    /// <summary>
    /// Metode za pakiranje i spremanje priloga uz račun.
    /// </summary>
    class PackAttach
    {
        /// <summary>
        /// Spremanje priloga uz račun u ZIP datoteku.
        /// </summary>
        /// <param name="idRac">ID računa.</param>
        /// <returns>Putanja na datoteku ZIP.</returns>
        public static string PackAttachToZip(int idRac)
        {
            var ePis = new FenneLiaEntities();

            var eRac = ePis.Rac.Find(idRac);
            if (eRac == null)
                throw new Exception(string.Format("PackAttach: Ne mogu naći račun ID:{0}", idRac));

            // Argument 4 is DatIzrade. With Broj 15, Prostor "PP" and Blagajna 2, the name is
            // "Prilozi - ", then the date as dd.MM.yyyy., then " br. 15_PP_2". The same invoice
            // always yields the same temp path.
            string zipFileName = string.Format("{0} - {4:dd.MM.yyyy.} br. {1}_{2}_{3}", "Prilozi", eRac.Broj, eRac.Prostor, eRac.Blagajna, eRac.DatIzrade);

            // kreiramo tmp datoteku naziva kao i zip datoteka
            string zipPath = Path.Combine(Path.GetTempPath(), zipFileName + ".zip");

            var lstDatoteke = ePis.RacPrilog.Where(x => x.IDRac == eRac.ID).ToList();

            // When there are no attachment rows, this returns an empty string and writes no zip.
            if (lstDatoteke.Count() == 0)
            {
                return "";
            }

            
            int cnt = 0;
            using (ZipFile zip = new ZipFile())
            {
                foreach (var item in lstDatoteke)
                {
                    // A missing file is reported and skipped, and the remaining files are still
                    // packed.
                    if (!File.Exists(item.Path))
                    {
                        Util.MBoxErr(string.Format("Priložena datoteka {0} za račun ID:{1} ne postoji", item.Path, eRac.ID));
                        // preskoči ako ne možemo naći datoteku
                        continue;
                    }
                    // Each file goes to the archive root, so only its file name is kept, not its
                    // folder.
                    zip.AddFile(item.Path, "/");
                    cnt++;
                }
                // Saved even when cnt is 0, so an empty zip may be left at zipPath when the
                // exception below is thrown.
                zip.Save(zipPath);
            }

            // Rows whose files are missing can be removed with ClearNonExistingAttachs.
            if (cnt <= 0)
                throw new Exception(string.Format("Nema pronađenih priloga uz račun! Obrišite sve priloge koji ne postoje uz račun ID:{0}", eRac.ID));

            return zipPath;
        }

        /// <summary>
        /// Čistimo priloge koji se ne mogu naći kako bi pri slijedećem pokušaju mogli spremiti eRačun 
        /// bez uzrokovanja greške.
        /// </summary>
        /// <param name="idRac">ID računa.</param>
        public static void ClearNonExistingAttachs(int idRac)
        {
            var ePis = new FenneLiaEntities();

            var eRac = ePis.Rac.Find(idRac);
            if (eRac == null)
                throw new Exception(string.Format("ClearNonExistingAttachs: Ne mogu naći račun ID:{0}", idRac));

            var lstDatoteke = ePis.RacPrilog.Where(x => x.IDRac == eRac.ID).ToList();

            foreach (var item in lstDatoteke)
            {
                if (!File.Exists(item.Path))
                {
                    Util.MBoxErr(string.Format("Priložena datoteka {0} za račun ID:{1} ne postoji! Brišem datoteku s popisa priloga!", item.Path, eRac.ID));
                    // Find returns the instance already tracked from lstDatoteke without querying
                    // again.
                    var e = ePis.RacPrilog.Find(item.ID);
                    ePis.RacPrilog.Remove(e);
                    // Saved per row, so removals made before a failure stay in the database.
                    ePis.SaveChanges();
                }
            }
        }
    }
}
