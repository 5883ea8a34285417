/*
 * Flattens an Stv entity into a display row for grids, copying its fields plus the partner and
 * currency texts reached through navigation properties. FromStv builds the row and then calls
 * SetSaldo. SetSaldo can also be called later on an existing row to refresh the balances and to
 * derive StvStatus from how much of IznVal is still open. IznosDuguje and IznosPotrazuje split
 * IznVal by IDP.
 */
using System;
using FenneLia.Model;

namespace FenneLia.ModelLocal
{
    /// <summary>
    /// Prikaz stavke SK (Stv) u gridovima zatvaranja i pregleda
    /// </summary>
    internal class StvDisp
    {
        public int ID { get; set; }
        public int VS { get; set; }
        public string VSN { get; set; }
        public int NP { get; set; }
        public string NPN { get; set; }
        public int? IDVeza { get; set; }
        /// <summary>
        /// Gives an empty string rather than null when there is no linked item.
        /// </summary>
        public string IDVezaDisplay
        {
            get { return IDVeza?.ToString() ?? ""; }
        }
        public string BrojDokumenta { get; set; }
        public DateTime DatStavke { get; set; }
        public DateTime DatDospijeca { get; set; }
        public DateTime DatObveze { get; set; }
        public int IDPartner { get; set; }
        public string SIFF { get; set; }
        public string Naziv { get; set; }
        public string Opis { get; set; }
        public int IDVal { get; set; }
        public string VALN { get; set; }
        public decimal TecValIzn { get; set; }
        public int IDP { get; set; }
        public decimal IznVal { get; set; }
        public decimal IznPrim { get; set; }
        public decimal IznSec { get; set; }
        /// <summary>
        /// The split uses IznVal, the currency amount, not IznPrim or IznSec. An IDP value matching
        /// neither enum member leaves both sides at zero.
        /// </summary>
        public decimal IznosDuguje
        {
            get { return IDP == (int)Enums.IDP.Duguje ? IznVal : 0; }
        }
        public decimal IznosPotrazuje
        {
            get { return IDP == (int)Enums.IDP.Potrazuje ? IznVal : 0; }
        }
        public decimal SaldoVal { get; set; }
        public decimal SaldoPrim { get; set; }
        public decimal SaldoSec { get; set; }
        public int IDOKST { get; set; }
        public int StvStatus { get; set; }
        public string PozivPlat { get; set; }
        public string PozivPrim { get; set; }
        public int? Izvod { get; set; }

        /// <summary>
        /// Partner and Val may be null. The null-conditional reads then leave SIFF, Naziv and VALN
        /// null instead of throwing.
        /// </summary>
        public static StvDisp FromStv(Stv s)
        {
            var d = new StvDisp
            {
                ID = s.ID,
                VS = s.VS,
                NP = s.NP,
                IDVeza = s.IDVeza,
                BrojDokumenta = s.BrojDokumenta,
                DatStavke = s.DatStavke,
                DatDospijeca = s.DatDospijeca,
                DatObveze = s.DatObveze,
                IDPartner = s.IDPartner,
                SIFF = s.Partner?.SIFF,
                Naziv = s.Partner?.Naziv,
                Opis = s.Opis,
                IDVal = s.IDVal,
                VALN = s.Val?.Kod,
                TecValIzn = s.TecValIzn,
                IDP = s.IDP,
                IznVal = s.IznVal,
                IznPrim = s.IznPrim,
                IznSec = s.IznSec,
                Izvod = s.IzvodBroj
            };
            // Balances and status come from SetSaldo rather than from the initializer, so a new
            // row and a refreshed row get StvStatus by the same rule.
            d.SetSaldo(s);
            return d;
        }

        /// <summary>
        /// Saldo i status nakon zatvaranja ili brisanja zatvaranja
        /// </summary>
        public void SetSaldo(Stv s)
        {
            SaldoVal = s.SaldoVal;
            SaldoPrim = s.SaldoPrim;
            SaldoSec = s.SaldoSec;
            IDOKST = s.IDOKST;
            // StvStatus compares the currency balance with the full currency amount. With IznVal
            // 100, SaldoVal 0 gives Zatvoreno, 100 gives Otvoreno and 40 gives OtvorenoDijelom.
            // Zero is tested first, so a row whose IznVal is 0 counts as closed.
            if (SaldoVal == 0)
                StvStatus = (int)Enums.StvStatus.Zatvoreno;
            else if (SaldoVal == IznVal)
                StvStatus = (int)Enums.StvStatus.Otvoreno;
            else
                StvStatus = (int)Enums.StvStatus.OtvorenoDijelom;
        }
    }
}
