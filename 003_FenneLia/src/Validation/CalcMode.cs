/*
 * Two-way switch for validation code, Check or CalcNum. It has no access modifier, so it is
 * internal. default(CalcMode) is Check, the first member.
 */
using System.Windows.Forms;
using FenneLia.Model;
using FenneLia.Helper;
using System.Data.SqlClient;
using FenneLia.Data;
using Ionic.Zip;
using System.Xml.XPath;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel.DataAnnotations;

namespace FenneLia.Validation
{
    enum CalcMode
    {
        Check,
        CalcNum
    }
}
