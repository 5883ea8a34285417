using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using FenneLia.Model;

namespace FenneLia.DataLoader
{
    /// <summary>
    /// Učitavanje stavaka SK (Stv) iz CSV datoteke (windows-1250, ';'): prvi redak su nazivi svojstava Stv,
    /// redovi koji počinju s // se preskaču. Saldo koji nije upisan jednak je iznosu.
    /// </summary>
    public class ImportStv
    {
        public void Import(string path, LoadInfo info)
        {
            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("windows-1250"));
            string[] cols = lines[0].Split(';').Select(x => x.Trim()).ToArray();
            // Header names with no matching Stv property give null, and their column is skipped.
            var props = cols.Select(c => typeof(Stv).GetProperty(c)).ToArray();

            FenneLiaEntities ctx = new FenneLiaEntities();
            foreach (string s in lines.Skip(1))
            {
                if (s.Trim() == "" || s.Trim().StartsWith("//")) continue;
                info.AddLine();
                string[] val = s.Split(';');
                try
                {
                    Stv stv = new Stv { IDPod = Cfg.Instance.IDPod, SysUser = Cfg.Instance.IDUsr, SysTime = DateTime.Now };
                    for (int i = 0; i < props.Length && i < val.Length; i++)
                    {
                        if (props[i] == null || val[i].Trim() == "") continue;
                        Type t = Nullable.GetUnderlyingType(props[i].PropertyType) ?? props[i].PropertyType;
                        // Values are parsed with the invariant culture, so decimals must use a
                        // dot.
                        props[i].SetValue(stv, Convert.ChangeType(val[i].Trim(), t, CultureInfo.InvariantCulture));
                    }
                    // Saldo copies the amount only when the column is absent, missing from this
                    // row or blank; an explicit 0 is kept.
                    if (IsBlank(cols, val, "SaldoVal")) stv.SaldoVal = stv.IznVal;
                    if (IsBlank(cols, val, "SaldoPrim")) stv.SaldoPrim = stv.IznPrim;
                    if (IsBlank(cols, val, "SaldoSec")) stv.SaldoSec = stv.IznSec;
                    ctx.Stv.Add(stv);
                    ctx.SaveChanges();
                    info.AddValid();
                }
                catch (Exception ex)
                {
                    // The failed Stv stays tracked by the old context and would fail again on
                    // every later SaveChanges, so a new context is started.
                    ctx = new FenneLiaEntities();
                    info.AddError(val[0], s, ex.Message);
                }
            }
        }

        private static bool IsBlank(string[] cols, string[] val, string name)
        {
            int i = Array.IndexOf(cols, name);
            return i < 0 || i >= val.Length || val[i].Trim() == "";
        }
    }
}
