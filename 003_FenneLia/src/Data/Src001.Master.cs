/*
 * Base class for grid-backed master-data sources. Each subclass sets SourceSet and
 * EditableFormType in its constructor, returns a server-mode query from DataSource, and names that
 * query's columns in SetGridColumns. It also overrides Delete and RecInfo as needed. Where a
 * subclass does not override a member, the base version throws NotImplementedException, shows a
 * message, or does nothing. One entity context per instance serves the queries. RecInfoMaster
 * reads the last-change user and time of one row by ID from a named table and shows them in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using CALNELIA.Utility;
using FenneLia.Model;
using FenneLia.Forms.Helper;
using System.ComponentModel.DataAnnotations;
using FenneLia.Enums;

namespace FenneLia.Data
{
    public class MasterSource
    {
        public enum ECheckBoxStatus
        {
            NotChecked = 0,
            IsChecked = 1
        }

        public bool UnconditionalReload = false;

        public Type EditableFormType { get; set; }

        public Type SourceSet { get; set; }

        /// <summary>
        /// Context owned by this source instance and used by DataSource queries and RecInfoMaster;
        /// the shown Delete overrides open their own context instead.
        /// </summary>
        public FenneLiaEntities ctx = new FenneLiaEntities();


        public MasterSource()
        {
            // With automatic change detection off, EF does not scan tracked entities before
            // queries and Find on this context, which keeps read-heavy grid use cheap.
            ctx.Configuration.AutoDetectChangesEnabled = false;
        }
        /// <summary>
        /// Subclasses copy a chosen record into an EditButtonHolder; the base has no record shape
        /// to work with, so it throws.
        /// </summary>
        public virtual void ProvideData(object row, EditButtonHolder edt)
        {
            throw new NotImplementedException();
        }
        public virtual void RecInfo(object id)
        {

            System.Windows.Forms.MessageBox.Show("Nije implementirano!");

        }


        /// <summary>
        /// The exception text includes SourceSet, so the failing subclass's entity type can be
        /// identified.
        /// </summary>
        public virtual object  GetRec(object id)
        {

           throw new Exception("Get rac not implemented on child class " + SourceSet.ToString());



        }


        /// <summary>
        /// This method just display information about last modifications to master tables
        /// </summary>
        /// <param name="id"></param>
        public void RecInfoMaster(object id, string table)
        {
            // The table name is concatenated into the SQL, so only word characters, dots and
            // brackets are accepted; "Usr" or "[dbo].[Usr]" passes, while "Usr;--" fails and the
            // method returns without showing anything.
            if (table == null || !System.Text.RegularExpressions.Regex.IsMatch(table, @"^[\w\.\[\]]+$"))
                return;

            // The named table must have ID, SysUser and SysTime columns. The LEFT JOIN keeps the
            // row even when SysUser matches no Usr row, and COALESCE then supplies a fallback
            // name.
            var da = ctx.CreateDataAdapter("SELECT P.SysUser,P.SysTime,COALESCE(U.Naziv,'Nepoznat korisnik') Name FROM " + table+ " P LEFT JOIN Usr U ON P.SysUser=U.ID WHERE P.ID=@ID");
            da.SelectCommand.Parameters.AddWithValue("ID", id);
            DataTable dt = new DataTable();
            da.Fill(dt);

            // Reads only the first result row and formats SysTime as day.month.year, 24-hour time
            // and weekday name, followed by the trimmed text from Util.GetElapsed.
            System.Windows.Forms.MessageBox.Show(string.Format
                ("Korisnik: {0}\r\nZadnja promjena: {1:dd.MM.yyyy HH:mm:ss, dddd}\r\n - {2}", dt.Rows[0]["Name"], dt.Rows[0]["SysTime"], Util.GetElapsed(dt.Rows[0]["SysTime"]).Trim()), "Informacija o podatku", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        /// <summary>
        /// Overrides return a LinqServerModeSource whose QueryableSource is paged and filtered on
        /// the server; its projected property names become the grid column names.
        /// </summary>
        public virtual LinqServerModeSource DataSource()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// If inherited class does not overide delete method this will be called. It just display a message and return MinValue
        /// </summary>
        /// <param name="id"></param>
        /// <returns>int.MinValue</returns>
        public virtual int Delete(object id)
        {
            MessageBox.Show("Brisanje nije dozvoljeno","Pozor",MessageBoxButtons.OK, MessageBoxIcon.Error);


            // int.MinValue lets a caller tell this refusal apart from the shown overrides, which
            // return 0.
            return int.MinValue;

           
        }

        /// <summary>
        /// Set additional columns for a grid column
        /// </summary>
        /// <param name="gv"></param>
        public virtual void SetGridColumns(GridView gv)
        {
            // Overrides index gv.Columns by the property names of their DataSource projection, so
            // renaming a projected property requires the same rename here.
            throw new NotImplementedException("SetGridColumns");

        }

        public virtual List<DataListButtons> GetDisableButtonList()
        {
            // A new list on each call, so no buttons are disabled by default and callers can
            // modify the result freely.
            return new List<DataListButtons>();

        }

        public virtual void AfterReload(GridView gv)
        {


        }

        public delegate void SafeDeleteDel(int id);


        /// <summary>
        /// Runs the delete delegate and turns any exception into an error box with the full
        /// exception text instead of letting it propagate.
        /// </summary>
        public static void SafeDel(SafeDeleteDel act, int id)
        {
            try
            {
                act(id);
            }
            catch (Exception ex)
            {
                CALNELIA.Utility.Util.MBoxErr(ex.ToString());
            }
        }


        public void SetGridFilterOperators(GridView gv)
        {
            //set Auto Filter operator for int and decimal fields to Contains
            for (int i = 0; i < gv.Columns.Count; i++)
            {

                Type ct = gv.Columns[i].ColumnType;

                // Only int and decimal columns are switched to a Contains auto-filter; columns of
                // every other type keep the grid's default condition.
                if (ct == typeof(int))
                    gv.Columns[i].OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                
                if (ct == typeof(decimal))
                    gv.Columns[i].OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                

            }
        }

    }
}
