// Zamjena (stand-in) za proizvođačev čitač licencne datoteke PisReg: zapis licence s članovima koje
// koristi PisHub3/Forms/Registration.cs. Čitač (Crypt) ga nikad ne popuni jer uvijek odbija licencu.
using System;

namespace PisReg.EF
{
    public class RegEntry
    {
        public string SourceKey { get; set; }
        public string RegKey { get; set; }
        public string Other { get; set; }
        public string AppUserName { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }

        /// <summary>Opis licence za prikaz korisniku, s kontrolnim brojem.</summary>
        public string ToString(string ctrlNum)
        {
            return string.Format("Korisnik: {0}\r\nVrijedi od {1:d} do {2:d}\r\nKontrolni broj: {3}", AppUserName, ValidFrom, ValidTo, ctrlNum);
        }
    }
}
