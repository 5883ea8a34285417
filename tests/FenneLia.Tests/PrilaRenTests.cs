using PrilaRen.Api;
using PrilaRen.Models;
using PrilaRen.Models.UBL;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using Xunit;

namespace FenneLia.Tests
{
    // Klijent e-računa (002_PrilaRen) prema zamjeni servisa (stubs/PrilaRenService) na 127.0.0.1.
    public class PrilaRenTests : IDisposable
    {
        private readonly PrilaRenService.Servis servis;

        public PrilaRenTests()
        {
            // Port 0 lets the OS pick a free port. The listener is stopped at once so the stub can
            // bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // The stub accepts only this user name and password pair.
            servis = new PrilaRenService.Servis(port, new Dictionary<string, string> { { "TEST_USERNAME", "TEST_PASSWORD" } });
            servis.Start();
        }

        public void Dispose()
        {
            servis.Dispose();
        }

        private Client NoviKlijent(string lozinka)
        {
            // Every client uses the same user name. Only the password differs between tests.
            var c = new Credentials { Username = "TEST_USERNAME", Password = lozinka, SoftwareId = "TEST_SOFTWARE_ID", CompanyId = "12345678903" };
            return new Client(PrilaRen.Api.Environment.Demo, c, servis.Url);
        }

        private static string Racun(string broj)
        {
            var inv = new InvoiceType
            {
                ID = new IDType { Value = broj },
                IssueDate = new IssueDateType { Value = new DateTime(2024, 3, 5) },
                AccountingCustomerParty = new CustomerPartyType
                {
                    Party = new PartyType
                    {
                        EndpointID = new EndpointIDType { Value = "98765432106", schemeID = "9934" },
                        PartyLegalEntity = new[] { new PartyLegalEntityType { RegistrationName = new RegistrationNameType { Value = "Kupac d.o.o." } } }
                    }
                }
            };
            var sw = new StringWriter();
            new XmlSerializer(typeof(InvoiceType)).Serialize(sw, inv);
            return sw.ToString();
        }

        [Fact]
        public void PoslaniRacunSeVidiUIzlaznomSpremnikuIStatusu()
        {
            Client client = NoviKlijent("TEST_PASSWORD");

            // The recipient number and name in the response come from the UBL customer party built
            // by Racun.
            SendResponse poslan = client.Send(new SendParams { File = Racun("7/1/1") });

            Assert.NotEqual(0, poslan.ElectronicId);
            Assert.Equal("7/1/1", poslan.DocumentNr);
            Assert.Equal("98765432106", poslan.RecipientBusinessNumber);
            Assert.Equal("Kupac d.o.o.", poslan.RecipientBusinessName);

            List<QueryOutboxResponse> izlaz = client.QueryOutbox(new QueryParams());
            Assert.Equal(poslan.ElectronicId, Assert.Single(izlaz).ElectronicId);

            // The status lookup matches on invoice number and year within a window around today.
            // Another number returns nothing.
            var upit = new QueryParamsDocumentProcess { From = DateTime.Today.AddDays(-1), To = DateTime.Today.AddDays(1), InvoiceNumber = "7/1/1", InvoiceYear = 2024 };
            QueryOutboxResponse status = Assert.Single(client.QueryDocumentProcessStatus(upit));
            Assert.Equal(poslan.ElectronicId, status.ElectronicId);
            Assert.Equal(poslan.StatusId, status.StatusId);

            upit.InvoiceNumber = "8/1/1";
            Assert.Empty(client.QueryDocumentProcessStatus(upit));
        }

        [Fact]
        public void BezLozinkeSeNistaNeSalje()
        {
            // Without a password the exception names Password. The empty outbox afterwards shows
            // nothing was sent.
            var ex = Assert.Throws<Exception>(() => NoviKlijent(null).Send(new SendParams { File = Racun("7/1/1") }));
            Assert.Contains("Password", ex.Message);

            Assert.Empty(NoviKlijent("TEST_PASSWORD").QueryOutbox(new QueryParams()));
        }
    }
}
