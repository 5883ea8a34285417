// Zamjena (stand-in) za servis tečajne liste (tečajevi u eurima, JSON).
// Pokretanje: mono RateService.exe [port] [datoteka tečajeva]
// (zadano 8475 i tecajevi.csv pokraj programa; sluša na http://127.0.0.1:port/).
using System;
using System.IO;
using System.Threading;

namespace RateService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8475;
            string datoteka = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tecajevi.csv");
            var servis = new Servis(port, datoteka);
            servis.Start();
            Console.WriteLine("Servis tečajne liste (zamjena) sluša na " + servis.Url + "tecajn-eur/v3?datum-primjene=yyyy-MM-dd");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
