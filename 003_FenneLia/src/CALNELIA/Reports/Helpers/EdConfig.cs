/*
 * Maps a configuration name to a report-parameter validator, a manual value checker or a grid
 * lookup editor, matching names case-insensitively. GetValClass and CheckValue first split an
 * optional "name,extra" form, and only their "ozn" cases use the extra part. An unknown name makes
 * GetValClass show a message and return null. CheckValue and GetEditor throw for an unknown name
 * instead.
 */
using System;
using System.Linq;
using FenneLia.Model;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using FenneLia.Data;
using CALNELIA.Reports.Data;
using CALNELIA.Validation;

namespace CALNELIA.Reports.Helpers
{

    class EdConfig
    {
        /// <summary>
        /// With "Ozn,ABC" the switch sees "ozn" and type becomes "ABC". A name without a comma
        /// leaves type empty, and parts after a second comma are dropped. Callers must handle the
        /// null returned for unknown sources.
        /// </summary>
        public static FenneLia.Forms.Reports.Validation.ReportValBase GetValClass(string editorSource, FenneLiaEntities ctx)
        {
            string type = "";
            if (editorSource.Contains(','))
            {
                string[] ed = editorSource.Split(',');
                int len = ed.Length;   // (0) source + (1) data 

                editorSource = ed[0];
                type = ed[1];
            }
            switch (editorSource.ToLower())
            {

                case "roba":
                    return new FenneLia.Forms.Reports.Validation.ValRoba(ctx);
                case "radnik":
                    return new FenneLia.Forms.Reports.Validation.ValRadnik(ctx);
                case "partner":
                    return new FenneLia.Forms.Reports.Validation.ValPartner(ctx);
                case "kpi":
                    return new FenneLia.Forms.Reports.Validation.ValKpi(ctx);
                case "pdvper":
                    return new FenneLia.Forms.Reports.Validation.ValPdvPer(ctx);
                case "poduzece":
                    return new FenneLia.Forms.Reports.Validation.ValPoduzece(ctx);
                case "valuta":
                    return new FenneLia.Forms.Reports.Validation.ValValuta(ctx);
                case "kat":
                    return new FenneLia.Forms.Reports.Validation.ValKat(ctx);
                case "valdat":
                    return new FenneLia.Forms.Reports.Validation.ValDat(ctx);
                case "ozn":
                    // This is the only validator that receives the extra part, which it gets
                    // through its Ozn property.
                    return new FenneLia.Forms.Reports.Validation.ValOzn(ctx) { Ozn = type };

                default:
                    // After the message, control falls through to the final return null rather
                    // than throwing.
                    MessageBox.Show(string.Format("Report parameter checker {0} not implemented ", editorSource), "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
            }
            return null;
        }




        /// <summary>
        /// Uses the same "name,extra" split as GetValClass, where only "ozn" uses the extra part.
        /// Any name outside the three cases throws, so a report cannot silently skip its check.
        /// </summary>
        public static ModelResultExt CheckValue(string name, string value)
        {
            string type = "";
            if (name.Contains(','))
            {
                string[] ed = name.Split(',');
                int len = ed.Length;   // (0) source + (1) data 
                name = ed[0];
                type = ed[1];
            }
            switch (name.ToLower())
            {
                case "no_check":
                    return FenneLia.Validation.Checkers.No_Check(value);
                case "partner":
                    return FenneLia.Validation.Checkers.Partner(value);
                case "ozn":
                    return FenneLia.Validation.Checkers.Ozn(type, value);
            }
            throw new Exception("Not configured manual checker " + name);
        }

        /// <summary>
        /// Each name must yield a RepositoryItemGridLookUpEdit, because the settings after the
        /// switch go through that cast. Those settings show an empty prompt for empty values,
        /// disallow null input and attach the caller's KeyDown and Closed handlers to the
        /// repository item.
        /// </summary>
        public static RepositoryItem GetEditor(string name, ClosedEventHandler closedFunction, KeyEventHandler keyDownFunction)
        {
            RepositoryItem retVal = null;
            // The name is trimmed as well as lower-cased here, unlike in the two methods above.
            switch (name.ToLower().Trim())
            {

                case "rad":
                    retVal = Editors.OzvLookup();
                    break;
                case "grp":
                    retVal = Editors.OzvLookup();
                    break;
                case "ident":
                    retVal = Editors.OzvLookup();
                    break;
                default:
                    throw new Exception("Repository editor source " + name + " not configured!");
            }


            (retVal as RepositoryItemGridLookUpEdit).NullValuePrompt = "";
            (retVal as RepositoryItemGridLookUpEdit).AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            (retVal as RepositoryItemGridLookUpEdit).NullValuePromptShowForEmptyValue = true;
            (retVal as RepositoryItemGridLookUpEdit).NullText = (retVal as RepositoryItemGridLookUpEdit).NullValuePrompt;

            (retVal as RepositoryItemGridLookUpEdit).KeyDown += keyDownFunction;
            (retVal as RepositoryItemGridLookUpEdit).Closed += closedFunction;

            return retVal;
        }

    }
}
