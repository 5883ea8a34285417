// Zamjena (stand-in) za proizvođačev čitač licencne datoteke PisReg (knjižnica nije dostupna).
// Licencu nikad ne pročita: svaki poziv odbija licencnu datoteku iznimkom. Nema ključa ni načina
// da licenca prođe.
using System;

namespace PisReg.Utility
{
    public static class Crypt
    {
        const string Odbijeno = "Licencnu datoteku nije moguće pročitati: čitač licence (PisReg) nije dostupan, licenca je odbijena.";

        public static string DecryptAndDecode(string text)
        {
            throw new InvalidOperationException(Odbijeno);
        }

        public static T DeserializeObject<T>(string text)
        {
            throw new InvalidOperationException(Odbijeno);
        }
    }
}
