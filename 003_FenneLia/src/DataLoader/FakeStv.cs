/*
 * Transfers outgoing (ZaprimiFakeIFA) or incoming (ZaprimiFakeUFA) invoices through SKPreuzimanje
 * for all dates from a fixed early start up to now.
 */
using FenneLia.Model;
using FenneLia.Processors;
using System;

namespace FenneLia.DataLoader
{
    class FakeStv
    {
        public FakeStv() { }

        public void ZaprimiFakeIFA()
        {
            var ps = new SKPreuzimanje();            
            ps.TrfRacIFA(new DateTime(2000, 1, 1), DateTime.Now);
        }

        public void ZaprimiFakeUFA()
        {
            var ps = new SKPreuzimanje();
            ps.TrfRacUFA(new DateTime(2000, 1, 1), DateTime.Now);
        }
    }
}
