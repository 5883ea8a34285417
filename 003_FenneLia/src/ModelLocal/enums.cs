/*
 * Local UI enums for menu placement, master or detail, form kind, export targets, local option
 * keys and statement load results. Greska is -1, so default(IzvodStatus) is OK, not an error.
 */
namespace FenneLia.ModelLocal
{
    public enum MenuType
    {
        OnTree = 0,
        InApp = 1
    }

    public enum Tip
    {
        Master = 0,
        Detail = 1
    }

    public enum FormKind
    {
        MDIChild = 0,
        Modal = 1
    }

    public enum ExportType
    {
        Xls = 0,
        Xlsx = 1,
        Html = 2,
        Pdf = 3,
        Rtf = 4,
        Txt = 5,
        Csv = 6,
        Image = 7,
        Mht = 8,
        ToPrinter = 9
    }

    /// <summary>
    /// Ključevi lokalnih opcija (Cache.GetOpc)
    /// </summary>
    public enum KonfigLokOpcEnum
    {
        QuotePrintAfterSave
    }

    public enum IzvodStatus
    {
        OK = 0,
        VecUcitan = 1,
        Greska = -1
    }
}
