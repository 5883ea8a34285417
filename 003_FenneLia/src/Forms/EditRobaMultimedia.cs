/*
 * Edits one entry of the caller's MultiAttrs list, holding an image path, a sort number and a
 * description, and uses IDRec as the position in that list. LoadRecord fills the controls from the
 * entry in Edit mode, or sets defaults for a new one. The button picks an image file, and
 * SaveRecord copies it into the PR_RobaMultimedia directory and writes the values back into the
 * list. No database write happens here.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraSplashScreen;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Model;
using FenneLia.ModelLocal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.Drawing;
using System.Windows.Forms;

namespace FenneLia.Forms
{
	public partial class EditRobaMultimedia : FenneLia.Forms.XtraFormEditable
	{
		public BindingList<FenneLia.ModelLocal.MultiAtr> MultiAttrs = new BindingList<FenneLia.ModelLocal.MultiAtr>();

		ValRules rules = new ValRules();
		public EditRobaMultimedia()
			: base()
		{
			InitializeComponent();
			SetEvents();
		}

		void SetEvents()
		{
			Load += EditRobaMultimedia_Load;
			btnImage.Click += BtnDefaultDir_Click;

		}

		public override void LoadRecord()
		{
			if (EditMode == FormEditMode.Edit)
			{
				// IDRec is a list index, not a database key.
				MultiAtr t = MultiAttrs[Convert.ToInt32(IDRec)];
				fileName = t.Path;
				if (!System.IO.File.Exists(fileName))
				{
					MessageBox.Show("Ne postoji " + fileName);
				}
				else
				{
					System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					picEdit.Image = Image.FromStream(fs);
					fs.Close();
				}
				txtRedoslijed.Text = t.Sort.ToString();
				memOpis.Text = t.Desc;
				lblPath.Text = t.Path;
				memOpis.SelectionLength = 0;
				memOpis.SelectionStart = 0;
				memOpis.SelectedText = "";
			}
			else
			{
				lblPath.Text = "";
				// Defaults the sort number to the count, e.g. 3 with three existing entries, so a
				// new entry lands after them.
				txtRedoslijed.Text = MultiAttrs.Count.ToString();
			}
		}
		string fileName = "";
		/// <summary>
		/// Builds the target as the PR_RobaMultimedia option value plus the chosen file's name.
		/// </summary>
		string NewFileName()
		{
			string s = Cfg.Instance.Cache.GetOpc("PR_RobaMultimedia") + System.IO.Path.DirectorySeparatorChar;
			string f = System.IO.Path.GetFileName(fileName);
			return s + f;
		}
		public override bool SaveRecord()
		{
			if (picEdit.Image == null)
			{
				Util.MBoxErr("Morate izabrati sliku");
				btnImage.PerformClick();
				return false;
			}
			// Disposing the image releases the file handle that Image.FromFile keeps open, before
			// the file is copied.
			picEdit.Image.Dispose();
			picEdit.Dispose();
			string destination = NewFileName();
			// If a different file already has that name, it is prefixed with a 32-hex-digit GUID
			// and an underscore; when re-saving an already copied image, fileName equals
			// destination and no copy is made.
			if (fileName != destination && System.IO.File.Exists(destination))
				destination = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(destination), Guid.NewGuid().ToString("N") + "_" + System.IO.Path.GetFileName(destination));
			if (destination.Length > 2000)
			{
				Util.MBoxErr("Novi naziv datoteke ne može biti duži od 2000 znakova!\r\n" + destination);
				return false;
			}
			if (fileName != destination) System.IO.File.Copy(fileName, destination, true);
			fileName = destination;
			FenneLia.ModelLocal.MultiAtr m;
			if (EditMode == FormEditMode.New)
			{
				m = new FenneLia.ModelLocal.MultiAtr();
				MultiAttrs.Add(m);
				// -1 marks an entry not yet stored.
				m.ID = -1;
			}
			else
			{
				m = MultiAttrs[Convert.ToInt32(IDRec)];
			}
			m.Path = fileName;
			// Relies on the IsInt validator having accepted the text.
			m.Sort = Convert.ToInt32(txtRedoslijed.Text);
			m.Desc = memOpis.Text;
			return true;

		}

		public override void SetValidators()
		{
			// Lets focus leave an invalid control while validation still runs.
			AutoValidate = AutoValidate.EnableAllowFocusChange;

			Dictionary<BaseEdit, List<ValItem>> controls = new Dictionary<BaseEdit, List<ValItem>>();

			controls.Add(memOpis, new List<ValItem>() { new ValItem(rules.MinMax, "", new ValParamObject() { Min = 0, Max = 2000 }) });
			controls.Add(txtRedoslijed, new List<ValItem>() { new ValItem(rules.IsInt, "") });

			val = new ValidationEngine(this, controls);
		}

		private void BtnDefaultDir_Click(object sender, EventArgs e)
		{
			// Makes sure the target directory exists before SaveRecord copies into it; ctx comes
			// from the base form.
			AppSpecific.CreateDefaultDirIfDoesNotExists("PR_RobaMultimedia", ctx);
			Cursor.Current = Cursors.WaitCursor;
			OpenFileDialog od = new OpenFileDialog();
			od.Filter = ".png files (*.png)|*.png|.jpg files (*.jpg)|*.jpg|All files (*.*)|*.*";
			// Cancelling keeps the previous image and fileName.
			if (od.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) { return; }
			fileName = od.FileName;
			picEdit.Image = Image.FromFile(fileName);
			lblPath.Text = fileName;
			Cursor.Current = Cursors.Default;
		}

		private void EditRobaMultimedia_Load(object sender, EventArgs e)
		{

		}


	}
}
