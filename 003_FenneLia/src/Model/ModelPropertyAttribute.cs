/*
 * Describes model properties for display and entry. The attribute holds a caption and column key
 * set by its constructors, plus optional named settings. PF, ColKeys and RecomEx are sets of
 * integer constants that are combined by adding them. NP, PR, IZVOZ and Mpc are empty classes
 * whose only use is to be named through PkType.
 */
using System;

namespace FenneLia.Model
{
    /// <summary>
    /// Opis stupca modela: naziv, stil i širina stupca, zastavice, izvor šifre (PkType) i preračuni nakon unosa.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ModelPropertyAttribute : Attribute
    {
        public string Caption { get; }
        /// <summary>
        /// A sum of one ColKeys style and one width, for example Money + W12 = 4012.
        /// </summary>
        public int ColKey { get; }
        /// <summary>
        /// Set only by the four-argument constructor; it stays 0 with the two-argument one.
        /// </summary>
        public int Order { get; }
        public int Idx { get; set; }
        public int Flags { get; set; }
        /// <summary>
        /// The code-list type to use for the value; the empty classes at the end exist only to be
        /// named here.
        /// </summary>
        public Type PkType { get; set; }
        /// <summary>
        /// A sum of RecomEx values, for example ValCopyToSec + ValCopyToPrim = 12.
        /// </summary>
        public int Recom { get; set; }
        public bool Cb { get; set; }
        public string DependsOn { get; set; }
        public string PostEnter { get; set; }

        public ModelPropertyAttribute(string caption, int colKey)
        {
            Caption = caption;
            ColKey = colKey;
        }
        /// <summary>
        /// Chains to the two-argument constructor for Caption and ColKey, then sets Flags and
        /// Order.
        /// </summary>
        public ModelPropertyAttribute(string caption, int colKey, int flags, int order)
            : this(caption, colKey)
        {
            Flags = flags;
            Order = order;
        }
    }

    /// <summary>
    /// Svojstvo se ne prikazuje u opisu modela.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnorePropertyAttribute : Attribute
    {
    }

    /// <summary>
    /// Zastavice svojstva (kombiniraju se s | i +).
    /// </summary>
    public static class PF
    {
        /// <summary>
        /// Each value is a distinct power of two, so | and + give the same result as long as each
        /// flag is used once. Adding a flag twice carries into the next one: Required + Required =
        /// 2 = Hidden.
        /// </summary>
        public const int Required = 1;
        public const int Hidden = 2;
        public const int FK = 4;
        public const int FKD = 8;
        public const int Readonly = 16;
        public const int Env = 32;
        public const int Hard = 64;
        public const int Soft = 128;
        public const int Money = 256;
        public const int Int = 512;
        public const int Date = 1024;
        public const int DateTime = 2048;
        public const int Decimal = 4096;
        public const int Text = 8192;
        public const int STT = 16384;
        public const int Username = 32768;
        public const int Key = 65536;
        public const int Chk700 = 131072;
    }

    /// <summary>
    /// Stil i širina stupca (zbrajaju se: stil + širina).
    /// </summary>
    public static class ColKeys
    {
        /// <summary>
        /// Styles are multiples of 1000 and widths stay below 1000, so a sum can be split. For
        /// example, Git4 + DatW = 2011, whose thousands give style 2000 and whose remainder gives
        /// width 11.
        /// </summary>
        public const int Git = 1000;
        public const int Git4 = 2000;
        public const int Git12 = 3000;
        public const int Money = 4000;
        public const int Money12 = 5000;
        public const int Hidden = 6000;
        public const int Ignore = 7000;
        public const int W4 = 4;
        public const int W8 = 8;
        public const int W10 = 10;
        public const int W12 = 12;
        public const int W16 = 16;
        public const int W20 = 20;
        public const int DatW = 11;
        public const int TimeW = 9;
        public const int Partner = 40;
    }

    /// <summary>
    /// Preračuni i kopiranja nakon izmjene vrijednosti (zbrajaju se).
    /// </summary>
    public static class RecomEx
    {
        /// <summary>
        /// Also distinct powers of two, so each sum identifies exactly which options are set.
        /// </summary>
        public const int ForceValrac = 1;
        public const int ForceValStv = 2;
        public const int ValCopyToSec = 4;
        public const int ValCopyToPrim = 8;
        public const int ValCopyEditPrim = 16;
        public const int ValAddTrans = 32;
        public const int ValSmartMem = 64;
        public const int ValRokPlac = 128;
        public const int ValRacAddPor = 256;
        public const int ValRacAddRab = 512;
        public const int ValStvSetIznosEnv = 1024;
        public const int RacDetSumVal = 2048;
        public const int RacDetSumPrim = 4096;
        public const int RacDetSumSec = 8192;
        public const int PartnerKasa = 16384;
        public const int PKDK = 32768;
    }

    /// <summary>
    /// Šifrarnici (Ozn) koje PkType imenuje, a nemaju vlastiti tip.
    /// </summary>
    public sealed class NP { }
    /// <summary>
    /// Like NP, these have no members; only their Type matters when it is assigned to PkType.
    /// </summary>
    public sealed class PR { }
    public sealed class IZVOZ { }
    public sealed class Mpc { }
}
