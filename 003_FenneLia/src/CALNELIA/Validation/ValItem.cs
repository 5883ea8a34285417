using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace CALNELIA.Validation
{
    /// <summary>
    /// Pravilo editora (oblik metoda u ValRules).
    /// </summary>
    public delegate ModelResult ValidateDel(object sender, ValParamObject param);

    /// <summary>
    /// Provjera vrijednosti (param.Val), npr. metode FenneLiaVal.
    /// </summary>
    public delegate ModelResult CustomValFuncDel2(ValParamObject param);

    /// <summary>
    /// Dodatni uvjet forme: true = provjera se preskače.
    /// </summary>
    public delegate bool AdditionalCheckFromForm();

    /// <summary>
    /// Kako učitavanje šifre postupa s praznim ključem.
    /// </summary>
    public enum NullBehaviour
    {
        NotAllowed,
        Allow
    }

    /// <summary>
    /// Parametri pravila.
    /// </summary>
    public class ValParamObject
    {
        public object Val { get; set; }

        public object[] Param { get; set; }

        public decimal Min { get; set; }

        public decimal Max { get; set; }

        public CustomValFuncDel2 CustomFunc { get; set; }

        public AdditionalCheckFromForm CheckAndSkipFromFormFunc { get; set; }

        public bool SkipCheck { get; set; }

        public ValParamObject()
        {
            Param = new object[0];
        }

        public ValParamObject(CustomValFuncDel2 customFunc)
            : this()
        {
            CustomFunc = customFunc;
        }
    }

    /// <summary>
    /// Jedno pravilo editora s parametrima; poruka, ako je zadana, zamjenjuje poruku pravila.
    /// </summary>
    public class ValItem
    {
        public ValidateDel Rule { get; set; }

        public string Message { get; set; }

        public ValParamObject Param { get; set; }

        public ValItem(ValidateDel rule, string message = "", ValParamObject k = null)
        {
            Rule = rule;
            Message = message;
            Param = k;
        }
    }

    public class ValList : List<ValItem>
    {
    }

    public class ValDictionary : Dictionary<BaseEdit, List<ValItem>>
    {
    }
}
