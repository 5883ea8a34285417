/*
 * Sends invoices as electronic invoices through the PrilaRen client and records each result in
 * RacDig rows. Send and CheckRac each pick the Demo or Production environment from
 * Cfg.Instance.IDPod, build a Client from GetCredentials and the PrilaRenUrl app setting, and use
 * their own FenneLiaEntities context. Send maps each invoice to a UBL InvoiceType, writes it to a
 * file, reloads it as XML, posts it and stores the response in one transaction per invoice.
 * CheckRac asks the service about one invoice and fills in a local RacDig row that has no
 * ElectronicId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using PrilaRen;
using PrilaRen.Api;
using System.IO;
using System.Xml;
using FenneLia.Utility;
using CALNELIA.Utility;
using FenneLia.Model;

namespace FenneLia.ERac
{
  class InvoiceSender
  {

    public InvoiceSender()
    {
    }

    /// <summary>
    /// Ids are handled in list order. An id that already has a RacDig row is reported and skipped.
    /// Any failed send throws out of the loop, so earlier invoices stay committed and later ones
    /// are not sent.
    /// </summary>
    public void Send(List<int> racuni)
    {
      //Environment 0 - test
      //          1 -live

      var env = PrilaRen.Api.Environment.Demo;
      // Only IDPod 9999 keeps the Demo environment, and the user is warned before anything is
      // sent.
      if (Cfg.Instance.IDPod != 9999)
        env = PrilaRen.Api.Environment.Production;
      else
        Util.MBoxInfo("Računi će biti poslani u testnu okolinu!");


      FenneLiaEntities ctx = new FenneLiaEntities();

      PrilaRen.Models.Credentials credentials = GetCredentials(ctx);
      var client = new PrilaRen.Api.Client(env, credentials, System.Configuration.ConfigurationManager.AppSettings["PrilaRenUrl"]);

      // The directory is created when it is missing, so SaveERacToFile below has somewhere to
      // write.
      string dir = AppSpecific.DefaultErac() + Path.DirectorySeparatorChar;

      var directory = new DirectoryInfo(dir);
      if (!directory.Exists)
        directory.Create();



      foreach (int racId in racuni)
      {
        var invoiceJson = new Mapper();

        PrilaRen.Models.UBL.InvoiceType inv = invoiceJson.Map(racId);

        // A RacDig row is what marks an invoice as sent, so this check stops a second send of the
        // same invoice.
        if (ctx.RacDig.Where(x => x.IDRac == racId).FirstOrDefault() != null)
        {
          Util.MBoxInfo("Račun " + Data.SrcRac.FisklaniBroj(ctx.Rac.Find(racId)) + " je već poslan!");
          continue;
        }

        // The file name is the current year, a dash and the fiscal number, run through
        // GetSafeFilename. The payload sent is the file read back from this path.
        var path = dir + Util.GetSafeFilename(DateTime.Now.ToString("yyyy") + "-"
                                        + Data.SrcRac.FisklaniBroj(ctx.Rac.Find(racId)));

        invoiceJson.SaveERacToFile(path, inv);

        XmlDocument myXml = XmlUtil.LoadXMLFile(path,true);

        // If SaveChanges fails after a successful send, the service already holds the invoice
        // while no RacDig row exists. CheckRac can create that row later.
        using (var dbTran = ctx.Database.BeginTransaction())
        {
          try
          {
            PrilaRen.Models.SendResponse response = client.Send(
                                                      new PrilaRen.Models.SendParams { File = XmlUtil.WriteXMLDocToString(myXml) });



            // Text fields from the response are cut to 100 or 50 characters. ERacType 10 matches
            // the value CheckRac writes.
            ctx.RacDig.Add(new Model.RacDig
            {
              ERacType = 10,
              eRac_BusinessName = Util.TrimToLen(response.RecipientBusinessName, 100),
              eRac_BusinessNumber = Util.TrimToLen(response.RecipientBusinessNumber, 50),
              eRac_BusinessUnit = Util.TrimToLen(response.RecipientBusinessUnit, 50),
              eRac_DocumentNr = Util.TrimToLen(response.DocumentNr, 50),
              eRac_DocumentTypeId = response.DocumentTypeId,
              eRac_DocumentTypeName = Util.TrimToLen(response.DocumentTypeName, 50),
              eRac_ElectroincId = response.ElectronicId,
              IDRac = racId,
              eRac_SentRecievedDate = response.Sent,
              eRac_StatusName = Util.TrimToLen(response.StatusName, 50),
              eRac_StatusId = response.StatusId,
              SysTime = DateTime.Now,
              SysUser = Cfg.Instance.IDUsr
            });
            ctx.SaveChanges();
            dbTran.Commit();
          }
          catch (Exception ex)
          {
            dbTran.Rollback();
            // Any send or save error is rethrown with the invoice id, which ends the whole batch.
            throw new Exception("Greška prilikom slanja eRačuna! Račun ID:" + racId.ToString(), ex);
          }
        }

      }
    }

    public void CheckRac(Model.Rac r)
    {

      PrilaRen.Api.Environment env = PrilaRen.Api.Environment.Demo;
      if (Cfg.Instance.IDPod != 9999)
        env = PrilaRen.Api.Environment.Production;


      FenneLiaEntities ctx = new FenneLiaEntities();

      PrilaRen.Models.Credentials credentials = GetCredentials(ctx);
      var client = new PrilaRen.Api.Client(env, credentials, System.Configuration.ConfigurationManager.AppSettings["PrilaRenUrl"]);

      PrilaRen.Models.QueryParamsDocumentProcess qp = new PrilaRen.Models.QueryParamsDocumentProcess();
      // For DatIzrade in year Y, the window runs from January 1 of Y-1 to December 31 of Y+1.
      qp.From = new DateTime(r.DatIzrade.Year, 1, 1).AddYears(-1);
      qp.To = new DateTime(r.DatIzrade.Year, 12, 31).AddYears(1);
      qp.InvoiceNumber = FenneLia.Helper.RacHelper.FisBr(r);
      qp.InvoiceYear = r.DatIzrade.Year;

      List<PrilaRen.Models.QueryOutboxResponse> response = client.QueryDocumentProcessStatus(qp);

      string poruka = "Servis:www.prilaren.hr" + "\n\r" + "\n\r";

      // More than one match throws, and no match only shows a message.
      if (response.Count() > 1)
      {
        throw new Exception(poruka + "Više računa za zadani kriterij!");
      }
      else if (response.Count() == 0)
        CALNELIA.Utility.Util.MBoxInfo(poruka + "Račun nije nađen kod posrednika!");
      else
      {
        var res = response[0];
        var racDig = ctx.RacDig.Where(x => x.IDRac == r.ID).FirstOrDefault();
        if (racDig == null)
        {
          racDig = new RacDig();
          ctx.RacDig.Add(racDig);
        }
        // A row that already has a nonzero ElectronicId is left as it is, and only the service's
        // id is shown.
        if (racDig.eRac_ElectroincId != 0)
          CALNELIA.Utility.Util.MBoxInfo(poruka + "Electronic ID:" + response[0].ElectronicId.ToString());
        else
        {
          racDig.ERacType = 10;
          racDig.eRac_BusinessName = Util.TrimToLen(res.RecipientBusinessName, 100);
          racDig.eRac_BusinessNumber = Util.TrimToLen(res.RecipientBusinessNumber, 50);
          racDig.eRac_BusinessUnit = Util.TrimToLen(res.RecipientBusinessUnit, 50);
          racDig.eRac_DocumentNr = Util.TrimToLen(res.DocumentNr, 50);
          racDig.eRac_DocumentTypeId = res.DocumentTypeId;
          racDig.eRac_DocumentTypeName = Util.TrimToLen(res.DocumentTypeName, 50);
          racDig.eRac_ElectroincId = res.ElectronicId;
          racDig.IDRac = r.ID;
          racDig.eRac_SentRecievedDate = res.Sent;
          racDig.eRac_StatusName = Util.TrimToLen(res.StatusName, 50);
          racDig.eRac_StatusId = res.StatusId;
          racDig.SysTime = DateTime.Now;
          racDig.SysUser = Cfg.Instance.IDUsr;
          ctx.SaveChanges();

          CALNELIA.Utility.Util.MBoxInfo(poruka + "Račun pronađen! Electronic ID:" + response[0].ElectronicId.ToString());
        }

      }


    }

    /// <summary>
    /// Fixed literal credentials are used when IsTest is true. Otherwise they come from OpcPod
    /// entries, with the password decrypted. CompanyId is OIBPod in both cases.
    /// </summary>
    private PrilaRen.Models.Credentials GetCredentials(FenneLiaEntities ctx)
    {
      PrilaRen.Models.Credentials c = new PrilaRen.Models.Credentials();
      if (CALNELIA.Utility.Util.IsTest())
      {
        c.Username = "TEST_USERNAME";
        c.Password = "TEST_PASSWORD";
        c.SoftwareId = "TEST_SOFTWARE_ID";
        c.CompanyId = Cfg.Instance.OIBPod;
      }
      else
      {
        c.Username = GetPod("ERacUser", ctx);
        c.Password = CALNELIA.Utility.StringCipher.Decrypt(GetPod("ERacPass", ctx));
        c.SoftwareId = GetPod("ERacSwId", ctx);
        c.CompanyId = Cfg.Instance.OIBPod;
      }

      return c;
    }

    /// <summary>
    /// Looks up OpcPod by the pair (IDPod, key) and throws, naming the key, when there is no row.
    /// </summary>
    private string GetPod(string key, FenneLiaEntities ctx)
    {
      var x = ctx.OpcPod.Find(Cfg.Instance.IDPod, key);
      if (x == null)
        throw new
          Exception($"Nije podešen {key} u konfiguraciji.");
      return x.Val;
    }
  }
}
