/*
 * Parses model definitions into Model, ModelPart and Algorithm objects and validates a reference
 * against one of them. Check finds a model in the models list, splits the input on '-' into its
 * parts and checks presence and length; CheckAlgorithms then joins the parts each algorithm names
 * and runs the matching ModelAlgorithm method through the AlgorithmFunction delegate. Part values
 * and each algorithm's RetParams are written onto the shared Model objects, so they describe the
 * last Check call, and the found model stays in mod for AllAlgorithmsAreMod11Ini. CheckFile runs
 * Check over a tab-separated test file and writes the results grouped by model.
 */
using CALNELIA.Utility;
using CALNELIA.Validation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FenneLia.Validation
{
    /// <summary>
    /// Per-call exchange with an algorithm: CalcMode goes in, Check unless set, and Kbr comes out,
    /// set only by Mod11Ini in CalcNum mode.
    /// </summary>
    class RetParams
    {
        public string Kbr { get; set; }
        public CalcMode CalcMode { get; set; }

        public RetParams()
        {
            this.CalcMode = CalcMode.Check;
        }
    }

    class ModelLoader
    {
        /// <summary>
        /// Shared signature of the ModelAlgorithm checks, so CheckAlgorithms can pick one by name.
        /// </summary>
        public delegate ModelResult AlgorithmFunction(string line, ref RetParams retParams);


        /// <summary>
        /// Model found by the latest Check; null before the first call or after a lookup miss, in
        /// which case AllAlgorithmsAreMod11Ini throws NullReferenceException.
        /// </summary>
        Model mod;
        public List<Model> models = new List<Model>();
        
        //from white paper for testing purposes
        Dictionary<int, ModelTester> testDict = new Dictionary<int, ModelTester>();

        public ModelLoader()
        {
        }

        public void CheckFile()
        {
            string fileName = @"C:\Projects\Other\PisHUB\Docs\TestModeli.txt";
            // Each line must hold a model number and a value separated by a tab; a line without a
            // tab throws IndexOutOfRangeException.
            string[] fileLines = System.IO.File.ReadAllLines(fileName, System.Text.Encoding.GetEncoding("windows-1250"));
            int i = 1;
            foreach (var line in fileLines)
            {
                var lssl = line.Split('\t');
                string model = lssl[0];
                string val = lssl[1];
                int m = Convert.ToInt32(model);

                // Results are grouped per model number, each group created on first sight.
                if (!testDict.ContainsKey(m))
                {
                    testDict.Add(m, new ModelTester());
                }
                var mt = testDict[m];
                
                var result = Check(model, val, true, CalcMode.Check);

                if (result.IsValid)
                {
                    mt.ValidLine.Add(line + "\t\tO.K.");
                }
                else
                {
                    mt.InvalidLine.Add(line + "\t\t" + result.Error);
                    i++;
                }
            } // end foreach file

            foreach (var key in testDict.Keys)
            {
                // One file per model, named with the number padded to two digits, e.g.
                // 05_ModelTest.txt.
                System.IO.File.WriteAllText(@"c:\temp\" + key.ToString("00") + "_ModelTest.txt", testDict[key].ToString());
            }
            MessageBox.Show("Checked!");
        }

        public ModelResult Check(string model, string line, bool checkDb, CalcMode calcMode)
        {
            // Spaces are dropped before any check, so "12 34" is treated as "1234".
            line = line.Replace(" ", "");
            // Both ids are compared as integers, so "05" finds model 5; non-numeric model text
            // throws FormatException.
            mod = models.Find(x => Convert.ToInt32(x.ModelId) == Convert.ToInt32(model));
            if(mod == null)
            {
                return new ModelResult("Nema modela u bazi! Model:" + model.ToString());
            }

            if (!CheckModelValidity(line))
            {
                return new ModelResult("U modelu su dozvoljenje samo brojke i znak - (minus/povlaka)");
            }

           
            // Empty pieces are removed, so "12--34" yields two parts and 34 lands in P2, not P3.
            string[] parts = line.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            // Fewer pieces than parts is allowed; the missing trailing parts stay empty.
            if(parts.Length > mod.Parts.Count)
            {
                return new ModelResult(String.Format("Model:{0:00} Previše dijelova u modelu! Očekivano:{1} Nađeno:{2}",
                    mod.ModelId, mod.Parts.Count, parts.Length));
            }
            int itemIndex=0;

            foreach (var part in mod.Parts)
            {
                // Reset is needed because Model objects are reused across calls and
                // CheckAlgorithms reads these values.
                part.Value = "";
                if (itemIndex < parts.Length)
                {
                    part.Value = parts[itemIndex];
                }
                itemIndex++;

                if (part.IsMandatory && part.Value.Length == 0)
                {
                    return new ModelResult(String.Format("Model:{0:00} P{1} je obavezan!",
                        mod.ModelId, part.Position));
                }

                int len = part.Value.Length;
                // Empty optional parts skip the length check; a part with Min 2 and Max 4 rejects
                // "12345".
                if (len > 0)
                {
                    if (len < part.Min || len > part.Max)
                    {
                        return new ModelResult(String.Format("Model:{0:00} Krivi broj znakova znakova u P:{1} Min:{2} Max:{3} Sada:{4}",
                            mod.ModelId, part.Position, part.Min, part.Max, len));
                    }
                }


            }

            return CheckAlgorithms(mod, calcMode);

        }

        public bool AllAlgorithmsAreMod11Ini()
        {
            

            var ma = new ModelAlgorithm();

            // A model with no algorithms returns true.
            foreach (var alg in mod.Algorithms)
            {

                if (alg.Name.ToLower() != "mod11ini")
                {
                    return false;
                }
            } //end foreach alg
            return true;
        }

        public ModelResult CheckAlgorithms(Model m, CalcMode calcMode)
        {
            var ma = new ModelAlgorithm();

            
            
            foreach (var alg in m.Algorithms)
            {
                AlgorithmFunction af = null;
                // Names match case-insensitively; an unknown name ends the whole check at that
                // algorithm, after earlier ones have passed.
                switch (alg.Name.ToLower())
                {
                    case "mod11jmb":
                        af = new AlgorithmFunction(ma.Mod11Jmb);
                        break;
                    case "mod11ini":
                        af = new AlgorithmFunction(ma.Mod11Ini);
                        break;
                    case "iso7064_11_10":
                        af = new AlgorithmFunction(ma.Iso7064_11_10);
                        break;
                    case "dvamod10_11":
                        af = new AlgorithmFunction(ma.DvaMod10_11);
                        break;
                    case "mod10":
                        af = new AlgorithmFunction(ma.Mod10);
                        break;
                    case "mod11p7":
                        af = new AlgorithmFunction(ma.Mod11P7);
                        break;
                    case "mod10zb":
                        af = new AlgorithmFunction(ma.Mod10ZB);
                        break;
                    case "mod11ini_l10":
                        af = new AlgorithmFunction(ma.Mod11Ini_L10);
                        break;
                    case "maxlen":
                        af = new AlgorithmFunction(ma.MaxLen);
                        break;
                    case "firstletter6":
                        af = new AlgorithmFunction(ma.FirstLetter6);
                        break;

                    default:
                        return new ModelResult("Nije implementiran algoritam:" + alg.Name);
                }

                string line = "";
                string pos = "";
                foreach (var memIndex in alg.MemberIndexes)
                {
                    

                    // MemberIndexes are 1-based and concatenated in listed order: (2,4) with P2
                    // "123" and P4 "45" gives "12345" and pos "2 4"; an index of 0 or beyond the
                    // part count throws.
                    var part = m.Parts[memIndex - 1];
                    pos += memIndex.ToString() + " ";
                    if (part.Value.Length != 0)
                    {
                        line += part.Value;
                    }
                }

                // When every named part is empty the algorithm is skipped, so optional references
                // pass.
                if (line.Length != 0)
                {
                    var retParams = new RetParams();
                    retParams.CalcMode = calcMode;
                    // A fresh RetParams per run is stored on the algorithm even when the check
                    // fails.
                    var result = af(line, ref retParams);
                    //save result for further use
                    alg.RetParams = retParams; 
                    if (!result.IsValid)
                    {
                        return new ModelResult(String.Format("P:[{0}] {1}({2})   {3}",
                            pos.Trim(),alg.Name, line, result.Error));

                    }
                   
                }
            } //end foreach alg

            return new ModelResult(true);
        }

        #region private stuff
        /// <summary>
        /// Allows only digits and '-'; an empty line passes.
        /// </summary>
        private bool  CheckModelValidity(string line) { 
            foreach (var ch in line)
            {
                if(ch != '-' && !Char.IsDigit(ch))
                {
                    return false;
                }
            }
            return true;
   
        }

        #endregion



    }

    /// <summary>
    /// M13(0-13) // 6 //; Obavezan, 13 znakova širine, može biti prazan,Algoritam posebne duljine Primjenjuje se mod11 Iso
    /// </summary>
    class Model
    {
        public int ModelId { get; set; }
        public string Varijanta { get; set; }
        public List<ModelPart> Parts = new List<ModelPart>();
        public List<Algorithm> Algorithms = new List<Algorithm>();
        /// <summary>
        /// Expects "parts;algorithms", optionally followed by a // comment; an empty line leaves
        /// both lists empty, and ModelId and Varijanta are not set here.
        /// </summary>
        public Model(string line)
        {
            if (line.Trim().Length == 0)
            {
                return;
            }

            int indInfo = line.IndexOf("//");
            if (indInfo >= 0)
            {
                line = line.Substring(0, indInfo);
            }

            var xx = line.Split(';');
            string parts = xx[0];
            string algs = "";
            if (xx.Count() > 1)
            {
                algs = xx[1];
            }


            
            // Part specs are split on '-', so a spec cannot itself contain '-'; positions start at
            // 1.
            var p =  parts.Split('-');
            int i = 1;
            //model parts
            foreach (var part in p)
            {
                Parts.Add(new ModelPart(part, i));
                i++;
            }
            //model algs
            foreach (var alg in algs.Split(new []{"),"}, StringSplitOptions.None))
            {
                // Splitting on ")," strips the ')' from every algorithm but the last, e.g.
                // "mod11ini(1,2),mod10(2)" gives "mod11ini(1,2" and "mod10(2)"; Algorithm removes
                // parentheses anyway.
                if(alg.Trim()=="") { continue; }

                Algorithms.Add(new Algorithm(alg));
                i++;
            }

        }
    }

    class Algorithm
    {
        /// <summary>
        /// Replaced by CheckAlgorithms on each run, so after Check it holds that run's Kbr.
        /// </summary>
        public RetParams RetParams { get; set; }

        public string Name { get; set; }
        public List<int> MemberIndexes { get; set; } //position from model es P5(2,4)-P6 mod11Ini(2,4); 

        public Algorithm()
        {
            RetParams = new RetParams();
        }

        public Algorithm(string alg)
            :this()
        {
            // The text must contain '('; without it IndexOf returns -1 and Substring throws
            // ArgumentOutOfRangeException.
            int i = alg.IndexOf("(");
            this.Name = alg.Substring(0, i).Trim();
            // "mod11ini(2,4" yields indexes 2 and 4; empty parentheses leave "" and make
            // Convert.ToInt32 throw FormatException.
            string[] op = alg.Substring(i).Replace("(","").Replace(")","").Split(',');
            MemberIndexes = new List<int>();
            foreach (var indVal in op)
            {
                MemberIndexes.Add(Convert.ToInt32(indVal));
            }
        }

        public override string ToString()
        {
            string op = "";
            foreach (var item in MemberIndexes)
            {
                op += item.ToString() + ",";
            }
            op = op.TrimEnd(',');
            return String.Format("{0} {1}",Name, op);
        }
    }

   //P3(2,4) //4
   class ModelPart
    {

        public int Position { get; set; }

        public string Value { get; set; }
        public bool IsMandatory { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }

        

        public ModelPart()
        {
            Value = "";
        }
        public ModelPart(string modelPart, int position)
            :this()
        {
            modelPart = modelPart.Trim();
            Position = position;
            // A leading m or M marks the part mandatory; any other prefix makes it optional.
            if (modelPart.ToLower().StartsWith("m"))
            {
                IsMandatory = true;
            }
            else
            {
                IsMandatory = false;                    
            }

            // All m and p letters and parentheses are removed: "M(2,4)" gives Min 2, Max 4, and
            // "P13" gives Min and Max 13.
            var ixs = modelPart.ToLower().Replace("m","").Replace("p", "").Replace("(", "").Replace(")", "").Split(',');
            // Three or more numbers, e.g. "P(1,2,3)", throw.
            if (ixs.Count() < 1 || ixs.Count() > 2)
                throw new Exception(modelPart + " neispravan!");

            if (ixs.Count() == 1)
            {
                this.Min = Convert.ToInt32(ixs[0]);
                this.Max = Convert.ToInt32(ixs[0]);
            }
            if (ixs.Count() == 2)
            {
                Min = Convert.ToInt32(ixs[0]);
                this.Max = Convert.ToInt32(ixs[1]);
            }


        }

        public override string ToString()
        {
            return String.Format("{0} {1} {2}-{3}", Position, IsMandatory, Min, this.Max);
        }
    }
}
