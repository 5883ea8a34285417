// Zamjena (stand-in) za web servis e-računa posrednika (PrilaRen, API v2) koji zove 002_PrilaRen Client.
// Pokretanje: mono PrilaRenService.exe [port] [korisnik:lozinka ...]
// (zadano 8473 i TEST_USERNAME:TEST_PASSWORD, testni pristup programa).
using System;
using System.Collections.Generic;
using System.Threading;

namespace PrilaRenService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8473;
            var korisnici = new Dictionary<string, string>();
            for (int i = 1; i < args.Length; i++)
            {
                int d = args[i].IndexOf(':');
                korisnici[args[i].Substring(0, d)] = args[i].Substring(d + 1);
            }
            if (korisnici.Count == 0)
            {
                korisnici["TEST_USERNAME"] = "TEST_PASSWORD";
            }

            var servis = new Servis(port, korisnici);
            servis.Start();
            Console.WriteLine("Servis e-računa (zamjena) sluša na " + servis.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
