using System;
using System.Collections.Generic;

namespace FenneLia.DataLoader
{
    /// <summary>
    /// Zapisnik učitavanja datoteke: broj redaka, ispravni, preskočeni i neispravni redovi
    /// </summary>
    public class LoadInfo
    {
        Action<string> log;

        public int Lines { get; private set; }
        public int Valid { get; private set; }
        public List<string> Skiped { get; } = new List<string>();
        public List<string> Errors { get; } = new List<string>();

        /// <summary>
        /// log: prima poruku o svakom preskočenom ili neispravnom retku (može biti null)
        /// </summary>
        public LoadInfo(Action<string> log)
        {
            this.log = log;
        }

        public void AddLine()
        {
            Lines++;
        }

        public void AddValid()
        {
            Valid++;
        }

        public void AddSkiped(string line, string msg)
        {
            Skiped.Add(line + " " + msg);
            log?.Invoke("Preskočeno: " + line + " " + msg);
        }

        public void AddError(string key, string line, string msg = "")
        {
            Errors.Add(key + ": " + line + " " + msg);
            log?.Invoke("Greška " + key + ": " + line + " " + msg);
        }
    }
}
