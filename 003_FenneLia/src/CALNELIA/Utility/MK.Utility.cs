/*
 * Exposes the CALNELIA.Utility helpers under the MK.Utility namespace, so code that imports
 * MK.Utility reaches the same logic. AppSpecific and StringCipher are empty abstract subclasses
 * through which the base classes' static members can be called. Util and DevEx only forward each
 * call to the same-named CALNELIA.Utility method. Where a forwarder is an extension method, it
 * keeps that form here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALNELIA.Validation;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Forms;

// Stari naziv iste biblioteke (MK.Utility): isti razredi, logika je u CALNELIA.Utility.
namespace MK.Utility
{
    /// <summary>
    /// Static members of the base class can be called through this name, for example
    /// MK.Utility.AppSpecific.AppDataRoot("Layout").
    /// </summary>
    public abstract class AppSpecific : CALNELIA.Utility.AppSpecific { }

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
        /// <summary>
        /// PrilaRen.Util also defines a TrimToLen(string, int) extension, so importing both
        /// namespaces makes "x".TrimToLen(n) ambiguous.
        /// </summary>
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
        public static void SaveScreenshootFromGraphics(Form frm, FenneLia.ModelLocal.MenuItem module, string tag) => CALNELIA.Utility.Util.SaveScreenshootFromGraphics(frm, module, tag);
    }

    /// <summary>
    /// Forwards only some of CALNELIA.Utility.DevEx. Column show/hide, FixVisibilityIndex,
    /// ShowHidePrimVal and NonEditable are not exposed here.
    /// </summary>
    public static class DevEx
    {
        public static bool IsEligible(FormEditMode mode, GridView gv) => CALNELIA.Utility.DevEx.IsEligible(mode, gv);
        public static void InitCell(GridView gv, int rowHandle, string col, object val) => CALNELIA.Utility.DevEx.InitCell(gv, rowHandle, col, val);
        public static void MakeFormReadOnly(Form frm, HashSet<string> exceptNames) => CALNELIA.Utility.DevEx.MakeFormReadOnly(frm, exceptNames);
        public static void RemoveFocusFromGrid(GridView gv) => CALNELIA.Utility.DevEx.RemoveFocusFromGrid(gv);
        public static void SaveLayout(GridView gv, string key) => CALNELIA.Utility.DevEx.SaveLayout(gv, key);
        public static void RestoreLayout(GridView gv, string key) => CALNELIA.Utility.DevEx.RestoreLayout(gv, key);
        /// <summary>
        /// An optional parameter's default is fixed at the call site, so callers of this method get
        /// the "N2" written here, whatever the CALNELIA default becomes.
        /// </summary>
        public static void SetDecFormat(List<string> cols, GridView gv, string fmt = "N2") => CALNELIA.Utility.DevEx.SetDecFormat(cols, gv, fmt);
        public static void SetDecFormatSpecific(List<string> cols, GridView gv, string fmt) => CALNELIA.Utility.DevEx.SetDecFormatSpecific(cols, gv, fmt);
        public static void SetDateFormat(GridColumn c) => CALNELIA.Utility.DevEx.SetDateFormat(c);
        /// <summary>
        /// Importing both CALNELIA.Utility and MK.Utility makes column.SetDateShort() ambiguous,
        /// since both define it as an extension on GridColumn.
        /// </summary>
        public static void SetDateShort(this GridColumn c) => CALNELIA.Utility.DevEx.SetDateShort(c);
    }
}
