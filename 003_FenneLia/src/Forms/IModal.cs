/*
 * Contract for modal forms that hold the main Form and a menu item.
 */
using System.Windows.Forms;

namespace FenneLia.Forms
{
    interface IModal
    {
        Form MainForm { get; set; }
        ModelLocal.MenuItem Module { get; set; }
    }
}
