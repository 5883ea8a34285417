/*
 * Runs the VAT intake processor in test mode over outgoing (ZaprimiFakeIFA) or incoming
 * (ZaprimiFakeUFA) invoices, from a fixed early start up to now, with a new empty menu item and
 * the OtvoriPeriod mode.
 */
using FenneLia.Enums;
using FenneLia.Model;
using FenneLia.Processors;
using System;

namespace FenneLia.DataLoader
{
    class FakePDV
    {
        public FakePDV() { }

        public void ZaprimiFakeIFA()
        {
            var ps = new PDVPreuzimanje()
            {
                VrstaPreuzim = PDVPreuzimanje.VrstaPreuzimanja.ZaTest
            };            
            // The same current time is passed for both later date arguments.
            ps.ZaprimiIFA(new DateTime(2000, 1, 1), DateTime.Now, DateTime.Now, new ModelLocal.MenuItem(), 0, PDVZaprimanjeNacin.OtvoriPeriod);
        }

        public void ZaprimiFakeUFA()
        {
            var ps = new PDVPreuzimanje() {
                VrstaPreuzim = PDVPreuzimanje.VrstaPreuzimanja.ZaTest
            }; 
            ps.ZaprimiUFA(new DateTime(2000, 1, 1), DateTime.Now, DateTime.Now, new ModelLocal.MenuItem(), 0, PDVZaprimanjeNacin.OtvoriPeriod);
        }
    }
}
