using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenneLia;
using FenneLia.Model;
using MenuItem = FenneLia.ModelLocal.MenuItem;

namespace CALNELIA.Utility
{
    /// <summary>
    /// Dio Util koji radi s postavkama sesije (Cfg): dnevnik grešaka, valute, poduzeće.
    /// </summary>
    public static partial class Util
    {
        public static void DisplayError(Exception ex, string msg, MenuItem module)
        {
            // Trim removes the leading line break when msg is empty, so only the exception text
            // remains.
            string text = (msg + "\r\n" + ExceptionMessage(ex)).Trim();
            Cfg.Err(module, text);
            MBoxErr(text);
        }

        public static void DisplayErrorNoModule(this Exception ex, string msg, string moduleDesc)
        {
            string text = (msg + "\r\n" + ExceptionMessage(ex)).Trim();
            Cfg.ErrNoModule(moduleDesc, text);
            MBoxErr(text);
        }

        public static void FatalError(Exception ex, string moduleDesc)
        {
            string text = ExceptionMessage(ex);
            Cfg.ErrNoModule(moduleDesc, text);
            MessageBox.Show(moduleDesc + "\r\n\r\n" + text, "Kritična greška", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// Program radi u EUR načinu kada je konverzija na EUR izvršena (opcija EUR_Conversion nije prazna).
        /// </summary>
        public static bool IsEurApp()
        {
            var opc = Cfg.Instance.Cache.Opc.FirstOrDefault(x => x.ID == "EUR_Conversion");
            // An option row that exists but holds an empty value still counts as not converted.
            return opc != null && !string.IsNullOrEmpty(opc.Val);
        }

        /// <summary>
        /// Nakon prelaska na EUR kuna se više ne smije izabrati.
        /// </summary>
        public static bool HRKVal_Err(int idVal)
        {
            // Before the EUR conversion HRK is still allowed; true means the error has already
            // been shown to the user.
            if (IsEurApp() && idVal == Cfg.Instance.HRKValID)
            {
                MBoxErr("Nakon prelaska na EUR nije dozvoljeno koristiti valutu HRK!");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Poduzeća autora programa (FenneLia, Fennevex test, Elbevia): postavke maila su zaključane.
        /// </summary>
        public static bool AreOurFirms()
        {
            // ImportData.POD_FennevexTest, POD_FenneLia, POD_ELBEVIA
            return new[] { 9998, 9999, 10000 }.Contains(Cfg.Instance.IDPod);
        }

        /// <summary>
        /// Valuta partnera: valuta njegove države, inače primarna valuta.
        /// </summary>
        public static int PartnerVal(Partner par, FenneLiaEntities ctx)
        {
            // A country that is not found or has no currency falls back to the primary currency.
            Drz drz = ctx.Drz.Find(par.IDDrz);
            if (drz != null && drz.IDVal.HasValue)
                return drz.IDVal.Value;
            return Cfg.Instance.PrimValID;
        }

        /// <summary>
        /// Slika forme (F8) u izlazni direktorij, poddirektorij Screenshots.
        /// </summary>
        public static void SaveScreenshootFromGraphics(Form frm, MenuItem module, string tag)
        {
            string dir = Path.Combine(AppSpecific.DefaultOutputDir(), "Screenshots");
            Directory.CreateDirectory(dir);
            // Without a module the form name prefixes the file; the time uses underscores because
            // colons are not valid in file names.
            string code = module != null ? module.PrgCode : frm.Name;
            string file = Path.Combine(dir, ClearFileNameFromInvalidChars(
                string.Format("{0}_{1}_{2:yyyy-MM-dd HH_mm_ss}.png", code, tag, DateTime.Now)));

            // This uses the outer size of the form, so the capture includes the title bar and
            // borders.
            using (var bmp = new Bitmap(frm.Width, frm.Height))
            {
                frm.DrawToBitmap(bmp, new Rectangle(0, 0, frm.Width, frm.Height));
                bmp.Save(file, ImageFormat.Png);
            }
            MBoxInfo("Slika ekrana spremljena u " + file);
        }
    }
}
