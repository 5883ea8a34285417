/*
 * Runs a report by first showing a parameter dialog and then a report viewer. It also saves and
 * loads parameter lists to user-chosen files. Each saved list is wrapped with a key, and a load is
 * refused when the stored key differs from the one the caller expects.
 */
using CALNELIA.Reports.Data;
using CALNELIA.Reports.Forms;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CALNELIA.Reports.Helpers
{
    class Tools
    {

        /// <summary>
        /// These are file dialog filters made of "description|pattern" pairs.
        /// </summary>
        public const string ParamFilter = "MaX parametri (*.mxp)|*.mxp|All Files (*.*)|*.*";
        public const string ParamFilterTable = "MaX parametri tablice (*.mxt)|*.mxt|All Files (*.*)|*.*";



        /// <summary>
        /// If the parameter dialog is canceled, the viewer is never opened.
        /// </summary>
        public static void ShowReport(ReportCfg cfg)
        {
            ParameterViewer v = new ParameterViewer() { ReportConfig = cfg };
            v.ShowDialog();
            if (v.Canceled) return;
            FenneLia.Forms.Reports.RepView repView = new FenneLia.Forms.Reports.RepView();
            MessageBox.Show("sUPPLY CONFIG");
            repView.ShowDialog();
        }





        /// <summary>
        /// The key is written with the list so that LoadParameters can tell which report the file
        /// belongs to.
        /// </summary>
        public void SaveParameters<T>(List<T> pars, string saveKey, string savePrefix, string filter)
        {
            SaveFileDialog d = new SaveFileDialog();
            d.Filter = filter;
            d.FileName = savePrefix;
            if (d.ShowDialog() == DialogResult.Cancel) return;
            CALNELIA.Utility.AppSpecific.SaveObject(new RepSaveObject<T> { Key = saveKey, Params = pars }, d.FileName);
        }



        /// <summary>
        /// The caller's list is replaced only when the user picks a file and its stored key equals
        /// saveKey. On cancel or a key mismatch the list stays unchanged.
        /// </summary>
        public void LoadParameters<T>(ref List<T> pars, string saveKey, string loadPrefix, string filter)
        {


            OpenFileDialog d = new OpenFileDialog();
            d.Filter = filter;
            d.FileName = loadPrefix;
            if (d.ShowDialog() == DialogResult.Cancel) return;

            var l = CALNELIA.Utility.AppSpecific.LoadObject<RepSaveObject<T>>(d.FileName);


            if (l.Key != saveKey)
            {
                MessageBox.Show(string.Format("Vjerojatno učitavate pogrešne parametre!\r\n\r\nUčitavate:{0}\r\nTraži se:{1}", l.Key, saveKey), "Greška", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }


            pars = l.Params;

        }

        /// <summary>
        /// Pairs a checked key with its display name.
        /// </summary>
        public ParDesc DescFromChk(string key, string name)
        {
            return new ParDesc() { Val = key, Desc = name };
        }
    }
}
