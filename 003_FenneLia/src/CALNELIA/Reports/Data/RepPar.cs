/*
 * Extends MxREPPAR with a from/to range, a list of id-name items and a mapping from the inherited
 * DxEDT text to an editor kind. The constructor calls Clear, so From, To and ParamTable are set
 * from construction onward. ToString joins the two range ends.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using FenneLia.ModelLocal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CALNELIA.Reports.Data
{
    public class RepPar : MxREPPAR
    {
        public enum DxEdt
        {
            Datum,
            Lookup,
            OwnCheck,
            Unknown,
            PdvDat
        }
        public ParDesc From { get; set; }
        public ParDesc To { get; set; }

        public List<IdItem> ParamTable { get; set; }

        public RepPar()
        {
            Clear();
        }

        public DxEdt GetEditor()
        {
            // Matching ignores case and surrounding spaces, so " Dat " gives Datum; any other
            // text, including empty, gives Unknown, and a null DxEDT throws.
            switch (DxEDT.ToLower().Trim())
            {
                case "dat":
                    return DxEdt.Datum;
                case "lkp":
                    return DxEdt.Lookup;
                case "chk":
                    return DxEdt.OwnCheck;
                case "pdvdat":
                    return DxEdt.PdvDat;

                default:
                    return DxEdt.Unknown;
            }
        }

        public void Clear()
        {
            From = new ParDesc();
            To = new ParDesc();
            ParamTable = new List<IdItem>();
        }

        public override string ToString()
        {
            const string sPar = " - ";
            string sTemp = sPar;

            string sFrom = this.From.ToString().Trim();
            string sTo = this.To.ToString().Trim();

            // The separator is kept only when both ends are non-empty: "1" and "5" give "1 - 5",
            // while an empty To gives just "1".
            if (sFrom.Length == 0 || sTo.Length == 0)
            {
                sTemp = "";
            }

            return string.Format("{0}{1}{2}", sFrom, sTemp, sTo);
        }
    }
}
