using System;

namespace FenneLia.ModelLocal
{
    /// <summary>
    /// Parametri dohvata podataka SK ekrana
    /// </summary>
    internal class BwParams
    {
        public bool GetInitial { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }
}
