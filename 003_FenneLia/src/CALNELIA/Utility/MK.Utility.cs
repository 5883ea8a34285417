using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using CALNELIA.Validation;

// Stari naziv iste biblioteke (MK.Utility): isti razredi, logika je u CALNELIA.Utility.
namespace MK.Utility
{
    public abstract class AppSpecific : CALNELIA.Utility.AppSpecific { }

    public abstract class DevEx : CALNELIA.Utility.DevEx { }

    public abstract class StringCipher : CALNELIA.Utility.StringCipher { }

    public static class Util
    {
        public static void MBoxErr(this string msg) => CALNELIA.Utility.Util.MBoxErr(msg);
        public static void MBoxInfo(string msg) => CALNELIA.Utility.Util.MBoxInfo(msg);
        public static bool MBoxWarn_WithQuestion(string msg) => CALNELIA.Utility.Util.MBoxWarn_WithQuestion(msg);
        public static void DisplayError(Exception ex, string msg, FenneLia.ModelLocal.MenuItem module) => CALNELIA.Utility.Util.DisplayError(ex, msg, module);
        public static void DisplayErrorNoModule(this Exception ex, string msg, string moduleDesc) => CALNELIA.Utility.Util.DisplayErrorNoModule(ex, msg, moduleDesc);
        public static string ExceptionMessage(this Exception ex) => CALNELIA.Utility.Util.ExceptionMessage(ex);
        public static DateTime NullifyDate(this DateTime d) => CALNELIA.Utility.Util.NullifyDate(d);
        public static string TrimToLen(this string s, int len) => CALNELIA.Utility.Util.TrimToLen(s, len);
        public static ModelResult IsInt(this string s) => CALNELIA.Utility.Util.IsInt(s);
        public static string ArrangeIBAN(string iban) => CALNELIA.Utility.Util.ArrangeIBAN(iban);
        public static string ClearFileNameFromInvalidChars(string fileName) => CALNELIA.Utility.Util.ClearFileNameFromInvalidChars(fileName);
        public static bool IsTest() => CALNELIA.Utility.Util.IsTest();
        public static bool IsEurApp() => CALNELIA.Utility.Util.IsEurApp();
        public static bool HRKVal_Err(int idVal) => CALNELIA.Utility.Util.HRKVal_Err(idVal);
        public static bool AreOurFirms() => CALNELIA.Utility.Util.AreOurFirms();
        public static void SetControlReadOnly(BaseEdit edt) => CALNELIA.Utility.Util.SetControlReadOnly(edt);
        public static void SetEditorsReadOnly(List<BaseEdit> edts) => CALNELIA.Utility.Util.SetEditorsReadOnly(edts);
        public static void SaveScreenshootFromGraphics(System.Windows.Forms.Form frm, FenneLia.ModelLocal.MenuItem module, string tag) => CALNELIA.Utility.Util.SaveScreenshootFromGraphics(frm, module, tag);
    }
}
