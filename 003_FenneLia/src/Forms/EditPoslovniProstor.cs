/*
 * A data-entry form for one business premises record (PProstor) that loads it into DevExpress
 * editors, validates and writes the values back, and submits a registration or deregistration
 * through Fiskalizacija. The base form drives the cycle: InitEditors and LoadRecord fill the
 * editors, SetValidators builds the rules, and SaveRecord copies the editors back into the shared
 * rec entity in ctx. Prijava saves first, then calls Fiskalizacija.PoslovniProstor, and only on
 * success stamps the status fields and saves ctx again. Extra toolbar items are built in code and
 * only then wired to handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALNELIA.Utility;
using DevExpress.XtraBars;
using CALNELIA.Validation;
using FenneLia.Validation;
using FenneLia.Data;
using FenneLia.Forms.Helper;
using DevExpress.XtraEditors;
using FenneLia.Model;
using FenneLia.Helper;
using FenneLia.Enums;
using System.Diagnostics;

namespace FenneLia.Forms
{
    public class EditPoslovniProstor : XtraFormEditable
    {
        /// <summary>
        /// Toolbar items created in AddBarButton, not by the designer, so they stay null until the
        /// constructor has called it.
        /// </summary>
        BarSubItem subPrijavaOdjava;
        BarButtonItem btnPrijava;
        BarButtonItem btnOdjava;
        BarButtonItem btnProvjeraVeze;

        /// <summary>
        /// The entity being edited, shared by every method here; in Edit mode LoadRecord replaces
        /// this instance with the one found in ctx.
        /// </summary>
        PProstor rec = new PProstor();
        /// <summary>
        /// Assigned only in LoadRecord; SetValidators reads its IsAlphaOrDigit and ExistNotPProstor
        /// methods in New mode, so it needs LoadRecord to have run first.
        /// </summary>
        FenneLiaVal valMax;

        public EditPoslovniProstor()
        {
            InitializeComponent();

            // Must come before SetEvents, which attaches handlers to the buttons created here;
            // reversing the order would dereference null fields.
            this.AddBarButton();

            this.SetEvents();
        }
        private void SetEvents()
        {
            this.Load += EditPoslovniProstor_Load;
            this.btnPrijava.ItemClick += btnPrijava_ItemClick;
            this.btnOdjava.ItemClick += btnOdjava_ItemClick;
            this.btnProvjeraVeze.ItemClick += BtnProvjeraVeze_ItemClick;
            this.txtPosta.LostFocus += TxtPosta_LostFocus;
        }
        /// <summary>
        /// Returns true once the current date reaches a fixed cutoff, after showing an error and
        /// opening a web page with Process.Start. Callers treat true as "stop here".
        /// </summary>
        private bool IsteklaPrijava()
        {
            //Gotovo od 1.srpnja se prijava radi kroz e-porezna portal - izmjena 7.srpnja 2017. po  NN 39/2017.
            if (DateTime.Now.Date >= new DateTime(2017, 7, 1))
            {
                Util.MBoxErr("Prijava i odjava poslovnih prostora od 1.7.2017. radi se kroz E-portal Porezne uprave!");
                Process.Start("https://e-porezna.porezna-uprava.hr");
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Refreshes the post-office name label whenever the postal code field loses focus.
        /// </summary>
        private void TxtPosta_LostFocus(object sender, EventArgs e)
        {

            this.LoadPtt();
        }

        /// <summary>
        /// Runs a connection check on its own, without saving or touching rec and without the
        /// cutoff check.
        /// </summary>
        private void BtnProvjeraVeze_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fiskalizacija fisk = new Fiskalizacija();

            fisk.ProvjeraVeze();
        }

        private void btnOdjava_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Prijava(PPPrijava.Odjava);
        }
        /// <summary>
        /// On the cutoff date or later it stops before saving anything. Save(false) from the base
        /// form must succeed first, so the entity sent matches the editors. datFile is passed by
        /// ref and filled by PoslovniProstor; when it comes back non-empty after a failure, that
        /// path is opened so the user sees the details. On success the status is stored as the
        /// enum's integer value, and ctx.SaveChanges persists it as a second save after the earlier
        /// one.
        /// </summary>
        private void Prijava(PPPrijava tipPrijave)
        {
            if (this.IsteklaPrijava()) { return; }

            if (!this.Save(false)) { return; }
            string datFile = "";


            Fiskalizacija fisk = new Fiskalizacija();

            if (fisk.PoslovniProstor(this.ctx, this.rec, tipPrijave, ref datFile))
            {
                rec.StatusDatum = DateTime.Now;
                rec.StatusPrijave = (int)tipPrijave;

                this.ctx.SaveChanges();
                string sPrijAPkjDod = "Prijavljen";
                if (tipPrijave == PPPrijava.Odjava)
                {
                    sPrijAPkjDod = "odjavljen";
                }
                MessageBox.Show("Prostor je " + sPrijAPkjDod + "!", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Cfg.Log(Module, $"Prijava prostora - {rec.Oznaka}");

            }
            else
            {
                MessageBox.Show("Postupak prijave/odjave morate ponoviti!\r\nDetalji greške prikazat će se u nastavku!", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                if (datFile.Length > 0)
                {
                    Process.Start(datFile);
                }
                Cfg.Err(Module, $"Prijava prostora - pogledaj log");

            }
        }

        private void btnPrijava_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Prijava(PPPrijava.Prijava);
        }

        private void EditPoslovniProstor_Load(object sender, EventArgs e)
        {
            LoadIcons();
        }
        /// <summary>
        /// Called with the chosen settlement's data; the dictionary must contain Naziv, PTT and
        /// Posta with non-null values, or the indexer or ToString throws. The municipality field is
        /// cleared because the new settlement may lie in a different one.
        /// </summary>
        private void AfterFindNaselje(Dictionary<string, object> obj)
        {
            this.edtNaselje.EditValue = obj["Naziv"].ToString();
            this.txtPosta.Text = obj["PTT"].ToString();
            this.lblPTTName.Text = obj["Posta"].ToString();
            this.txtOpcina.Text = "";
        }

        public override void InitEditors()
        {
            this.lblPTTName.Text = "";
            // Hands the FISNUM key, the lookup editor and the read-only context to Editors.Ozn to
            // set up the invoice sequence lookup.
            Editors.Ozn("FISNUM", this.lkpFISNUM, this.ctxRead);
        }

        public override void LoadRecord()
        {
            // AfterFindNaselje is passed as the callback that receives the settlement picked
            // through the SrcNas search.
            new EditButtonSimpleHolder(this, edtNaselje, new SrcNas(), AfterFindNaselje);

            this.valMax = new FenneLiaVal(ctx);
            if (this.EditMode == FormEditMode.Edit)
            {
                this.rec = this.ctx.PProstor.Find(this.IDRec);

                this.txtOznaka.Text = this.rec.Oznaka;
                this.txtUlica.Text = this.rec.Ulica;
                this.txtKbr.Text = this.rec.Kbr;
                this.txtKbrDod.Text = this.rec.KbrDod;
                this.txtPosta.Text = this.rec.PTT;
                this.edtNaselje.Text = this.rec.Naselje;
                this.txtOpcina.Text = this.rec.Opcina;
                this.lkpFISNUM.EditValue = this.rec.FISNUM;

                this.memOstTip.Text = this.rec.OstaliTipovi;
                this.txtRadnoVrijeme.Text = this.rec.RadnoVrijeme;
                this.dtDatumPocetka.EditValue = this.rec.DatumPocetka;
                this.memSpecNam.Text = this.rec.SpecNamjena;
                // The code (Oznaka) is locked in Edit mode; its uniqueness check is only added for
                // new records in SetValidators.
                this.txtOznaka.Enabled = false;

                this.LoadPtt();
            }
            else
            {
                // A new rec is added to ctx before any field is set, so the base form's later save
                // inserts it with the values SaveRecord copies in.
                this.ctx.PProstor.Add(this.rec);

                this.rec.IDPod = Cfg.Instance.IDPod;

                this.rec.OznakaZatvaranja = "";

                this.SetDefaults();
            }
        }

        /// <summary>
        /// Matches the typed postal code only against post offices whose country has Kod2 "HR", and
        /// takes the first hit. If nothing matches, the label keeps its previous text. For example,
        /// typing an unknown code after a valid one leaves the old name showing.
        /// </summary>
        private void LoadPtt()
        {
            var q = from p in ctxRead.Posta
                    join d in ctxRead.Drz on p.IDDrz equals d.ID
                    where d.Kod2 == "HR" && p.PTT == this.txtPosta.Text
                    select p;

            var qRec = q.FirstOrDefault();

            if (qRec != null)
            { this.lblPTTName.Text = qRec.Naziv; }
        }

        /// <summary>
        /// Starts a new record with a FISNUM of 0, a start date from Util.NullifyDate applied to
        /// now, and a registration status of 0.
        /// </summary>
        private void SetDefaults()
        {
            this.lkpFISNUM.EditValue = 0;

            this.txtOznaka.Text = "";
            this.txtUlica.Text = "";
            this.txtKbr.Text = "";
            this.txtKbrDod.Text = "";
            this.txtPosta.Text = "";
            this.edtNaselje.Text = "";
            this.txtOpcina.Text = "";
            this.dtDatumPocetka.DateTime = Util.NullifyDate(DateTime.Now);
            this.memOstTip.Text = "";
            this.txtRadnoVrijeme.Text = "";

            this.rec.StatusPrijave = 0;
            this.rec.StatusDatum = DateTime.Now;
        }
        public override void GetEntityRecVal()
        {
            this.EntityRec = rec;
        }
        /// <summary>
        /// Copies every editor into rec and only sets RecData; it does no writing itself and
        /// returns true in every case. Naselje is read from EditValue, which AfterFindNaselje sets,
        /// so a null EditValue would throw here. FISNUM comes from Convert.ToInt32 on the lookup's
        /// value.
        /// </summary>
        public override bool SaveRecord()
        {
            // Marks the SrcBlagajna screen as dirty through the config singleton before the
            // premises data changes.
            Cfg.Instance.DirtyScreen(typeof(SrcBlagajna));

            this.rec.Oznaka = this.txtOznaka.Text;
            this.rec.FISNUM = Convert.ToInt32(this.lkpFISNUM.EditValue);
            this.rec.Ulica = this.txtUlica.Text;
            this.rec.Kbr = this.txtKbr.Text;
            this.rec.KbrDod = this.txtKbrDod.Text;
            this.rec.PTT = this.txtPosta.Text;
            this.rec.Naselje = this.edtNaselje.EditValue.ToString();
            this.rec.Opcina = this.txtOpcina.Text;

            this.rec.OstaliTipovi = this.memOstTip.Text;
            this.rec.RadnoVrijeme = this.txtRadnoVrijeme.Text;
            this.rec.DatumPocetka = this.dtDatumPocetka.DateTime;
            this.rec.SpecNamjena = this.memSpecNam.Text;

            // Audit stamp: the time and user of the last change are overwritten on each save.
            this.rec.SysTime = DateTime.Now;
            this.rec.SysUser = Cfg.Instance.IDUsr;

            this.RecData = this.rec;

            return true;
        }

        public override void SetValidators()
        {

            // Lets focus leave a field that fails validation instead of trapping the user in it.
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;

            Dictionary<BaseEdit, List<ValItem>> dicValItem = new Dictionary<BaseEdit, List<ValItem>>();
            ValRules valRules = new ValRules();

            // The code rules apply only to new records: bounds 1 to 20 for MinMax, then
            // IsAlphaOrDigit, then ExistNotPProstor against existing premises.
            if (this.EditMode == FormEditMode.New)
            {
                dicValItem.Add(this.txtOznaka, new List<ValItem>()
                    {new ValItem(new ValidateDel(valRules.MinMax), "",
                        new ValParamObject() {Min = 1, Max = 20}),
                        new ValItem( new ValidateDel(valRules.CheckFunc), "", new ValParamObject(){ CustomFunc = valMax.IsAlphaOrDigit } ),
                        new ValItem( new ValidateDel(valRules.CheckFunc), "", new ValParamObject(){ CustomFunc = valMax.ExistNotPProstor } )});
            }

            dicValItem.Add(this.txtUlica, new List<ValItem>()
                {new ValItem(new ValidateDel(valRules.MinMax), "",
                    new ValParamObject() { Min = 1, Max = 100 })});
            // The house number and its suffix get a lower bound of 0, unlike street, postal code,
            // settlement and municipality at 1 and working hours at 5.
            dicValItem.Add(this.txtKbr, new List<ValItem>()
                {new ValItem(new ValidateDel(valRules.MinMax), "",
                    new ValParamObject() {  Min = 0, Max = 4 })});
            dicValItem.Add(this.txtKbrDod, new List<ValItem>()
                {new ValItem(new ValidateDel(valRules.MinMax), "",
                    new ValParamObject() { Min = 0, Max = 4 })});
            dicValItem.Add(this.txtPosta, new List<ValItem>()
                {new ValItem(new ValidateDel(valRules.MinMax), "",
                    new ValParamObject() { Min = 1, Max = 12 })});
            dicValItem.Add(this.edtNaselje, new List<ValItem>()
                {new ValItem(new ValidateDel(valRules.MinMax), "",
                    new ValParamObject() { Min = 1, Max = 35 })});
            dicValItem.Add(this.txtOpcina, new List<ValItem>()
                {new ValItem(new ValidateDel(valRules.MinMax), "",
                    new ValParamObject() { Min = 1, Max = 35 })});
            dicValItem.Add(this.txtRadnoVrijeme, new List<ValItem>()
                {new ValItem(new ValidateDel(valRules.MinMax), "",
                    new ValParamObject() { Min = 5, Max = 100 })});
            dicValItem.Add(this.memOstTip, new List<ValItem>()
                {new ValItem(new ValidateDel(valRules.MinMax), "",
                    new ValParamObject() { Min = 0, Max = 1000 })});
            dicValItem.Add(this.memSpecNam, new List<ValItem>()
                {new ValItem(new ValidateDel(valRules.MinMax), "",
                    new ValParamObject() { Min = 0, Max = 1000 })});

            // Every rule list built above goes into the engine in one dictionary keyed by editor.
            this.val = new ValidationEngine(this, dicValItem);
        }

        #region FormHelper

        private void LoadIcons()
        {
            var img = Cfg.Instance.ButtonImages;

            // IndexOfKey returns -1 when a key is absent from the image list, and the item then
            // shows no image.
            this.subPrijavaOdjava.ImageIndex = img.Images.IndexOfKey("reportpp");
            this.btnPrijava.ImageIndex = img.Images.IndexOfKey("fisprijava");
            this.btnOdjava.ImageIndex = img.Images.IndexOfKey("fisodjava");
            this.btnProvjeraVeze.ImageIndex = img.Images.IndexOfKey("fiskalizacijastatus");
        }

        public void AddBarButton()
        {
            // Registration and deregistration sit together in one submenu that starts a new group;
            // the connection check goes on the main bar as its own group.
            this.subPrijavaOdjava = new BarSubItem(this.barMgr, "Prijava / odjava poslovnog prostora");
            LinkPersistInfo info = new LinkPersistInfo(BarLinkUserDefines.Caption, this.subPrijavaOdjava, BarItemPaintStyle.CaptionInMenu) { BeginGroup = true };
            this.barMain.LinksPersistInfo.Add(info);

            this.btnPrijava = new BarButtonItem(this.barMgr, "Prijava prostora");
            this.subPrijavaOdjava.LinksPersistInfo.Add(new LinkPersistInfo(this.btnPrijava));
            this.btnOdjava = new BarButtonItem(this.barMgr, "Odjava prostora");
            this.subPrijavaOdjava.LinksPersistInfo.Add(new LinkPersistInfo(this.btnOdjava));

            this.btnProvjeraVeze = new BarButtonItem(this.barMgr, "Provjera veze");
            LinkPersistInfo info2 = new LinkPersistInfo(BarLinkUserDefines.Caption, this.btnProvjeraVeze, BarItemPaintStyle.CaptionInMenu) { BeginGroup = true };
            this.barMain.LinksPersistInfo.Add(info2);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container, when one exists, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates, positions and adds each editor and label. Its fields are all
        /// used by the code above, so renaming a control here means renaming it there too.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtOznaka = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtUlica = new DevExpress.XtraEditors.TextEdit();
            this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
            this.txtKbr = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtKbrDod = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtPosta = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtOpcina = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtRadnoVrijeme = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.dtDatumPocetka = new DevExpress.XtraEditors.DateEdit();
            this.memOstTip = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.memSpecNam = new DevExpress.XtraEditors.MemoEdit();
            this.edtNaselje = new DevExpress.XtraEditors.ButtonEdit();
            this.lblFisNum = new DevExpress.XtraEditors.LabelControl();
            this.lkpFISNUM = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblPTTName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtOznaka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKbr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKbrDod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPosta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpcina.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRadnoVrijeme.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumPocetka.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumPocetka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memOstTip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memSpecNam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNaselje.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpFISNUM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // txtOznaka
            // 
            this.txtOznaka.Location = new System.Drawing.Point(171, 57);
            this.txtOznaka.Name = "txtOznaka";
            this.txtOznaka.Size = new System.Drawing.Size(140, 20);
            this.txtOznaka.TabIndex = 0;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(36, 60);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 13);
            this.labelControl4.TabIndex = 71;
            this.labelControl4.Text = "Oznaka";
            // 
            // txtUlica
            // 
            this.txtUlica.Location = new System.Drawing.Point(171, 134);
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.Size = new System.Drawing.Size(382, 20);
            this.txtUlica.TabIndex = 1;
            // 
            // lbNaziv
            // 
            this.lbNaziv.Location = new System.Drawing.Point(36, 137);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new System.Drawing.Size(22, 13);
            this.lbNaziv.TabIndex = 70;
            this.lbNaziv.Text = "Ulica";
            // 
            // txtKbr
            // 
            this.txtKbr.Location = new System.Drawing.Point(171, 175);
            this.txtKbr.Name = "txtKbr";
            this.txtKbr.Size = new System.Drawing.Size(140, 20);
            this.txtKbr.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(36, 178);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(47, 13);
            this.labelControl2.TabIndex = 75;
            this.labelControl2.Text = "Kućni broj";
            // 
            // txtKbrDod
            // 
            this.txtKbrDod.Location = new System.Drawing.Point(171, 217);
            this.txtKbrDod.Name = "txtKbrDod";
            this.txtKbrDod.Size = new System.Drawing.Size(140, 20);
            this.txtKbrDod.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(36, 220);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(96, 13);
            this.labelControl3.TabIndex = 77;
            this.labelControl3.Text = "Kućni broj - dodatak";
            // 
            // txtPosta
            // 
            this.txtPosta.Location = new System.Drawing.Point(171, 301);
            this.txtPosta.Name = "txtPosta";
            this.txtPosta.Size = new System.Drawing.Size(81, 20);
            this.txtPosta.TabIndex = 5;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(36, 304);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(67, 13);
            this.labelControl5.TabIndex = 79;
            this.labelControl5.Text = "Poštanski broj";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(36, 262);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(35, 13);
            this.labelControl6.TabIndex = 81;
            this.labelControl6.Text = "Naselje";
            // 
            // txtOpcina
            // 
            this.txtOpcina.Location = new System.Drawing.Point(171, 344);
            this.txtOpcina.Name = "txtOpcina";
            this.txtOpcina.Size = new System.Drawing.Size(382, 20);
            this.txtOpcina.TabIndex = 6;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(36, 347);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(33, 13);
            this.labelControl7.TabIndex = 83;
            this.labelControl7.Text = "Općina";
            // 
            // txtRadnoVrijeme
            // 
            this.txtRadnoVrijeme.Location = new System.Drawing.Point(171, 388);
            this.txtRadnoVrijeme.Name = "txtRadnoVrijeme";
            this.txtRadnoVrijeme.Size = new System.Drawing.Size(382, 20);
            this.txtRadnoVrijeme.TabIndex = 7;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(36, 391);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(69, 13);
            this.labelControl8.TabIndex = 85;
            this.labelControl8.Text = "Radno vrijeme";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(36, 430);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(72, 13);
            this.labelControl9.TabIndex = 87;
            this.labelControl9.Text = "Datum početka";
            // 
            // dtDatumPocetka
            // 
            this.dtDatumPocetka.EditValue = null;
            this.dtDatumPocetka.Location = new System.Drawing.Point(171, 427);
            this.dtDatumPocetka.Name = "dtDatumPocetka";
            this.dtDatumPocetka.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDatumPocetka.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDatumPocetka.Size = new System.Drawing.Size(138, 20);
            this.dtDatumPocetka.TabIndex = 8;
            // 
            // memOstTip
            // 
            this.memOstTip.Location = new System.Drawing.Point(171, 466);
            this.memOstTip.Name = "memOstTip";
            this.memOstTip.Size = new System.Drawing.Size(382, 67);
            this.memOstTip.TabIndex = 9;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(36, 469);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(56, 13);
            this.labelControl1.TabIndex = 89;
            this.labelControl1.Text = "Ostali tipovi";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(36, 561);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(92, 13);
            this.labelControl10.TabIndex = 91;
            this.labelControl10.Text = "Specijalna namjena";
            // 
            // memSpecNam
            // 
            this.memSpecNam.Location = new System.Drawing.Point(171, 558);
            this.memSpecNam.Name = "memSpecNam";
            this.memSpecNam.Size = new System.Drawing.Size(382, 67);
            this.memSpecNam.TabIndex = 10;
            // 
            // edtNaselje
            // 
            this.edtNaselje.Location = new System.Drawing.Point(171, 259);
            this.edtNaselje.Name = "edtNaselje";
            this.edtNaselje.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtNaselje.Size = new System.Drawing.Size(382, 20);
            this.edtNaselje.TabIndex = 4;
            // 
            // lblFisNum
            // 
            this.lblFisNum.Location = new System.Drawing.Point(34, 99);
            this.lblFisNum.Name = "lblFisNum";
            this.lblFisNum.Size = new System.Drawing.Size(122, 13);
            this.lblFisNum.TabIndex = 93;
            this.lblFisNum.Text = "Oznaka slijednosti računa";
            // 
            // lkpFISNUM
            // 
            this.lkpFISNUM.Location = new System.Drawing.Point(171, 96);
            this.lkpFISNUM.Name = "lkpFISNUM";
            this.lkpFISNUM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpFISNUM.Properties.View = this.gridLookUpEdit1View;
            this.lkpFISNUM.Size = new System.Drawing.Size(333, 20);
            this.lkpFISNUM.TabIndex = 92;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // lblPTTName
            // 
            this.lblPTTName.Location = new System.Drawing.Point(258, 304);
            this.lblPTTName.Name = "lblPTTName";
            this.lblPTTName.Size = new System.Drawing.Size(55, 13);
            this.lblPTTName.TabIndex = 94;
            this.lblPTTName.Text = "lblPTTName";
            // 
            // EditPoslovniProstor
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 666);
            this.Controls.Add(this.lblPTTName);
            this.Controls.Add(this.lblFisNum);
            this.Controls.Add(this.lkpFISNUM);
            this.Controls.Add(this.edtNaselje);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.memSpecNam);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.memOstTip);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.dtDatumPocetka);
            this.Controls.Add(this.txtRadnoVrijeme);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.txtOpcina);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txtPosta);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtKbrDod);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtKbr);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtOznaka);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtUlica);
            this.Controls.Add(this.lbNaziv);
            this.Name = "EditPoslovniProstor";
            this.Text = "EditPoslovniProstor";
            this.Controls.SetChildIndex(this.lbNaziv, 0);
            this.Controls.SetChildIndex(this.txtUlica, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.txtOznaka, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtKbr, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtKbrDod, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.txtPosta, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.txtOpcina, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.txtRadnoVrijeme, 0);
            this.Controls.SetChildIndex(this.dtDatumPocetka, 0);
            this.Controls.SetChildIndex(this.labelControl9, 0);
            this.Controls.SetChildIndex(this.memOstTip, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.memSpecNam, 0);
            this.Controls.SetChildIndex(this.labelControl10, 0);
            this.Controls.SetChildIndex(this.edtNaselje, 0);
            this.Controls.SetChildIndex(this.lkpFISNUM, 0);
            this.Controls.SetChildIndex(this.lblFisNum, 0);
            this.Controls.SetChildIndex(this.lblPTTName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtOznaka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKbr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKbrDod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPosta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpcina.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRadnoVrijeme.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumPocetka.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatumPocetka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memOstTip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memSpecNam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNaselje.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpFISNUM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Stays null unless the designer creates it; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.TextEdit txtOznaka;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtUlica;
        private DevExpress.XtraEditors.LabelControl lbNaziv;
        private DevExpress.XtraEditors.TextEdit txtKbr;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtKbrDod;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtPosta;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtOpcina;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtRadnoVrijeme;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.DateEdit dtDatumPocetka;
        private DevExpress.XtraEditors.MemoEdit memOstTip;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.MemoEdit memSpecNam;
        private DevExpress.XtraEditors.ButtonEdit edtNaselje;
        private DevExpress.XtraEditors.LabelControl lblFisNum;
        private DevExpress.XtraEditors.GridLookUpEdit lkpFISNUM;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl lblPTTName;
        #endregion
    }
}
