/*
 * Small enums: environment (Produkcija 1, Test 0, so Test is the default), add operation kind, and
 * discount as percent or amount.
 */
using System.Windows.Forms;
using FenneLia.Model;
using FenneLia.Helper;
using System.Xml.Serialization;
using System.Xml.Xsl;


namespace FenneLia.Helper
{
    public enum Okolina
    {
        Produkcija = 1,
        Test = 0
    }

    enum AddType
    {
        Insert,
        Update
    }

    enum CalcType
    {
        RabatPosto,
        RabatIznos
    }


}
