/*
 * Downloads the message list named by the LastAppMessageURL option, parses its lines into
 * AppMsgItem entries and keeps only those newer than the LastAppMessageID stored in the database.
 * CheckForNewMessage runs HasNewMessage, then CheckLastIDInDb, which leaves MsgItems with the
 * unseen messages in ascending ID order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Linq;
using FenneLia.Model;

namespace FenneLia.Helper
{
  public class AppMsg
  {
    public List<AppMsgItem> MsgItems { get; set; }

    public AppMsg()
    {
      MsgItems = new List<AppMsgItem>();
    }

    public string GetBaseURL()
    {
      Uri uri = new Uri(MsgItems[0].URL);
      var index = uri.AbsoluteUri.LastIndexOf('/');
      var root=uri.AbsoluteUri.Substring(0,index)+"/";
      return root;
    }

    public bool CheckForNewMessage()
    {
      WebClient webClient = new WebClient();
      Stream st = webClient.OpenRead(Cfg.Instance.Cache.GetOpc("LastAppMessageURL"));
      StreamReader sr = new StreamReader(st);
      string content = sr.ReadToEnd();
      sr.Close();
      st.Close();
      webClient.Dispose();

      // The && skips the database check when the file yielded no items.
      return HasNewMessage(content) && CheckLastIDInDb();
    }

    private bool CheckLastIDInDb()
    {
      FenneLiaEntities ctx = new FenneLiaEntities();
      int lastID = Convert.ToInt32(ctx.Opc.Find("LastAppMessageID").Val);
      // First throws when no parsed line carried the "--" marker.
      int msgIDInFile = MsgItems.Where(x => x.IsCurrentMsg).First().ID;

      MsgItems = MsgItems.OrderBy(x => x.ID).ToList();
      List<AppMsgItem> itemsToKeep = new List<AppMsgItem>();
      foreach (AppMsgItem msg in MsgItems) {
        if (msg.ID > lastID) {
          itemsToKeep.Add(msg);
        }
      }
      MsgItems = itemsToKeep;
      return MsgItems.Count > 0;
    }

    /// <summary>
    /// Keeps only lines of exactly four fields, ID;URL;date;description. Blank lines, "//" lines,
    /// lines with a non-numeric ID and lines with another field count are skipped, and an
    /// unparsable date throws. Items are appended to whatever the list already holds.
    /// </summary>
    private bool HasNewMessage(string content)
    {
      using (StringReader reader = new StringReader(content))
      {
        string line;
        while ((line = reader.ReadLine()) != null)
        {
          if (line.Trim().Length == 0 || line.Trim().StartsWith("//")) continue;
          if (line.Trim().Contains(";"))
          {
            bool isPrva = false;
            if (line.Trim().StartsWith("--"))
            {
              isPrva = true;
            }
            // TrimStart strips every leading dash, so a line starting with a single "-" loses it
            // without being marked current.
            line = line.Trim().TrimStart('-');
            string[] arr = line.Split(';');
            if (arr.Length == 4)
            {
              int iD = 0;
              if (int.TryParse(arr[0], out iD))
              {

                AppMsgItem msg = new AppMsgItem();
                msg.ID = iD;
                msg.URL = arr[1].Trim();
                msg.Datum = Convert.ToDateTime(arr[2].Trim());
                msg.Opis = arr[3].Trim();
                msg.IsCurrentMsg = isPrva;
                MsgItems.Add(msg);
              }
            }
          }
        }
      }
      return MsgItems.Count > 0;
    }
  }

  public class AppMsgItem
  {
    public int ID { get; set; }
    public string URL { get; set; }
    public DateTime Datum { get; set; }
    public string Opis { get; set; }
    public bool IsCurrentMsg { get; set; }
  }
}
