/*
 * Builds a read-only summary grid for one business partner: sales and purchase invoice totals,
 * paid and unpaid amounts for the current and two previous calendar years, then customer and
 * supplier debt split into total, due and not-yet-due amounts. The Load event creates the grid's
 * fixed rows and columns. The Shown event starts a short timer whose first tick shows the partner
 * header and fills the rows from several parameterised SQL queries. Every query is filtered by
 * IDPartner. The amounts in each row are written as "N2" strings into columns named after the
 * three years.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Data.SqlClient;
using System.Drawing;
using CALNELIA.Utility;
using FenneLia.Helper;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using Model = FenneLia.Model;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Enums;
using FenneLia.Forms.Helper;

namespace FenneLia.Forms
{
    public partial class SlikaPartnera : XtraForm
    {
        /// <summary>
        /// Key of the partner being summarised; it must be set before the form is shown, because
        /// the header lookup and every query read it.
        /// </summary>
        public int IDPartner { get; set; }

        /// <summary>
        /// The three years, taken once at construction; their string forms become column names in
        /// InitTable, and LoadCore writes to those same names.
        /// </summary>
        private int yNow;
        private int yPre1;
        private int yPre2;
        private DataListHelper hlpEx;
        FenneLia.Helper.SlikaPartnera hlp;
        DataTable dt;
        /// <summary>
        /// Fields are set before InitializeComponent and event wiring, so the year values already
        /// exist when Load runs InitTable.
        /// </summary>
        public SlikaPartnera()
        {
            yNow = DateTime.Now.Year;
            yPre1 = DateTime.Now.AddYears(-1).Year;
            yPre2 = DateTime.Now.AddYears(-2).Year;

            hlp = new FenneLia.Helper.SlikaPartnera();
            dt = new DataTable();
            InitializeComponent();
            SetEvents();
        }
        private void SetEvents()
        {
            Load += SlikaPartnera_Load;
            gv.RowStyle += Gv_RowStyle;
            btnExport.ItemClick += BtnExport_ItemClick;
            Shown += SlikaPartnera_Shown;
        }
        /// <summary>
        /// A one-off WinForms timer fires 100 ms after the form is first shown, so the header and
        /// the blocking queries run only after that first tick.
        /// </summary>
        private void SlikaPartnera_Shown(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer t1 = new System.Windows.Forms.Timer();
            t1.Tick += T_Tick;
            t1.Interval = 100;
            t1.Start();
        }
        /// <summary>
        /// The timer is disabled at once so the tick runs only a single time; the header is set
        /// before the data so the export's ParentName reads the real partner text.
        /// </summary>
        private void T_Tick(object sender, EventArgs e)
        {
            var t = sender as System.Windows.Forms.Timer;
            t.Enabled = false;
            DisplayPartner();
            LoadData();
        }

        /// <summary>
        /// hlpEx is created in the Load handler, and the export receives the current header text as
        /// its parent name.
        /// </summary>
        private void BtnExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            hlpEx.Export(new ModelLocal.MenuItem { ParentName = lblPartner.Text });
        }
        /// <summary>
        /// Negative row handles are not data rows, so they are skipped before reading cell values.
        /// </summary>
        private void Gv_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle < 0) return;

            // Disc "T" marks the two heading rows (the year header and the debt header) and makes
            // them bold on a grey background.
            if (gv.GetRowCellValue(e.RowHandle, "Disc").ToString() == "T")
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                e.Appearance.BackColor = Color.WhiteSmoke;
            }

            // Rows that name a module (the first sales row and the first purchase row) get green
            // text.
            if (gv.GetRowCellValue(e.RowHandle, "Module").ToString() != "")
            {
                e.Appearance.ForeColor = Color.Green;
            }

            // Checked last, so the netted debt row ("X") keeps red text on light yellow even if an
            // earlier rule also set its colour.
            if (gv.GetRowCellValue(e.RowHandle, "Disc").ToString() == "X")
            {
                e.Appearance.ForeColor = Color.Red;
                e.Appearance.BackColor = Color.LightYellow;
            }
        }
        /// <summary>
        /// Runs before Shown, so the table's eleven rows already exist when LoadCore later writes
        /// into them by index.
        /// </summary>
        private void SlikaPartnera_Load(object sender, EventArgs e)
        {
            hlpEx = new DataListHelper(this, new ModelLocal.MenuItem(), null, gc);
            LoadToolbox();

            InitTable();
        }
        private void DisplayPartner()
        {
            Model.Partner p;

            // Find looks the partner up by key; a missing partner shows an error and closes the
            // form.
            var db = new Model.FenneLiaEntities();
            p = db.Partner.Find(IDPartner);

            if (p != null)
            {
                lblPartner.Text = string.Format("{0} {1}, {2}, {3} - na dan {4:yyyy-MM-dd HH:mm:ss}",
                                                p.SIFF, p.Naziv, p.Mjesto, p.Ulica, DateTime.Now);
                lblPartner.Refresh();

            }
            else
            {
                Util.MBoxErr("Nema partnera sa šifrom " + IDPartner.ToString());
                Close();
            }

        }

        #region IDDK_Podaci
        /// <summary>
        /// Any failure in the queries is shown with its full exception text, and the cursor is
        /// reset on both paths.
        /// </summary>
        private void LoadData()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                LoadCore();

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                Util.MBoxErr(ex.ToString());
            }

        }
        /// <summary>
        /// Row indices follow InitTable: 1 to 3 are sales, 4 to 6 are purchases, and 8 to 10 are
        /// the debt rows, whose year columns are reused for total, due and not-due amounts.
        /// </summary>
        private void LoadCore()
        {
            var dict_rac = GetRac();
            FillRow(dt.Rows[1], dict_rac);
            dt.Rows[1]["Activity"] = hlp.LastRac(IDPartner);

            dt.Rows[2]["Activity"] = hlp.Last_SKUplIspl(IDPartner, VSDoc.Uplata);

            var dict_stvkup_pl = GetSK(SQL_Placeno(), DK.Kupac, SKTip.Placeno);
            var dict_stvkup_ne = GetSK(SQL_NePlaceno(), DK.Kupac, SKTip.Neplaceno);

            FillRow(dt.Rows[2], dict_stvkup_pl);
            FillRow(dt.Rows[3], dict_stvkup_ne);

            var dict_pos = GetRacUlazni();
            FillRow(dt.Rows[4], dict_pos);
            dt.Rows[4]["Activity"] = hlp.Last_RacunUlazni(IDPartner);

            dt.Rows[5]["Activity"] = hlp.Last_SKUplIspl(IDPartner, VSDoc.Isplata);

            var dict_stvdobav_pl = GetSK(SQL_PlacenoDob(), DK.Dobavljac, SKTip.Placeno);
            var dict_stvdobav_ne = GetSK(SQL_NePlaceno(), DK.Dobavljac, SKTip.Neplaceno);

            FillRow(dt.Rows[5], dict_stvdobav_pl);
            FillRow(dt.Rows[6], dict_stvdobav_ne);

            var iDug = GetDug(SQL_DugUkupni(), DK.Kupac, SKDug.Ukupni);
            // Due debt covers maturity dates from the SQL Server minimum date through today.
            // Not-yet-due debt covers dates from tomorrow up to ten years ahead.
            var iDugDos = GetPeriod(SQL_Dug_Period(), DK.Kupac, System.Data.SqlTypes.SqlDateTime.MinValue.Value, DateTime.Now);
            var iDugNeDos = GetPeriod(SQL_Dug_Period(), DK.Kupac, DateTime.Now.AddDays(1), DateTime.Now.AddYears(10));

            var iDugDob = GetDug(SQL_DugUkupni(), DK.Dobavljac, SKDug.Ukupni);
            var iDugDobDos = GetPeriod(SQL_Dug_Period(), DK.Dobavljac, System.Data.SqlTypes.SqlDateTime.MinValue.Value, DateTime.Now);
            var iDugDobNeDos = GetPeriod(SQL_Dug_Period(), DK.Dobavljac, DateTime.Now.AddDays(1), DateTime.Now.AddYears(10));

            // The due-debt cell also carries the average days overdue from GetDana, for example
            // "1.234,50 ~ kašnjenje 6".
            dt.Rows[8][yNow.ToString()] = iDug.ToString("N2");
            dt.Rows[8][yPre1.ToString()] = iDugDos.ToString("N2") + " ~ kašnjenje " + GetDana(DK.Kupac).ToString();
            dt.Rows[8][yPre2.ToString()] = iDugNeDos.ToString("N2");

            dt.Rows[9][yNow.ToString()] = iDugDob.ToString("N2");
            dt.Rows[9][yPre1.ToString()] = iDugDobDos.ToString("N2") + " ~ kašnjenje " + GetDana(DK.Dobavljac).ToString();
            dt.Rows[9][yPre2.ToString()] = iDugDobNeDos.ToString("N2");

            // Netted row: customer debt minus supplier debt for each of the three measures.
            dt.Rows[10][yNow.ToString()] = (iDug - iDugDob).ToString("N2");
            dt.Rows[10][yPre1.ToString()] = (iDugDos - iDugDobDos).ToString("N2");
            dt.Rows[10][yPre2.ToString()] = (iDugNeDos - iDugDobNeDos).ToString("N2");

            // The "Kritični dug" cell is 10% of the three-year invoice sum, so sales totals of
            // 100, 200 and 300 give 60.00. This parses back the "N2" strings that FillRow wrote.
            dt.Rows[8]["Activity"] = (SumRow(dt.Rows[1]) * (decimal)0.1).ToString("N2");
            dt.Rows[9]["Activity"] = (SumRow(dt.Rows[4]) * (decimal)0.1).ToString("N2");

        }
        /// <summary>
        /// Every year cell is filled here because GetDict seeds all three years with zero before
        /// FillRow copies them.
        /// </summary>
        private decimal SumRow(DataRow r)
        {
            return Convert.ToDecimal(r[yNow.ToString()]) + Convert.ToDecimal(r[yPre1.ToString()]) + Convert.ToDecimal(r[yPre2.ToString()]);

        }
        #endregion

        #region IDDK_Table1
        /// <summary>
        /// Every column is a string, so the heading rows can hold text and years in the same
        /// columns as the formatted amounts.
        /// </summary>
        private void InitTable()
        {
            dt.Columns.Add("Disc", typeof(string));
            dt.Columns.Add("Module", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add(yNow.ToString(), typeof(string));
            dt.Columns.Add(yPre1.ToString(), typeof(string));
            dt.Columns.Add(yPre2.ToString(), typeof(string));
            dt.Columns.Add("Activity", typeof(string));

            // The Disc values (T, G, O, R, X) are hidden codes that Gv_RowStyle reads to colour
            // each row.
            dt.Rows.Add(new Object[] { "T", "", "Naziv", yNow, yPre1, yPre2, "Zadnja aktivnost" });

            dt.Rows.Add(new Object[] { "G", "Prodaja", "Računi IRA", "", "", "", "" });
            dt.Rows.Add(new Object[] { "G", "", "Plaćeno", "", "", "", "" });
            dt.Rows.Add(new Object[] { "G", "", "Neplaćeno", "", "", "", "" });

            dt.Rows.Add(new Object[] { "O", "Nabava", "Računi URA", "", "", "", "" });
            dt.Rows.Add(new Object[] { "O", "", "Plaćeno", "", "", "", "" });
            dt.Rows.Add(new Object[] { "O", "", "Neplaćeno", "", "", "", "" });

            // This second heading row relabels the three year columns for the debt rows below it.
            dt.Rows.Add(new Object[] { "T", "", "", "Ukupni dug", "Dospjeli dug", "Nedospjeli dug", "Kritični dug" });
            dt.Rows.Add(new Object[] { "R", "", "Dug kupca", "", "", "", "" });
            dt.Rows.Add(new Object[] { "R", "", "Dug dobavljaču", "", "", "", "" });
            dt.Rows.Add(new Object[] { "X", "", "Prebijeni dug", "", "", "", "" });



            // Binding creates the grid columns from the table, so the caption changes and SetDgv
            // must come after this line.
            gc.DataSource = dt;
            gv.Columns["Module"].Caption = "Modul";
            gv.Columns["Name"].Caption = "Naziv";
            gv.Columns["Activity"].Caption = "Aktivnost";

            SetDgv();
            gc.Refresh();
        }
        /// <summary>
        /// Writes each year's amount into the column named after that year; the keys come from
        /// GetDict, so they match the column names.
        /// </summary>
        private void FillRow(DataRow r, Dictionary<int, decimal> d)
        {
            foreach (var kvp in d)
            {
                r[kvp.Key.ToString()] = kvp.Value.ToString("N2");
            }

        }
        /// <summary>
        /// Hides the Disc code column and right-aligns all other columns; it also removes the
        /// headers, indicator and focus highlighting and sets the grid to read-only.
        /// </summary>
        private void SetDgv()
        {
            gv.Columns["Disc"].Visible = false;
            gv.OptionsView.ShowIndicator = false;
            gv.OptionsView.ShowColumnHeaders = false; ;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsSelection.EnableAppearanceFocusedCell = false;
            gv.OptionsSelection.EnableAppearanceFocusedRow = false;
            gv.OptionsSelection.EnableAppearanceHideSelection = true;
            gv.OptionsBehavior.ReadOnly = true;
            for (int i = 0; i < gv.Columns.Count; i++)
            {
                gv.Columns[i].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            }

            gv.OptionsView.ColumnAutoWidth = true;
            gv.BestFitColumns();

        }
        #endregion

        #region IDDK_xx
        /// <summary>
        /// Seeds the three year keys with zero, so FillDict can add into them and years with no
        /// rows still show 0.00.
        /// </summary>
        private Dictionary<int, decimal> GetDict()
        {
            //by default decimal with 0.0
            Dictionary<int, decimal> d = new Dictionary<int, decimal>();

            d.Add(DateTime.Now.AddYears(0).Year, 0.0M);
            d.Add(DateTime.Now.AddYears(-1).Year, 0.0M);
            d.Add(DateTime.Now.AddYears(-2).Year, 0.0M);
            return d;
        }
        private Dictionary<int, decimal> GetRac()
        {
            return GetRacCore(SQL_Rac());
        }
        private Dictionary<int, decimal> GetRacUlazni()
        {
            return GetRacCore(SQL_RacUlazni());
        }
        private Dictionary<int, decimal> GetRacCore(string sql)
        {
            Dictionary<int, decimal> dict = GetDict();

            var db = new Model.FenneLiaEntities();
            var da = db.CreateDataAdapter(sql);
            da.SelectCommand.Parameters.AddWithValue("@IDPartner", IDPartner);
            da.SelectCommand.Parameters.AddWithValue("@DoGod", new DateTime(yNow + 1, 1, 1));

            DataTable dt = new DataTable();
            da.Fill(dt);

            FillDict(dt, dict);

            return dict;
        }
        /// <summary>
        /// Strips the "--PLACENO" or "--NEPLACENO" marker, which uncomments a line tagged for that
        /// type, then KupDobSql uncomments the customer or supplier variant.
        /// </summary>
        private Dictionary<int, decimal> GetSK(string sql, DK dk, SKTip tip)
        {
            Dictionary<int, decimal> dict = GetDict();

            var db = new Model.FenneLiaEntities();

            // For example, with Neplaceno and Kupac the text "--ISKUP
            // COALESCE(SUM(X.Dug)-Sum(X.Pot),0) Izn" loses its marker and becomes the live Izn
            // column.
            sql = sql.Replace("--" + tip.ToString().ToUpper(), "");
            sql = KupDobSql(sql, dk);

            var da = db.CreateDataAdapter(sql);
            da.SelectCommand.Parameters.AddWithValue("@IDPartner", IDPartner);
            da.SelectCommand.Parameters.AddWithValue("@DK", (int)dk);
            da.SelectCommand.Parameters.AddWithValue("@DoGod", new DateTime(yNow + 1, 1, 1));

            DataTable dt = new DataTable();
            da.Fill(dt);

            FillDict(dt, dict);

            return dict;
        }
        /// <summary>
        /// Removing the marker turns the tagged comment line into SQL: customers use debit minus
        /// credit, suppliers use credit minus debit. Any other DK value leaves the SQL unchanged.
        /// </summary>
        private string KupDobSql(string sql, DK dk)
        {
            if (dk == DK.Kupac)
            {
                sql = sql.Replace("--ISKUP", ""); ;
            }
            else if (dk == DK.Dobavljac)
            {
                sql = sql.Replace("--ISDOB", "");
            }

            return sql;
        }
        /// <summary>
        /// Returns the first cell of the first row as the total, or zero when the query returns no
        /// rows.
        /// </summary>
        private decimal GetDug(string sql, DK dk, SKDug tip)
        {
            Dictionary<int, decimal> dict = GetDict();
            decimal ret = 0.0M;

            var db = new Model.FenneLiaEntities();

            sql = sql.Replace("--" + tip.ToString().ToUpper(), "");
            sql = KupDobSql(sql, dk);

            var da = db.CreateDataAdapter(sql);
            da.SelectCommand.Parameters.AddWithValue("@IDPartner", IDPartner);
            da.SelectCommand.Parameters.AddWithValue("@DK", (int)dk);

            DataTable dt = new DataTable();
            da.Fill(dt);

            if (dt.Rows.Count == 0) return 0.0M;

            ret = Convert.ToDecimal(dt.Rows[0][0]);

            return ret;
        }
        private decimal GetPeriod(string sql, DK dk, DateTime from, DateTime to)
        {
            Dictionary<int, decimal> dict = GetDict();
            decimal ret = 0.0M;

            var db = new Model.FenneLiaEntities();
            sql = KupDobSql(sql, dk);

            var da = db.CreateDataAdapter(sql);
            da.SelectCommand.Parameters.AddWithValue("@IDPartner", IDPartner);
            da.SelectCommand.Parameters.AddWithValue("@DK", (int)dk);
            da.SelectCommand.Parameters.AddWithValue("@Od", from.Date);
            da.SelectCommand.Parameters.AddWithValue("@Do", to.Date.AddDays(1));

            DataTable dt = new DataTable();
            da.Fill(dt);

            if (dt.Rows.Count == 0) return 0.0M;

            ret = Convert.ToDecimal(dt.Rows[0][0]);

            return ret;
        }
        /// <summary>
        /// Averages the days from each open item's due date to today across items with a non-zero
        /// balance that fall due by today.
        /// </summary>
        private decimal GetDana(DK dk)
        {

            string sql = SQL_Kasnjenje();
            decimal ret = 0.0M;

            var db = new Model.FenneLiaEntities();

            var da = db.CreateDataAdapter(sql);
            da.SelectCommand.Parameters.AddWithValue("@IDPartner", IDPartner);
            da.SelectCommand.Parameters.AddWithValue("@DK", (int)dk);
            da.SelectCommand.Parameters.AddWithValue("@DoGod", DateTime.Today.AddDays(1));

            DataTable dt = new DataTable();
            da.Fill(dt);

            if (dt.Rows.Count == 0) return 0.0M;

            // prosjek dana od dospijeća do danas
            int dana = 0;
            foreach (DataRow r in dt.Rows)
                dana += (DateTime.Today - Convert.ToDateTime(r["DatDospijeca"]).Date).Days;
            // Integer division truncates: items 10 and 3 days overdue give 13 / 2 = 6.
            ret = dana / dt.Rows.Count;

            return ret;
        }
        /// <summary>
        /// Each row's date is reduced to its year and added to that year's total; rows from years
        /// outside the three keys are ignored.
        /// </summary>
        private void FillDict(DataTable dt, Dictionary<int, decimal> d)
        {
            foreach (DataRow r in dt.Rows)
            {
                int iGod = Convert.ToDateTime(r["God"]).Year;
                decimal iIzn = Convert.ToDecimal(r["Izn"]);
                if (d.ContainsKey(iGod))
                {
                    d[iGod] += iIzn;
                }
            }

        }
        /// <summary>
        /// Returns one row per delivery date, grouped by date rather than by year; FillDict does
        /// the yearly grouping.
        /// </summary>
        string SQL_Rac()
        {
            return @"
SELECT 
	r.DatIsporuke God,
	SUM(R.PrimRac) Izn 
FROM Rac R
WHERE VS IN (710,711) AND
	IDPartner_Racun=@IDPartner 
	AND R.DatIsporuke<@DoGod
GROUP BY
	r.DatIsporuke
ORDER BY 1 DESC
        ";
        }
        string SQL_RacUlazni()
        {
            return @"

SELECT 
	r.DatIsporuke God,
	SUM(R.PrimRac) Izn 
FROM RacUlazni R
WHERE 
	IDPartner=@IDPartner AND
    IDOK=1 AND
	R.DatIsporuke<@DoGod
GROUP BY
	r.DatIsporuke
ORDER BY 1 DESC
";
        }
        string SQL_Placeno()
        {
            return @"
SELECT 
	S.DatObveze God,
	SUM(S.IznPrim) Izn
FROM Stv S
WHERE    
	S.IDPartner=@IDpartner AND
	S.DK=@DK AND
    S.VS IN (100,101) AND
	S.DatObveze<@DoGod 
GROUP BY
	S.DatObveze
";
        }
        string SQL_PlacenoDob()
        {
            return @"
SELECT 
	S.DatObveze God,
	SUM(S.IznPrim) Izn
FROM Stv S
WHERE    
	S.IDPartner=@IDpartner AND
	S.DK=@DK AND
    S.VS IN (210,211) AND
	S.DatObveze<@DoGod 
GROUP BY
	S.DatObveze
";
        }
        /// <summary>
        /// Neither Izn line is active until GetSK removes one marker through KupDobSql; the inner
        /// query splits the open balance by IDP into Dug (1) and Pot (2).
        /// </summary>
        string SQL_NePlaceno()
        {
            return @"
SELECT X.God,
 --ISKUP COALESCE(SUM(X.Dug)-Sum(X.Pot),0) Izn 
 --ISDOB COALESCE(SUM(X.Pot)-Sum(X.Dug),0) Izn 
FROM
(
SELECT 
	S.IDP,S.DatObveze God,
	CASE S.IDP WHEN 1 THEN SUM(S.SaldoPrim) 
	ELSE 0
	END Dug,
	CASE S.IDP WHEN 2 THEN SUM(S.SaldoPrim) 
	ELSE 0
	END Pot
FROM Stv S
WHERE    
	S.IDPartner=@IDPartner AND
	S.DK=@DK AND    
	S.DatObveze<@DoGod 
GROUP BY
	S.IDP, 
	S.DatObveze
) X 
GROUP BY
X.GOD
";
        }
        /// <summary>
        /// Like SQL_NePlaceno without any date limit, so it covers every open item for the partner
        /// and side.
        /// </summary>
        string SQL_DugUkupni()
        {
            return @"
SELECT 
    --ISKUP COALESCE(SUM(X.Dug)-Sum(X.Pot),0) Izn 
    --ISDOB COALESCE(SUM(X.Pot)-Sum(X.Dug),0) Izn 
FROM
(
SELECT 
	S.IDP,S.DatObveze God,
	CASE S.IDP WHEN 1 THEN SUM(S.SaldoPrim) 
	ELSE 0
	END Dug,
	CASE S.IDP WHEN 2 THEN SUM(S.SaldoPrim) 
	ELSE 0
	END Pot
FROM Stv S
WHERE    
	S.IDPartner=@IDPartner AND
	S.DK=@DK 
GROUP BY
	S.IDP, 
	S.DatObveze
) X 
    ";
        }
        string SQL_Dug_Period()
        {
            return @"
SELECT 
    --ISKUP COALESCE(SUM(X.Dug)-Sum(X.Pot),0) Izn 
    --ISDOB COALESCE(SUM(X.Pot)-Sum(X.Dug),0) Izn 

FROM
(
SELECT 
	S.IDP,
	CASE S.IDP WHEN 1 THEN SUM(S.SaldoPrim) 
	ELSE 0
	END Dug,
	CASE S.IDP WHEN 2 THEN SUM(S.SaldoPrim) 
	ELSE 0
	END Pot
FROM Stv S
WHERE    
	S.IDPartner=@IDPartner AND
	S.DK=@DK AND
    S.DatDospijeca>=@Od AND
    S.DatDospijeca<@Do

GROUP BY
	S.IDP, 
	S.DatObveze
) X 

    ";
        }

        /// <summary>
        /// Only the due date is selected; GetDana works out the day differences in C#.
        /// </summary>
        string SQL_Kasnjenje()
        {
            return @"

SELECT 	
	S.DatDospijeca
    --S.DatDospijeca,GETDATE(),DATEDIFF('D', S.DatDospijeca, GETDATE())
FROM Stv S
WHERE
    S.IDPartner = @IDPartner AND
    S.DK = @DK AND
    S.DatDospijeca < @DoGod AND
    S.SaldoPrim <> 0   
";
        }

        /// <summary>
        /// The uppercased member names become the SQL markers that GetSK removes.
        /// </summary>
        enum SKTip
        {
            Placeno,
            Neplaceno
        }

        /// <summary>
        /// Only Ukupni is passed in this class; its uppercased name becomes the marker that GetDug
        /// removes.
        /// </summary>
        enum SKDug
        {
            Dospjeli,
            Nedospjeli,
            Ukupni
        }
        #endregion

        /// <summary>
        /// Replaces the designer's image list with the shared button images; IndexOfKey returns -1
        /// if no "export" image exists.
        /// </summary>
        private void LoadToolbox()
        {
            imgList = Cfg.Instance.ButtonImages;
            barManager1.Images = imgList;

            btnExport.ImageIndex = imgList.Images.IndexOfKey("export");
        }
    }

}
