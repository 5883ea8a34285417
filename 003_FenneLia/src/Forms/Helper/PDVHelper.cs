/*
 * Fills a grid lookup editor with the current company's VAT periods whose state is in the given
 * list, newest start date first. The editor's value is the ID and its display is Name; ID and
 * state columns are hidden.
 */
using DevExpress.XtraEditors.Repository;
using FenneLia.Model;
using FenneLia.ModelLocal;
using System.Collections.Generic;
using System.Linq;

namespace FenneLia.Forms.Helper
{
    class PDVHelper
    {
        /// <summary>
        /// Lookup PDV perioda poduzeća čije je stanje (PER) u listi.
        /// </summary>
        public void RepositoryLoadLookup(RepositoryItemGridLookUpEdit e, FenneLiaEntities ctx, List<int> perStates)
        {
            // The first ToList runs the database query; the PdvPerItem projection then runs in
            // memory, because a constructor call cannot be translated into the query.
            var periodi = ctx.PdvPer
                .Where(x => x.IDPod == Cfg.Instance.IDPod && perStates.Contains(x.PER))
                .OrderByDescending(x => x.DatPoc)
                .ToList()
                .Select(x => new PdvPerItem(x.ID, x.DatPoc, x.DatZav, x.PER))
                .ToList();

            e.ValueMember = "ID";
            e.DisplayMember = "Name";
            e.DataSource = periodi;
            // PopulateViewColumns builds columns from PdvPerItem's properties, so the columns
            // named below must exist on that type before they are hidden or captioned.
            e.PopulateViewColumns();
            e.View.Columns["ID"].Visible = false;
            e.View.Columns["PER"].Visible = false;
            e.View.Columns["Name"].Caption = "Period";
            e.View.Columns["DatPoc"].Caption = "Od";
            e.View.Columns["DatZav"].Caption = "Do";
        }
    }
}
