/*
 * Describes one menu tree entry and moves the menu between a semicolon-separated text file, the
 * Menu table and memory. Entries are kept as a flat ordered list in which Level records depth.
 * WriteToDb replaces every Menu row in one transaction, with Order values 0, 10, 20 and so on.
 * ReadMenuFromDb reads the rows back sorted by Order and, when the MenuSec table exists, also
 * refreshes the shared MenuSecItems list from it. LoadFromFile parses text lines, and each line's
 * leading dots give its level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using FenneLia.ModelLocal;
using FenneLia.Model;


namespace FenneLia.ModelLocal
{
	public class MenuItem
	{
        public int Level { get; set; }            // nivo u strukturi, odredjuje se na ucitavanju podataka iz datoteke  
        public string Name { get; set; }          // naziv grupne ili pojedinačne stavke u drvetu, izvor datoteka  
        public string Desc { get; set; }          // opis stavke u drvetu
        public string PicName { get; set; }       // name + extension - ikona
        public FormKind FormType { get; set; }        // naziv forme koju treba pustiti, samo izvrsni elementi, u izvornoj datoteci je string
        public string FastRun { get; set; }       // strip e.g. U1:I:B
        public string PrgCode { get; set; }       // programski kod  
        public string PrgName { get; set; }       // naziv programa
        public string PrgDesc { get; set; }		// dodatan opis programa
        public string ParentName { get; set; }
        public bool GetAuth { get; set; }		// 1/0 da li se dobavlja authorizacija 
        public MenuType MenuKind { get; set; }    // 1 - NoMenu, 0= InApp

        public List<MenuItem> Items { get; set; }	// u izvornoj datoteci se ovi podaci ne componiraju na ovakav nacin
                                                    // komponira se tek nakon ucitavanja

        public MenuItem()
        {
            // Desc, FastRun and ParentName start as empty strings and MenuKind starts as InApp.
            // Name, PicName and the program fields stay null until they are assigned.
            this.Items = new List<MenuItem>();
            this.Desc = "";
            this.FastRun = "";
            this.ParentName = "";
            this.MenuKind = MenuType.InApp;
        }


        /// <summary>
        /// Load menu items from file
        /// </summary>
        private static List<MenuItem> LoadFromFile(string fileName)
        {
            // Throws when the file is missing; otherwise every line is read as Windows-1250 text
            // and handed to LoadMenuItems.
            if (!File.Exists(fileName))
                throw new Exception(fileName + " des not exists!");

            return LoadMenuItems(File.ReadAllLines(fileName, Encoding.GetEncoding("windows-1250")));
        }

        /// <summary>
        /// Load menu items from MENU table
        /// </summary>
        public static List<MenuItem> LoadMenu()
        {
            // Reads from the database only. As a side effect, it resets Cfg.Instance.MenuSecItems.
            return ReadMenuFromDb();
        }

        public static void WriteToDb(List<MenuItem> items)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            // The delete and all inserts share one transaction. If anything fails before Commit,
            // the uncommitted transaction is rolled back when it is disposed, so the old rows
            // remain.
            using (var tran = ctx.Database.BeginTransaction())
            {
            // delete first
            ctx.Database.ExecuteSqlCommand("DELETE FROM Menu");
            // Order grows by 10 per item in list order (0, 10, 20, ...). ReadMenuFromDb sorts on
            // this value to restore the same order.
            int cnt = 0;
            foreach (MenuItem m in items)
            {
                // MenuKind and DefaultMenuKind both take the item's kind, and GetAuth is stored as
                // 1 or 0. Desc is written here, but ReadMenuFromDb does not read it back.
                Model.Menu x = new Model.Menu()
                {
                    Level = m.Level,
                    Order = cnt,
                    Desc = m.Desc,
                    TreeCaption = m.Name,
                    FastRun = m.FastRun,
                    PicName = m.PicName,
                    PrgCode = m.PrgCode,
                    PrgDesc = m.PrgDesc,
                    PrgName = m.PrgName,
                    MenuKind = (int) m.MenuKind,
                    DefaultMenuKind = (int)m.MenuKind,
                    GetAuth = Convert.ToInt32(m.GetAuth),
                    SysTime = DateTime.Now
                };
                cnt += 10;
                ctx.Menu.Add(x);

            }
            // All inserted rows are saved together before the transaction is committed.
            ctx.SaveChanges();
            tran.Commit();
            }
        }

        /// <summary>
        ///  Menu
        /// </summary>
        private static List<MenuItem> ReadMenuFromDb()
        {
            List<MenuItem> items = new List<MenuItem>();
            FenneLiaEntities ctx = new FenneLiaEntities();
            // Raises the command timeout to 150 seconds for the queries made through this context.
            ctx.Database.CommandTimeout = 150;

            // Rows are sorted by Order, which rebuilds the list order that WriteToDb saved. A
            // stored GetAuth of 0 becomes false and any other value becomes true.
            foreach (var record in ctx.Menu.OrderBy(x => x.Order).ToList())
            {
                MenuItem itm = new MenuItem()
                {
                    Level = (int)record.Level,
                    Name = record.TreeCaption,
                    FastRun = record.FastRun,
                    PicName = record.PicName,
                    PrgCode = record.PrgCode,
                    PrgName = record.PrgName,
                    PrgDesc = record.PrgDesc,
                    GetAuth = Convert.ToBoolean((int)record.GetAuth),
                    MenuKind = (MenuType) ((int)record.MenuKind)
                };
                items.Add(itm);
            }
            
            // The shared list is replaced before the table check, so it is empty rather than left
            // over from an earlier load when MenuSec is absent.
            Cfg.Instance.MenuSecItems = new List<MenuSecItem>();
            if (ExistsMenuSec(ctx))
            {
                Cfg.Instance.MenuSecItems = GetMenuSec(ctx);
            }
  
            return items;

        }

        private static bool ExistsMenuSec(FenneLiaEntities ctx)
        {
            // Queries the schema catalog so that reading MenuSec is skipped on databases without
            // that table; the table counts as present only when exactly one dbo table matches.
            string sql = "SELECT count(*)  FROM INFORMATION_SCHEMA.TABLES  WHERE TABLE_SCHEMA = 'dbo'  AND  TABLE_NAME = 'MenuSec'";
            int ret = ctx.Database.SqlQuery<int>(sql).First();
            return ret == 1;
        }

        /// <summary>
        /// Decodes each MenuSec row's Data column into a new MenuSecItem; a malformed value throws
        /// from _fromString.
        /// </summary>
        public static List<MenuSecItem> GetMenuSec(FenneLiaEntities ctx)
        {
             
            List<MenuSecItem> list = new List<MenuSecItem>();
            IQueryable<MenuSec> q = from m in ctx.MenuSec
                                 select m;
            list.Clear();
            foreach (MenuSec menu in q.ToList())
            {
                MenuSecItem row = new MenuSecItem();
        
                 list.Add(row._fromString(menu.Data));
            }

            return list;
        }
        
        /// <summary>
        /// Load items from string array
        /// </summary>
        private static List<MenuItem> LoadMenuItems(string[] lines)
        {
            List<MenuItem> list = new List<MenuItem>();
            MenuItem item;
            int level = 0;

            foreach (string line in lines)
            {
                // Skips lines that are blank or that start with // once surrounding spaces are
                // removed.
                if (line.Trim().Length == 0 || line.Trim().StartsWith("//"))
                    continue;
                string ln = line.Trim();
                if (ln.StartsWith("//") || ln.Length == 0)
                    continue;

                // The level is the number of leading dots on the trimmed line, and
                // Substring(level) removes those dots from the name. For example, "..Sales;..."
                // gives level 2 and the name "Sales".
                level = MenuItem.GetLevel(ln);
                
                // Each line needs at least nine ';'-separated fields, or the indexing below
                // throws. Field 2 is not read, and FormType is never set.
                string[] tok = ln.Split(';');

                // PicName is lowercased. GetAuth is true only when field 7 reads 999. Field 8
                // equal to NO_MENU, in any letter case, gives InApp, and any other value gives
                // OnTree.
                item = new MenuItem()
                {
                    Level = level,
                    Name = tok[0].Substring(level),
                    FastRun = tok[1],
                    PicName = tok[3].ToLower().Trim(),
                    PrgCode = tok[4].Trim(),
                    PrgName = tok[5].Trim(),
                    PrgDesc = tok[6].Trim(),
                    GetAuth = (tok[7].Trim() == "999" ? true : false),
                    MenuKind = (tok[8].Trim().ToUpper() == "NO_MENU" ? MenuType.InApp : MenuType.OnTree)
                };
                
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Get level for the line
        /// </summary>
        private static int GetLevel(string l)
        {
            // Counts dots only from the start of the string and stops at the first other
            // character, so "...X" gives 3 and a line made only of dots gives its full length.
            int i = 0;
            foreach (char c in l)
            {
                if (c != '.') break;
                i++;
            }
            return i;
        }


    }

}
