/*
 * Builds DevExpress editors for grids and forms and fills them with code lists. The image combo
 * factories each build a list of picture, caption and value entries and pass it to
 * GenericItemComboBox. That method loads every picture from the Status graphics folder and ties
 * each item to its picture by position. The GridLookUpEdit setters take rows from one of three
 * places: the in-memory cache in Cfg.Instance.Cache through SetEditorGenericEnumerable, LINQ
 * queries on the entity context through SetEditorGeneric and SetEditorCols, or raw SQL through
 * Generic. Every source must expose ID and Name, which the helpers bind as value and display
 * members; column widths and captions can only be changed after PopulateViewColumns has created
 * the columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FenneLia.Enums;
using FenneLia.ModelLocal;
using System.Collections;
using DevExpress.Data;
using DevExpress.Data.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MK.Utility;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using FenneLia.Model;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Base;
using System.Data;
using System.Data.Entity.Core.Objects.DataClasses;

namespace FenneLia.Data
{
    /// <summary>
    /// Holds only static factories and one constant, so nothing here keeps state between calls;
    /// each editor gets its own data source.
    /// </summary>
    class Editors
    {

        #region Private fields
        /// <summary>
        /// Column name shared by the Stopa property of the Tar and Porez queries and by
        /// View_CustomColumnDisplayText. Renaming that property in a query without changing this
        /// constant breaks the column lookups that use it.
        /// </summary>
        public const string ColStopa = "Stopa"; 
        #endregion

        #region Predefinied RepositoryItems

        /// <summary>
        /// The SQL has no WHERE clause, so every Ozv row is listed; the Name alias gives Generic
        /// the column name it expects.
        /// </summary>
        public static RepositoryItemGridLookUpEdit OzvLookup()
        {
            return Generic("SELECT ID, Naziv Name FROM Ozv");
        }

        /// <summary>
        /// Runs raw SQL and binds the first result table. The statement must return columns named
        /// ID and Name, because both become the value and display members and are looked up by name
        /// below. A new FenneLiaEntities is created only to read its connection string; the adapter
        /// receives that string, so it builds its own connection for Fill.
        /// </summary>
        private static RepositoryItemGridLookUpEdit Generic(string sql)
        {
            RepositoryItemGridLookUpEdit edi = new RepositoryItemGridLookUpEdit();

            FenneLiaEntities ctx = new FenneLiaEntities();
            SqlDataAdapter adapter = new SqlDataAdapter(sql, ctx.Database.Connection.ConnectionString);
            DataSet ds = new DataSet();
            // Fill loads the whole result at once, so the editor shows a snapshot; rows added to
            // the table later do not appear until a new editor is built.
            adapter.Fill(ds);

            edi.DataSource = ds.Tables[0];
            edi.DisplayMember = "Name";
            edi.ValueMember = "ID";
            edi.PopulateViewColumns();
            edi.View.Columns["Name"].Caption = "Vrijednost";
            edi.View.Columns["ID"].Visible = false;

            // Only longer lists get the auto filter row: a result of 11 rows shows it, while 10 or
            // fewer do not.
            if (ds.Tables[0].Rows.Count > 10)
            {
                edi.View.OptionsView.ShowAutoFilterRow = true;
            }
            edi.View.OptionsView.ShowIndicator = false;
           
            return edi;
        }

        /// <summary>
        /// Maps three StvStatus values to pictures and captions. Like the other factories in this
        /// region, it fills the repository item passed in and returns that same object rather than
        /// creating a new one.
        /// </summary>
        public static RepositoryItemImageComboBox StvStatus(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("FisErr.png","Otvoren",Enums.StvStatus.Otvoreno));
            comboItems.Add(new ComboImageItem("FisOk.png", "Zatvoren", Enums.StvStatus.Zatvoreno));
            comboItems.Add(new ComboImageItem("Storno.png", "Dio otvoren", Enums.StvStatus.OtvorenoDijelom));
            return Editors.GenericItemComboBox("Status", comboItems, cmb);

        }
        /// <summary>
        /// Each FlagZatvorenosti value gets a traffic-light picture: green, yellow, then red.
        /// </summary>
        public static RepositoryItemImageComboBox PdvStatus(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("Green.png", "Otvoren", FlagZatvorenosti.Otvoren));
            comboItems.Add(new ComboImageItem("Yellow.png", "Tekući", FlagZatvorenosti.ZatvorenNakonPrvogProlaza));
            comboItems.Add(new ComboImageItem("Red.png", "Zaključen", FlagZatvorenosti.ZatvorenPotpuno));
            return Editors.GenericItemComboBox("Status", comboItems, cmb);

        }

        /// <summary>
        /// Four SKL_TPS values; Gray.png marks the Pocetno state.
        /// </summary>
        public static RepositoryItemImageComboBox SklTpsStatus(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("Green.png", "Tekuće", SKL_TPS.Tekuce));
            comboItems.Add(new ComboImageItem("Yellow.png", "Prošlo", SKL_TPS.Proslo));
            comboItems.Add(new ComboImageItem("Red.png", "Zatvoreno", SKL_TPS.ProsloZatvoreno));
            comboItems.Add(new ComboImageItem("Gray.png", "Početno", SKL_TPS.Pocetno));
            return Editors.GenericItemComboBox("Status", comboItems, cmb);

        }
        /// <summary>
        /// Three KPISts values with green, yellow and red pictures, in that order.
        /// </summary>
        public static RepositoryItemImageComboBox KpiStatus(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("Green.png", "Tekuća", Enums.KPISts.Tekuca));
            comboItems.Add(new ComboImageItem("Yellow.png", "Prošla", Enums.KPISts.Prosla));
            comboItems.Add(new ComboImageItem("Red.png", "Zaključena", Enums.KPISts.Zakljucena));
            return Editors.GenericItemComboBox("Status", comboItems, cmb);

        }
        /// <summary>
        /// Six SKL_IDOK values. Iskalkulirano, NeFakturiraSe and Odobreno share Gray.png and differ
        /// only in caption.
        /// </summary>
        public static RepositoryItemImageComboBox SklIdok(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("Green.png", "Dojavljeno", SKL_IDOK.Dojavljeno));
            comboItems.Add(new ComboImageItem("Red.png", "Nedojavljeno", SKL_IDOK.Nedojavljeno));
            comboItems.Add(new ComboImageItem("Yellow.png", "Fakturirano", SKL_IDOK.Fakturirano));
            comboItems.Add(new ComboImageItem("Gray.png", "Iskalkulirano", SKL_IDOK.Iskalkulirano));
            comboItems.Add(new ComboImageItem("Gray.png", "Ne fakturira se", SKL_IDOK.NeFakturiraSe));
            comboItems.Add(new ComboImageItem("Gray.png", "Odobreno", SKL_IDOK.Odobreno));

            return Editors.GenericItemComboBox("Status", comboItems, cmb);

        }
        /// <summary>
        /// Three IdeUZatvaranje values reuse the same pictures as StvStatus, in the same order.
        /// </summary>
        public static RepositoryItemImageComboBox ZatvaranjeStatus(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("FisErr.png", "Ne zatvara se", IdeUZatvaranje.NeIde));
            comboItems.Add(new ComboImageItem("FisOk.png", "U cijelosti", IdeUZatvaranje.Ide));
            comboItems.Add(new ComboImageItem("Storno.png", "Dijelom", IdeUZatvaranje.Djelomicno));
            return Editors.GenericItemComboBox("Status", comboItems, cmb);

        }
        /// <summary>
        /// Values here are the plain integers 0 and 1, not enum members, so the bound cell must
        /// hold those numbers for a match.
        /// </summary>
        public static RepositoryItemImageComboBox Activity(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("Inactive.png", "Neaktivan", 0));
            comboItems.Add(new ComboImageItem("Active.png", "Aktivan", 1));
            return Editors.GenericItemComboBox("Status", comboItems, cmb);
        }

        /// <summary>
        /// Three CertType values, shown from red (no certificate) to green (production).
        /// </summary>
        public static RepositoryItemImageComboBox CertTypeEd(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("Red.png", "Nije instaliran", CertType.NoCert));
            comboItems.Add(new ComboImageItem("Yellow.png", "Testni demo certifikat", CertType.Test));
            comboItems.Add(new ComboImageItem("Green.png", "Produkcijski certifikat", CertType.Production));

            return Editors.GenericItemComboBox("Status", comboItems, cmb);
        }

         
        /// <summary>
        /// Two IPD values with the error and OK pictures.
        /// </summary>
        public static RepositoryItemImageComboBox IPDStatus(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("FisErr.png", "Nije dojavljen", IPD.NijeDojavljen));
            comboItems.Add(new ComboImageItem("FisOk.png", "Dojavljen", IPD.Dojavljen));

            return Editors.GenericItemComboBox("Status", comboItems, cmb);
        }
        /// <summary>
        /// Five SKL_IDOK values mapped to three pictures. The last three entries share
        /// FisNefiskalni.png and the caption Dojavljen.
        /// </summary>
        public static RepositoryItemImageComboBox IDOK(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("FisErr.png", "Nije dojavljen", SKL_IDOK.Nedojavljeno));
            comboItems.Add(new ComboImageItem("FisOk.png", "Dojavljen", SKL_IDOK.Dojavljeno));
            comboItems.Add(new ComboImageItem("FisNefiskalni.png", "Dojavljen", SKL_IDOK.Fakturirano));
            comboItems.Add(new ComboImageItem("FisNefiskalni.png", "Dojavljen", SKL_IDOK.NeFakturiraSe));
            comboItems.Add(new ComboImageItem("FisNefiskalni.png", "Dojavljen", SKL_IDOK.Odobreno));

            return Editors.GenericItemComboBox("Status", comboItems, cmb);
        }
        
        /// <summary>
        /// Five IZVSTS values, each with its own SK_ picture.
        /// </summary>
        public static RepositoryItemImageComboBox StsIzvEd(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("SK_Nije.png", "Nije u SK", IZVSTS.NijeU_SK));
            comboItems.Add(new ComboImageItem("SK_Je.png", "Učitan u SK", IZVSTS.UcitanU_SK));
            comboItems.Add(new ComboImageItem("SK_JeDijelom.png", "Učitan u SK dijelom", IZVSTS.UcitanDijelomU_SK));
            comboItems.Add(new ComboImageItem("SK_Zatvoren.png", "Zatvoren u SK", IZVSTS.ZatvorenU_SK));
            comboItems.Add(new ComboImageItem("SK_NeUcitavaSe.png", "Preskočen", IZVSTS.NeUcitavaSeU_SK));

            return Editors.GenericItemComboBox("Status", comboItems, cmb);
        }
        /// <summary>
        /// Every caption is empty, so only the picture is shown. NijePlacen and PlacenDjelomicno
        /// both use Empty.png and look the same in the cell.
        /// </summary>
        public static RepositoryItemImageComboBox PlaStsEd(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("Placen.png","", PLASTS.Placen));            
            comboItems.Add(new ComboImageItem("PlacenRucno.png","", PLASTS.PlacenRucno));
            comboItems.Add(new ComboImageItem("Empty.png","", PLASTS.NijePlacen));            
            comboItems.Add(new ComboImageItem("Empty.png","", PLASTS.PlacenDjelomicno));
            RepositoryItemImageComboBox imgCmb=Editors.GenericItemComboBox("Status", comboItems, cmb);
            // Centres the glyph in the cell, which is only possible because this editor shows no
            // text.
            imgCmb.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center; 
            return imgCmb; 
        }                
        /// <summary>
        /// Three ERacPoslan values; NeSaljeSe shows the empty picture.
        /// </summary>
        public static RepositoryItemImageComboBox ERacPoslanEd(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("ERacSlanje.png", "Poslan", ERacPoslan.Poslan));
            comboItems.Add(new ComboImageItem("Red.png", "Nije poslan?",ERacPoslan.NijePoslan));
            comboItems.Add(new ComboImageItem("Empty.png", "Ne šalje se", ERacPoslan.NeSaljeSe));            
            return Editors.GenericItemComboBox("Status", comboItems, cmb);

        }
        /// <summary>
        /// Two IzvodStatus values, reusing the invoice pictures.
        /// </summary>
        public static RepositoryItemImageComboBox StatusUcitavanjaEd(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("Rac.png", "O.K.", IzvodStatus.OK));
            comboItems.Add(new ComboImageItem("RacStorno.png", "Već učitan", IzvodStatus.VecUcitan));            
            return Editors.GenericItemComboBox("Status", comboItems, cmb);
        }

        /// <summary>
        /// Four FisStatus values. The second file name is written FisOK.png while other factories
        /// use FisOk.png; the two spellings differ only in case.
        /// </summary>
        public static RepositoryItemImageComboBox FiskType(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("FisNefiskalni.png", "Nefiskalni račun", FisStatus.NefiskalanRačun));
            comboItems.Add(new ComboImageItem("FisOK.png", "Fiskaliziran",FisStatus.Fiskaliziran));
            comboItems.Add(new ComboImageItem("FisNijeFiskaliziran.png", "Nije fiskaliziran", FisStatus.NijeFiskaliziran));
            comboItems.Add(new ComboImageItem("FisErr.png", "Greška u fiskalizaciji", FisStatus.FiskalnaGreska)); 
            return Editors.GenericItemComboBox("Status", comboItems, cmb);
        }
        /// <summary>
        /// The integer 0 shows an empty picture and 1 shows an attachment picture. No caption is
        /// set, so the cell shows only the glyph.
        /// </summary>
        public static RepositoryItemImageComboBox Prilog(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("Empty.png", "", 0));
            comboItems.Add(new ComboImageItem("Attach1.png", "", 1));
            return Editors.GenericItemComboBox("Status", comboItems, cmb);

        }
        /// <summary>
        /// Eleven RNSTS values. Most share Yellow.png, so in this list the picture tells apart only
        /// Fakturiran (green), the red states and Nije_poznato (gray).
        /// </summary>
        public static RepositoryItemImageComboBox RadniNalogStatus(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("Green.png", "Fakturiran", RNSTS.Fakturiran));
            comboItems.Add(new ComboImageItem("Yellow.png", "Izvršenje u tijeku", RNSTS.Izvrsenje_u_tijeku));
            comboItems.Add(new ComboImageItem("Yellow.png", "Izvršen pregled", RNSTS.Izvrsen_pregled));
            comboItems.Add(new ComboImageItem("Yellow.png", "Naručeni dijelovi", RNSTS.Izvrsen_pregled_naruceni_dijelovi));
            comboItems.Add(new ComboImageItem("Red.png", "Nema nikog na adresi", RNSTS.Nema_nikog_na_adresi));
            comboItems.Add(new ComboImageItem("Gray.png", "Nije poznato", RNSTS.Nije_poznato));
            comboItems.Add(new ComboImageItem("Yellow.png", "Obračunat", RNSTS.Obracunat));
            comboItems.Add(new ComboImageItem("Yellow.png", "Otvoren", RNSTS.Otvoren));
            comboItems.Add(new ComboImageItem("Yellow.png", "Planiran", RNSTS.Planiran));
            comboItems.Add(new ComboImageItem("Yellow.png", "Riješen", RNSTS.Rijesen));
            comboItems.Add(new ComboImageItem("Red.png", "Storniran", RNSTS.Storniran));


            return Editors.GenericItemComboBox("Status", comboItems, cmb);
        }
        /// <summary>
        /// Three RacunStatus values telling a normal invoice from a reversed one and from the
        /// reversal itself.
        /// </summary>
        public static RepositoryItemImageComboBox RacunStatusEd(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("Rac.png", "Račun", RacunStatus.Racun));
            comboItems.Add(new ComboImageItem("RacStorno.png", "Račun storniran", RacunStatus.StorniranRacun));
            comboItems.Add(new ComboImageItem("Storno.png", "Storno", RacunStatus.Storno));

            return Editors.GenericItemComboBox("Status", comboItems, cmb);

        }
        /// <summary>
        /// Two VSDoc values, with the storno picture marking the reversal document.
        /// </summary>
        public static RepositoryItemImageComboBox RadniNalogType(RepositoryItemImageComboBox cmb)
        {
            List<ComboImageItem> comboItems = new List<ComboImageItem>();
            comboItems.Add(new ComboImageItem("Rac.png", "Nalog", VSDoc.RadniNalog));
            comboItems.Add(new ComboImageItem("Storno.png", "Storno", VSDoc.RadniNalog_Storno));

            return Editors.GenericItemComboBox("Status", comboItems, cmb);

        }
        /// <summary>
        /// Puts a fresh ImageCollection on cmb and appends one ImageComboBoxItem per entry, keeping
        /// their order. Existing entries in cmb.Items are not cleared first. Each item points at
        /// its picture by index, so the list order decides which image goes with which value.
        /// </summary>
        public static RepositoryItemImageComboBox GenericItemComboBox(string graphicsPath, List<ComboImageItem> items, RepositoryItemImageComboBox cmb)
        {
            ImageCollection imageCollection = new ImageCollection();
            cmb.SmallImages = imageCollection;
            // Every factory here passes "Status", so all pictures come from one folder. The
            // trailing separator lets PicName be joined to the folder path directly.
            string graphicsDir = AppSpecific.GraphicsDir(graphicsPath) + System.IO.Path.DirectorySeparatorChar;
            int itemIdx = 0;
            foreach (var item in items)
            {
                // Image.FromFile throws if the file is missing or is not an image. If that
                // happens, cmb is left partly filled, holding only the items that came before it.
                // The loaded file stays locked for as long as the image is alive.
                imageCollection.AddImage(Image.FromFile(graphicsDir + item.PicName));
                // itemIdx matches the position of the image just added: the third entry gets index
                // 2 and the third picture. The pairing holds only because the image and the item
                // are added in the same pass of the loop.
                cmb.Items.Add(new ImageComboBoxItem(item.Desc, item.Value, itemIdx));
                itemIdx++;
            }
            return cmb;
        }

        #endregion

                
        #region WrittenEditors
        
        /// <summary>
        /// Fills a standalone GridLookUpEdit from the cached code list whose key is ozn. The ctx
        /// argument is not read here.
        /// </summary>
        public static void Ozn(string ozn, DevExpress.XtraEditors.GridLookUpEdit glkp, FenneLiaEntities ctx)
        {
            // SetEditorGenericEnumerable later resets these to Name and ID, so the values set here
            // are replaced.
            glkp.Properties.ValueMember = "ID";
            glkp.Properties.DisplayMember = "Naziv";
            // The shown text joins the ID and the name; ID 7 with name X becomes "7 - X". Reserved
            // is carried along so the Reserved column exists and can be hidden below.
            IEnumerable<CacheItem> distinctGrid = Cfg.Instance.Cache.Ozn[ozn].Select(m => new CacheItem(m.ID,m.ID.ToString()+" - "+ m.Name,m.Reserved));
           
            SetEditorGenericEnumerable(glkp, distinctGrid.ToList());
            // These columns exist only after SetEditorGenericEnumerable has called
            // PopulateViewColumns, so this must come after that call.
            glkp.Properties.View.Columns["Reserved"].Visible = false;
            glkp.Properties.View.Columns["ID"].Visible = false;

          
        }
        /// <summary>
        /// Builds the same list and hides the same columns as Ozn, so the ID appears only as the
        /// prefix in the name text.
        /// </summary>
        public static void OznWithID(string ozn, DevExpress.XtraEditors.GridLookUpEdit glkp, FenneLiaEntities ctx)
        {
            glkp.Properties.ValueMember = "ID";
            glkp.Properties.DisplayMember = "Naziv";
            IEnumerable<CacheItem> distinctGrid = Cfg.Instance.Cache.Ozn[ozn].Select(m => new CacheItem(m.ID, m.ID.ToString() + " - " + m.Name, m.Reserved));
            

            SetEditorGenericEnumerable(glkp, distinctGrid.ToList());            
            glkp.Properties.View.Columns["ID"].Visible = false;
            glkp.Properties.View.Columns["Reserved"].Visible = false;

           
        }
        /// <summary>
        /// Narrows the cached list by ID before binding it.
        /// </summary>
        public static void OznWithFilter(string ozn, DevExpress.XtraEditors.GridLookUpEdit glkp, FenneLiaEntities ctx, List<int> filter,FilterType filterType)
        {
            glkp.Properties.ValueMember = "ID";
            glkp.Properties.DisplayMember = "Naziv";

            IEnumerable<CacheItem> distinctGrid;

            // With Includes, only IDs in filter are kept: filter [1, 2] leaves at most those two
            // rows, and an empty filter leaves an empty editor.
            if (filterType == FilterType.Includes)
            {
                distinctGrid = Cfg.Instance.Cache.Ozn[ozn].Where(x => filter.Contains(x.ID)).Select(m => new CacheItem(m.ID, m.ID.ToString() + " - " + m.Name, m.Reserved));
            }
            else
            {
                // With any other FilterType, the IDs in filter are removed: filter [1, 2] keeps
                // every other row, and an empty filter keeps them all.
                distinctGrid = Cfg.Instance.Cache.Ozn[ozn].Where(x => filter.Contains(x.ID) == false).Select(m => new CacheItem(m.ID, m.ID.ToString() + " - " + m.Name, m.Reserved));
            }

            SetEditorGenericEnumerable(glkp, distinctGrid.ToList());
                        
            glkp.Properties.View.Columns["ID"].Visible = false;
            glkp.Properties.View.Columns["Reserved"].Visible = false;

            
        }
        /// <summary>
        /// Keeps only cached rows whose Reserved string appears in filterReserved. An empty list
        /// leaves nothing to choose from.
        /// </summary>
        public static void OznWithFilterReserved(string ozn, DevExpress.XtraEditors.GridLookUpEdit glkp, FenneLiaEntities ctx, List<string> filterReserved)
        {
            glkp.Properties.ValueMember = "ID";
            glkp.Properties.DisplayMember = "Naziv";

            IEnumerable<CacheItem> distinctGrid= Cfg.Instance.Cache.Ozn[ozn].Where(x => filterReserved.Contains(x.Reserved)).Select(m => new CacheItem(m.ID, m.ID.ToString() + " - " + m.Name, m.Reserved));

            SetEditorGenericEnumerable(glkp, distinctGrid.ToList());

            glkp.Properties.View.Columns["ID"].Visible = false;
            glkp.Properties.View.Columns["Reserved"].Visible = false;

           
        }
        /// <summary>
        /// Returns a repository item for grid columns, built from the cached code list ozn. Unlike
        /// the Ozn setters, Name carries no ID prefix.
        /// </summary>
        public static RepositoryItemGridLookUpEdit GetEditorOzn(string ozn, FenneLiaEntities ctx)
        {
            RepositoryItemGridLookUpEdit gridLookUp = new RepositoryItemGridLookUpEdit();
            gridLookUp.ValueMember = "ID";
            gridLookUp.DisplayMember = "Naziv";
            // The list is built once and bound to the editor, so later changes to the cache are
            // not reflected in it.
            IEnumerable<CacheItem> distinctGrid = Cfg.Instance.Cache.Ozn[ozn].Select(m => new CacheItem(m.ID, m.Name, m.Reserved));
            
            gridLookUp.DataSource = distinctGrid.ToList();
            gridLookUp.PopulateViewColumns();
            // Count() runs the cache query a second time; more than 10 rows turn on the filter
            // row.
            if (distinctGrid.Count()  > 10)
            {
                gridLookUp.View.OptionsView.ShowAutoFilterRow = true;
            }
            // Turning auto width off lets the fixed widths below take effect instead of the
            // columns being stretched to fit the popup.
            gridLookUp.View.OptionsView.ColumnAutoWidth = false;

            // The members are set again after PopulateViewColumns, this time to the Name property
            // that CacheItem actually exposes.
            gridLookUp.DisplayMember = "Name";
            gridLookUp.ValueMember = "ID";
            gridLookUp.View.Columns["ID"].Width = 50;
            gridLookUp.View.Columns["Name"].Caption = "Naziv";
            gridLookUp.View.Columns["Name"].Width = 200;
            gridLookUp.View.Columns["Reserved"].Visible = false;

            // NullValuePrompt shows placeholder text when no value is selected. AllowNullInput
            // lets the user clear the value, and NullText keeps a cleared cell blank.
            gridLookUp.NullValuePrompt = "Izaberite ...";
            gridLookUp.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            gridLookUp.NullText = "";
            return gridLookUp;

        }

        /// <summary>
        /// Creates its own context and loads every Drz row at once with ToList, so this editor does
        /// not use server mode and holds a fixed list.
        /// </summary>
        public static RepositoryItemGridLookUpEdit GetEditorDrz()
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            RepositoryItemGridLookUpEdit gridLookUp = new RepositoryItemGridLookUpEdit();
            gridLookUp.ValueMember = "ID";
            gridLookUp.DisplayMember = "Name";

            var query = from m in ctx.Drz
                        select new { m.ID, Kod = m.Kod3, Name = m.Naziv };

            gridLookUp.DataSource = query.ToList();
            gridLookUp.PopulateViewColumns();
            gridLookUp.View.OptionsView.ShowAutoFilterRow = true;
            gridLookUp.View.OptionsView.ColumnAutoWidth = false;
            gridLookUp.View.Columns["ID"].Visible = false;
            gridLookUp.View.Columns["Name"].Caption = "Naziv";
            gridLookUp.View.Columns["Name"].Width = 200;
            
            gridLookUp.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            gridLookUp.NullText = "";
            return gridLookUp;

        }


        /// <summary>
        /// Program lookup through server mode; the Program column shows the PRG1 code next to the
        /// name.
        /// </summary>
        public static void Prg(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx)
        {            
            gridLkpEdit.Properties.ValueMember = "ID";
            gridLkpEdit.Properties.DisplayMember = "Naziv";

            var query = from m in ctx.Prg
                        select new { m.ID, Program =m.PRG1, Name = m.Naziv };
            
            SetEditorGeneric(gridLkpEdit, query);
            
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.View.Columns["Program"].Width = 100;

            
        }
        /// <summary>
        /// The inner join drops any Posta row whose IDDrz has no matching Drz row. Kod3 from the
        /// country is shown next to the postal code.
        /// </summary>
        public static void Posta(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx)
        {
            var query = from i in ctx.Posta
                        join d in ctx.Drz on i.IDDrz equals d.ID
                        select new { i.ID, d.Kod3, i.PTT, Name = i.Naziv };
           
            SetEditorGeneric(gridLkpEdit, query);

            
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.View.Columns["Kod3"].Width = 60;
            gridLkpEdit.Properties.View.Columns["PTT"].Width = 70;
            
        }
        /// <summary>
        /// Currency lookup from the database. One currency can be hidden depending on the
        /// application mode and the keyboard.
        /// </summary>
        public static void Val(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx)
        {
            IQueryable query;
            
            // ModifierKeys is read once, when the editor is set up. Holding Shift at that moment,
            // or running outside the EUR mode, lists every currency; otherwise rows whose KodNum
            // equals Cfg.Instance.HRKValKodNum are left out.
            if (!Util.IsEurApp() || System.Windows.Forms.Control.ModifierKeys == Keys.Shift)
            {                
                query =ctx.Val.Select(m => new { m.ID, m.Kod,m.KodNum, Name = m.Naziv,m.SortOrder}).AsQueryable();
            }
            else
            {
                query = ctx.Val.Where(m =>m.KodNum!=Cfg.Instance.HRKValKodNum ).Select(m => new { m.ID, m.Kod, m.KodNum, Name = m.Naziv, m.SortOrder }).AsQueryable();
            }

            SetEditorGeneric(gridLkpEdit, query);
            
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.View.Columns["Kod"].Width = 50;
            gridLkpEdit.Properties.View.Columns["KodNum"].Width = 50;
            gridLkpEdit.Properties.View.Columns["Kod"].Caption = "Kod";
            gridLkpEdit.Properties.View.Columns["KodNum"].Caption = "Num kod";

            // SortOrder stays in the view so it can drive ascending order while it is hidden;
            // removing it from the query would break both of these lines.
            gridLkpEdit.Properties.View.Columns["SortOrder"].Visible = false;
            gridLkpEdit.Properties.View.Columns["SortOrder"].SortOrder = ColumnSortOrder.Ascending;
             
        }
        /// <summary>
        /// Same shape and column setup as Val, but reads Cfg.Instance.Cache.Val. AsQueryable wraps
        /// an in-memory sequence, so the server-mode source filters and sorts in memory rather than
        /// in the database.
        /// </summary>
        public static void ValTec(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx)
        {
            IQueryable query;
            
            if (!Util.IsEurApp() || System.Windows.Forms.Control.ModifierKeys == Keys.Shift)
            {
                query = Cfg.Instance.Cache.Val.Select(m => new { m.ID, m.Kod, m.KodNum, Name = m.Naziv, m.SortOrder }).AsQueryable();
            }
            else
            {
                query = Cfg.Instance.Cache.Val.Where(m => m.KodNum != Cfg.Instance.HRKValKodNum).Select(m => new { m.ID, m.Kod, m.KodNum, Name = m.Naziv, m.SortOrder }).AsQueryable();
            }

            SetEditorGeneric(gridLkpEdit, query);
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.View.Columns["Kod"].Width = 50;
            gridLkpEdit.Properties.View.Columns["KodNum"].Width = 50;
            gridLkpEdit.Properties.View.Columns["Kod"].Caption = "Kod";
            gridLkpEdit.Properties.View.Columns["KodNum"].Caption = "Num kod";

            gridLkpEdit.Properties.View.Columns["SortOrder"].Visible = false;
            gridLkpEdit.Properties.View.Columns["SortOrder"].SortOrder = ColumnSortOrder.Ascending;

        }
        /// <summary>
        /// Tariff lookup showing number, description and rate. The popup is widened to make room
        /// for the long Name column.
        /// </summary>
        public static void Tar(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx)
        {
                       
            var query = from m in ctx.Tar 
                            select new {m.ID, m.Broj, Name = m.Opis, m.Stopa};
                                                         
            // A handler is attached on every call, and each one sets the popup width before it
            // opens.
            gridLkpEdit.QueryPopUp += new CancelEventHandler(Tar_QueryPopUp);


            SetEditorGeneric(gridLkpEdit, query);
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.View.OptionsView.ColumnAutoWidth = false;
            gridLkpEdit.Properties.View.Columns["Broj"].Width = 50;
            gridLkpEdit.Properties.View.Columns[Editors.ColStopa].Width = 50;
            gridLkpEdit.Properties.View.Columns["Name"].Width = 300;
          
        }
        /// <summary>
        /// Keeps the current popup height and fixes the width at 600 pixels, wide enough for the
        /// 300-pixel Name column and the smaller columns.
        /// </summary>
        static void Tar_QueryPopUp(object sender, CancelEventArgs e)
        {
            GridLookUpEdit gridLkpEdit = sender as GridLookUpEdit;

            gridLkpEdit.Properties.PopupFormSize = new Size(600, gridLkpEdit.Properties.PopupFormSize.Height);
        }


        /// <summary>
        /// Only cash registers of the current IDPod from Cfg.Instance are listed.
        /// </summary>
        public static void Kasa(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx)
        {
            var query = from m in ctx.Kasa
                        where m.IDPod==Cfg.Instance.IDPod
                        select new { m.ID, m.Kod, Name = m.Naziv };

            SetEditorGeneric(gridLkpEdit, query);
            
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.View.Columns["Kod"].Width = 50;
            gridLkpEdit.Properties.View.Columns["Name"].Width = 200;
            gridLkpEdit.Properties.View.Columns["Name"].Caption = "Naziv";

        }

        /// <summary>
        /// Class lookup filtered by company and by KLSTIP.
        /// </summary>
        public static void Klas(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx, KLSTIP klsTip)
        {
            int idPod= Cfg.Instance.IDPod;
            // For Partneri, the filter matches rows stored with IDPod equal to int.MinValue
            // instead of the current company, so those classes are found regardless of which
            // company is active.
            if (klsTip == KLSTIP.Partneri)
            {
                idPod = int.MinValue;
            }

            // The database query orders by SortOrder and keeps only the ID and name in KlasTemp
            // objects.
            var query = from m in ctx.Klas
                        where  m.IDPod == idPod && m.KLSTIP == (int)klsTip
                        orderby m.SortOrder
                        select new KlasTemp() { ID = m.ID, NazivKlas = m.Naziv };



            // After ToList, this second ordering by Path runs in memory, and its order replaces
            // the SortOrder ordering of the first query.
            var queryResult = from i in query.ToList()
                              orderby i.Path
                              select new { ID = i.ID, Name = i.NazivKlas };



             // The in-memory result is wrapped in AsQueryable so the server-mode helper can take
             // it; filtering and sorting then happen on that list.
             SetEditorGeneric(gridLkpEdit, queryResult.AsQueryable());
            
            HideId(gridLkpEdit);
            
            gridLkpEdit.Properties.View.Columns["Name"].Width = 200;
            gridLkpEdit.Properties.View.Columns["Name"].Caption = "Naziv";
        }

        /// <summary>
        /// RowStyle handler that paints a row's text green when its IsTerminal cell converts to 1.
        /// </summary>
        static void Klas_View_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (Convert.ToInt32((sender as GridView).GetRowCellValue(e.RowHandle, "IsTerminal")) == 1)
            {
                e.Appearance.ForeColor = Color.Green;
            }
        }

        /// <summary>
        /// On close-up, cancels closing and shows a message unless the focused row has IsTerminal
        /// equal to 1. The popup stays open until such a row is chosen.
        /// </summary>
        static void Klas_QueryCloseUp(object sender, CancelEventArgs e)
        {
            var gridLookUp = sender as GridLookUpEdit;
            if (gridLookUp == null)
            {
                return;
            }
            if (Convert.ToInt32(gridLookUp.Properties.View.GetFocusedRowCellValue("IsTerminal")) != 1)
            {
                MessageBox.Show("Morate izabrati krajnju grupu (označeno zelenom), ne nadgrupu!");
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Tax lookup from the cached Por values, bound as a plain list rather than through server
        /// mode. Rows are ordered by rate, then by PORTIP.
        /// </summary>
        public static void Porez(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx)
        {
            var porez = (from m in Cfg.Instance.Cache.Por.Values
                                    orderby m.Stopa,m.PORTIP
                                    select new { ID = m.IDPorDet, Name = m.PorName, m.Stopa, m.PORTIP });

            gridLkpEdit.Properties.DataSource = porez.ToList();
            // SetEditorCols populates the columns and sets the captions and the ID and Name
            // members; the changes below then override parts of that setup.
            SetEditorCols(gridLkpEdit);
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.View.Columns["Name"].Width = 120;
            // The rate column is hidden here and is still given a caption and alignment, which
            // only show if the column is made visible again.
            gridLkpEdit.Properties.View.Columns[Editors.ColStopa].Visible = false;
            
            gridLkpEdit.Properties.View.Columns["ID"].Visible = false;
            gridLkpEdit.Properties.View.Columns["PORTIP"].Visible = false;
            gridLkpEdit.Properties.View.Columns["Name"].Caption = "Naziv";
            gridLkpEdit.Properties.View.Columns[Editors.ColStopa].Caption = "%";
            gridLkpEdit.Properties.View.Columns[Editors.ColStopa].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            
        }
       
        /// <summary>
        /// Repository-item version of the tax lookup for grid columns. It keeps the rate column
        /// visible and blanks it for some rows.
        /// </summary>
        public static RepositoryItemGridLookUpEdit Porez(FenneLiaEntities ctx)
        {

            RepositoryItemGridLookUpEdit repoItemGridLkpEdit = new RepositoryItemGridLookUpEdit();
            var porez = (from m in Cfg.Instance.Cache.Por.Values
                                                                orderby m.Stopa, m.PORTIP
                                                                select new { ID = m.IDPorDet, Name = m.PorName, m.Stopa, m.PORTIP });

            repoItemGridLkpEdit.ValueMember = "ID";
            repoItemGridLkpEdit.DisplayMember = "Name";


            // The ordered list is loaded once when the item is built; later cache changes do not
            // appear.
            repoItemGridLkpEdit.DataSource = porez.ToList();
            repoItemGridLkpEdit.PopulateViewColumns();
            repoItemGridLkpEdit.View.OptionsView.ColumnAutoWidth = false;
            repoItemGridLkpEdit.View.Columns["ID"].Visible = false;
            repoItemGridLkpEdit.View.Columns["PORTIP"].Visible = false;
            repoItemGridLkpEdit.View.Columns["Name"].Width = 100;
            repoItemGridLkpEdit.View.Columns[Editors.ColStopa].Width= 50;
            repoItemGridLkpEdit.View.Columns["Name"].Caption = "Naziv";
            repoItemGridLkpEdit.View.Columns[Editors.ColStopa].Caption = "%";
            repoItemGridLkpEdit.View.Columns[Editors.ColStopa].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // The handler below blanks the rate text for rows whose tax type is an amount.
            repoItemGridLkpEdit.View.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(View_CustomColumnDisplayText);
            return repoItemGridLkpEdit;
        }

        /// <summary>
        /// Changes only cells of the Stopa column. In rows whose PORTIP equals PORTIP.Iznos, the
        /// rate text is replaced with an empty string; other rows keep their normal text.
        /// </summary>
        static void View_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            GridView grdView = sender as GridView;
            if (e.Column.FieldName != Editors.ColStopa)
            {
                return;
            }
            // PORTIP is hidden but still part of the row, so GetRowCellValue can read it here.
            if (Convert.ToInt32(grdView.GetRowCellValue(e.RowHandle, "PORTIP"))==(int)PORTIP.Iznos)
            {
                e.DisplayText = "";

            }
        }
        /// <summary>
        /// Item lookup for the current company. The unit name comes from Ozv entries whose OZN is
        /// "JM".
        /// </summary>
        public static void Roba(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx)
        {
            gridLkpEdit.Properties.ValueMember = "ID";
            gridLkpEdit.Properties.DisplayMember = "Naziv";

            // The join matches on a composite key of the constant "JM" and the item's JM value.
            // Items with no matching Ozv row are dropped from the list.
            var query = from i in ctx.Roba
                        join jm in ctx.Ozv on new { Ozn = "JM", Vri = i.JM } equals new { Ozn = jm.OZN, Vri = jm.Vri }
                        where (i.IDPod == Cfg.Instance.IDPod)
                        orderby i.ID descending
                        select new { i.ID, i.IDENT, Name = i.Naziv, JM = jm.Naziv };

            SetEditorGeneric(gridLkpEdit, query);
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.View.Columns["JM"].Width = 100;

        }

        /// <summary>
        /// Organisational units of the current company whose TIPOJ falls in the inclusive range
        /// [fromTipOj, toTipOj]. The defaults cover every int, so without arguments all types are
        /// listed.
        /// </summary>
        public static void Org(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx, int fromTipOj = int.MinValue, int toTipOj = int.MaxValue)
        {
            gridLkpEdit.Properties.ValueMember = "ID";
            gridLkpEdit.Properties.DisplayMember = "Naziv";

            // Name joins the OJ code and the name, for example OJ "01" gives "01 - name". The
            // separate Org column is hidden below.
            var query = from m in ctx.Org
                        where m.IDPod == Cfg.Instance.IDPod && (m.TIPOJ >= fromTipOj && m.TIPOJ <= toTipOj)
                        select new { m.ID, Org = m.OJ, Name = m.OJ + " - " + m.Naziv };
           
            SetEditorGeneric(gridLkpEdit, query);
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.PopulateViewColumns();
            gridLkpEdit.Properties.View.Columns["Org"].Visible = false;
        }
        /// <summary>
        /// Units of the current company except those whose TIPOJ is in tipOjList.
        /// </summary>
        public static void OrgWithoutTypes(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx, List<int> tipOjList)
        {
            gridLkpEdit.Properties.ValueMember = "ID";
            gridLkpEdit.Properties.DisplayMember = "Naziv";

            // The IDPod filter runs in the database; after ToList, the TIPOJ exclusion runs in
            // memory. The list is wrapped in AsQueryable only so the server-mode helper can take
            // it.
            var query = ctx.Org.Where(m => m.IDPod == Cfg.Instance.IDPod).ToList().Where(x => !tipOjList.Contains(x.TIPOJ)).Select(x => new { x.ID, Org = x.OJ, Name = x.OJ + " - " + x.Naziv }).AsQueryable();

            SetEditorGeneric(gridLkpEdit, query);

            HideId(gridLkpEdit);
            gridLkpEdit.Properties.PopulateViewColumns();
            gridLkpEdit.Properties.View.Columns["Org"].Visible = false;
        }

        /// <summary>
        /// Storage positions of one organisational unit, in ascending Sort order.
        /// </summary>
        public static void SklPoz(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx, int idOrg)
        {
            gridLkpEdit.Properties.ValueMember = "ID";
            gridLkpEdit.Properties.DisplayMember = "Naziv";
            var query = from m in ctx.SklPoz
                        where m.IDOrg == idOrg
                        orderby m.Sort
                        select new { m.ID, Name = m.Poz };
            

              SetEditorGeneric(gridLkpEdit, query);

            HideId(gridLkpEdit);
            
            gridLkpEdit.Properties.View.Columns["Name"].Caption = "Pozicija";
      


        }

        /// <summary>
        /// Like Org but without the company filter, so units of every IDPod in the table are
        /// listed.
        /// </summary>
        public static void OrgNoPod(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx, int fromTipOj = int.MinValue, int toTipOj = int.MaxValue)
        {
            gridLkpEdit.Properties.ValueMember = "ID";
            gridLkpEdit.Properties.DisplayMember = "Naziv";

            var query = from m in ctx.Org
                        where m.TIPOJ >= fromTipOj && m.TIPOJ <= toTipOj
                        select new { m.ID, Org = m.OJ, Name = m.OJ + " - " + m.Naziv };
                       
            SetEditorGeneric(gridLkpEdit, query);
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.View.Columns["Org"].Visible = false;
        }

        /// <summary>
        /// Accounts whose number starts with either prefix; this is not a range between the two.
        /// For prefixes "12" and "14", "120" and "1401" match while "130" does not.
        /// </summary>
        public static void Konto(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx, string _fromKnt, string _toKnt)
        {
            gridLkpEdit.Properties.ValueMember = "ID";
            gridLkpEdit.Properties.DisplayMember = "Naziv";


            // Konto1 is trimmed only in the display text; the hidden Konto column keeps the raw
            // value.
            var query = from m in ctx.Konto
                        where (m.Konto1.StartsWith(_fromKnt) || m.Konto1.StartsWith(_toKnt))
                        select new { m.ID, Konto = m.Konto1, Name = (m.Konto1.Trim() + " - " + m.Naziv) };

           
            SetEditorGeneric(gridLkpEdit, query);
            
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.View.Columns["Konto"].Visible = false;

        }
        /// <summary>
        /// Country lookup through server mode, showing the three-letter code next to the name.
        /// </summary>
        public static void Drz(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx)
        {
            gridLkpEdit.Properties.ValueMember = "ID";
            gridLkpEdit.Properties.DisplayMember = "Naziv";

            var query = from m in ctx.Drz 
                        select new { m.ID, Kod = m.Kod3, Name = m.Naziv };
           

            SetEditorGeneric(gridLkpEdit, query);
            
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.View.Columns["Kod"].Width = 60;

        }
        /// <summary>
        /// KPI periods of the current company, joined to Ozv entries with OZN "KpiSts" to show the
        /// status name.
        /// </summary>
        public static void KPI(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx, bool allData)
        {
            gridLkpEdit.Properties.ValueMember = "ID";
            gridLkpEdit.Properties.DisplayMember = "Name";
            int kpiFrom = int.MinValue;
            int kpiTo = int.MaxValue;

            // Without allData, only statuses whose integer value lies between KPISts.Tekuca and
            // KPISts.Prosla, inclusive, are kept.
            if (!allData)
            {
                kpiFrom = (int)KPISts.Tekuca;
                kpiTo = (int)KPISts.Prosla;
            }
            

            // Rows with no matching KpiSts entry in Ozv drop out of the inner join. The year is
            // exposed as Name, so it becomes the displayed text.
            var query = from m in ctx.Kpi join
                        ozn in ctx.Ozv on new { Ozn = "KpiSts", Vri = (int)m.KPISts } equals new { Ozn = ozn.OZN, Vri = ozn.Vri }
                        where m.IDPod == Cfg.Instance.IDPod && m.KPISts>= kpiFrom && m.KPISts<= kpiTo
                        orderby m.ID descending
                        select new { m.ID, Name = m.Godina, Status = ozn.Naziv};

            
            SetEditorGeneric(gridLkpEdit, query);
            
            HideId(gridLkpEdit);
            gridLkpEdit.Properties.View.Columns["Name"].Width = 80;
            
            gridLkpEdit.Properties.View.Columns["Status"].Width = 150;
            // Sorts the view by ID descending, matching the query's order.
            gridLkpEdit.Properties.View.Columns["ID"].SortOrder = ColumnSortOrder.Descending;

        }

        /// <summary>
        /// User lookup through server mode, showing only the name.
        /// </summary>
        public static void Usr(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx)
        {
            gridLkpEdit.Properties.ValueMember = "ID";
            gridLkpEdit.Properties.DisplayMember = "Naziv";

            var query = from m in ctx.Usr                        
                        select new { m.ID, Name = m.Naziv };
            SetEditorGeneric(gridLkpEdit, query);
            HideId(gridLkpEdit);
        }

        /// <summary>
        /// Same as the parameterless Generic, but takes the connection string from the caller's
        /// context instead of creating one.
        /// </summary>
        private static RepositoryItemGridLookUpEdit Generic(string sql, FenneLiaEntities ctx)
        {
            RepositoryItemGridLookUpEdit edi = new RepositoryItemGridLookUpEdit();

            SqlDataAdapter adapter = new SqlDataAdapter(sql, ctx.Database.Connection.ConnectionString);
            DataSet ds = new DataSet();
            adapter.Fill(ds);

            edi.DataSource = ds.Tables[0];
            edi.DisplayMember = "Name";
            edi.ValueMember = "ID";
            edi.PopulateViewColumns();
            edi.View.Columns["Name"].Caption = "Vrijednost";
            edi.View.Columns["ID"].Visible = false;

            if (ds.Tables[0].Rows.Count > 10)
            {
                edi.View.OptionsView.ShowAutoFilterRow = true;
            }
            edi.View.OptionsView.ShowIndicator = false;

            return edi;
        }

        /// <summary>
        /// Repository-item user lookup; the SQL aliases Naziv to Name so Generic can bind it.
        /// </summary>
        public static RepositoryItemGridLookUpEdit Usr(FenneLiaEntities ctx)
        {
            return Generic("SELECT ID, Naziv as Name FROM Usr", ctx);
        }

        /// <summary>
        /// Staff of the current company, listed by name through server mode.
        /// </summary>
        public static void Rad(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, FenneLiaEntities ctx)
        {
            gridLkpEdit.Properties.ValueMember = "ID";
            gridLkpEdit.Properties.DisplayMember = "Naziv";

            var query = from m in ctx.Rad                        
                        where m.IDPod == Cfg.Instance.IDPod
                        select new { m.ID, Name = m.Naziv };
            SetEditorGeneric(gridLkpEdit, query);
            HideId(gridLkpEdit);
        }

        /// <summary>
        /// Expects the data source to expose an ID property, so that a column named ID exists after
        /// PopulateViewColumns.
        /// </summary>
        static void HideId(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit)
        {
            gridLkpEdit.Properties.View.Columns["ID"].Visible = false;
        }
        /// <summary>
        /// Binds a materialised list of CacheItem rows and sets up the view: filter row, fixed
        /// widths, members and prompt.
        /// </summary>
        static void SetEditorGenericEnumerable(GridLookUpEdit glkp, List<CacheItem> list)
        {
            glkp.Properties.DataSource = list;
            glkp.Properties.PopulateViewColumns();
            // The filter row is switched on or off from the list size: 11 items show it, 10 or
            // fewer do not.
            glkp.Properties.View.OptionsView.ShowAutoFilterRow = list.Count() > 10;
            glkp.Properties.View.OptionsView.ColumnAutoWidth = false;
            
            glkp.Properties.View.OptionsView.ShowIndicator = false;
            glkp.Properties.DisplayMember = "Name";
            glkp.Properties.ValueMember = "ID";
            glkp.Properties.View.Columns["ID"].Width = 50;
            glkp.Properties.View.Columns["Name"].Caption = "Naziv";
            glkp.Properties.View.Columns["Name"].Width = 250;           
            glkp.Properties.NullValuePrompt = "Izaberite ...";
            
        }
        /// <summary>
        /// Wraps the query in a LinqServerModeSource, which sends sorting, filtering and row
        /// fetching to the queryable when the popup needs data rather than loading everything here.
        /// For database queries, the caller's context must still be usable when the popup opens.
        /// </summary>
        static void SetEditorGeneric(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit, IQueryable linqQuery)
        {
            LinqServerModeSource lsModeSrc = new LinqServerModeSource();
            // The query is not run here; execution is deferred to the server-mode source.
            lsModeSrc.QueryableSource = linqQuery;
            gridLkpEdit.Properties.DataSource = lsModeSrc;
            SetEditorCols(gridLkpEdit);

        }
        /// <summary>
        /// Column setup shared by all server-mode lookups and by Porez. Every source must expose ID
        /// and Name, and the filter row is always shown.
        /// </summary>
        static void SetEditorCols(DevExpress.XtraEditors.GridLookUpEdit gridLkpEdit)
        {
            // Creates the view columns from the data source. The column tweaks below and in the
            // callers depend on this call running first.
            gridLkpEdit.Properties.PopulateViewColumns();
           
            gridLkpEdit.Properties.View.Columns["Name"].Caption = "Naziv";
            gridLkpEdit.Properties.View.OptionsView.ShowAutoFilterRow = true;
            gridLkpEdit.Properties.DisplayMember = "Name";
            gridLkpEdit.Properties.ValueMember = "ID";
            gridLkpEdit.Properties.View.OptionsView.ColumnAutoWidth = false;
            gridLkpEdit.Properties.View.Columns["ID"].Width = 50;
            gridLkpEdit.Properties.View.Columns["Name"].Width = 200;
            gridLkpEdit.Properties.NullValuePrompt = "Izaberite ...";
        }
        #endregion

    }
}
