/*
 * Check-digit algorithms for reference numbers, each taking a digit string and returning a
 * ModelResult. Most of them weight the digits with GetItemsReverse, which walks the string from
 * its last character and assigns weights from a Factor, then add the products with SumModItems and
 * compare a remainder-derived digit with the last one or two characters. The digit algorithms need
 * a non-empty string of digits, because ModItem parses every character and the checks read the
 * final one; ModelLoader.CheckAlgorithms supplies such strings. RetParams carries the mode in and,
 * for Mod11Ini, the computed digit out.
 */
using CALNELIA.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenneLia.Validation
{
    /// <summary>
    /// Lookup result holder: the parameterless constructor gives OK false with empty Key and Name,
    /// the other gives OK true with ID, Key and Name filled.
    /// </summary>
    public class CheckRet
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Key { get; set; }
        public bool OK { get; set; }
        public CheckRet()
        {
            OK = false;
            Name = "";
            Key = "";
        }

        public CheckRet(int id, string key, string name)
        {
            OK = true;
            ID = id;
            Key = key;
            Name = name;
        }
    }

    /// <summary>
    /// Holds no fields, so one instance can run any number of checks.
    /// </summary>
    class ModelAlgorithm
    {
        #region public algorithm functions
        /// <summary>
        /// From mIni - glavne kontrolne znamenke za privatne kupce u sustavu banaka dokumentirane su u Postavkama i pravilima o razmjeni podataka u platnom prometu.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public ModelResult Mod11Jmb(string s, ref RetParams retParams)
        {
            //radi duple provjere jmbg nakon validacije algoritama
            if (AllUniqueDigits(s))
                return new ModelResult("Sve znamenke su iste!");

            // Weights from the rightmost digit run 1..7 and then cycle 2..7, so the check digit is
            // weighted 1 and the whole number passes when the sum is a multiple of 11. For
            // 111111111 the weights 1..7,2,3 sum to 33, so only the repeated-digit guard above
            // rejects it.
            var factor = new Factor { Start = 1, Increment = 1, Break = 7, NewStart=2 };
            var items = GetItemsReverse(s, factor);
            var mod11 = SumModItems(items) % 11;
            if(mod11==0)
                return new ModelResult(true);
            return new ModelResult("Ostatak MOD 11 = " + mod11 + ", što je različito od 0!");

        }

        /// <summary>
        /// Za P7 postoje još dva proširenja formulacije, za ostatak 0 ili 1, pa tada
        /// kontrolna znamenka iznosi tretivno 5 ili 0.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public ModelResult Mod11P7(string s, ref RetParams retParams)
        {
            // The last character is the supplied digit; the rest is weighted 2..7 repeating from
            // the right.
            if (!s.StartsWith("3"))
                return new ModelResult("Model ne počinje sa znamenkom 3!");

            int kbu = Convert.ToInt32(s.Substring(s.Length - 1, 1));
            string tst = s.Substring(0, s.Length - 1);

            var factor = new Factor { Start = 2, Increment = 1, Break = 7, NewStart = 2 };
            var items = GetItemsReverse(tst, factor);
            var mod11 = SumModItems(items) % 11;

            int kb = 0;
            // Example 3456789012: payload 345678901 read from the right gives
            // 2+0+36+40+42+42+10+12+12 = 196, remainder 9, so kb is 2 and matches the last digit.
            switch (mod11)
            {
                case 0:
                    kb = 5;
                    break;
                case 1:
                    kb = 0;
                    break;
                default:
                    kb = 11 - mod11;
                    break;
            }

            if (kbu == kb)
                return new ModelResult(true);
            return new ModelResult(String.Format("Krivi kbr: mod11:{0} kbu={1} kbr={2}",mod11, kbu, kb));
        }



        /// <summary>
        /// MOD 10 koji se koristi prilikom pozivanja
        /// na broj za plaćanje bankovne zadužnice.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public ModelResult Mod10ZB(string s, ref RetParams retParams)
        {
            // Weights alternate 1,2 from the right and doubled products are added whole; the
            // remainder itself is the expected digit. For 123 the sum is 2*1+1*2 = 4, which
            // differs from 3.
            int kbu = Convert.ToInt32(s.Substring(s.Length - 1, 1));
            string tst = s.Substring(0, s.Length - 1);
            
            var factor = new Factor { Start = 1, Increment = 1, Break = 2, NewStart = 1 };
            var items = GetItemsReverse(tst, factor);
            var mod10 = SumModItems(items) % 10;

            if (kbu == mod10)
                return new ModelResult(true);
            return new ModelResult(String.Format("Krivi mod 10 mod10:{0} kbu={1} ", mod10, kbu));
        }

        /// <summary>
        /// Poseban postupak obračuna kontrolne znamenke kada je zajednička duljina
        /// parametara 2,3 i 4 od 11 do 15 znakova. Za obračun se koristi postupak
        /// dvostrukog provjerenog korisničkog referentnog broja.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public ModelResult Iso7064_11_10(string s, ref RetParams retParams)
        {
            int kbu = Convert.ToInt32(s.Substring(s.Length - 1, 1));
            string tst = s.Substring(0, s.Length - 1);

            // All-zero Factor keeps every weight 0; only the digits are used, and reversing
            // restores left-to-right order.
            var factor = new Factor { Start = 0, Increment = 0, Break = 0, NewStart = 0 };
            var items = GetItemsReverse(tst, factor);
            items.Reverse();
            int ost = 0;
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                int num = items[i].Num;
                // With ost still 0, the added 10 leaves tmp equal to the first digit.
                if (i == 0) { num += 10; }
                int tmp = (ost + num) % 10;
                //*11 radimo u MOD 10 aritmetici, dakle množi se zadnjom znamenkom

                if (tmp == 0) { tmp = 10; }

                // Turning a zero into 10 keeps tmp in 1..10, so ost stays in 1..10 and kb in
                // 1..10, with 10 mapped to 0.
                ost = (tmp * 2 ) % 11;
            }
            // Example 2340009: ost runs 4,3,3,6,1,2 over 234000, so kb is 9 and matches.
            int kb = 11 - ost;
            if (kb == 10) { kb = 0; }
            if(kbu == kb)
                return new ModelResult(true);
            return new ModelResult(String.Format("Krivi kbr: kbu={0} kbr={1}", kbu, kb));

        }

        public ModelResult Mod11Ini(string s, ref RetParams retParams)
        {
            //obračun kontrolne znamenke
            if (retParams.CalcMode == CalcMode.CalcNum)
            {
                // A placeholder check digit is appended so the split below keeps the whole input
                // as payload.
                s = s + "0";
            }

            int kbu = Convert.ToInt32(s.Substring(s.Length - 1, 1));
            string tst = s.Substring(0, s.Length - 1);

            // Weights run 2,3,4,... from the right and never reset.
            var factor = new Factor { Start = 2, Increment = 1, Break = int.MaxValue, NewStart = int.MaxValue };
            var items = GetItemsReverse(tst, factor);
            var mod11 = SumModItems(items) % 11;

            int kb = 0;
            // Remainders 0 and 1 both give 0. Example 334445556669: payload sum 321, remainder 2,
            // kb 9, which matches.
            switch (mod11)
            {
                case 0:
                    kb = 0;
                    break;
                case 1:
                    kb = 0;
                    break;
                default:
                    kb = 11 - mod11;
                    break;
            }

            //obračun kontrolne znamenke
            if (retParams.CalcMode == CalcMode.CalcNum)
            {
                // In CalcNum mode the computed digit leaves through retParams.Kbr and the supplied
                // digit is not compared.
                retParams.Kbr = kb.ToString();
                return new ModelResult(true);
            }

            if (kbu == kb)
                return new ModelResult(true);
            return new ModelResult(String.Format("Krivi kbr: mod11={0} kbu={1} kbr={2}", mod11, kbu, kb));
        }

        /// <summary>
        /// MOD 10 - MOD 11
        /// Algoritma se primjenjuje na pozive na broje za plaćanje podnesenih na bankovnim
        /// obrascima za plaćanje u koje je unaprijed tiskan broj (npr. narodni listić).
        /// </summary>
        /// <param name="s"></param>
        public ModelResult DvaMod10_11(string s, ref RetParams retParams)
        {
            // Second-to-last character is the mod 10 digit and the last is the mod 11 digit; both
            // are computed over the payload without either of them.
            int kbu10 = Convert.ToInt32(s.Substring(s.Length - 2, 1));
            int kbu11 = Convert.ToInt32(s.Substring(s.Length - 1, 1));
            string tst = s.Substring(0, s.Length - 2);

            var factor = new Factor { Start = 1, Increment = 1, Break = 2, NewStart = 1 };
            var items = GetItemsReverse(tst, factor);
            var mod10 = SumModItems(items) % 10;
            int kbr10 = 0;
            if (mod10 == 0)
            {
                kbr10 = 0;
            }
            else
            {
                kbr10 = 10 - mod10;
            }


            // Same 2..7 cycle as Mod11P7, applied to the same payload.
            var factor1 = new Factor { Start = 2, Increment = 1, Break = 7, NewStart = 2 };
            var items1 = GetItemsReverse(tst, factor1);
            var mod11 = SumModItems(items1) % 11;

            int kbr11 = 0;
            switch (mod11)
            {
                case 0:
                    // Remainder 0 fails at once, before the mod 10 digit is compared.
                    return new ModelResult("Greška kbr2 sa mod 11");
                case 1:
                    kbr11 = 0;
                    break;
                default:
                    kbr11 = 11 - mod11;
                    break;
            }
            
            // Example 5437039578: payload 54370395 gives mod 10 sum 53 so kbr10 7, and mod 11 sum
            // 135 remainder 3 so kbr11 8; both match.
            if(kbr11 == kbu11 && kbr10 == kbu10)
                return new ModelResult(true);

            return new ModelResult(string.Format("kbr10:{0} kbu10:{1} kbr11:{2} kbu11:{3}", kbr10,kbu10,kbr11,kbu11));
        }

        public ModelResult Mod10(string s, ref RetParams retParams)
        {
            // Same mod 10 digit as the first half of DvaMod10_11; 543703957 gives sum 53 and
            // expected digit 7.
            int kbu10 = Convert.ToInt32(s.Substring(s.Length - 1, 1));
            string tst = s.Substring(0, s.Length - 1);

            var factor = new Factor { Start = 1, Increment = 1, Break = 2, NewStart = 1 };
            var items = GetItemsReverse(tst, factor);
            var mod10 = SumModItems(items) % 10;
            int kbr10 = 0;
            if (mod10 == 0)
            {
                kbr10 = 0;
            }
            else
            {
                kbr10 = 10 - mod10;
            }

            if (kbr10 == kbu10)
                return new ModelResult(true);

            return new ModelResult(string.Format("kbr10:{0} kbu10:{1} ", kbr10, kbu10));
        }

        /// <summary>
        /// zajednička duljina 2,3 i 4 <= 10
        /// s2 je pattern - time se duljina smanjuje za 1 - 2 i daje 9 na kontrolu
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public ModelResult Mod11Ini_L10(string s, ref RetParams retParams)
        {
            // Exactly 10 characters still uses Mod11Ini; 11 or more go to Iso7064_11_10.
            if (s.Length <= 10) { return Mod11Ini(s, ref retParams); }
            return Iso7064_11_10(s, ref retParams);
        }

        public ModelResult MaxLen(string s, ref RetParams retParams)
        {
            // A length of exactly 15 passes.
            if(s.Length > 15)
                return new ModelResult("Zajednička duljina parametara 2,3 i 4 mora biti manja od 15 znakova!");
            return new ModelResult(true);

        }

        /// <summary>
        /// prvi broj u prvom parametru mora biti 6
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public ModelResult FirstLetter6(string s, ref RetParams retParams)
        {
            // Needs at least two non-space characters; a lone 6 fails, and a leading space fails
            // because the first character is read from the untrimmed string.
            if (s.Trim().Length > 1 && s.Substring(0, 1) == "6")
                return new ModelResult(true);

            return new ModelResult("Prvi broj u prvom parametru mora biti 6!");
        }

        #endregion

        #region Privates
        /// <summary>
        /// items[0] is the last character; the weight starts at Start, grows by Increment and
        /// resets to NewStart once it passes Break, e.g. 2,3,4,5,6,7,2 for Start 2, Break 7.
        /// </summary>
        List<ModItem> GetItemsReverse(string s, Factor factor)
        {
            var items = new List<ModItem>();
            
            char[] ch = s.ToCharArray();
            int factorVal = factor.Start;

            for (int i = ch.Count()-1; i >= 0; i--)
            {
                
                items.Add(new ModItem(ch[i], factorVal));
                factorVal += factor.Increment;
                if (factorVal > factor.Break)
                {
                    factorVal = factor.NewStart;
                }
            }

            return items;
        }

        int SumModItems(List<ModItem> items)
        {
            return items.Sum(x => x.Prod());
        }


        /// <summary>
        /// True when no character repeats; an empty string gives true.
        /// </summary>
        private bool HasUniqueDigits(string s)
        {
            HashSet<char> seen = new HashSet<char>();
            foreach (char digit in s)
            {
                if (seen.Contains(digit))
                    return false;
                seen.Add(digit);
            }
            return true;
        }

        /// <summary>
        /// True only when the string holds exactly one distinct character; an empty string gives
        /// false.
        /// </summary>
        private bool AllUniqueDigits(string s)
        {
            HashSet<char> seen = new HashSet<char>();
            foreach (char digit in s)
            {
                if (!seen.Contains(digit))
                    seen.Add(digit);
            }
            return seen.Count == 1;
        }


        /// <summary>
        /// Runs each algorithm on sample values and discards the results; the Mod11P7, Mod11Ini,
        /// DvaMod10_11 and Mod10 samples pass as traced above.
        /// </summary>
        public static void TestModel()
        {
            RetParams retParams = new RetParams();
            ModelAlgorithm ma = new ModelAlgorithm();
            ma.Mod11Jmb("2004940339319",ref retParams);
            ma.Mod11Jmb("111111111", ref retParams);
            ma.Mod11P7("3456789012", ref retParams);
            ma.Iso7064_11_10("2340009", ref retParams);
            ma.Iso7064_11_10("1100985930", ref retParams);
            ma.Iso7064_11_10("1700036001", ref retParams);

            ma.Mod11Ini("334445556669", ref retParams);

            ma.DvaMod10_11("5437039578", ref retParams);

            ma.Mod10("543703957", ref retParams);
            

        }
        #endregion
    }//class

    /// <summary>
    /// Weight schedule read by GetItemsReverse; all four values default to 0.
    /// </summary>
    public class Factor
    {
        public int Start { get; set; }
        public int Increment { get; set; }
        public int Break {get;set;}
        public int NewStart { get; set; }

        public Factor()
        {
        }
        public Factor(int start, int increment, int _break, int newStart)
        {
            Start = start;
            Increment = increment;
            Break = _break;
            NewStart = newStart;
        }
    }

    class ModItem
    {
        public int Num { get; set; }
        //faktor i ostali varijabilni znaci
        public int Fct { get; set; }

        public ModItem(char num, int fct)
        {
            // Throws FormatException for a character that is not a digit.
            this.Num = Convert.ToInt32(num.ToString());
            Fct = fct;

        }

        public int Prod()
        {
            return this.Num * Fct;
        }

        public override string ToString()
        {
            // Shows digit, weight and product, e.g. "7 3 -> 21".
            return string.Format("{0} {1} -> {2}",this.Num, Fct, Prod());
        }
    }
}
