/*
 * Turns a pair of integer IDs into one string of the form "IDProstor/IDBlagajna" and parses such a
 * string back. FiskHolder carries the pair, and its IsOk flag records whether the pair is valid.
 * SetFiskConfig builds the string through FiskHolder.ToString. GetFiskConfig splits on the same
 * delimiter.
 */
using System;

namespace FenneLia.Data {
    class AppValConst {
        const Char delimiter = '/';

        public class FiskHolder {
            public Int32 IDProstor { get; set; }
            public Int32 IDBlagajna { get; set; }

            public Boolean IsOk { get; set; }

            public FiskHolder() {
                IsOk = false;
            }

            public FiskHolder(Int32 idPro, Int32 idBla) {
                IDBlagajna = idBla;
                IDProstor = idPro;
                IsOk = true;
            }

            public override String ToString() {
                return String.Format("{0}" + delimiter + "{1}", IDProstor, IDBlagajna);
            }
        }

        public static String SetFiskConfig(Int32 idPro, Int32 idBla) {
            return new FiskHolder(idPro, idBla).ToString();
        }

        public static FiskHolder GetFiskConfig(String s) {
            var ar = s.Split(delimiter);
            // Only exactly two parts are accepted. For example, "3/7" gives IDProstor 3 and
            // IDBlagajna 7. "3", "3/7/1" or "a/7" yield the parameterless holder with IsOk false
            // and both IDs 0.
            if (ar.Length != 2) return new FiskHolder();
            Int32 pro, bla;
            var flag = Int32.TryParse(ar[0], out pro);
            var flag1 = Int32.TryParse(ar[1], out bla);
            if (flag && flag1) {
                return new FiskHolder(pro, bla);
            } else {
                return new FiskHolder();
            }
        }
    }
}
