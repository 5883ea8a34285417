/*
 * Holds licence state: validity dates, hardware IDs, counts and user name. It persists that state
 * as an encoded XML string in the Cpr row with ID 1, through an Entity Framework context.
 * CreateCprTable clears the table and writes rows 1–50 with randomly dated entries, giving SetReg
 * and GetReg the row they require. HwChanged compares the stored hardware IDs with the current
 * machine's, either position by position or as a set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using CALNELIA.Utility;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using log4net;
using FenneLia.Model;
using System.Linq;

namespace PisHub3.Registration
{

    public class RegData
    {
        /// <summary>
        /// Connection string name, used only when it appears in the application configuration.
        /// </summary>
        private const string REGISTRATION_DATABASE = "FenneLiaEntitiesRegistration";
        public static ILog log = LogManager.GetLogger(typeof(RegData));

        /// <summary>
        /// Created in the constructor and shared by GetReg, SetReg and CreateCprTable.
        /// </summary>
        FenneLiaEntities ctx;

        public RegStatus RegistrationStatus { get; set; }
        public string HwId { get; set; }
        
        public DateTime FirstStartDate { get; set; }
        
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        public DateTime ExtendedPeriod { get; set; }
        public string AppUserName { get; set; }
        public List<string> HwIds { get; set; }

        public int StartCountDown { get; set; }
        public int NumPod { get; set; }
        public int NumUsr { get; set; }

        /// <summary>
        /// Default for StartCountDown, also used by CreateFake as the exclusive upper bound of
        /// years added to ValidFrom.
        /// </summary>
        public const int StartCountdown = 100;
        public const int StartDays = 31;
   
        public string Lic { get; set; }

        /// <summary>
        /// A new instance has ValidTo ten days before now, earlier than ValidFrom, with
        /// ExtendedPeriod equal to ValidTo.
        /// </summary>
        public RegData()
        {            
            ValidFrom =  System.DateTime.Now;
           
            ValidTo = System.DateTime.Now.AddDays(-10);
            ExtendedPeriod =ValidTo;
         
            RegistrationStatus = RegStatus.Not_Registrated;

            StartCountDown = StartCountdown; //Always for new registration
            HwIds = new List<string>();
            AppUserName = "Demo korisnik";
            NumPod=1;
            NumUsr=1;
            if (System.Configuration.ConfigurationManager.ConnectionStrings[REGISTRATION_DATABASE] != null)
                ctx = new FenneLiaEntities( REGISTRATION_DATABASE);
            else ctx = new FenneLiaEntities();
        }
       
        /// <summary>
        /// Replaces an unset ValidTo (DateTime.MinValue) with the same ten-days-ago value the
        /// constructor uses.
        /// </summary>
        public void ResetDates()
        {
            if (ValidTo == DateTime.MinValue)
            {
                ValidTo = System.DateTime.Now.AddDays(-10);
            }
        }
        public string GetRegistrationConnection()
        {
            return ctx.Database.Connection.ConnectionString;
        }

        /// <summary>
        /// Counts positions up to the shorter list's length where both strings are equal; the
        /// comparison is ordinal and case-sensitive. [a,b,c] against [a,x,c] gives 2.
        /// </summary>
        public int SameHwIds(List<string> newHwIds)
        {
            int j = 0;
            for (int i = 0; ; i++)
            {
                if (HwIds.Count <= i)
                {
                    return j;
                }

                if (newHwIds.Count <= i)
                {
                    return j;
                }

                if (HwIds[i] == newHwIds[i])
                    j++;
            }
        }

        /// <summary>
        /// Upper-cases and trims both lists, then treats the hardware as unchanged only when
        /// exactly 3 distinct values are shared. Intersect drops duplicates, and 2 or 4 shared
        /// values both report a change.
        /// </summary>
        public bool HwChangedNew()
        {
            IDCollector idc = new IDCollector();
            List<string> newHwIds = idc.GetHwIdList().Select(x => x.ToUpper().Trim()).ToList();
            List<string> oldHwIds = HwIds.Select(x => x.ToUpper().Trim()).ToList();

            return newHwIds.Intersect(oldHwIds).Count() == 3 ? false : true;
        }

        /// <summary>
        /// Only Control pressed alone selects the set comparison. The positional check treats one
        /// matching position as enough to count as unchanged.
        /// </summary>
        public bool HwChanged(Keys modifierKey)
        {

            if (modifierKey == Keys.Control)
            {
                log.Debug("Using new HwChanged method!");
                return HwChangedNew();
            }

            log.Debug("Using old HwChanged method!");
            IDCollector idc = new IDCollector();
            List<string> newHwIds = idc.GetHwIdList();

            if (SameHwIds(newHwIds) >= 1)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Prefixes each ID with " - " and returns an empty string for an empty list.
        /// </summary>
        string GetHwIds()
        {
            string ret = "";
            foreach (string s in HwIds)
            {
                ret += " - " + s;
            }
            return ret;
        }
        /// <summary>
        /// Serializes the argument, not this instance; the private ctx field is not included by
        /// XmlSerializer. The XML text is encoded with Encoding.Default, converted to Base64 and
        /// passed through Util.Reverse.
        /// </summary>
        public string Serialize(RegData regData)
        {

            System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(RegData));
            System.IO.StringWriter strWriter = new System.IO.StringWriter();

            xml.Serialize(strWriter, regData);

            string data = strWriter.ToString();
            strWriter.Close();

            data = Util.Reverse(Convert.ToBase64String(Encoding.Default.GetBytes(data)));
            return data;
        }

        /// <summary>
        /// Applies the Serialize steps in opposite order. Invalid Base64 throws FormatException and
        /// malformed XML throws InvalidOperationException.
        /// </summary>
        public RegData DeSerialize(string data)
        {   
            data = Util.Reverse(data);
            byte[] decbuff = System.Convert.FromBase64String(data);
            data = System.Text.Encoding.Default.GetString(decbuff);

            System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(RegData));
            System.IO.StringReader strReader = new System.IO.StringReader(data);

            RegData ret = (RegData)xml.Deserialize(strReader);
            strReader.Close();

            return ret;
        }

        /// <summary>
        /// ValidFrom falls 0–99 years ahead, ValidTo 0–9 years back and FirstStartDate 0–14999 days
        /// ahead. HwId is the current millisecond as text, and each call builds a RegData with its
        /// own context.
        /// </summary>
        public string CreateFake(Random r)
        {
            RegData regData = new RegData();
            
            regData.ValidFrom = DateTime.Now.AddYears(r.Next(RegData.StartCountdown));
            regData.ValidTo = DateTime.Now.AddYears(-r.Next(10));
            regData.FirstStartDate = DateTime.Now.AddDays(r.Next(15000));

            regData.HwId = DateTime.Now.Millisecond.ToString();

            return Serialize(regData);
        }

        /// <summary>
        /// Requires row 1 to exist; otherwise SingleOrDefault returns null and reading Line throws.
        /// </summary>
        public RegData GetReg()
        {
            Cpr r = ctx.Cpr.Where(x => x.ID == 1).SingleOrDefault();

            return DeSerialize(r.Line);
        }

        /// <summary>
        /// Overwrites row 1 with this instance; the row must already exist.
        /// </summary>
        public void SetReg()
        {
            string d = Serialize(this);
            Cpr r = ctx.Cpr.Where(x => x.ID == 1).SingleOrDefault();
            r.Line = d;
            ctx.SaveChanges();
        }

        public void CreateCprTable()
        {
            // The DELETE runs immediately, so this SaveChanges has nothing from it to save.
            ctx.Database.ExecuteSqlCommand("DELETE FROM CPR");
            ctx.SaveChanges();

            // The seed is the current millisecond, 0–999.
            Random r = new Random(DateTime.Now.Millisecond);
            // Row 1 is filled here too, and SetReg later overwrites it with real data.
            for (int i = 1; i <= 50; i++)
            {               
                Cpr c = new Cpr();
                c.ID = i;
                c.Line = CreateFake(r);
                ctx.Cpr.Add(c);
             }

            ctx.SaveChanges();
        }

        /// <summary>
        /// Dates use the current culture's short date format.
        /// </summary>
        public override string ToString()
        {
            return String.Format("First start :{0}\r\nValid from: {1}\r\nValid until: {2}\r\nExtended to:{3}\r\n\r\nID key: {4}\r\n\r\nStatus: {5} \r\nHwId's:{6}",
                this.FirstStartDate.ToString("d"), 
                this.ValidFrom.ToString("d"),
                this.ValidTo.ToString("d"), 
                ExtendedPeriod.ToString("d"),
                this.HwId,
                this.RegistrationStatus, 
                GetHwIds());
        }
    }
}
