/*
 * Edits one SklDok header and its SklDokDet lines inside a DevExpress form, and posts them to
 * SklZal balances. InitEditors loads the SklInv and SklMod rows and fills the lookups, and
 * LoadRecord then reads or creates the header. The lkpVS value drives InitEditorsByType, ReadPart
 * and SavePart, which decide which party fields are shown and stored. WriteStavka saves a line
 * through SaveDet and UpdateDet under a database transaction, and saves a new header first if
 * there is one. Dojavi sets SKL_IDOK to Dojavljeno and re-runs UpdateDet for every line inside one
 * transaction. After that, each later line insert or delete also recalculates the shared zal row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MK.Utility;
using DevExpress.XtraEditors;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using FenneLia.Model;
using CALNELIA.Validation;
using FenneLia.Validation;
using System.Data.Entity;
using FenneLia.Enums;
using FenneLia.Helper;
using FenneLia.Forms.Helper;
using FenneLia.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using System.Data.Common;

namespace FenneLia.Forms
{
    public partial class SKLEditSklDok : XtraFormEditable
    {
        /// <summary>
        /// Created in LoadRecord; serves header and detail validators, partner and Roba lookups and
        /// the duplicate-number check, so it must exist before SaveRecord or CopyGridRow run.
        /// </summary>
        FenneLiaVal valMax;
        /// <summary>
        /// Loaded by ID in InitEditors; its ID scopes every SklZal query and its
        /// DatStanja/DatZavrsetka bound the document date in CheckDatum.
        /// </summary>
        SklInv sklInv;
        SklMod sklMod;
        /// <summary>
        /// Shared SklZal row: GetZaliha sets it for display, CheckZal for the current line, and
        /// UpdateDet, ZalihaJeNegativna and UpdateScreenZal read whatever the last call left here.
        /// </summary>
        SklZal zal;
        SKLHelper sklHlp;
        /// <summary>
        /// Party types chosen by InitEditorsByType from the VS value and written into
        /// SKL_TIPU/SKL_TIPI by SaveRecord, so the last InitEditorsByType call wins.
        /// </summary>
        SKL_TIP tipU;
        SKL_TIP tipI;
        Brojaci brojac;
        public int IDOrg { get; set; }
        public int IDSklInv { get; set; }
        private ValidationEngine valDet = new ValidationEngine();
        /// <summary>
        /// The header being edited; replaced by the tracked entity in Edit mode, otherwise this new
        /// instance is added to ctx in LoadRecord.
        /// </summary>
        private SklDok rec = new SklDok();
        /// <summary>
        /// Starts true so the date and currency handlers skip the exchange-rate refresh. Only
        /// LoadRecord's New branch sets it to false, so in Edit mode the stored rates are never
        /// recalculated.
        /// </summary>
        private bool skipTecaj = true;
        /// <summary>
        /// True while LoadRecord fills editors, so the lkpVS handlers neither reinitialise editors
        /// nor block the change.
        /// </summary>
        private bool inLoad;
        /// <summary>
        /// True while header validation or header save runs from WriteStavka, so EdtRoba_Validated,
        /// GetAmb and GetPak leave the entered quantities alone.
        /// </summary>
        private bool inSaveDet;

        /// <summary>
        /// Built in InitEditors; each pairs a button edit with its caption label and a search
        /// source, and exposes Rec and IDRec for the selected record.
        /// </summary>
        EditButtonHolder edtPrima_;
        EditButtonHolder edtPredaje_;
        EditButtonHolder edtRob_;
        /// <summary>
        /// Created in code by AddBarButton rather than the designer; SetEvents and LoadToolbox rely
        /// on it already existing.
        /// </summary>
        BarButtonItem btnDojava;

        public SKLEditSklDok()
        {
            InitializeComponent();
            AssignStandaloneDockCtrl();
            // Must run before SetEvents, because SetEvents subscribes to btnDojava.ItemClick.
            AddBarButton();
            SetEvents();
            sklHlp = new SKLHelper(ctxRead);
        }

        public void AddBarButton()
        {
            btnDojava = new BarButtonItem(barMgr, "Dojava");
            barMain.LinksPersistInfo.Add(new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnDojava, BarItemPaintStyle.CaptionGlyph) { BeginGroup = true });
        }

        private void SetEvents()
        {
            Load += new EventHandler(SKLEditSklDok_Load);
            KeyDown += SKLEditSklDok_KeyDown;
            lkpVS.EditValueChanged += LkpVS_EditValueChanged;
            lkpVS.EditValueChanging += LkpVS_EditValueChanging;
            dtDatum.EditValueChanged += DtDatum_EditValueChanged;
            lkpVAL.EditValueChanged += LkpVAL_EditValueChanged;
            edtRoba.Validated += EdtRoba_Validated;
            lkpVrsta.Leave += LkpVrsta_Leave;
            lkpPoz.Leave += LkpPoz_Leave;
            txtKolPak.TextChanged += TxtKolPak_TextChanged;
            txtKolAmb.TextChanged += TxtKolAmb_TextChanged;
            btnWrite.Click += BtnWrite_Click;
            btnDojava.ItemClick += BtnDojavi_Click;
            btnStvDel.ItemClick += BtnStvDel_ItemClick;
            gv.RowClick += Gv_RowClick;
        }

        /// <summary>
        /// Cancels an lkpVS change with an error once the document is Dojavljen, except while
        /// LoadRecord is filling the form.
        /// </summary>
        private void LkpVS_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (inLoad)
            {
                return;
            }

            if (Dojavljen())
            {
                Util.MBoxErr("Dojavljenom dokumentu nije dozvoljeno mijenjati vrstu stavke!");
                e.Cancel = true;
            }
        }

        private void BtnStvDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            DelStavka();
        }

        private void BtnDojavi_Click(object sender, EventArgs e)
        {
            Dojavi();
        }

        private void SKLEditSklDok_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F10)
            {
                Dojavi();
            }
        }

        private void LkpPoz_Leave(object sender, EventArgs e)
        {
            GetZaliha();
        }

        private void LkpVrsta_Leave(object sender, EventArgs e)
        {
            GetZaliha();
        }

        /// <summary>
        /// Converts the mouse position to grid coordinates and copies the row into the editors only
        /// when the click hit a row or cell. A later WriteStavka with the same RB then updates that
        /// line instead of adding one.
        /// </summary>
        private void Gv_RowClick(object sender, RowClickEventArgs e)
        {
            GridView View = (GridView)sender;
            Point pt = View.GridControl.PointToClient(Control.MousePosition);

            if (View.FocusedRowHandle < 0)
            {
                return;
            }

            GridHitInfo info = View.CalcHitInfo(pt);
            if (info.InRow || info.InRowCell)
            {
                CopyGridRow();
            }
        }

        private void TxtKolAmb_TextChanged(object sender, EventArgs e)
        {
            GetAmb();
        }

        /// <summary>
        /// Recomputes txtKol from the packing count when the selected Roba has IDRobaAmb. For
        /// example, 3 in txtKolAmb with BJTP 10 gives 30. Unparsable text counts as 0.
        /// </summary>
        private void GetAmb()
        {
            if (inSaveDet)
            {
                return;
            }

            Roba r = edtRob_.Rec as Roba;
            if (r == null)
            {
                return;
            }

            if (!r.IDRobaAmb.HasValue)
            {
                return;
            }

            int amb = 0;
            int.TryParse(txtKolAmb.Text, out amb);
            txtKol.Text = (amb * r.BJTP).ToString();
        }

        private void TxtKolPak_TextChanged(object sender, EventArgs e)
        {
            GetPak();
        }

        /// <summary>
        /// Recomputes txtKolAmb from txtKolPak as pak × TBJTP, e.g. 2 × 4 = 8. Setting txtKolAmb
        /// raises its TextChanged, so GetAmb then updates txtKol as well: 8 × BJTP.
        /// </summary>
        private void GetPak()
        {
            if (inSaveDet)
            {
                return;
            }

            Roba r = edtRob_.Rec as Roba;
            if (r == null)
            {
                return;
            }

            if (!r.IDRobaPak.HasValue)
            {
                // Without IDRobaPak this count is forced to 0, and setting the text re-enters this
                // method through TextChanged, which returns at this same branch.
                txtKolPak.Text = "0";
                return;
            }

            int pak;
            int.TryParse(txtKolPak.Text, out pak);
            txtKolAmb.Text = (pak * r.TBJTP).ToString();
        }

        /// <summary>
        /// Runs after the Roba editor validates. It shows or hides the packing rows, recomputes
        /// quantities, proposes a price and refreshes the balance. It returns early during
        /// WriteStavka's own validation so that pass does not reset quantities.
        /// </summary>
        private void EdtRoba_Validated(object sender, EventArgs e)
        {
            if (inSaveDet)
            {
                return;
            }

            Roba r = edtRob_.Rec as Roba;
            if (r == null)
            {
                return;
            }
            //shows attached data
            if (r.IDRobaAmb.HasValue)
            {
                var robaAmb = ctxRead.Roba
                    .Where(x => x.ID == r.IDRobaAmb)
                    .FirstOrDefault();

                if (robaAmb != null)
                {
                    lblAmb.Text = robaAmb.Naziv + Cfg.Instance.Cache.GetOzn("JM", robaAmb.JM).Substring(3);
                }
                ShowAnb(true);
                // Resets the outer packing count whenever the Roba has IDRobaAmb, so a newly
                // chosen Roba starts from zero.
                txtKolPak.Text = "0";
            }
            else
            {
                ShowAnb(false);
            }

            if (r.IDRobaPak.HasValue)
            {
                var robaPak = ctxRead.Roba
                    .Where(x => x.ID == r.IDRobaPak)
                    .FirstOrDefault();

                if (robaPak != null)
                {
                    lblPak.Text = robaPak.Naziv + Cfg.Instance.Cache.GetOzn("JM", robaPak.JM).Substring(3);
                }
                ShowPak(true);
            }
            else
            {
                ShowPak(false);
            }

            // GetAmb runs before GetPak; GetPak then overwrites txtKolAmb, which re-triggers
            // GetAmb through TextChanged.
            GetAmb();
            GetPak();


            //setting default cijena
            var cij = ctxRead.SklCij
                .Where(x => x.IDRoba == r.ID &&
                            x.DatCijene <= dtDatum.DateTime &&
                            x.SKL_VRC == (int)SKL_VRC.ObracunskaCijena)
                .OrderByDescending(x => x.DatCijene)
                .FirstOrDefault();

            // The newest SklCij of type ObracunskaCijena dated on or before the document date
            // supplies the price; with none the price is "0", though GetZaliha below may replace
            // it with the SklZal price.
            if (cij != null)
            {
                txtCijena.Text = cij.PrimCij.ToString("N2");
            }
            else
            {
                txtCijena.Text = "0";
            }

            GetZaliha();
        }

        private void ShowAnb(bool show)
        {
            txtKolAmb.Visible = show;
            lbAmb.Visible = show;
            lblAmb.Visible = show;
        }

        private void ShowPak(bool show)
        {
            txtKolPak.Visible = show;
            lbPak.Visible = show;
            lblPak.Visible = show;
        }

        /// <summary>
        /// Zero counts as non-negative, so an exact zero balance is shown in green.
        /// </summary>
        private void ColorZaliha(decimal zal)
        {
            if (zal >= 0)
            {
                lblZal.ForeColor = Color.Green;
            }
            else
            {
                lblZal.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Needs a selected Roba, a VRSTA and, when positions are enabled, a position; otherwise it
        /// leaves the balance label unchanged. It reads the SklZal row through a fresh context so
        /// the shown Stanje comes from the database and not from ctx's tracked copy.
        /// </summary>
        private void GetZaliha()
        {
            Roba r = edtRob_.Rec as Roba;
            if (r == null)
            {
                return;
            }

            if (lkpVrsta.EditValue == null)
            {
                return;
            }

            // Without positions every query and every saved line uses the helper's default
            // position ID.
            int IDPoz = sklHlp.GetDefPozID();
            if (HasPozicije())
            {
                if (lkpPoz.EditValue == null)
                {
                    return;
                }

                IDPoz = Convert.ToInt32(lkpPoz.EditValue);
            }

            int vrsta = Convert.ToInt32(lkpVrsta.EditValue);
            var ctx = new FenneLiaEntities();

            // Same price lookup as EdtRoba_Validated, repeated so that changing VRSTA or position
            // also refreshes the price.
            var cij = ctxRead.SklCij
                .Where(x => x.IDRoba == r.ID &&
                            x.DatCijene <= dtDatum.DateTime &&
                            x.SKL_VRC == (int)SKL_VRC.ObracunskaCijena)
                .OrderByDescending(x => x.DatCijene)
                .FirstOrDefault();

            if (cij != null)
            {
                txtCijena.Text = cij.PrimCij.ToString("N2");
            }

            // The SklZal key is inventory, Roba, VRSTA and position; only the first match is used.
            zal = ctx.SklZal
                .Where(x => x.IDSklInv == sklInv.ID &&
                            x.IDRoba == r.ID &&
                            x.VRSTA == vrsta &&
                            x.IDSklPoz == IDPoz)
                .FirstOrDefault();

            // The SklZal PrimCijena is used as the price only when no dated SklCij was found, so
            // SklCij always takes precedence.
            if (zal != null)
            {
                lblZal.Text = "Stanje: " + zal.Stanje.ToString("N2");
                ColorZaliha(zal.Stanje);
                //setting cijena zalihe from previously calced zaliha
                if (cij == null)
                {
                    txtCijena.Text = zal.PrimCijena.ToString("N2");
                }
            }
            else
            {
                lblZal.Text = "Nema stanja";
            }
        }

        private void BtnWrite_Click(object sender, EventArgs e)
        {
            WriteStavka();
        }

        /// <summary>
        /// Writes the chosen currency into rec before RefreshTecaj, which reads rec.IDVal to find
        /// the rate.
        /// </summary>
        private void LkpVAL_EditValueChanged(object sender, EventArgs e)
        {
            if (skipTecaj)
            {
                return;
            }

            rec.IDVal = Convert.ToInt32(lkpVAL.EditValue);
            RefreshTecaj();
        }

        private void DtDatum_EditValueChanged(object sender, EventArgs e)
        {
            if (skipTecaj)
            {
                return;
            }

            RefreshTecaj();
        }

        /// <summary>
        /// Clears header errors, rebuilds the party editors for the new VS, and for a new document
        /// shows the next counter value for that VS. Non-numeric edit values are ignored.
        /// </summary>
        private void LkpVS_EditValueChanged(object sender, EventArgs e)
        {
            if (inLoad)
            {
                return;
            }

            if (val != null)
            {
                val.ClearAllErrors();
            }

            int vs;
            if (Int32.TryParse(lkpVS.EditValue.ToString(), out vs))
            {
                InitEditorsByType(vs);
                if (EditMode == FormEditMode.New)
                {
                    sklHlp.InitBrojac(vs);
                    txtBrojac.Text = sklHlp.GetBrojac(vs, ctxRead).Brojac.ToString();
                }
            }
        }

        private void SKLEditSklDok_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restores the VS used by the last saved document (stored by SaveRecord) when a new
        /// document opens.
        /// </summary>
        private void SetInitValues()
        {
            if (EditMode == FormEditMode.New && Cfg.Instance.SmartMem.Skladiste_Last_VS != null)
            {
                lkpVS.EditValue = Convert.ToInt32(Cfg.Instance.SmartMem.Skladiste_Last_VS);
            }
        }

        /// <summary>
        /// Fills every lookup and the allowed VS list. It needs IDSklInv and IDOrg set beforehand,
        /// because sklInv and sklMod are looked up from them here.
        /// </summary>
        public override void InitEditors()
        {
            LoadToolbox();
            lblVezaniDoc.Visible = false;
            lblPrima.Text = "";
            lblPredaje.Text = "";
            lblRoba.Text = "";
            lblZal.Text = "";
            lblPak.Text = "";
            lblAmb.Text = "";
            lbPrim.Text = Cfg.Instance.PrimValName;
            lbSec.Text = Cfg.Instance.SecValName;


            // Both rows drive later logic: sklInv scopes SklZal, and sklMod supplies SKL_ISKL,
            // SKL_IPOZIC, SKL_IZAL and SKL_IAMB.
            sklInv = ctx.SklInv.Find(IDSklInv);
            sklMod = ctx.SklMod.Where(x => x.IDOrg == IDOrg).FirstOrDefault();
            if (sklInv == null)
            {
                Util.MBoxErr("Nema odgovarajućeg stanja/inventure za ovo skladište!");
                Close();
            }

            if (sklMod == null)
            {
                Util.MBoxErr("Nema odgovarajućeg ispravnog podešavanja za ovo skladište!");
                Close();
            }

            edtPrima_ = new EditButtonHolder(this, edtPrima, lblPrima, new SrcPartner());
            edtPredaje_ = new EditButtonHolder(this, edtPredaje, lblPredaje, new SrcPartner());

            var srcRoba = new SrcRobaFind();
            srcRoba.AllowedVKL = sklHlp.GetAllowedVKL((SKL_ISKL)sklMod.SKL_ISKL);
            edtRob_ = new EditButtonHolder(this, edtRoba, lblRoba, srcRoba);

            // Three groups of VS values; which groups appear in lkpVS depends on sklMod.SKL_ISKL
            // below.
            var dokNab = new List<int>() { (int)VSDoc.PrimkaDobavljaca, (int)VSDoc.PovratDobavljacu, (int)VSDoc.IzdatnicaSitnogInventara, (int)VSDoc.PovratSitnogInventara };
            var dokPro = new List<int>() { (int)VSDoc.PrimkaTrgovackeRobe, (int)VSDoc.PovratTrgovacekeRobe, (int)VSDoc.Otpremnica, (int)VSDoc.PovratKupca };
            var dokMj = new List<int>() { (int)VSDoc.Izdatnica, (int)VSDoc.Povratnica };

            SklDok editDok = ctxRead.SklDok.Find(IDRec);
            // When the document being opened is a storno, each group is widened by AddStornoDocs
            // so its storno VS can still be shown in lkpVS.
            if(editDok != null && IsStorno(editDok))
            {
                dokPro = AddStornoDocs(dokPro);
                dokNab = AddStornoDocs(dokNab);
                dokMj = AddStornoDocs(dokMj);
            }

            // Nabava offers the first group, Prodaja the second, and Nabava_i_Prodaja the union of
            // all three. Any other value shows an error and throws, which aborts InitEditors.
            switch ((SKL_ISKL)sklMod.SKL_ISKL)
            {
                case SKL_ISKL.Nabava:
                    {
                        Editors.OznWithFilter("VS", lkpVS, ctxRead, dokNab, FilterType.Includes);
                        lkpVS.EditValue = (int)VSDoc.PrimkaDobavljaca;
                    }
                    break;
                case SKL_ISKL.Nabava_i_Prodaja:
                    {
                        Editors.OznWithFilter("VS", lkpVS, ctxRead, dokNab.Union(dokPro).Union(dokMj).ToList(), FilterType.Includes);
                        lkpVS.EditValue = (int)VSDoc.PrimkaDobavljaca;
                    }
                    break;
                case SKL_ISKL.Prodaja:
                    {
                        Editors.OznWithFilter("VS", lkpVS, ctxRead, dokPro, FilterType.Includes);
                        lkpVS.EditValue = (int)VSDoc.PrimkaTrgovackeRobe;
                    }
                    break;
                default:
                    {
                        Util.MBoxErr("Nepoznata vrsta skladišta " + sklMod.SKL_ISKL.ToString());
                        throw new Exception("Nepoznata vrsta skladišta SKL_ISKL");
                    }
            }

            Editors.Val(lkpVAL, ctx);
            lkpVAL.EditValue = Cfg.Instance.PrimValID;

            Editors.Ozn("VRSTA", lkpVrsta, ctx);
            lkpVrsta.EditValue = 1;

            Editors.SklPoz(lkpPoz, ctx, IDOrg);
            SetInitValues();

            // With positions disabled, the position editor is hidden; GetZaliha and SaveDet then
            // use the default position.
            if (!HasPozicije())
            {
                lblPoz.Visible = false;
                lkpPoz.Visible = false;
            }
        }

        /// <summary>
        /// Decided only by the last decimal digit of VS, e.g. 21 is a storno and its base type is
        /// 21 − 1 = 20. Callers subtract 1 to reach the base type used in the switches.
        /// </summary>
        private bool IsStorno(SklDok dok)
        {
            return dok.VS.ToString().EndsWith("1");
        }

        /// <summary>
        /// Keeps order and pairs each value with its successor, e.g. {20, 30} becomes {20, 21, 30,
        /// 31}.
        /// </summary>
        private List<int> AddStornoDocs(List<int> l)
        {
            List<int> ret = new List<int>();
            foreach(int i in l)
            {
                ret.Add(i);
                ret.Add(i + 1);
            }

            return ret;
        }

        /// <summary>
        /// Maps a base VS to the visible editors for each side, the lookup source and the tipI/tipU
        /// pair. VS values outside the listed cases keep the previous tipI/tipU and visibility.
        /// </summary>
        private void InitEditorsByType(int vs)
        {
            switch ((VSDoc)vs)
            {
                case VSDoc.PrimkaDobavljaca:
                case VSDoc.PrimkaTrgovackeRobe:
                case VSDoc.PovratKupca:
                    {
                        PredajeLkpVisible(false);
                        PrimaLkpVisible(true);
                        Editors.Org(lkpPrima, ctx);
                        tipI = SKL_TIP.Kupac;
                        tipU = SKL_TIP.Skladiste;

                        if (vs == 310)
                        {
                            tipI = SKL_TIP.Dobavljac;
                        }
                    }
                    break;
                case VSDoc.PovratDobavljacu:
                case VSDoc.PovratTrgovacekeRobe:
                case VSDoc.Otpremnica:
                    {
                        PredajeLkpVisible(true);
                        PrimaLkpVisible(false);
                        Editors.Org(lkpPredaje, ctx);
                        tipI = SKL_TIP.Skladiste;
                        tipU = SKL_TIP.Kupac;

                        if (vs == 320)
                        {
                            tipU = SKL_TIP.Dobavljac;
                        }
                    }
                    break;
                case VSDoc.Izdatnica:
                    {
                        PredajeLkpVisible(true);
                        PrimaLkpVisible(true);
                        Editors.Org(lkpPredaje, ctx);
                        Editors.OrgWithoutTypes(lkpPrima, ctx, new List<int>() { 1, 4 });
                        tipI = SKL_TIP.Skladiste;
                        tipU = SKL_TIP.RJ;
                    }
                    break;
                case VSDoc.Povratnica:
                    {
                        PredajeLkpVisible(true);
                        PrimaLkpVisible(true);
                        Editors.OrgWithoutTypes(lkpPredaje, ctx, new List<int>() { 1, 4 });
                        Editors.Org(lkpPrima, ctx);
                        tipI = SKL_TIP.RJ;
                        tipU = SKL_TIP.Skladiste;
                    }
                    break;
                case VSDoc.IzdatnicaSitnogInventara:
                    {
                        PredajeLkpVisible(true);
                        PrimaLkpVisible(true);
                        Editors.Org(lkpPredaje, ctx);
                        Editors.Rad(lkpPrima, ctx);
                        tipI = SKL_TIP.Skladiste;
                        tipU = SKL_TIP.Radnik;
                    }
                    break;
                case VSDoc.PovratSitnogInventara:
                    {
                        PredajeLkpVisible(true);
                        PrimaLkpVisible(true);
                        Editors.Rad(lkpPredaje, ctx);
                        Editors.Org(lkpPrima, ctx);
                        tipI = SKL_TIP.Radnik;
                        tipU = SKL_TIP.Skladiste;
                    }
                    break;
                case VSDoc.Zapisnik_U_Skladistu:
                case VSDoc.MedjuskladisniList:
                    {
                        PredajeLkpVisible(true);
                        PrimaLkpVisible(true);
                        Editors.Org(lkpPredaje, ctx);
                        Editors.Org(lkpPrima, ctx);
                        tipI = SKL_TIP.Skladiste;
                        tipU = SKL_TIP.Skladiste;
                    }
                    break;
            }

            // Both lookups are unlocked first so a previous VS cannot leave one read-only. Then
            // any side of type Skladiste is locked to IDOrg.
            lkpPrima.Properties.ReadOnly = false;
            lkpPredaje.Properties.ReadOnly = false;

            if (tipU == SKL_TIP.Skladiste)
            {
                lkpPrima.Properties.ReadOnly = true;
                lkpPrima.EditValue = IDOrg;
            }

            if (tipI == SKL_TIP.Skladiste)
            {
                lkpPredaje.Properties.ReadOnly = true;
                lkpPredaje.EditValue = IDOrg;
            }
        }

        private void PrimaLkpVisible(bool visible)
        {
            SetPos(lkpPrima, edtPrima, lblPrima);
            SetVis(lkpPrima, edtPrima, lblPrima, visible);
        }

        private void PredajeLkpVisible(bool visible)
        {
            SetPos(lkpPredaje, edtPredaje, lblPredaje);
            SetVis(lkpPredaje, edtPredaje, lblPredaje, visible);
        }

        /// <summary>
        /// The lookup and the button-edit/label pair are mutually exclusive: showing the lookup
        /// hides the pair, and the reverse.
        /// </summary>
        private void SetVis(Control lkp, Control edt, Control lbl, bool vis)
        {
            lkp.Visible = vis;
            lbl.Visible = !vis;
            edt.Visible = !vis;
        }

        /// <summary>
        /// Places the button edit exactly over the lookup, with its label 10 pixels to the right,
        /// so either control occupies the same slot.
        /// </summary>
        private void SetPos(Control lkp, Control edt, Control lbl)
        {
            edt.Left = lkp.Left;
            edt.Top = lkp.Top;

            lbl.Left = edt.Left + edt.Width + 10;
            lbl.Top = edt.Top;
        }

        /// <summary>
        /// Reads an existing header or prepares a new one, then refreshes the Dojava state and the
        /// line grid. inLoad stays true for the whole header fill so the lkpVS handlers stay idle.
        /// </summary>
        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);

            inLoad = true;

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.SklDok.Find(IDRec);
                lkpVS.EditValue = rec.VS;
                // Storno documents use their base type (VS − 1) to pick editors; ReadPart applies
                // the same rule.
                InitEditorsByType(IsStorno(rec) ? rec.VS - 1 : rec.VS);
                ReadPart(rec);
                dtDatum.EditValue = rec.DatDokumenta;
                txtBrojac.Text = rec.Broj;
                txtBrojacTudji.Text = rec.BrojDokumentaTudjeg;
                lblDatTecPrim.Text = rec.TecValDat.ToString("d");
                txtTecPrimIzn.Text = rec.TecValIzn.ToString();
                lblDatTecSec.Text = rec.TecSecDat.ToString("d");
                txtTecSecIzn.Text = rec.TecSecIzn.ToString();
                lkpVAL.EditValue = rec.IDVal;
                memNapomena.Text = rec.Napomena;
                // A header linked through Veza_IDSklDok is shown read-only with lines hidden, and
                // the label names the linked document as VS/Broj and date when it is found.
                if (rec.Veza_IDSklDok != null)
                {
                    DevEx.MakeFormReadOnly(this, new HashSet<string>());
                    btnDojava.Visibility = BarItemVisibility.Never;
                    btnWrite.Visible = false;
                    pnlStavke.Visible = false;
                    lblVezaniDoc.Visible = true;
                    standaloneBarDockControl1.Enabled = false;

                    var original = ctxRead.SklDok.Find(rec.Veza_IDSklDok);
                    if (original != null)
                    {
                        lblVezaniDoc.Text = "Vezani dokument: " + original.VS.ToString() + "/" + original.Broj + " od " + original.DatDokumenta.ToString("d");
                        lblVezaniDoc.ForeColor = Color.Green;
                    }
                    else
                    {
                        lblVezaniDoc.Text = "Ne mogu naći originalni dokument!";
                    }
                }
                MakeReadOnlyInEdit();
            }
            else
            {
                // The placeholder ID keeps the new header distinct until the database assigns one;
                // SaveDet copies rec.ID into each line.
                rec.ID = int.MinValue;
                skipTecaj = true;
                ctx.SklDok.Add(rec);
                int vs = Convert.ToInt32(lkpVS.EditValue);
                InitEditorsByType(vs);

                sklHlp.InitBrojac(vs);
                // A counter already shown (set by LkpVS_EditValueChanged during InitEditors) is
                // kept rather than fetched again.
                if (txtBrojac.Text.Length == 0)
                {
                    txtBrojac.Text = sklHlp.GetBrojac(vs, ctxRead).Brojac.ToString();
                }

                dtDatum.DateTime = DateTime.Now;
                rec.IDVal = Cfg.Instance.PrimValID;
                rec.SKL_IDOK = 0;
                rec.Veza_IDNarDok = null;
                rec.Veza_IDRac = null;
                rec.Veza_IDSklDok = null;
                // Rate refresh is enabled only now, so the date and currency assignments above do
                // not trigger it, and RefreshTecaj runs exactly once for the new header.
                skipTecaj = false;
                RefreshTecaj();
                txtRb.Text = "1";
            }

            inLoad = false;
            ShowDojava();
            DisplayDetails();
        }

        private void SetFocusOnFirstAvailable(List<Control> list)
        {
            foreach (Control c in list)
            {
                if (c.Visible && c.CanFocus)
                {
                    c.Focus();
                    return;
                }
            }
        }

        private void MakeReadOnlyInEdit()
        {
            // Once the header exists, currency, both rates, number and VS can no longer be
            // changed.
            Util.SetEditorsReadOnly(new List<BaseEdit>() { lkpVAL, txtTecPrimIzn, txtTecSecIzn, txtBrojac, lkpVS });
        }

        public override void GetEntityRecVal()
        {
            EntityRec = rec;
        }

        /// <summary>
        /// The date must lie from DatStanja to DatZavrsetka; when SKL_TPS is 0 the upper bound is
        /// today instead. dtDatum is normalised with NullifyDate before comparing, so the editor
        /// value itself changes.
        /// </summary>
        private bool CheckDatum()
        {
            DateTime from = sklInv.DatStanja;
            DateTime to = sklInv.DatZavrsetka;

            if(sklInv.SKL_TPS == 0)
            {
                to = DateTime.Now.NullifyDate();
            }

            dtDatum.DateTime = dtDatum.DateTime.NullifyDate();
            if (dtDatum.DateTime < from || dtDatum.DateTime > to)
            {
                Util.MBoxErr(string.Format("Datum mora biti u rasponu od {0:d} do {1:d}", from, to));
                return false;
            }
            return true;
        }

        /// <returns>false if something is not proper and you need to quit</returns>
        public override bool SaveRecord()
        {
            // Order matters: date and currency checks, then the duplicate-number check for new
            // documents, then the header fields. It returns false without touching rec when an
            // early check fails.
            Console.WriteLine("Spremi, spremi!");
            if(!CheckDatum())
            {
                return false;
            }

            //ne mozes spremiti ako nije dobar tecaj ret!
            if (Util.HRKVal_Err(rec.IDVal))
            {
                return false;
            }

            if (EditMode == FormEditMode.New)
            {
                ModelResult res = valMax.ExistsSklDok(Convert.ToInt32(lkpVS.EditValue), txtBrojac.Text);
                if (!res.IsValid)
                {
                    MessageBox.Show(res.Error, "Pozor!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            rec.IDPod = Cfg.Instance.IDPod;
            rec.VS = Convert.ToInt32(lkpVS.EditValue);
            rec.Broj = txtBrojac.Text;



            // The number can only move down to the counter. Typing 15 with counter 12 stores 12;
            // typing 10 stores 10 and sets the counter to 10. rec.Broj must be numeric here or
            // Convert.ToInt32 throws.
            if (EditMode == FormEditMode.New)
            {
                sklHlp.InitBrojac(rec.VS);
                brojac = sklHlp.GetBrojac(rec.VS, ctx);
                if (Convert.ToInt32(rec.Broj) > brojac.Brojac)
                {
                    rec.Broj = brojac.Brojac.ToString();
                }
                brojac.Brojac = Convert.ToInt32(rec.Broj);
            }

            // SavePart needs rec.VS already assigned above, because it chooses the party fields
            // from it.
            SavePart();
            rec.BrojDokumentaTudjeg = txtBrojacTudji.Text;
            rec.DatDokumenta = dtDatum.DateTime.NullifyDate();
            rec.SKL_TIPU = (int)tipU;
            rec.SKL_TIPI = (int)tipI;
            rec.Napomena = memNapomena.Text.TrimToLen(1000);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;

            // Hands rec to the base form and marks the SKLPregled screen dirty; the last VS is
            // remembered for SetInitValues.
            RecData = rec;
            Cfg.Instance.DirtyScreen(typeof(SKLPregled));
            Cfg.Instance.SmartMem.Skladiste_Last_VS = rec.VS;

            return true;
        }

        //ovdje je samo za svaki slucaj refresh tecaja prebacen u metodu
        private void RefreshTecaj()
        {
            // Takes the date from dtDatum, or now when it is empty. The helper fills
            // TecValIzn/TecValDat and TecSecIzn/TecSecDat on rec, which are then mirrored into the
            // editors.
            var rHlp = new RacHelper(null, null, ctxRead, null);

            DateTime dt = DateTime.Now;
            if (dtDatum.EditValue != null)
            {
                dt = dtDatum.DateTime;
            }

            dt = dt.NullifyDate();

            rHlp.CalcTecajVal(rec, dt);
            rHlp.CalcTecajSec(rec, dt);
            txtTecPrimIzn.Text = rec.TecValIzn.ToString();
            txtTecSecIzn.Text = rec.TecSecIzn.ToString();
            lblDatTecPrim.Text = rec.TecValDat.ToString("d");
            lblDatTecSec.Text = rec.TecSecDat.ToString("d");
        }

        /// <summary>
        /// Inverse of SavePart: fills the party editors from the stored IDs, using the base VS for
        /// storno documents. Partner sides are loaded into the button-edit holders through
        /// valMax.GetPartner.
        /// </summary>
        private void ReadPart(SklDok dok)
        {
            int vs = dok.VS;
            if(IsStorno(dok))
            {
                vs = vs - 1;
            }

            switch ((VSDoc)vs)
            {
                case VSDoc.PrimkaDobavljaca:
                case VSDoc.PrimkaTrgovackeRobe:
                case VSDoc.PovratKupca:
                    {
                        lkpPrima.EditValue = dok.U_IDOrg_Skl;
                        valMax.GetPartner(new ValParamObject()
                        {
                            Val = dok.I_IDPartner,
                            Param = new object[] { edtPredaje_ }
                        });
                    }
                    break;
                case VSDoc.PovratDobavljacu:
                case VSDoc.PovratTrgovacekeRobe:
                case VSDoc.Otpremnica:
                    {
                        lkpPredaje.EditValue = dok.I_IDOrg_Skl;
                        valMax.GetPartner(new ValParamObject()
                        {
                            Val = dok.U_IDPartner,
                            Param = new object[] { edtPrima_ }
                        });
                    }
                    break;

                case VSDoc.Izdatnica:
                    {
                        lkpPredaje.EditValue = dok.I_IDOrg_Skl;
                        lkpPrima.EditValue = dok.U_IDOrg_Oj;
                    }
                    break;

                case VSDoc.Povratnica:
                    {
                        lkpPredaje.EditValue = dok.I_IDOrg_Oj;
                        lkpPrima.EditValue = dok.U_IDOrg_Skl;
                    }
                    break;

                case VSDoc.IzdatnicaSitnogInventara:
                    {
                        lkpPredaje.EditValue = dok.I_IDOrg_Skl;
                        lkpPrima.EditValue = dok.U_IDUser;
                    }
                    break;

                case VSDoc.PovratSitnogInventara:
                    {
                        lkpPredaje.EditValue = dok.I_IDUser;
                        lkpPrima.EditValue = dok.U_IDOrg_Skl;
                    }
                    break;

                case VSDoc.Zapisnik_U_Skladistu:
                case VSDoc.MedjuskladisniList:
                    {
                        lkpPredaje.EditValue = dok.U_IDOrg_Skl;
                        lkpPrima.EditValue = dok.I_IDOrg_Skl;
                    }
                    break;
            }
        }

        /// <summary>
        /// All eight party fields are nulled first, so switching VS never leaves a value from the
        /// previous type. Only the two fields of the current type are then set.
        /// </summary>
        private void SavePart()
        {
            rec.U_IDOrg_Skl = null;
            rec.U_IDOrg_Oj = null;
            rec.U_IDPartner = null;
            rec.U_IDUser = null;
            rec.I_IDOrg_Skl = null;
            rec.I_IDOrg_Oj = null;
            rec.I_IDPartner = null;
            rec.I_IDUser = null;

            switch ((VSDoc)(IsStorno(rec) ? rec.VS - 1 : rec.VS))
            {
                case VSDoc.PrimkaDobavljaca:
                case VSDoc.PrimkaTrgovackeRobe:
                case VSDoc.PovratKupca:
                    {
                        rec.I_IDPartner = Convert.ToInt32(edtPredaje_.IDRec);
                        rec.U_IDOrg_Skl = Convert.ToInt32(lkpPrima.EditValue);
                    }
                    break;
                case VSDoc.PovratDobavljacu:
                case VSDoc.PovratTrgovacekeRobe:
                case VSDoc.Otpremnica:
                    {
                        rec.I_IDOrg_Skl = Convert.ToInt32(lkpPredaje.EditValue);
                        rec.U_IDPartner = Convert.ToInt32(edtPrima_.IDRec);
                    }
                    break;

                case VSDoc.Izdatnica:
                    {
                        rec.I_IDOrg_Skl = Convert.ToInt32(lkpPredaje.EditValue);
                        rec.U_IDOrg_Oj = Convert.ToInt32(lkpPrima.EditValue);
                    }
                    break;

                case VSDoc.Povratnica:
                    {
                        rec.I_IDOrg_Oj = Convert.ToInt32(lkpPredaje.EditValue);
                        rec.U_IDOrg_Skl = Convert.ToInt32(lkpPrima.EditValue);
                    }
                    break;

                case VSDoc.IzdatnicaSitnogInventara:
                    {
                        rec.I_IDOrg_Skl = Convert.ToInt32(lkpPredaje.EditValue);
                        rec.U_IDUser = Convert.ToInt32(lkpPrima.EditValue);
                    }
                    break;

                case VSDoc.PovratSitnogInventara:
                    {
                        rec.I_IDUser = Convert.ToInt32(lkpPredaje.EditValue);
                        rec.U_IDOrg_Skl = Convert.ToInt32(lkpPrima.EditValue);
                    }
                    break;

                // For these two types the Predaje editor is stored in U_IDOrg_Skl and the Prima
                // editor in I_IDOrg_Skl, which is how ReadPart reads them back.
                case VSDoc.Zapisnik_U_Skladistu:
                case VSDoc.MedjuskladisniList:
                    {
                        rec.U_IDOrg_Skl = Convert.ToInt32(lkpPredaje.EditValue);
                        rec.I_IDOrg_Skl = Convert.ToInt32(lkpPrima.EditValue);
                    }
                    break;
            }
        }

        /// <summary>
        /// Limits packing counts to what the quantity needs, rounded up. The quantity is converted
        /// to int first, so fractional quantities are rounded by Convert.ToInt32.
        /// </summary>
        private bool CheckPakAmb()
        {
            int pak;
            int amb;
            decimal kolDec;
            int kol;

            Roba r = edtRob_.Rec as Roba;

            int.TryParse(txtKolAmb.Text, out amb);
            int.TryParse(txtKolPak.Text, out pak);
            Decimal.TryParse(txtKol.Text, out kolDec);
            kol = Convert.ToInt32(kolDec);

            if (r.IDRobaPak.HasValue)
            {
                // Example: kol 25, BJTP 10, TBJTP 2 gives 25 / 20 = 1 with remainder 5, so maxPak
                // becomes 2. BJTP or TBJTP of 0 would make this division throw.
                int maxPak = kol / (r.BJTP * r.TBJTP);
                if (kol % (r.BJTP * r.TBJTP) > 0)
                {
                    maxPak++;
                }

                if (pak > maxPak)
                {
                    Util.MBoxErr(string.Format("Previše transportnih pakiranja za tu količinu!\r\n Maksimalno moguće:{0}!", maxPak));
                    return false;
                }
            }

            if (r.IDRobaAmb.HasValue)
            {
                // Same rounding up for the inner count: kol 25 with BJTP 10 gives 2 with
                // remainder, so maxAmb is 3.
                int maxAmb = kol / r.BJTP;
                if (kol % r.BJTP > 0)
                {
                    maxAmb++;
                }

                if (amb > maxAmb)
                {
                    Util.MBoxErr(string.Format("Previše ambalažnih pakiranja za tu količinu!\r\n Maksimalno moguće:{0}!", maxAmb));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the line currently in the editors. Checks run in a fixed order: date, editor
        /// validation, detail rules, packing limits, Roba and its VKL. Only then are the button
        /// disabled and a transaction opened. The editors are cleared afterwards whether or not the
        /// save succeeded.
        /// </summary>
        private void WriteStavka()
        {
            valDet.Disabled = false;

            if (!CheckDatum())
            {
                return;
            }

            // Keeps the Validated/TextChanged handlers from rewriting quantities while
            // ValidateChildren runs.
            inSaveDet = true;
            if (!ValidateChildren())
            {
                Util.MBoxErr("Ispravite podatke prije upis stavke!");
                inSaveDet = false;
                return;
            }
            inSaveDet = false;

            if (!valDet.PerformValidation())
            {
                return;
            }

            if (!CheckPakAmb())
            {
                return;
            }

            Roba r = edtRob_.Rec as Roba;
            if(r == null)
            {
                Util.MBoxErr("Roba nije prepoznata!");
                return;
            }

            if(!sklHlp.VKLAllowed((SKL_ISKL)sklMod.SKL_ISKL, r.VKL))
            {
                return;
            }

            btnWrite.Enabled = false;
            DbContextTransaction transaction = ctx.Database.BeginTransaction();
            try
            {
                // A new header is saved inside the same transaction before its first line, then
                // the form switches to Edit mode and locks the header fields.
                if (EditMode == FormEditMode.New)
                {
                    inSaveDet = true;
                    if (!Save(false))
                    {
                        inSaveDet = false;
                        transaction.Rollback();
                        ExitGracefuly();
                        return;
                    }
                    inSaveDet = false;
                    EditMode = FormEditMode.Edit;
                    MakeReadOnlyInEdit();
                }

                // SaveDet commits the transaction itself through UpdateDet. Any exception rolls it
                // back here, and ExitGracefuly always detaches pending inserts.
                SaveDet(transaction);
            }
            catch (Exception ex)
            {
                Util.MBoxErr("While saving detail " + ex.ToString());
                transaction.Rollback();
            }
            finally
            {
                ExitGracefuly();
            }

            DisplayDetails();
            txtRb.Focus();
            edtRoba.EditValue = "";
            Cfg.Instance.DirtyScreen(typeof(SKLPregled));
            txtKolAmb.Text = "0";
            txtKolPak.Text = "0";
            txtKol.Text = "";
            txtCijena.Text = "";
        }

        /// <summary>
        /// Rebuilds the grid from rec.SklDokDet ordered by RB, resolving Roba and position names
        /// with two lookups. Each line's IDRoba and IDSklPoz must exist in ctxRead, since the
        /// dictionaries are indexed directly.
        /// </summary>
        private void DisplayDetails()
        {
            List<int> idRoba = rec.SklDokDet.Select(x => x.IDRoba).Distinct().ToList();
            List<int> idPoz = rec.SklDokDet.Select(x => x.IDSklPoz).Distinct().ToList();
            Dictionary<int, Roba> robe = ctxRead.Roba.Where(x => idRoba.Contains(x.ID)).ToDictionary(x => x.ID);
            Dictionary<int, string> pozicije = ctxRead.SklPoz.Where(x => idPoz.Contains(x.ID)).ToDictionary(x => x.ID, x => x.Poz);

            gc.DataSource = rec.SklDokDet.OrderBy(x => x.RB).Select(x => new
            {
                x.RB,
                x.IDRoba,
                robe[x.IDRoba].IDENT,
                Roba = robe[x.IDRoba].Naziv,
                JM = Cfg.Instance.Cache.GetOzn("JM", robe[x.IDRoba].JM),
                IDVrsta = x.VRSTA,
                Vrsta = Cfg.Instance.Cache.GetOzn("VRSTA", x.VRSTA),
                IDPoz = x.IDSklPoz,
                Pozicija = pozicije[x.IDSklPoz],
                x.KolA,
                x.KolP,
                x.Kol,
                x.Cijena,
                x.Izn,
                x.PrimIzn,
                x.SecIzn
            }).ToList();

            gv.Columns["IDRoba"].Visible = false;
            gv.Columns["IDVrsta"].Visible = false;
            gv.Columns["IDPoz"].Visible = false;
            gv.Columns["Pozicija"].Visible = HasPozicije();
            gv.Columns["IDENT"].Caption = "Šifra";
            gv.Columns["KolA"].Caption = "Amb.";
            gv.Columns["KolP"].Caption = "Pak.";
            gv.Columns["Kol"].Caption = "Količina";
            gv.Columns["Izn"].Caption = "Iznos";
            gv.Columns["PrimIzn"].Caption = "Iznos " + Cfg.Instance.PrimValName;
            gv.Columns["SecIzn"].Caption = "Iznos " + Cfg.Instance.SecValName;
            DevEx.SetDecFormat(new List<string>() { "Kol", "Izn", "PrimIzn", "SecIzn" }, gv);
            DevEx.SetDecFormat(new List<string>() { "Cijena" }, gv, "N4");
            gc.RefreshDataSource();
            // Proposes the next RB, so a following WriteStavka inserts a new line unless a grid
            // row is copied first.
            txtRb.Text = (rec.SklDokDet.Count + 1).ToString();
        }

        /// <summary>
        /// Re-enables writing, detaches pending inserts and restores the cursor; WriteStavka's
        /// finally block always calls it.
        /// </summary>
        private void ExitGracefuly()
        {
            btnWrite.Enabled = true;
            ClearState();
            this.Cursor = Cursors.Default;
        }

        private bool Dojavljen()
        {
            return rec.SKL_IDOK == (int)SKL_IDOK.Dojavljeno;
        }

        /// <summary>
        /// True only when the document is Dojavljen, SKL_IZAL forbids negatives and Stanje is below
        /// zero. The Dojavljen check comes first, so zal may be null for documents not yet
        /// dojavljen.
        /// </summary>
        private bool ZalihaJeNegativna(SklZal zal)
        {
            if (!Dojavljen())
            {
                return false;
            }

            bool mozeU_Minus = Convert.ToBoolean(sklMod.SKL_IZAL);
            if (mozeU_Minus)
            {
                return false;
            }

            if (zal.Stanje < 0 && !mozeU_Minus)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Detaches every SklDokDet and SklZal that ctx still holds as Added, so a failed or
        /// abandoned attempt leaves no pending insert for the next SaveChanges.
        /// </summary>
        private void ClearState()
        {
            foreach (SklDokDet d in rec.SklDokDet.ToList())
            {
                if (ctx.Entry(d).State == EntityState.Added)
                {
                    ctx.Entry(d).State = EntityState.Detached;
                }
            }

            foreach (var z in ctx.ChangeTracker.Entries<SklZal>().ToList())
            {
                if (z.State == EntityState.Added)
                {
                    z.State = EntityState.Detached;
                }
            }
        }

        /// <summary>
        /// Builds or updates the line whose RB is in txtRb, copies Roba attributes, computes prices
        /// and amounts, then hands it to UpdateDet. detOld is read untracked so stock recalculation
        /// can see the stored quantities before this edit.
        /// </summary>
        private void SaveDet(DbContextTransaction trans)
        {
            ClearState();
            DbOp dbOp;

            Roba r = edtRob_.Rec as Roba;

            int rb = Convert.ToInt32(txtRb.Text);
            SklDokDet det = rec.SklDokDet.Where(x => x.RB == rb).FirstOrDefault();

            SklDokDet detOld = null;

            // An unknown RB always becomes an insert numbered Count after adding, e.g. with 3
            // lines and txtRb "7" the new line gets RB 4.
            if (det == null)
            {
                dbOp = DbOp.Insert;
                det = new SklDokDet();
                rec.SklDokDet.Add(det);
                rb = rec.SklDokDet.Count();
            }
            else
            {
                dbOp = DbOp.Update;

                detOld = ctx.SklDokDet.AsNoTracking().Where(x => x.ID == det.ID).FirstOrDefault();
            }

            det.IDSklDok = rec.ID;
            det.RB = rb;
            // The in/out direction comes from the helper for the header VS and this RB.
            det.SKL_UI = (int)sklHlp.Get_UI((VSDoc)rec.VS, rb);

            det.IDRoba = r.ID;

            if (HasPozicije())
            {
                det.IDSklPoz = Convert.ToInt32(lkpPoz.EditValue);
            }
            else
            {
                det.IDSklPoz = sklHlp.GetDefPozID();
            }

            det.IDRobaAmb = r.IDRobaAmb;
            det.IDRobaPak = r.IDRobaPak;
          
            det.IDKlas = r.IDKlas;

            det.BJTP = r.BJTP;
            det.TBJTP = r.TBJTP;

            det.VRSTA = Convert.ToInt32(lkpVrsta.EditValue);


            if (det.IDRobaAmb != null)
            {
                det.KolA = Convert.ToInt32(txtKolAmb.Text);
            }
            else
            {
                det.KolA = 0;
            }

            if (det.IDRobaPak != null)
            {
                det.KolP = Convert.ToInt32(txtKolPak.Text);
            }
            else
            {
                det.KolP = 0;
            }

            det.Kol = Convert.ToDecimal(txtKol.Text);
            det.Cijena = Convert.ToDecimal(txtCijena.Text);

            // Prices keep 4 decimals and amounts 2, rounding midpoints away from zero. Example:
            // Cijena 1.5 and TecValIzn 7.5345 give 11.30175, stored as 11.3018; with Kol 3,
            // PrimIzn is 33.9054, stored as 33.91.
            det.PrimCijena = Math.Round(det.Cijena * rec.TecValIzn, 4, MidpointRounding.AwayFromZero);


            // A zero secondary rate yields SecCijena 0 rather than a division error.
            if (rec.TecSecIzn != 0)
            {
                det.SecCijena = Math.Round(det.PrimCijena / rec.TecSecIzn, 4, MidpointRounding.AwayFromZero);
            }
            else
            {
                det.SecCijena = 0;
            }

            det.Izn = Math.Round((det.Kol * det.Cijena), 2, MidpointRounding.AwayFromZero);
            det.PrimIzn = Math.Round((det.Kol * det.PrimCijena), 2, MidpointRounding.AwayFromZero);
            det.SecIzn = Math.Round((det.Kol * det.SecCijena), 2, MidpointRounding.AwayFromZero);

            det.Neto = r.NETO;
            det.Bruto = r.BRUTO;
            det.Lit = r.LIT;

            det.SysTime = DateTime.Now;
            det.SysUser = Cfg.Instance.IDUsr;

            UpdateDet(trans, det, detOld, dbOp, rec.DatDokumenta);
        }

        /// <summary>
        /// Applies one line to stock: loads or creates the SklZal row and recalculates it only for
        /// Dojavljen documents. It rejects a negative balance, then updates the IDRobaAmb and
        /// IDRobaPak items. With skipCommit false it saves and commits; with true the caller
        /// commits once for all lines.
        /// </summary>
        private bool UpdateDet(DbContextTransaction trans, SklDokDet det, SklDokDet detOld, DbOp dbOp, DateTime dat, bool skipCommit = false)
        {
            CheckZal(det, Dojavljen());

            if (Dojavljen())
            {
                sklHlp.RecalcZal(det, detOld, dbOp, zal);
            }

            // On a negative balance the transaction is rolled back here before returning false.
            if (ZalihaJeNegativna(zal))
            {
                trans.Rollback();
                Util.MBoxErr("Za ovo skladište i robu " + lblRoba.Text + " nije dozvoljena negativna zaliha!");
                return false;
            }


            bool dozvoljenMinus = Convert.ToBoolean(sklMod.SKL_IZAL);

            // Called twice, first for the outer and then the inner packing item, each with its own
            // count; a false from either stops the update before any save.
            if (!sklHlp.UpdatePakAmb(dat, det.IDRobaAmb, det.KolA, (SKL_UI)det.SKL_UI, ctx, trans, dozvoljenMinus, det.RB, Convert.ToBoolean(sklMod.SKL_IAMB), Dojavljen(), sklInv, IDOrg))
            {
                return false;
            }


            if (!sklHlp.UpdatePakAmb(dat, det.IDRobaPak, det.KolP, (SKL_UI)det.SKL_UI, ctx, trans, dozvoljenMinus, det.RB, Convert.ToBoolean(sklMod.SKL_IAMB), Dojavljen(), sklInv, IDOrg))
            {
                return false;
            }


            if (!skipCommit)
            {
                ctx.SaveChanges();
                trans.Commit();
                UpdateScreenZal();
            }

            return true;
        }

        /// <summary>
        /// Shows only the number, without the "Stanje:" prefix that GetZaliha uses.
        /// </summary>
        private void UpdateScreenZal()
        {
            if (zal != null)
            {
                lblZal.Text = zal.Stanje.ToString("N2");
            }
        }

        private SklZal GetZal(SklDokDet det)
        {
            return ctx.SklZal.Where(x => x.IDSklInv == sklInv.ID &&
                                         x.IDRoba == det.IDRoba &&
                                         x.IDSklPoz == det.IDSklPoz &&
                                         x.VRSTA == det.VRSTA)
                                       .FirstOrDefault();
        }

        /// <summary>
        /// For Dojavljen documents a missing SklZal row is created through the helper. An existing
        /// row is reloaded, so recalculation starts from database values instead of the tracked
        /// copy.
        /// </summary>
        private void CheckZal(SklDokDet det, bool dojavljen)
        {
            zal = GetZal(det);

            if (dojavljen)
            {
                if (zal == null)
                {
                    zal = sklHlp.AddZal(ctx, det, sklInv, IDOrg);
                }
                else
                {
                    ctx.Entry(zal).Reload();
                }
            }
        }

        /// <summary>
        /// SKL_IPOZIC on sklMod decides whether positions are used; GetZaliha, SaveDet,
        /// DisplayDetails and CheckPoz all follow it.
        /// </summary>
        private bool HasPozicije()
        {
            return Convert.ToBoolean(sklMod.SKL_IPOZIC);
        }

        /// <summary>
        /// Paired with PostValidation: both engines are switched off before and back on after, in
        /// the opposite order of fields.
        /// </summary>
        public override void PreValidation()
        {
            val.ValidationSkipFlag = true;
            valDet.Disabled = true;
        }

        public override void PostValidation()
        {
            val.ValidationSkipFlag = false;
            valDet.Disabled = false;
        }

        /// <summary>
        /// Builds the header rule set: each party field uses a visibility-aware check, and lkpVS
        /// must not be empty. The detail rules are built last into valDet.
        /// </summary>
        public override void SetValidators()
        {
            //We need to validate on Leave mainly for button click reasons
            AutoValidate = AutoValidate.EnableAllowFocusChange;

            //this is the variable that stores all validators
            Dictionary<BaseEdit, List<ValItem>> sheet = new Dictionary<BaseEdit, List<ValItem>>();

            //this class holds all validation function that can be passed
            ValRules rule = new ValRules();

            //executes generic valid function with additional parameter
            sheet.Add(edtPrima,
                        new List<ValItem>() {
                            new ValItem(rule.CheckFunc, "", new ValParamObject(){
                                CustomFunc = new CustomValFuncDel2(valMax.CheckPartnerWithVisibility),
                                Param = new object[]{edtPrima_,edtPrima}
                            })
                });
            sheet.Add(edtPredaje,
                      new List<ValItem>() {
                            new ValItem(rule.CheckFunc, "", new ValParamObject(){
                                CustomFunc = new CustomValFuncDel2(valMax.CheckPartnerWithVisibility),
                                Param = new object[]{edtPredaje_,edtPredaje}
                            })
                });

            //executes generic valid function with additional parameter
            sheet.Add(lkpPredaje,
                       new List<ValItem>() {
                           new ValItem(rule.CheckFunc, "",new ValParamObject(){
                               CustomFunc = new CustomValFuncDel2(valMax.CheckLkpWithVisibility),
                               Param = new object[]{lkpPredaje}
                           })
                });

            //executes generic valid function with additional parameter
            sheet.Add(lkpPrima,
                 new List<ValItem>() {
                           new ValItem(rule.CheckFunc, "",new ValParamObject(){
                               CustomFunc = new CustomValFuncDel2(valMax.CheckLkpWithVisibility),
                               Param = new object[]{lkpPrima}
                           })
                });

            sheet.Add(lkpVS, new List<ValItem>() { new ValItem(rule.LkpNotNull, "") });

            val = new ValidationEngine(this, sheet);
            SetValidatorsForDetails();
        }

        bool LkpPrimaVisible()
        {
            return lkpPrima.Visible;
        }

        bool LkpPredajeVisible()
        {
            return lkpPredaje.Visible;
        }

        public void SetValidatorsForDetails()
        {
            Dictionary<BaseEdit, List<ValItem>> sheet = new Dictionary<BaseEdit, List<ValItem>>();
            ValRules rule = new ValRules();

            sheet.Add(txtKol, new List<ValItem>() { new ValItem(rule.IsDecimal, "", null) });
            sheet.Add(txtKolAmb, new List<ValItem>() { new ValItem(rule.IsDecimalWithVisibility, "", null) });
            sheet.Add(txtKolPak, new List<ValItem>() { new ValItem(rule.IsDecimalWithVisibility, "", null) });
            sheet.Add(txtCijena, new List<ValItem>() { new ValItem(rule.IsDecimal, "", null) });
            sheet.Add(lkpVrsta, new List<ValItem>() { new ValItem(rule.LkpNotNull, "") });
            // The position rule calls CheckPoz, which is satisfied when positions are disabled or
            // a position is chosen.
            sheet.Add(lkpPoz, new List<ValItem>() { new ValItem(rule.LkpNotNull, "", new ValParamObject()
                                                                                    {
                                                                                        CheckAndSkipFromFormFunc = new AdditionalCheckFromForm(CheckPoz),
                                                                                        Param = new object[]{}
                                                                                    }) });
            sheet.Add(edtRoba, new List<ValItem>() { new ValItem(rule.CheckFunc, "",
                new ValParamObject()
                {
                    CustomFunc = new CustomValFuncDel2(valMax.CheckRoba),
                    Param = new object[] { edtRob_ }
                })
            });
            

            // Replaces the empty engine created at field declaration, so detail rules exist only
            // after SetValidators has run.
            valDet = new ValidationEngine(this, sheet);
        }

        private bool CheckPoz()
        {
            if (!HasPozicije())
            {
                return true;
            }

            if (lkpPoz.EditValue != null)
            {
                return true;
            }

            return false;
        }

        private void LoadToolbox()
        {
            ImageList images = Cfg.Instance.ButtonImages;

            barMy.Images = images;
            btnStvDel.ImageIndex = images.Images.IndexOfKey("del");
            btnDojava.ImageIndex = images.Images.IndexOfKey("accept");
        }

        /// <summary>
        /// Green with the Dojava button hidden once Dojavljen, red otherwise; the text comes from
        /// the cached SKL_IDOK codes.
        /// </summary>
        private void ShowDojava()
        {
            lblIDOK.ForeColor = Color.White;
            if (rec.SKL_IDOK == (int)SKL_IDOK.Dojavljeno)
            {
                lblIDOK.BackColor = Color.Green;
                btnDojava.Visibility = BarItemVisibility.Never;
            }
            else
            {
                lblIDOK.BackColor = Color.Red;
            }

            lblIDOK.Text = Cfg.Instance.Cache.GetOzn("SKL_IDOK", rec.SKL_IDOK);
        }

        /// <summary>
        /// Fills the line editors from the focused row's display texts, including RB, so
        /// WriteStavka then updates that line. valMax.GetRoba loads the Roba into its holder. Any
        /// failure is shown as a message and leaves the editors partly filled.
        /// </summary>
        private void CopyGridRow()
        {
            try
            {

                txtRb.Text = gv.GetFocusedRowCellDisplayText("RB");
                edtRoba.Text = gv.GetFocusedRowCellDisplayText("IDENT");
                valMax.GetRoba(new ValParamObject()
                {
                    Val = Convert.ToInt32(gv.GetFocusedRowCellDisplayText("IDRoba")),
                    Param = new object[] { edtRob_ }
                });
                lkpVrsta.EditValue = gv.GetFocusedRowCellDisplayText("IDVrsta");

                if (HasPozicije())
                {
                    lkpPoz.EditValue = gv.GetFocusedRowCellDisplayText("IDPoz");
                }

                txtKolAmb.Text = gv.GetFocusedRowCellDisplayText("KolA");
                txtKolPak.Text = gv.GetFocusedRowCellDisplayText("KolP");
                txtKol.Text = gv.GetFocusedRowCellDisplayText("Kol");
                txtCijena.Text = gv.GetFocusedRowCellDisplayText("Cijena");
            }
            catch (Exception ex)
            {
                Util.MBoxErr("Ne mogu kopirati redak:" + ex.Message);
            }
        }

        /// <summary>
        /// Posts the whole document: it checks the header, sets Dojavljen and runs SaveRecord. It
        /// then applies every line through UpdateDet with skipCommit true, so the header and all
        /// stock changes are saved and committed together.
        /// </summary>
        private void Dojavi()
        {
            // The detail rules are turned off so ValidateChildren checks only header fields; they
            // are turned back on only after a successful post.
            valDet.Disabled = true;
            if (!ValidateChildren())
            {
                return;
            }

            if (Dojavljen())
            {
                Util.MBoxErr("Dokument je već dojavljen!");
                return;
            }

            // Pending inserts from a previous failed line write are detached so they are not
            // committed with this post.
            ClearState();
            this.Cursor = Cursors.WaitCursor;
            var trans = ctx.Database.BeginTransaction();
            btnDojava.Enabled = false;
            bool dojavljen = false;

            try
            {
                // Set before SaveRecord so the header is saved with the new status and UpdateDet
                // sees Dojavljen() as true; every failure path and the finally block return it to
                // Nedojavljeno.
                rec.SKL_IDOK = (int)SKL_IDOK.Dojavljeno;
                if (!SaveRecord())
                {
                    rec.SKL_IDOK = (int)SKL_IDOK.Nedojavljeno;
                    trans.Rollback();
                    ClearState();
                    this.Cursor = Cursors.Default;
                    return;
                }

                foreach (SklDokDet d in rec.SklDokDet.ToList())
                {
                    d.SKL_UI = (int)sklHlp.Get_UI((VSDoc)rec.VS, d.RB);
                    // A false here has already rolled back a negative-balance case inside
                    // UpdateDet; the loop stops at the first failing line.
                    if (!UpdateDet(trans, d, null, DbOp.Insert, rec.DatDokumenta, true))
                    {
                        this.Cursor = Cursors.Default;
                        ClearState();
                        return;
                    }
                }

                ctx.SaveChanges();
                trans.Commit();
                dojavljen = true;
                btnDojava.Visibility = BarItemVisibility.Never;
                EditMode = FormEditMode.Edit;
                valDet.Disabled = false;
                this.Cursor = Cursors.Default;
                ShowDojava();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                trans.Rollback();
                Util.MBoxErr(ex.ToString());
            }
            finally
            {
                if (!dojavljen)
                {
                    rec.SKL_IDOK = (int)SKL_IDOK.Nedojavljeno;
                }

                btnDojava.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes the focused line and renumbers the rest from 1 in RB order, so RB stays a
        /// gap-free sequence. It then reverses its stock effect through UpdateDet, which commits on
        /// success.
        /// </summary>
        private void DelStavka()
        {
            if(!DevEx.IsEligible(FormEditMode.Edit, gv))
            {
                MessageBox.Show("Morate izabrati stavku!");
                return;
            }

            DbContextTransaction trans = ctx.Database.BeginTransaction();
            int rb = Convert.ToInt32(gv.GetFocusedRowCellValue("RB"));
            btnStvDel.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                SklDokDet det = rec.SklDokDet.Where(x => x.RB == rb).FirstOrDefault();
                ctx.SklDokDet.Remove(det);

                int i = 1;
                foreach (SklDokDet d in rec.SklDokDet.OrderBy(x => x.RB).ToList())
                {
                    d.RB = i++;
                }

                // The removed entity is still passed so UpdateDet can reverse its quantity with
                // DbOp.Delete; on failure the modified and deleted entries are reloaded from the
                // database.
                if (!UpdateDet(trans, det, null, DbOp.Delete, rec.DatDokumenta))
                {
                    // zaliha nije dopustila brisanje: stavka i redni brojevi ostaju kakvi su u bazi
                    ClearState();
                    foreach (var entry in ctx.ChangeTracker.Entries().Where(x => x.State == EntityState.Modified || x.State == EntityState.Deleted).ToList())
                    {
                        entry.Reload();
                    }
                }
                UpdateScreenZal();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                this.Cursor = Cursors.Default;
                Util.MBoxErr(ex.Message);
            }
            finally
            {
                btnStvDel.Enabled = true;
                this.Cursor = Cursors.Default;
            }
            DisplayDetails();
            edtRoba.Focus();

            Cfg.Instance.DirtyScreen(typeof(SKLPregled));
        }

        /// <summary>
        /// Hosts the barMy toolbar in the standalone dock control placed on the form.
        /// </summary>
        private void AssignStandaloneDockCtrl()
        {
            barMy.DockControls.Add(standaloneBarDockControl1);
        }
    }
}
