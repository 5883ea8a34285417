/*
 * Dialog that resolves a statement entry whose partner was not recognised. ListaKonflikata must
 * hold the unmatched entry at index 0. On load, the entry's IBAN is looked up among stored partner
 * IBANs, and a match is appended as row 1 with Exists preselected. Each radio change drops row 1
 * and, for Exists or New, opens a partner search or a new-partner editor that appends a fresh row
 * 1. OK checks the choice, links the IBAN for Exists, and clears Canceled; the caller then reads
 * ConfResolution and the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FenneLia.Model;
using DevExpress.XtraEditors;
using MK.Utility;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using System.Collections.Generic;

namespace FenneLia.Forms 
{

    public class SKIzvodImeKonflikt : XtraForm
    {

        public SKIzvodImeKonflikt()
        {
            InitializeComponent();
            SetEvents();
            // Canceled starts true, so closing the dialog any way other than a valid OK reads as
            // cancellation.
            Canceled = true;
        }

        /// <summary>
        /// Must be set before Load; row 0 is the statement entry, and row 1, when present, is the
        /// database partner chosen for it.
        /// </summary>
        public List<ModelLocal.IzvadakConflict> ListaKonflikata { get; set; }
        /// <summary>
        /// Set while loading so that LoadMoguci's assignment to rgOpc.EditValue does not run
        /// CheckSelection, which would remove the suggested match and open a search dialog.
        /// </summary>
        private bool inLoad;

        private System.ComponentModel.IContainer components;
        private GridControl gc;
        private GridView gv;
        private LabelControl labelControl1;
        private RadioGroup rgOpc;
        private SimpleButton btnOK;
        private LabelControl labelControl2;

        public bool Canceled { get; set; }

        public enum ConflictRes
        {
            Exists, New, Skip, NotSelected
        }

        /// <summary>
        /// Stays NotSelected until LoadMoguci finds a match or the user picks an option.
        /// </summary>
        public ConflictRes ConfResolution = ConflictRes.NotSelected;

        private void SetEvents()
        {
            this.Load += SKIzvodImeKonflikt_Load;
            rgOpc.SelectedIndexChanged += rgOpc_SelectedIndexChanged;
            btnOK.Click += btnOK_Click;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            if (ConfResolution == ConflictRes.NotSelected)
            {
                MessageBox.Show("Morate odabrati akciju!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (ConfResolution == ConflictRes.Exists || ConfResolution == ConflictRes.New)
            {
                // Fewer than two rows means only the entry is listed and no partner was found or
                // created for it.
                if (gv.RowCount < 2)
                {
                    MessageBox.Show("Nije izabran postojeći ili novi partner!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            //ako partner postoji u bazi dodaj mu iban
            if (ConfResolution == ConflictRes.Exists)
            {
                // Row 1 is the chosen partner; its IDPartner receives the entry's IBAN.
                var idPartner = Convert.ToInt32(gv.GetRowCellValue(1, "IDPartner"));
                AddNewIBAN(idPartner);
            }

            this.Close();
            // Reached only after every check passes, so the caller sees Canceled false only for an
            // accepted choice.
            Canceled = false;
        }

        private void rgOpc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (inLoad)
            {
                return;
            }
            CheckSelection();

        }

        private void CheckSelection()
        {
            //remove previously chosen partner from List
            if (ListaKonflikata.Count > 1)
            {
                ListaKonflikata.RemoveAt(1);
            }

            // The radio items carry the values "New", "Exists" and "Skip", which parse by name
            // into the matching enum members.
            ConfResolution = (ConflictRes)Enum.Parse(typeof(ConflictRes), rgOpc.EditValue.ToString());

            switch (ConfResolution)
            {
                case ConflictRes.Exists:
                    ExistingPartner();
                    break;
                case ConflictRes.New:
                    NewPartner();
                    break;
                // Skip adds no partner row, and OK then closes without the row-count check.
                case ConflictRes.Skip:

                    break;
                default:
                    MessageBox.Show("Ne postoji takav izbor");                    
                    break;
            }

            // The grid is bound to a plain List, which raises no change notifications, so added or
            // removed rows only appear after this refresh.
            gc.RefreshDataSource();

        }

        private void NewPartner()
        {
            // Falls back to row 0 when the focus is outside the list, so the editor is prefilled
            // from a valid entry.
            if (gv.FocusedRowHandle < 0 || gv.FocusedRowHandle >= ListaKonflikata.Count)
            {
                gv.FocusedRowHandle = 0;
            }

            EditPartner f = new EditPartner();
            Cursor = Cursors.WaitCursor;

            // First throws if no menu item has FastRun "DA_Partner".
            var mpr = Cfg.Instance.MenuItems.Where(x => x.FastRun == "DA_Partner").First();
            f.Text = mpr.PrgCode.ToUpper() + " - " + mpr.Name;
            f.Module = mpr;
            f.EditMode = FormEditMode.New;
            f.MainForm = this;
            f.AddDataFromNalog(ListaKonflikata[gv.FocusedRowHandle]);
            f.ShowDialog();

            if (!f.Canceled)
            {
                Partner np = (Partner)f.RecData;
                var konflikt = new ModelLocal.IzvadakConflict
                {
                    Naziv = np.Naziv,
                    Sjediste = np.Mjesto,
                    Adresa = np.Ulica,
                    Izvor = "Baza",
                    IDPartner = np.ID
                };

                // A single IBAN is shown as is, several produce a notice text, and none means the
                // entry's IBAN is saved to the new partner, leaving this row's IBAN unset.
                if (np.PartnerIBAN.Count > 0)
                {
                    if (np.PartnerIBAN.Count == 1)
                    {
                        konflikt.IBAN = np.PartnerIBAN[0].IBAN;
                    }
                    else
                    {
                        konflikt.IBAN = "Partner ima više IBAN-a";
                    }
                }
                else
                {
                    AddNewIBAN(np.ID);
                }

                ListaKonflikata.Add(konflikt);

                MessageBox.Show("Partner dodan!");
            }
        }



        /// <summary>
        /// Uses its own context and always takes the IBAN from row 0, the statement entry.
        /// </summary>
        private void AddNewIBAN(int idPartner)
        {

            FenneLiaEntities ctx = new FenneLiaEntities();
            var par = ctx.Partner.Find(idPartner);
            var partnerIBAN = ListaKonflikata[0].IBAN;

            // Saves nothing if the partner already has this IBAN, so repeated confirmations do not
            // duplicate it; a new link gets Prioritet 0.
            if (ctx.PartnerIBAN.Where(x => x.IDPartner == par.ID && x.IBAN == partnerIBAN).Count() == 0)
            {
                var prioritet = 0;
                par.PartnerIBAN.Add(new PartnerIBAN { IDPartner = par.ID, IBAN = partnerIBAN, Prioritet = prioritet, SysTime = DateTime.Now, SysUser = Cfg.Instance.IDUsr });
                ctx.SaveChanges();
            }
        }

        private void ExistingPartner()
        {

            FindForm f = new FindForm();
            f.MainForm = this;
            f.DataClass = new FenneLia.Data.SrcPartner();
            f.ShowDialog();

            if (!f.Canceled)
            {
                // The search result row supplies the ID, Naziv, Mjesto and Ulica columns used
                // below.
                var idPartner = Convert.ToInt32(f.Row["ID"]);
                // Shows the partner's lowest-Prioritet IBAN, or an empty string when the partner
                // has none.
                var nppp = new FenneLiaEntities().PartnerIBAN.Where(x => x.IDPartner == idPartner).OrderBy(y => y.Prioritet).FirstOrDefault();
                var npinavod = "";
                if (nppp!=null)
                {
                    npinavod = nppp.IBAN;
                }

                ListaKonflikata.Add(new ModelLocal.IzvadakConflict
                {
                    Izvor = "Baza",
                    Naziv = f.Row["Naziv"].ToString(),
                    Sjediste = f.Row["Mjesto"].ToString(),
                    Adresa = f.Row["Ulica"].ToString(),
                    IDPartner = idPartner, 
                    IBAN = npinavod
                });
            }

        }

        private void SKIzvodImeKonflikt_Load(object sender, EventArgs e)
        {
            inLoad = true;
            this.Text = "Neprepoznati partneri";
            // The grid is bound and its columns configured first; LoadMoguci may then append a
            // suggested partner to the same list.
            SetNeprepoznati();
            LoadMoguci();
            btnOK.Image = System.Drawing.Image.FromFile(AppSpecific.GraphicsDir("BigIcons\\ok.png"));
            inLoad = false;
        }

        private void LoadMoguci()
        {
            // With no entry there is no IBAN to match, so no suggestion is made.
            if (ListaKonflikata.Count == 0)
            {
                return;
            }

            FenneLiaEntities ctx = new FenneLiaEntities();

            var partnerIBAN = ListaKonflikata[0].IBAN;

            // When several partners hold this IBAN, the lowest Prioritet wins: rows with Prioritet
            // 2 and 0 yield the partner with 0.
            var npp =ctx.PartnerIBAN.Where(x => x.IBAN == partnerIBAN).OrderBy(y => y.Prioritet).FirstOrDefault();

            if (npp == null)
            {
                return;
            }


            var par=ctx.Partner.Find(npp.IDPartner);
            
            ListaKonflikata.Add(new ModelLocal.IzvadakConflict
            {
                Izvor = "Baza",
                Naziv = par.Naziv,
                Sjediste = par.Mjesto,
                Adresa = par.Ulica,
                IDPartner = par.ID, 
                IBAN=npp.IBAN
            });

            // Presets Exists so OK can be accepted at once with the suggested partner at row 1.
            ConfResolution = ConflictRes.Exists;
            rgOpc.EditValue = ConflictRes.Exists.ToString();

        }

        private void SetNeprepoznati()
        {
            gc.DataSource = ListaKonflikata;

            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ShowDetailButtons = false;
            gv.OptionsBehavior.Editable = false;
            gv.OptionsView.ShowIndicator = false;
            gv.OptionsSelection.EnableAppearanceFocusedCell = false;
            gv.OptionsSelection.EnableAppearanceFocusedRow = false;
            gv.OptionsSelection.EnableAppearanceHideSelection = true;

            // Columns are generated from IzvadakConflict properties; the ID stays in the data for
            // btnOK_Click but is hidden from view.
            gv.Columns["IDPartner"].Visible = false;
            gv.Columns["Naziv"].Caption = "Naziv";
            gv.Columns["Adresa"].Caption = "Adresa";
            gv.Columns["Sjediste"].Caption = "Sjedište";
            // Applies two-decimal number formatting to a column named Iznos through the DevEx
            // helper.
            DevEx.SetDecFormat(new List<string> { "Iznos" }, gv, "N2");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gc = new GridControl();
            this.gv = new GridView();
            this.labelControl1 = new LabelControl();
            this.rgOpc = new RadioGroup();
            this.btnOK = new SimpleButton();
            this.labelControl2 = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgOpc.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gc
            // 
            this.gc.Location = new System.Drawing.Point(18, 44);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(698, 92);
            this.gc.TabIndex = 0;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Partner";
            // 
            // rgOpc
            // 
            this.rgOpc.Location = new System.Drawing.Point(60, 182);
            this.rgOpc.Name = "rgOpc";
            this.rgOpc.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgOpc.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("New", "Partner je novi i ne postoji u bazi"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Exists", "Partner postoji u bazi"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Skip", "Preskoči transakciju - ne upisuj u SK")});
            this.rgOpc.Size = new System.Drawing.Size(213, 81);
            this.rgOpc.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.ImageLocation = ImageLocation.MiddleCenter;
            this.btnOK.Location = new System.Drawing.Point(581, 294);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(135, 45);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Prihvati akciju";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(18, 163);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(68, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Odaberi akciju";
            // 
            // SKIzvodImeKonflikt
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 351);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rgOpc);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gc);
            this.Name = "NaloziImeKonflikt";
            this.Text = "NaloziImeKonflikt";
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgOpc.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
