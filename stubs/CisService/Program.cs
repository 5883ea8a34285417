// Zamjena (stand-in) za servis fiskalizacije (CIS) porezne uprave.
// Pokretanje: mono CisService.exe [port]   (zadano 8449; sluša na http://127.0.0.1:port/)
using System;
using System.Threading;

namespace CisService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8449;
            var servis = new Servis(port);
            servis.Start();
            Console.WriteLine("Servis fiskalizacije (zamjena) sluša na " + servis.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
