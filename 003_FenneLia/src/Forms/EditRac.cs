/*
 * Edits one invoice or, when RacunMode is Ponuda, one offer: partners, dates, currency and payment
 * fields sit above a grid of lines that are typed into the row of editors between them. The
 * constructor creates the extra toolbar items and wires events. The overridden hooks InitEditors,
 * LoadRecord, SetValidators, SaveRecord and PostSave move values between the editors and the
 * shared Rac entity rec. InitEditors must run before LoadRecord and SetValidators, because both
 * use the EditButtonHolder fields it creates. SetValidators binds methods of valMax, which
 * LoadRecord creates, so LoadRecord must run before it. A save copies the header into rec,
 * enforces the date, cash-limit and fiscal rules, and then Fiskaliziraj commits the context and,
 * depending on configuration options, calls the SK, KPI and VAT transfer classes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenneLia.Model;
using DevExpress.XtraEditors;
using MK.Utility;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Validation;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Forms.Helper;
using System.Data.Entity;
using FenneLia.Helper;
using FenneLia.Reports;
using FenneLia.Processors;

namespace FenneLia.Forms
{
  public partial class EditRac : XtraFormEditable
  {
    #region Public fields & enums
    /// <summary>
    /// Every later branch reads this (EditRac_Load, InitEditors, LoadRecord, ShowBrRac, SaveRecord,
    /// CheckDates, CheckFiskalStatus), so the caller must set it before the form loads.
    /// </summary>
    public enum RacMode { Racun, Ponuda }
    public RacMode RacunMode = RacMode.Racun;
    /// <summary>
    /// Chooses whether Over_1000_EUR_Message produces a blocking error text or a yes/no question
    /// text.
    /// </summary>
    public enum Over_10000_EUR { Error, JustWarning };
    /// <summary>
    /// SaveRecord compares Math.Abs(rec.PrimRac) against this with &gt;=, so an amount of exactly
    /// 10000 already counts as over the limit, and a storno of -12000 counts as 12000.
    /// </summary>
    public static readonly decimal MAX_10000_EUR = 10000M;

    #endregion

    #region Private fields

    /// <summary>
    /// Covers only the line-entry editors (quantity, item, line discount), so WriteStavka can check
    /// a line without validating the header. SetValidatorsForDetails replaces this instance, and
    /// PreValidation disables it while the whole form is validated.
    /// </summary>
    private ValidationEngine valDet = new ValidationEngine();
    /// <summary>
    /// Created in LoadRecord with ctx; its CheckPartner, CheckRoba and DatIspGTDatPla methods are
    /// bound into the rules built by SetValidators, so LoadRecord has to run first.
    /// </summary>
    private FenneLiaVal valMax;

    /// <summary>
    /// Only handed to the RacHelper constructor; the form itself never reads it afterwards.
    /// </summary>
    private List<ModelLocal.RacDetDisp> data = new List<ModelLocal.RacDetDisp>();
    private Cjenik cf = new Cjenik();
    private RacHelper rh;
    /// <summary>
    /// True only while BtnPreview_ItemClick saves, so PostSave skips fiscalization for a preview
    /// save; the finally block resets it even when the save or report throws.
    /// </summary>
    private bool isPreview;
    /// <summary>
    /// Set around the loop in ChangeDatumDospijeca, because each AddDays assignment there raises
    /// dtDospijece.DateTimeChanged, which calls back into that same method.
    /// </summary>
    private bool inDospijeceChange = false; // Radimo kad se mijenja automatski datum dospijeće - uhici beskonačnu petlju

    /// <summary>
    /// Used only for new invoices, by FiskalInit in LoadRecord; an existing invoice takes its
    /// premises and POS device from rec.IDPProstor and rec.IDBlagajna instead.
    /// </summary>
    public int IDPProstor;
    public int IDBlagajna;    // Fis. Broj POS uređaja

    /// <summary>
    /// Starts true so the date and currency handlers ignore the change events raised while
    /// InitEditors and LoadRecord fill the editors. LoadRecord clears it just before ShowBrRac.
    /// </summary>
    bool inInit = true;
    /// <summary>
    /// Raised while GetKatPar writes a due date taken from the price list, so ChangeDatumDospijeca
    /// neither asks about weekends nor shifts that date.
    /// </summary>
    bool inGetKatPar = false;
    /// <summary>
    /// When true, pressing Enter in the item editor writes the line at once with quantity 1.
    /// EditRac_Load sets the starting value from the PR_BrziUpisStavke setting, and later the
    /// toolbar check box changes it.
    /// </summary>
    bool fastEntry = true;
    /// <summary>
    /// EditRac_KeyDown stores every key here. EdtRoba_LostFocus reads it to see that focus left
    /// because of Enter, and resets it to Keys.X after a fast write so the next focus loss does not
    /// write the line a second time.
    /// </summary>
    Keys lastKeyPressed;

    /// <summary>
    /// These four toolbar items are built in AddBarButton, not in InitializeComponent, and
    /// SetEvents subscribes to them, so AddBarButton must run first.
    /// </summary>
    private BarSubItem btnOptions;
    private BarCheckItem btnAdvanced;
    private BarButtonItem btnPreview;
    private BarButtonItem btnSlikaPartnera;
    /// <summary>
    /// Each holder pairs a button editor with its name label and search source; the current choice
    /// is read through Rec (the entity) and IDRec. InitEditors creates the holders.
    /// </summary>
    private EditButtonHolder edtParIsporuka_;
    private EditButtonHolder edtParRacun_;
    private EditButtonHolder edtRob_;
    /// <summary>
    /// The original Left of btnWrite, taken in EditRac_Load before AdvancedMode can move the button
    /// next to the quantity field, so that advanced mode can put it back.
    /// </summary>
    private int btnWriteLeft;

    /// <summary>
    /// A new entity until LoadRecord replaces it with ctx.Rac.Find(IDRec) in edit mode; SaveRecord
    /// adds it to ctx only for new documents.
    /// </summary>
    private Rac rec = new Rac();
    #endregion

    #region Constructor
    /// <summary>
    /// Order matters here: AddBarButton creates btnAdvanced, btnPreview and btnSlikaPartnera before
    /// SetEvents subscribes to their ItemClick events, which would fail on null items.
    /// </summary>
    public EditRac()
    {
      InitializeComponent();
      AddBarButton();
      AssignStandaloneDockCtrl();
      SetEvents();
      rh = new RacHelper(gc, gv, ctx, data);
    }
    #endregion

    #region Events
    private void SetEvents()
    {
      this.Load += new EventHandler(EditRac_Load);
      dtDospijece.DateTimeChanged += new EventHandler(dtDospijeće_DateTimeChanged);
      dtIsporuka.DateTimeChanged += new EventHandler(DtIsporuka_DateTimeChanged);
      lkpVAL.EditValueChanged += new EventHandler(lkpVAL_EditValueChanged);
      dtIzrada.DateTimeChanged += new EventHandler(DtIzrada_DateTimeChanged);
      txtRok.Validated += new EventHandler(txtRok_Validated);
      edtRoba.Validated += new EventHandler(edtRoba_Validated);
      // Item entry reacts to Validated for the price lookup and to LostFocus for the fast write,
      // so both handlers run when the user leaves edtRoba.
      edtRoba.LostFocus += EdtRoba_LostFocus;
      edtParIsporuka.Validated += new EventHandler(edtParIsporuka_Validated);
      edtParRacun.Validated += new EventHandler(EdtParRacun_Validated);
      chkFastEntry.EditValueChanged += new EventHandler(ChkFastEntry_EditValueChanged);
      gv.RowCellStyle += new RowCellStyleEventHandler(gv_RowCellStyle);
      gv.Click += new EventHandler(gv_Click);
      gv.KeyDown += new KeyEventHandler(gv_KeyDown);
      gv.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(gv_ValidatingEditor);
      gv.ShownEditor += new EventHandler(gv_ShownEditor);
      // The form-level KeyDown records every key and handles Enter in the write button, the global
      // discount box and the line-number box.
      KeyDown += new KeyEventHandler(EditRac_KeyDown);
      FormClosed += new FormClosedEventHandler(EditRac_FormClosed);
      btnWrite.Click += new EventHandler(btnWrite_Click);
      barBtnDel.ItemClick += new ItemClickEventHandler(barBtnDel_ItemClick);
      barBtnUp.ItemClick += new ItemClickEventHandler(barBtnUp_ItemClick);
      barBtnDown.ItemClick += new ItemClickEventHandler(barBtnDown_ItemClick);
      barBtnNapomena.ItemClick += new ItemClickEventHandler(barBtnNapomena_ItemClick);
      btnAdvanced.ItemClick += new ItemClickEventHandler(btnAdvanced_ItemClick);
      btnPreview.ItemClick += new ItemClickEventHandler(BtnPreview_ItemClick);
      btnSlikaPartnera.ItemClick += new ItemClickEventHandler(BtnSlikaPartnera_ItemClick);
      btnAddComment.Click += new EventHandler(BtnAddComment_Click);
    }

    /// <summary>
    /// Writes the line only when focus left the item editor because of Enter in fast-entry mode.
    /// FastWrite reads the price and quantity that edtRoba_Validated fills in, and writes nothing
    /// if they do not parse or the price is 0. Focus then returns to edtRoba for the next item.
    /// </summary>
    private void EdtRoba_LostFocus(object sender, EventArgs e)
    {
      if (fastEntry && lastKeyPressed == Keys.Return)
      {
        FastWrite();
        lastKeyPressed = Keys.X;
        edtRoba.Focus();
      }
    }

    private void ChkFastEntry_EditValueChanged(object sender, EventArgs e)
    {
      // Convert.ToBoolean turns a null EditValue into false, so an unset check box turns fast
      // entry off.
      fastEntry = Convert.ToBoolean(chkFastEntry.EditValue);

    }
    /// <summary>
    /// Walks up the Parent chain one control at a time and returns the first Form it finds, the
    /// control itself if it is a Form, or null at the top.
    /// </summary>
    private Form GetParentForm(Control parent)
    {
      if (parent as Form != null)
        return (Form) parent;
      else if (parent != null)
        return GetParentForm(parent.Parent);
      else
        return null;
    }

    private void EditRac_FormClosed(object sender, FormClosedEventArgs e)
    {
      // The key is the full type name, the same key EditRac_Load uses to restore the layout, so
      // both must stay identical for the grid layout to persist.
      DevEx.SaveLayout(gv, this.GetType().ToString());
    }

    private void BtnAddComment_Click(object sender, EventArgs e)
    {
      Cursor = Cursors.WaitCursor;
      FindForm dialog = new FindForm();
      // Od and Do are both 6, so the search returns only one category of messages.
      SrcPoruka s = new SrcPoruka() { Od = 6, Do = 6 };  // Cmb. za uvjetne poruke = 6
      dialog.DataClass = s;
      dialog.MainForm = this;
      dialog.ShowDialog();
      // On accept, the chosen message's Poruka1 text goes into the note at the caret position. Any
      // selected text is kept, because SelectionLength is set to 0 first.
      if (!dialog.Canceled)
      {
        int IDPoruka = Convert.ToInt32(dialog.Row["ID"]);
        var message = dialog.Row["Poruka1"];

        memNapomena.SelectionLength = 0;
        // A separating space is added only when the note already has text that does not end in a
        // line break. For example, "Paid" followed by a message gives "Paid message", while an
        // empty note or one ending in CRLF gets no space.
        string blank = "";
        if (memNapomena.Text.Length > 0 && !memNapomena.Text.EndsWith("\r\n"))
          blank = " ";

        memNapomena.SelectedText = blank + message;
      }
    }

    private void BtnSlikaPartnera_ItemClick(object sender, ItemClickEventArgs e)
    {
      SlikaPartnera partnerSlika = new SlikaPartnera();
      // Looks up the billing partner by its code as typed in edtParRacun; only the first match is
      // used.
      var pp = ctxRead.Partner.Where(x => x.SIFF == edtParRacun.Text).FirstOrDefault();

      if (pp != null)
      {
        partnerSlika.IDPartner = pp.ID;
        partnerSlika.ShowDialog();
      }
      else
      {
        Util.MBoxErr("Nema partnera sa šifrom " + edtParRacun.Text + " !");
      }
    }

    private void DtIzrada_DateTimeChanged(object sender, EventArgs e)
    {
      // When the chosen creation date is today, the current time of day is attached. For example,
      // picking today at midnight becomes today at 14:05:09, while other days keep the time the
      // editor gives them.
      if (this.dtIzrada.DateTime.Date == System.DateTime.Now.Date)
      {
        TimeSpan ts = new TimeSpan(System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
        dtIzrada.DateTime = dtIzrada.DateTime.Date + ts;
      }
    }

    private void BtnPreview_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The flag makes PostSave skip fiscalization for this save.
      isPreview = true;
      try
      {
        if (Save(false))
        {
          // After a successful save the number is locked and the form switches to Edit mode, so a
          // later save neither adds rec to ctx again nor calls FiskSave, both of which SaveRecord
          // does only in New mode.
          Util.SetControlReadOnly(txtBrRac);
          this.EditMode = FormEditMode.Edit;
          string fileName = "";
          ReportSources reportSources = new ReportSources();
          // Renders rec as a PDF report for its own ID, choosing the document type from rec.VS.
          reportSources.Racun(new List<int>() { rec.ID }, Enums.ReportOutput.Report, ref fileName, (Enums.VSDoc)rec.VS, Enums.ReportType.PDF);
        }
      }
      catch (Exception ex)
      {
        Util.DisplayError(ex, "Preview računa", Module);
      }
      finally
      {
        isPreview = false;
      }

    }

    private void DisplayTipPdv()
    {
      // FirstOrDefault(...).Name requires rec.TIPPDV to exist in the cached TIPPDV list; a missing
      // entry makes the null result throw.
      lblTipRacunaPDV.Text = Cfg.Instance.Cache.Ozn["TIPPDV"].FirstOrDefault(x => x.ID == rec.TIPPDV).Name;
    }

    private void EdtParRacun_Validated(object sender, EventArgs e)
    {
      // Ignored during a save, so that loading partners while saving does not reset payment terms.
      if (InSave)
        return;
      // Does nothing unless the holder resolved the typed code to a Partner. Otherwise it applies
      // the partner's terms, then lists any partner messages.
      var p = edtParRacun_.Rec as Partner;
      if (p == null)
        return;
      Partner_Racun(p);
      GetPoruka(p.ID);
    }
    private void Partner_Racun(FenneLia.Model.Partner p)
    {
      // The partner's RACPOR value is copied onto rec at once. SaveRecord later overwrites it with
      // the delivery partner's value.
      rec.RACPOR = p.RACPOR;
      FenneLia.Model.Drz d = ctxRead.Drz.Find(p.IDDrz);
      if (d != null)
      {
        // A country without a currency only produces a warning; GetKatPar still runs after it.
        if (!d.IDVal.HasValue)
          Util.MBoxErr("Za državu " + d.Naziv + " nije definirana pripadna valuta!");
      }
      GetKatPar();
    }
    private void edtParIsporuka_Validated(object sender, EventArgs e)
    {
      if (InSave)
        return;
      var p = edtParIsporuka_.Rec as Partner;

      // The billing partner is filled in only while edtParRacun is empty, so a billing partner
      // chosen by hand is never overwritten. A delivery partner that has IDPartner_Korp bills to
      // that linked partner; otherwise it bills to itself.
      if (p.IDPartner_Korp.HasValue)
      {
        Partner pKorp = ctxRead.Partner.Find(p.IDPartner_Korp);
        if (pKorp != null)
        {
          if (edtParRacun.Text.Length == 0)
          {
            edtParRacun.Text = pKorp.SIFF;
            valMax.GetPartner(new ValParamObject() { Val = pKorp.ID, Param = new object[] { edtParRacun_ } });
            Partner_Racun(pKorp);
          }
        }
      }
      else
      {
        if (edtParRacun.Text.Length == 0)
        {
          edtParRacun.Text = edtParIsporuka.Text;
          valMax.GetPartner(new ValParamObject() { Val = p.ID, Param = new object[] { edtParRacun_ } });
          Partner_Racun(p);
        }
      }
    }
    /// <summary>
    /// Does nothing while ValidationSkipFlag is set, which PreValidation does during a save.
    /// lkpVAL.EditValue must hold an int, as SetDefaults and LoadRecord ensure, because it is
    /// unboxed directly.
    /// </summary>
    private void GetKatPar()
    {
      if (val.ValidationSkipFlag)
        return;
      inGetKatPar = true;
      var p = edtParRacun_.Rec as Partner;
      DateTime dI = Util.NullifyDate(dtIsporuka.DateTime);

      // Looks up the billing partner's terms by delivery date, with no item ID.
      CjenikResult r = cf.Find(ctxRead, dI, p.ID, null, (int)lkpVAL.EditValue);
      if (r.FoundKat)
      {
        // The due date is counted from the creation date plus the term in days, and txtRok is then
        // recomputed by Rok() against the delivery date, so the two numbers can differ when
        // delivery and creation dates differ.
        dtDospijece.DateTime = dtIzrada.DateTime.AddDays(r.Kat.Rok);
        lkpKasa.EditValue = r.Kat.IDKasa;
        txtRok.Text = Rok().ToString();
        lkpVAL.EditValue = r.Kat.IDVal;
      }

      if (r.FoundKatPartner)
      {
        string errString = "";
        rec.IKASA = r.KatPartner.IKASA;
        // Either partner-level flag equal to 1 clears the cassa sconto selection.
        if (rec.IKASA == 1)
        {
          lkpKasa.EditValue = null;
          errString = "Partner ima poseban cjenik po kojem se ne odobrava cassa sconto!";
        }
        if (r.KatPartner.IUCE == 1)
        {
          lkpKasa.EditValue = null;
          errString += (errString.Length == 0 ? "" : "\r\n") + "Partner ima poseban cjenik po kojem se ne račun rabat!";
        }
        errString += (errString.Length == 0 ? "" : "\r\n");

        // The payment method comes from the partner-specific entry whenever there is one.
        lkpNP.EditValue = r.KatPartner.NP;
      }
      inGetKatPar = false;
    }

    private void FindCijena()
    {
      if (val.ValidationSkipFlag)
        return;

      // Prices are looked up for the delivery partner, unlike GetKatPar, which uses the billing
      // partner. With no delivery partner chosen the user is sent back to that field.
      var artikl = edtRob_.Rec as Roba;
      var partner = edtParIsporuka_.Rec as Partner;

      if (partner == null)
      {
        Util.MBoxErr("Prije odabira robe morate unijeti partnera!");
        edtParIsporuka.Focus();
        return;
      }
      DateTime dI = Util.NullifyDate(dtIsporuka.DateTime);
      CjenikResult r = cf.Find(ctxRead, dI, partner.ID, artikl.ID, (int)lkpVAL.EditValue);
      // When no price is found, price and discount become 0 and the hidden tax label is emptied,
      // so FastWrite refuses to write the line until a price is typed.
      if (!r.FoundUvj)
      {
        rh.FoundKatPartner = null;
        MessageBox.Show("Ne mogu naći cijenu za robu za datum izrade računa!",
          "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
        txtCij.Text = "0";
        txtRabDet.Text = "0";
        lblPorezDet.Text = "";
      }
      else
      {
        rh.FoundUvj = r.Uvj;
        rh.FoundKatPartner = r.KatPartner;
        txtCij.Text = r.Uvj.Cijena.ToString();
        txtRabDet.Text = r.Uvj.RabatPosto.ToString();
        // The hidden label carries the tax ID from the lookup to rh.AddStavka, which receives the
        // label itself.
        lblPorezDet.Text = r.Uvj.IDPorezDet.ToString();
        // A partner-specific entry with IUCE equal to 1 forces the line discount to 0 even though
        // the price list has one.
        if (r.KatPartner != null && r.KatPartner.IUCE == 1)
          txtRabDet.Text = "0";
      }
    }
    private void btnAdvanced_ItemClick(object sender, ItemClickEventArgs e)
    {
      AdvancedMode(btnAdvanced.Down);
    }
    /// <summary>
    /// Shows or hides the billing partner and the price and discount editors together. In simple
    /// mode btnWrite moves to the left edge of the hidden price box to fill the gap; in advanced
    /// mode it goes back to the position saved in btnWriteLeft.
    /// </summary>
    private void AdvancedMode(bool state)
    {
      lbIRacun.Visible = state;
      edtParRacun.Visible = state;
      lblParRacun.Visible = state;
      txtCij.Visible = state;
      txtRabDet.Visible = state;
      lbCij.Visible = state;
      lbRabDet.Visible = state;
      if (state)
      {
        btnWrite.Left = btnWriteLeft;
        btnWriteLeft = btnWrite.Left;
      }
      else
        btnWrite.Left = txtCij.Left;
    }
    private void btnWrite_Click(object sender, EventArgs e)
    {
      WriteStavka();
    }
    private void WriteStavka()
    {
      // Only the line editors are validated here; the header rules run at save.
      if (!valDet.PerformValidation())
        return;
      Roba r = edtRob_.Rec as Roba;
      // The typed line number is read before rh.AddStavka, which receives txtRb itself, so focus
      // can return to the line that was just written.
      int rb = 0;
      int.TryParse(txtRb.Text, out rb);
      rh.AddStavka(r, rec, txtKol, txtCij, txtRabDet, txtRb, lblPorezDet, txtNapomenaStavka);
      ClearRow();
      RenderDetails();

      // If a row with that Rbr exists, it is focused. Otherwise (for example, unparseable text
      // gives rb 0 and no row has Rbr 0) the last row is shown and focused.
      int idx = gv.LocateByValue("Rbr", rb);
      if (idx >= 0)
        gv.FocusedRowHandle = idx;
      else
      {
        gv.MakeRowVisible(gv.RowCount - 1);
        gv.FocusedRowHandle = gv.RowCount - 1;
      }
      txtRb.Focus();
    }
    private void barBtnNapomena_ItemClick(object sender, ItemClickEventArgs e)
    {

    }

    private void barBtnDown_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Moving down is ignored on the last row, and moving up on the first row or when no row is
      // focused (handle -1 is below 1).
      if (gv.FocusedRowHandle >= gv.RowCount - 1)
        return;
      rh.MoveRow(rec, Enums.Move.Down);
    }

    private void barBtnUp_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (gv.FocusedRowHandle < 1)
        return;
      rh.MoveRow(rec, Enums.Move.Up);
    }

    private void barBtnDel_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (gv.FocusedRowHandle < 0)
        return;
      // The focused row handle is used as an index into rec.RacDet, which relies on the grid
      // showing lines in the same order as the collection, as LoadRecord's sort by Rbr sets up.
      FenneLia.Model.RacDet rd = rec.RacDet[gv.FocusedRowHandle];
      // Lines not yet stored (Added or Detached) are simply dropped from the collection, while
      // stored lines are removed through ctx.RacDet so the next save deletes them.
      if (ctx.Entry(rd).State == EntityState.Added || ctx.Entry(rd).State == EntityState.Detached)
        rec.RacDet.Remove(rd);
      else
        ctx.RacDet.Remove(rd);
      RenderDetails();
    }
    private void gv_ShownEditor(object sender, EventArgs e)
    {
      // Opening any cell editor also copies that row into the line editors above the grid.
      CopyRow(gv.FocusedRowHandle);
    }

    private void edtRoba_Validated(object sender, EventArgs e)
    {
      // Empty item values are skipped so the price lookup runs only for a chosen item.
      if (edtRoba.EditValue == null)
        return;
      if (edtRoba.EditValue.ToString() == "")
        return;
      FindCijena();
      // Fast entry presets quantity 1 and clears the line note, so the Enter that follows writes a
      // clean line.
      if (fastEntry)
      {
        txtKol.Text = "1";
        txtNapomenaStavka.Text = "";
      }

    }

    private void FastWrite()
    {
      // The quantity must parse as an int, so a quantity such as "1,5" blocks the fast write and
      // the user must press Upis. A price of 0 or unparseable text also blocks it.
      int n = 0;
      if (!int.TryParse(txtKol.Text, out n))
        return;

      decimal m = 0;
      if (!decimal.TryParse(txtCij.Text, out m))
        return;
      if (m == 0)
        return;
      // PerformClick goes through btnWrite_Click to WriteStavka, so the line validation still
      // applies.
      btnWrite.PerformClick();
      txtKol.Text = "1";
    }
    private void gv_Click(object sender, EventArgs e)
    {
      // A negative handle means no data row is focused.
      if (gv.FocusedRowHandle < 0)
        return;
      CopyRow(gv.FocusedRowHandle);
    }

    #endregion

    #region Features
    private void gc_Click(object sender, EventArgs e)
    {

    }

    private void EditRac_KeyDown(object sender, KeyEventArgs e)
    {

      // Recorded before anything else so EdtRoba_LostFocus sees the key even when this handler
      // returns early.
      lastKeyPressed = e.KeyCode;

      // While the grid has focus, keys are left to the grid and gv_KeyDown, except on a read-only
      // document, where F8 saves a screenshot and handling continues.
      if (gc.IsFocused)
      {
        if (lblReadOnly.Visible)
        {
          if (e.KeyCode == Keys.F8)
            Util.SaveScreenshootFromGraphics(this, Module, "readonly");
        }
        else
          return;
      }
      if (ActiveControl == btnWrite && e.KeyCode == Keys.Return)
      {

        WriteStavka();
        // Marked handled so the Enter is not processed further after the line is written.
        e.Handled = true;
      }
      // Enter in the global discount box applies a percentage to the whole document. Non-numbers
      // and values outside 0 to 99 are rejected: 99 is accepted, 99.5 is not. After a non-number,
      // focus moves to txtRabAll.
      if (txtRabAllPer.IsEditorActive && e.KeyCode == Keys.Return)
      {
        decimal r;
        if (!decimal.TryParse(txtRabAllPer.Text, out r))
        {
          txtRabAll.Focus();
          MessageBox.Show("Morate upisati broj", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        if (r < 0 || r > 99)
        {
          MessageBox.Show("Dozvoljen je raspon od 0 do 99", "Pozor", MessageBoxButtons.OK,
          MessageBoxIcon.Error);
          return;
        }

        rh.ApplyGlobalRabat(rec, r);
        e.Handled = true;
        RenderDetails();
        return;
      }
      // Enter in the line-number box loads an existing line. A row handle above 0 from
      // LocateByValue is copied into the editors; otherwise, including -1 for no match, the
      // editors are cleared for a new line.
      if (txtRb.IsEditorActive && e.KeyCode == Keys.Return)
      {
        int rb = 0;
        int.TryParse(txtRb.Text, out rb);
        int idx = gv.LocateByValue("Rbr", rb);
        if (idx > 0)
          CopyRow(idx);
        else
          ClearRow();
      }
      ProcessKeyHandlers(sender, e);

    }

    public override void AttachKeyHandlers()
    {
    }

    private void gv_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
      List<string> cNames = new List<string>()
      {
        "Kol",
        "Cijena",
        "RabPosto",
        "RabIznos"
      };
      if (cNames.Any(x => x == e.Column.FieldName))
        return;
    }

    private void gv_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
      List<string> cNames = new List<string>()
      {
        "Kol",
        "Cijena",
        "RabPosto",
        "RabIznos",
        "Napomena"
      };
      // Only the edited quantity, price, discount and note columns are handled; other columns pass
      // through unchanged.
      if (!cNames.Any(x => x == gv.FocusedColumn.FieldName))
        return;
      // The row handle indexes rec.RacDet directly, as in barBtnDel_ItemClick.
      FenneLia.Model.RacDet d = rec.RacDet[gv.FocusedRowHandle];
      decimal n;
      string p;
      // Notes are trimmed. Text over 100 characters is shown cut to 100, with an error message,
      // and the edit is marked invalid.
      if (gv.FocusedColumn.FieldName == "Napomena")
      {
        p = e.Value.ToString().Trim();
        if (p.Length > 100)
        {
          e.ErrorText = "Tekst ne smije biti duži od 100 znakova, skraćen na 100 znakova!";
          e.Value = Util.TrimToLen(p.Trim(), 100);
          e.Valid = false;
        }
        d.Napomena = p;
        return;
      }

      // Numbers parse with the current culture, and anything that does not parse is rejected
      // before any field changes.
      if (!decimal.TryParse(e.Value.ToString(), out n))
      {
        e.ErrorText = "Očekujem broj!";
        e.Valid = false;
        return;
      }

      // Each grid column maps to its entity field (Kol to KolRac, RabPosto to RabStopa, RabIznos
      // to ValRab), and the discount rate must stay within 0 to 99.
      switch (gv.FocusedColumn.FieldName)
      {
        case "Kol": d.KolRac = n; break;
        case "Cijena": d.Cijena = n; break;
        case "RabPosto":
          if (n < 0 || n > 99)
          {
            e.ErrorText = "Dozvoljen je raspon između 0 i 99!";
            e.Valid = false;
            return;
          }
          d.RabStopa = n; break;
        case "RabIznos": d.ValRab = n; break;
      }
      // Editing the discount amount recalculates the line in RabatIznos mode; any other numeric
      // edit uses RabatPosto mode. The totals are then redrawn.
      if (gv.FocusedColumn.FieldName == "RabIznos")
        rh.RecalcLine(d, CalcType.RabatIznos, rec);
      else
        rh.RecalcLine(d, CalcType.RabatPosto, rec);
      RenderDetails();
    }
    private void RenderDetails()
    {
      // The first four totals come from rh.Totals after rh.DisplayDetails, while the grand total
      // comes from rec.ValRac. "N2" gives two decimals with culture separators, for example 1234.5
      // shown as 1.234,50 under a Croatian culture.
      rh.DisplayDetails(rec);
      txtTot.Text = rh.Totals.Izn.ToString("N2");
      txtRabAll.Text = rh.Totals.Rab.ToString("N2");
      txtRabAllPer.Text = rh.Totals.RabPosto.ToString("N2");
      txtPorAll.Text = rh.Totals.Por.ToString("N2");
      txtTotAll.Text = rec.ValRac.ToString("N2");
    }
    private void PositionTextEdit()
    {
      int l = 0;
      for (int i = 0; i < gv.Columns.Count; i++)
      {
        GridColumn c = gv.Columns[i];
        l += c.Width;
      }
    }
    private void gv_KeyDown(object sender, KeyEventArgs e)
    {
      // The Delete key removes the focused line through DelDet.
      if (e.KeyCode == Keys.Delete)
        DelDet();
    }
    private void DelDet()
    {
      if (gv.FocusedRowHandle < 0)
        return;
      // Finds the line by its Rbr value rather than by row position, so grid sorting does not
      // matter. First() throws if no line has that Rbr.
      int rb = Convert.ToInt32(gv.GetFocusedRowCellValue("Rbr"));
      var r = rec.RacDet.Where(x => x.Rbr == rb).First();
      if (ctx.Entry(r).State == EntityState.Added || ctx.Entry(r).State == EntityState.Detached)
        rec.RacDet.Remove(r);
      else
        ctx.RacDet.Remove(r);
      RenderDetails();
    }

    private void CopyRow(int rIdx)
    {
      // Does nothing once ShowReadOnlyMsg has made the grid non-editable.
      if (!gv.OptionsBehavior.Editable)
        return;
      // Each listed cell is read with ToString(), so every one of them, including Napomena, must
      // be non-null. Setting edtRob_.IDRec points the item holder at the copied line's item.
      txtRb.Text = gv.GetRowCellValue(rIdx, "Rbr").ToString();
      edtRoba.EditValue = gv.GetRowCellValue(rIdx, "IDENT").ToString();
      lblRoba.Text = gv.GetRowCellValue(rIdx, "Naziv").ToString();
      txtCij.Text = gv.GetRowCellValue(rIdx, "Cijena").ToString();
      txtKol.Text = gv.GetRowCellValue(rIdx, "Kol").ToString();
      txtRabDet.Text = gv.GetRowCellValue(rIdx, "RabPosto").ToString();
      lblPorezDet.Text = gv.GetRowCellValue(rIdx, "IDPorezDet").ToString();
      txtNapomenaStavka.Text = gv.GetRowCellValue(rIdx, "Napomena").ToString();
      edtRob_.IDRec = Convert.ToInt32(gv.GetRowCellValue(rIdx, "IDRoba"));
    }
    /// <summary>
    /// txtRb, the line note and the tax label are not cleared here.
    /// </summary>
    private void ClearRow()
    {
      edtRoba.EditValue = "";
      lblRoba.Text = "";
      txtCij.Text = "";
      txtKol.Text = "";
      txtRabDet.Text = "";
    }

    #endregion

    #region LC
    private void lkpVAL_EditValueChanged(object sender, EventArgs e)
    {
      if (inInit)
        return;
    }

    private void dtDospijeće_DateTimeChanged(object sender, EventArgs e)
    {
      // Date handlers ignore the changes made while loading.
      if (inInit)
        return;
      ChangeDatumDospijeca();
    }
    private void DtIsporuka_DateTimeChanged(object sender, EventArgs e)
    {
      if (inInit)
        return;
      // A new delivery date keeps the due date and recomputes the term.
      txtRok.Text = Rok().ToString();
    }
    private void txtRok_Validated(object sender, EventArgs e)
    {
      // Runs only after txtRok has passed its validation rule (0 to 365). The due date is the
      // delivery date plus that many days, for example 30. The assignment raises DateTimeChanged,
      // which runs the weekend check in ChangeDatumDospijeca.
      dtDospijece.DateTime = dtIsporuka.DateTime.AddDays(Convert.ToInt32(txtRok.Text));
    }
    int Rok()
    {
      // TimeSpan.Days truncates toward zero: a gap of 30 days and 23 hours gives 30, and a due
      // date before delivery gives a negative term.
      var diff = (dtDospijece.DateTime - Util.NullifyDate(dtIsporuka.DateTime));
      return diff.Days;
    }
    private void EditRac_Load(object sender, EventArgs e)
    {
      // LoadIcons needs the bar items that AddBarButton created in the constructor.
      LoadIcons();
      // Saved before AdvancedMode can move the button.
      btnWriteLeft = btnWrite.Left;
      btnAdvanced.Down = Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("InvoiceAdvancedMode"));
      fastEntry = Convert.ToBoolean(Cfg.Instance.Cache.GetPod("PR_BrziUpisStavke"));
      chkFastEntry.EditValue = fastEntry;
      AdvancedMode(btnAdvanced.Down);
      // With CausesValidation off, moving focus to the line-number or global-discount box does not
      // trigger validation of the editor being left.
      txtRb.CausesValidation = false;
      txtRabAllPer.CausesValidation = false;
      if (RacunMode == RacMode.Ponuda)
      {
        lblRacName.Text = "Ponuda";
        lblRacName.BackColor = Color.LightYellow;
        lblRacName.ForeColor = Color.Green;
      }
      // The form takes 90% of the main window's width and is centered by that width, for example
      // 1440 wide with Left 80 for a 1600-wide main window.
      this.Width = (int)(Cfg.Instance.MainForm.Width * 0.9);
      Left = (Cfg.Instance.MainForm.Width - Width) / 2;
      // Uses the same key that EditRac_FormClosed saves under.
      DevEx.RestoreLayout(gv, this.GetType().ToString());
    }

    void ShowBrRac()
    {
      txtBrRac.Text = rec.Broj.ToString();

      // Invoices show " / premises / device" after the number. With automatic numbering the number
      // is locked.
      if (RacunMode == RacMode.Racun)
      {
        lblFisPP_NU.Text = " / " + rec.Prostor + " / " + rec.Blagajna.ToString();
        if (rh.FisBrTip == Enums.FISBRTIP.Automatski)
          Util.SetControlReadOnly(txtBrRac);
        // A linked offer is shown by its number alone, while a linked invoice is shown as
        // number/premises/device.
        if (rec.Veza_IDDoc.HasValue)
        {
          Rac rv = ctx.Rac.Find(rec.Veza_IDDoc);
          if (rv != null)
          {
            if (rv.VS == (int)Enums.VSDoc.Ponuda)
              lblFisPP_NU.Text += "\t\t\tVezana ponuda:" + String.Format("{0}", rv.Broj);
            else
              lblFisPP_NU.Text += "\t\t\tVezani račun:" + String.Format("{0}/{1}/{2}",
                  rv.Broj, rv.Prostor, rv.Blagajna);
          }
        }
      }
      else
      {
        // Offers get their number at save (BrojacFetchType.Save), so the box is only for display:
        // left-aligned and read-only.
        lblFisPP_NU.Text = "";
        txtBrRac.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        Util.SetControlReadOnly(txtBrRac);
      }

      // Read-only documents also show their VS name, and the line-number box is emptied.
      if (lblReadOnly.Visible)
      {
        lblFisPP_NU.Text += "\t VS " + Cfg.Instance.Cache.GetOzn("VS", rec.VS);
        txtRb.Text = "";
      }
    }
    public override void InitEditors()
    {
      // Offers label the due date "valid until" and hide cassa sconto; SaveRecord stores a null
      // IDKasa for them.
      if (RacunMode == RacMode.Ponuda)
      {
        lblDatumDospijeca.Text = "Vrijedi do";
        lkpKasa.Visible = false;
      }
      lblTipRacunaPDV.Text = "";
      lblRoba.Text = "";
      lblParIsporuka.Text = "";
      lblParRacun.Text = "";
      memNapomena.Text = "";
      txtRb.Text = "1";
      // The holders must exist before LoadRecord and SetValidators, which both pass them to
      // valMax.
      edtParIsporuka_ = new EditButtonHolder(this, edtParIsporuka, lblParIsporuka, new SrcPartner());
      edtParRacun_ = new EditButtonHolder(this, edtParRacun, lblParRacun, new SrcPartner());
      edtRob_ = new EditButtonHolder(this, edtRoba, lblRoba, new SrcRoba());

      Editors.ValTec(lkpVAL, ctxRead);
      Editors.Ozn("NP", lkpNP, ctxRead);
      // New documents start with the payment method from the PR_NacinPlacanja setting; LoadRecord
      // overwrites it for existing ones.
      lkpNP.EditValue = Convert.ToInt32(Cfg.Instance.Cache.GetOpc("PR_NacinPlacanja"));
      Editors.Kasa(lkpKasa, ctxRead);
      lkpKasa.Properties.NullText = " - ";
    }
    public override void LoadRecord()
    {
      // Raised again so the editor assignments below do not trigger the date handlers.
      inInit = true;

      valMax = new FenneLiaVal(ctx);

      rh.InitDetDisplay();
      if (EditMode == FormEditMode.New)
      {

        // The fiscal status label joins three cached names. Each FirstOrDefault(...).Name needs a
        // matching entry, or the null result throws.
        if (RacunMode == RacMode.Racun)
        {
          rh.FiskalInit(ctxRead, rec, IDPProstor, IDBlagajna);
          lblFiskStatus.Text = String.Format("{0}/{1}/{2}",
            Cfg.Instance.Cache.Ozn["FISNUM"].FirstOrDefault(x => x.ID == (int)rh.FisNum).Name,
            Cfg.Instance.Cache.Ozn["FISBRTIP"].FirstOrDefault(x => x.ID == (int)rh.FisBrTip).Name,
            Cfg.Instance.Cache.Ozn["FISRACSLA"].FirstOrDefault(x => x.ID == (int)rh.FisRacSla).Name
            );
        }
        else
          rec.Broj = rh.GetCounterNum(ctxRead, (int)Enums.VSDoc.Ponuda, DateTime.Now.Year, Enums.BrojacFetchType.Inital);
        SetDefaults();
      }
      else
      {
        rec = ctx.Rac.Find(IDRec);
        if (RacunMode == RacMode.Racun)
          rh.FiskalInit_ForUpdate(ctxRead, rec.IDPProstor, rec.IDBlagajna);

        valMax.GetPartner(new ValParamObject() { Val = rec.IDPartner_Racun, Param = new object[] { edtParRacun_ } });
        valMax.GetPartner(new ValParamObject() { Val = rec.IDPartner_Isporuka, Param = new object[] { edtParIsporuka_ } });
        lkpVAL.EditValue = rec.IDVal;
        dtIzrada.EditValue = rec.DatIzrade;

        dtIsporuka.EditValue = rec.DatIsporuke;
        dtDospijece.DateTime = rec.DatDospijeca;
        txtRok.Text = rec.Rok.ToString();
        lkpKasa.EditValue = rec.IDKasa;
        // IDDrz is reset here and set again from the delivery partner in SaveRecord.
        rec.IDDrz = 0;
        lkpVAL.EditValue = rec.IDVal;
        lkpNP.EditValue = rec.NP;
        memNapomena.Text = rec.Napomena;
        txtDoc_Vas.Text = rec.Doc_Vas;

        rh.CollectRoba(rec);
        // Lines are sorted by Rbr and rebound as a BindingList, so row handles match collection
        // indexes for barBtnDel_ItemClick and gv_ValidatingEditor.
        var l = rec.RacDet.OrderBy(x => x.Rbr).ToList();
        rec.RacDet = new BindingList<RacDet>(l);

        DisplayTipPdv();
        RenderDetails();

        // CheckFiskalStatus runs while Doc_Nas still holds the KOPIRANI_RACUN marker, so a copied
        // fiscal invoice is not locked. The marker is then cleared in memory and the number box
        // locked.
        CheckFiskalStatus();

        if (rec.Doc_Nas == "KOPIRANI_RACUN")
        {
          rec.Doc_Nas = "";
          Util.SetControlReadOnly(txtBrRac);
        }

      }
      // The next line number is the line count plus one, for example "5" for four lines. It is set
      // before ShowBrRac, which clears it on read-only documents.
      txtRb.Text = (rec.RacDet.Count + 1).ToString();
      inInit = false;
      ShowBrRac();

      DisplayTipPdv();
    }

    private void GetPoruka(int idPartner)
    {
      // Messages are shown only while creating a document, not while editing one.
      if (EditMode == FormEditMode.Edit)
        return;
      var q = from p in ctx.Poruka
              join pp in ctx.PartnerPor on p.ID equals pp.IDPoruka
              where pp.IDPartner == idPartner
              select p;
      if (q.Count() == 0)
        return;

      string P = "";
      // Each linked message goes on its own line in a single information box.
      foreach (var p in q)
      {
        P += p.Poruka1 + Environment.NewLine;
      }

      Util.MBoxInfo("Uz ovog partnera postoje poruke na računu:" + Environment.NewLine + Environment.NewLine + P);
    }
    private void CheckFiskalStatus()
    {
      if (RacunMode == RacMode.Racun)
      {
        // Checks run in order and the first match wins. Being linked to the SK, VAT or KPI ledgers
        // locks any invoice; with FISTS 0 a linked non-offer document or a storno locks it; any
        // other FISTS locks it unless it carries the copy marker.
        if (
          rec.IDStv != null ||
          rec.IDPdv != null ||
          rec.IDKpiDet != null)
        {
          ShowReadOnlyMsg("Račun je zaprimljen u PDV ili SK ili KPI", Color.DarkSlateBlue);
          return;
        }

        if (rec.FISTS == 0)
        {
          if (rec.Veza_IDDoc != null && rec.Veza_VS != (int)Enums.VSDoc.Ponuda)
          {
            ShowReadOnlyMsg("Račun ima vezani dokument! Izmjene nisu dozvoljene!", Color.Crimson);
            return;
          }
          if (rec.VS == (int)Enums.VSDoc.RacunStorno)
          {
            ShowReadOnlyMsg("Storno računa! Izmjene nisu dozvoljene!", Color.OrangeRed);
            return;
          }
        }

        if (rec.FISTS != 0 && rec.Doc_Nas != "KOPIRANI_RACUN")
        {
          ShowReadOnlyMsg("Fiskalni račun! Izmjene nisu dozvoljene!", Color.DarkSlateBlue);
          return;
        }
      }
      else
      {
        // An offer locks as soon as it has a linked document.
        if (rec.Veza_IDDoc != null)
        {
          ShowReadOnlyMsg("Iz ponude je već naparavljen račun! Izmjene nisu dozvoljene!", Color.Crimson);
          return;
        }
      }

    }

    void ShowReadOnlyMsg(string msg, Color color)
    {
      // Shows the message as a full-width banner across the top of the form. The write button is
      // hidden, the line toolbar disabled and the grid made non-editable (which also stops
      // CopyRow), before the whole form is made read-only with no exceptions.
      DevEx.RemoveFocusFromGrid(gv);

      lblReadOnly.BackColor = color;
      lblReadOnly.Top = 0;
      lblReadOnly.Left = 0;
      lblReadOnly.Width = Width;
      lblReadOnly.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      lblReadOnly.Visible = true;
      lblReadOnly.Text = msg;
      btnWrite.Visible = false;
      standaloneBarDockControlBarDet.Enabled = false;
      gv.OptionsBehavior.Editable = false;
      txtRb.Text = "";
      DevEx.MakeFormReadOnly(this, new HashSet<string>());
    }

    void HideControls()
    {
      // Hides every line-entry control and the line toolbar, then locks the header editors and the
      // grid.
      foreach (var c in new List<Control>() {
        txtRb, edtRoba, txtKol, txtCij, txtRabDet,
        btnWrite, standaloneBarDockControlBarDet,
        lbRb, lbRoba, lblRoba, lbKol, lbCij, lbRabDet })
      {
        c.Visible = false;
      }
      Util.SetControlReadOnly(txtRabAllPer);
      Util.SetControlReadOnly(memNapomena);
      MakeReadOnly(new List<Control>() { lkpKasa, lkpVAL, lkpNP, txtRok, dtDospijece, dtIsporuka, dtIzrada, edtParIsporuka, edtParRacun });
      gv.OptionsBehavior.ReadOnly = true;
      gv.OptionsSelection.EnableAppearanceFocusedCell = false;
      gv.OptionsSelection.EnableAppearanceFocusedRow = false;
    }
    void MakeReadOnly(List<Control> cc)
    {
      foreach (var c in cc)
      {
        // The colour is saved before Enabled is set to false and restored after, so disabled
        // controls keep the colour they had.
        Color bc = c.BackColor;
        c.Enabled = false;
        c.BackColor = bc;
      }
    }
    private void SetDefaults()
    {
      lkpVAL.EditValue = Cfg.Instance.PrimValID;
      dtIzrada.DateTime = DateTime.Now;
      // Invoices fall due 30 days after delivery and offers stay valid for 3 days, so txtRok
      // starts at "30" or "3". These assignments happen while inInit is true, so a weekend due
      // date is only moved later, by AdditionalChecks at save.
      if (RacunMode == RacMode.Racun)
      {
        dtIsporuka.DateTime = Util.NullifyDate(DateTime.Now);
        dtDospijece.DateTime = Util.NullifyDate(dtIsporuka.DateTime).AddDays(30);
      }
      else
      {
        dtIsporuka.DateTime = Util.NullifyDate(DateTime.Now);
        dtDospijece.DateTime = Util.NullifyDate(dtIsporuka.DateTime).AddDays(3);
      }

      txtRok.Text = Rok().ToString();

      rec.IDPod = Cfg.Instance.IDPod;
      rec.TIPPDV = (int)Cfg.Instance.TIPPDV;

      // New documents start as an invoice or offer according to RacunMode; SaveRecord may still
      // turn an invoice into a storno.
      if (RacunMode == RacMode.Racun)
        rec.VS = (int)Enums.VSDoc.Racun;
      else
        rec.VS = (int)Enums.VSDoc.Ponuda;

      rec.RACSTS = (int)Enums.RacunStatus.Racun;
      rec.Veza_VS = null;
      rec.Veza_IDDoc = null;

      rec.FisOIB_Op = "";
      rec.FisOIB_Pod = "";
      rec.FisErr = "";
      rec.FisDatLast = new DateTime(1900, 1, 1);

      rec.IDOKST = (int)Enums.StvStatus.Otvoreno;
      rec.IDPdv = null;
      rec.FisJIR = "";
      rec.FisZKod = "";
      rec.PLASTS = (int)Enums.PLASTS.NijePlacen;

    }

    public override void GetEntityRecVal()
    {
      EntityRec = rec;
    }

    private static List<ModelLocal.PorezItem> ExtractPorezi(Rac rec)
    {
      // Groups the lines by the key "rate/tax type", so lines with the same rate but a different
      // PORTIP stay apart. For example, two lines at the same rate and type with bases 100-10 and
      // 50-0 and taxes 22.5 and 12.5 give one item with base 140 and tax 35.
      Dictionary<string, ModelLocal.PorezItem> porezi = new Dictionary<string, ModelLocal.PorezItem>();
      foreach (RacDet rd in rec.RacDet)
      {
        // Every line's IDPorDet must exist in the cached tax table.
        var por = Cfg.Instance.Cache.Por[rd.IDPorDet];
        string key = String.Format("{0}/{1}", rd.PorStopa, por.PORTIP);
        ModelLocal.PorezItem pr = new ModelLocal.PorezItem();
        if (!porezi.ContainsKey(key))
          porezi.Add(key, new ModelLocal.PorezItem()
          {
            Kod = por.Kod,
            Porez = 0M,
            Osnovica = 0M,
            Stopa = rd.PorStopa,
            PORTIP = (Enums.PORTIP)por.PORTIP
          });
        ModelLocal.PorezItem p = porezi[key];
        p.Porez += rd.ValPor;
        // The base is the line amount minus its discount.
        p.Osnovica += rd.ValIzn - rd.ValRab;
      }
      return porezi.Values.ToList();
    }

    public static void Fiskaliziraj(FenneLiaEntities ctx, Rac rec, Enums.FisDostava dostava)
    {
      // The fiscal call is skipped for documents marked NefiskalanRačun. Otherwise success or
      // failure sets FisErr and FISTS, and each attempt stamps the time and increments FisCnt.
      if (rec.FISTS != (int)Enums.FisStatus.NefiskalanRačun)
      {
        var p = ExtractPorezi(rec);
        Fiskalizacija f = new Fiskalizacija();
        if (f.FiskalizirajRacun(rec, dostava, p))
        {
          rec.FisErr = "";
          rec.FISTS = (int)Enums.FisStatus.Fiskaliziran;
        }
        else
        {
          rec.FisErr = "ERR";
          rec.FISTS = (int)Enums.FisStatus.FiskalnaGreska;
        }
        rec.FisDatLast = DateTime.Now;
        rec.FisCnt += 1;
      }

      // Changes are saved to the database before any ledger transfer, whether or not a fiscal call
      // was made.
      ctx.SaveChanges();

      // Ravnanje dokumenata
      if (Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("InvoiceAutomaticSK")))
        if (IsRacun(rec))
        {
          // Transfers only invoices and stornos, and only when not already linked (IDStv null);
          // the SK screen is marked stale either way.
          SKPreuzimanje sk = new SKPreuzimanje();
          if (rec.IDStv == null)
            sk.IFAToStv(ctx, rec, RacHelper.FisBr(rec));
          Cfg.Instance.DirtyScreen(typeof(SrcStv));
        }

      if (Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("PR_InvoiceAutomaticKPI")))
        if (IsRacun(rec))
        {
          // The KPI book is looked up by the due date. When none exists the user is told to open
          // the book for that year, and nothing is transferred.
          if (rec.IDKpiDet == null)
          {
            KPIHelper kh = new KPIHelper();
            int? idkpi = kh.FindKpi(rec.DatDospijeca);
            if (idkpi != null)
            {
              OBKPIPreuzimanje kp = new OBKPIPreuzimanje();
              kp.IFAToKpi(ctx, rec, RacHelper.FisBr(rec), idkpi.GetValueOrDefault());
              Cfg.Instance.DirtyScreen(typeof(SrcKpiDet));
            }
            else
              Util.MBoxErr(String.Format("KPI - knjiga primitaka i izdataka je postavljena na automatsku upis.\r\n" +
                "Ne postoji knjiga KPI za godinu {0}!\r\nOtvorite knjigu KPI!", rec.DatDospijeca.Year));
          }
          Cfg.Instance.DirtyScreen(typeof(SrcKpi));
        }

      if (Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("InvoiceAutomaticVAT")))
        if (IsRacun(rec))
        {
          // The VAT period is looked up from the first day of the delivery month: a delivery on
          // the 17th searches with day 1 of that month. When no period exists the document stays
          // out of VAT and the user is told.
          DateTime dt = Util.NullifyDate(new DateTime(rec.DatIsporuke.Year, rec.DatIsporuke.Month, 1));
          PDVPreuzimanje pdv = new PDVPreuzimanje();
          PdvPer period = pdv.GetPeriod(dt);
          if (period != null)
          {
            if (rec.IDPdv == null)
              pdv.IFAToPdv(ctx, rec, period.DatPoc, period.ID);
            Cfg.Instance.DirtyScreen(typeof(SrcPdv));
          }
          else
            Util.MBoxInfo("Račun nije zaprimljen u PDV jer nema tekućeg perioda!");
        }
    }

    /// <summary>
    /// Only invoices and invoice stornos take part in the ledger transfers; offers never do.
    /// </summary>
    private static bool IsRacun(Rac r)
    {
      if (r.VS == (int)Enums.VSDoc.Racun)
        return true;
      if (r.VS == (int)Enums.VSDoc.RacunStorno)
        return true;
      return false;
    }

    public override bool SaveRecord()
    {
      // Closing the cell editor pushes a pending grid edit through gv_ValidatingEditor into rec
      // before any totals are read.
      gv.CloseEditor();
      if (!CheckDates())
        return false;
      if (EditMode == FormEditMode.New)
        ctx.Rac.Add(rec);

      rec.RACSTS = (int)Enums.RacunStatus.Racun;
      rec.IDVal = (int)lkpVAL.EditValue;
      rec.IDPartner_Isporuka = Convert.ToInt32(edtParIsporuka_.IDRec);
      // A blank billing field means the document is billed to the delivery partner.
      if (edtParRacun.Text.Trim().Length != 0)
        rec.IDPartner_Racun = Convert.ToInt32(edtParRacun_.IDRec);
      else
        rec.IDPartner_Racun = rec.IDPartner_Isporuka;
      // Organisation, RACPOR and country all come from the delivery partner, which must be
      // resolved at this point.
      rec.IDOrg = (edtParIsporuka_.Rec as FenneLia.Model.Partner).IDOrg;
      rec.RACPOR = (edtParIsporuka_.Rec as FenneLia.Model.Partner).RACPOR;
      rec.DatIzrade = dtIzrada.DateTime;
      rec.Godina = rec.DatIzrade.Year;
      rec.DatIsporuke = Util.NullifyDate(dtIsporuka.DateTime);
      rec.DatDospijeca = Util.NullifyDate(dtDospijece.DateTime);
      rec.Rok = Rok();
      if (RacunMode == RacMode.Racun)
        rec.IDKasa = (int?)lkpKasa.EditValue;
      else
        rec.IDKasa = null;
      rec.IDDrz = (edtParIsporuka_.Rec as FenneLia.Model.Partner).IDDrz;
      rec.IDVal = Convert.ToInt32(lkpVAL.EditValue);
      rec.VRK = (int)Enums.VRK.GARROBEXSrednji;
      rec.NP = Convert.ToInt32(lkpNP.EditValue);
      rec.RACISP = 0;
      rec.VIFE = (int)Enums.VIFE.Nije;
      rec.ITO = (int)Enums.ITO.Placen;
      rec.NVR = (int)Enums.NVR.Nema;
      rec.TIZ = (int)Enums.TIZ.OK_IzmjenaRacuna;
      rec.Model = "";
      rec.Poziv = "";
      rec.Napomena = memNapomena.Text;
      rec.FisOIB_Op = Cfg.Instance.OIBUsr;
      rec.FisOIB_Pod = Cfg.Instance.OIBPod;
      rec.Doc_Vas = txtDoc_Vas.Text;
      rec.SysUser = Cfg.Instance.IDUsr;
      rec.SysTime = DateTime.Now;
      // A negative total turns the document into a storno: VS, ITO and RACSTS all change.
      if (rec.ValRac < 0M)
      {
        rec.VS = (int)Enums.VSDoc.RacunStorno;
        rec.ITO = (int)Enums.ITO.Storno;
        rec.RACSTS = (int)Enums.RacunStatus.Storno;
      }

      if (rec.RacDet.Count == 0)
      {
        Util.MBoxErr("Račun nema stavaka!");
        return false;
      }

      // Runs before the limit checks below, which read rec.PrimRac.
      rh.AddCurrencyTotals(rec, rec.DatIzrade);


      if (!AdditionalChecks())
        return false;
      RecData = rec;

      if (RacunMode == RacMode.Racun)
      {
        // An invoice already fiscalized, or one with a fiscal error, keeps its status; only other
        // statuses are recomputed.
        if (!FiscalStatusDirty(rec))
          rec.FISTS = (int)rh.GetNewFisStatus(rec);

        // For a fiscalized invoice of 10000 or more in absolute value, cash or cheque payment
        // blocks the save, and card payment asks for confirmation. A non-fiscal invoice may never
        // be a cash invoice.
        if (rec.FISTS == (int)Enums.FisStatus.Fiskaliziran &&
          Math.Abs(rec.PrimRac) >= MAX_10000_EUR && PonudaToRacun.Is_NP_Gotovina_Cek(rec))
        {
          Util.MBoxErr(Over_1000_EUR_Message(RacunMode, Over_10000_EUR.Error));
          return false;
        }

        if (rec.FISTS == (int)Enums.FisStatus.Fiskaliziran &&
          Math.Abs(rec.PrimRac) >= MAX_10000_EUR && PonudaToRacun.Is_NP_Kartica(rec)
          && !Util.MBoxWarn_WithQuestion(Over_1000_EUR_Message(RacunMode, Over_10000_EUR.JustWarning)))
        {
          return false;
        }

        if (rec.FISTS == (int)Enums.FisStatus.NefiskalanRačun && PonudaToRacun.Is_Gotovinski(rec))
        {
          Util.MBoxErr("Nefiskalni račun ne može biti gotovinski!");
          return false;
        }
      }

      if (RacunMode == RacMode.Ponuda)
      {
        // Offers get the same limit checks without any fiscal-status condition.
        if (PonudaToRacun.Is_NP_Gotovina_Cek(rec) && Math.Abs(rec.PrimRac) >= MAX_10000_EUR)
        {
          Util.MBoxErr(Over_1000_EUR_Message(RacunMode, Over_10000_EUR.Error));
          return false;
        }
        if (PonudaToRacun.Is_NP_Kartica(rec) && Math.Abs(rec.PrimRac) >= MAX_10000_EUR
          && !Util.MBoxWarn_WithQuestion(Over_1000_EUR_Message(RacunMode, Over_10000_EUR.JustWarning)))
        {
          return false;
        }
      }

      if (EditMode == FormEditMode.New && RacunMode == RacMode.Racun)
      {
        // Only new invoices go through FiskSave, with the number typed in txtBrRac;
        // Convert.ToInt32 relies on that box having passed its integer rule.
        rh.FiskSave(ctx, rec, Convert.ToInt32(txtBrRac.Text));
      }

      if (RacunMode == RacMode.Ponuda)
      {
        if (EditMode == FormEditMode.New)
        {
          // New offers get fixed premises "Ponuda" and device 0, no operator or company OIB, and
          // their final counter number.
          rec.Prostor = "Ponuda";
          rec.Blagajna = 0;
          rec.FisOIB_Op = "";
          rec.FisOIB_Pod = "";
          rec.Broj = rh.GetCounterNum(ctx, (int)Enums.VSDoc.Ponuda, DateTime.Now.Year, Enums.BrojacFetchType.Save);
        }
      }
      if (EditMode == FormEditMode.Edit && RacunMode == RacMode.Ponuda)
      {
        // The OIBs filled from Cfg above are cleared again for edited offers.
        rec.FisOIB_Op = "";
        rec.FisOIB_Pod = "";
      }


      return true;
    }

    public static string Over_1000_EUR_Message(RacMode mode, Over_10000_EUR messageType, string docTypeException = "")
    {
      // For example, Racun with Error gives "Iznos računa je veći ili jednak 10000 EUR!" followed
      // by the two refusal lines. docTypeException replaces the document word when it is not
      // empty.
      string msg = (messageType == Over_10000_EUR.Error) ?
        "\r\nFiskalizacija nije dozvoljena!\r\nPromijenite način plaćanja ili smanjite iznos!" : "Nastaviti s fiskalizacijom?";


      string msgDoc = (mode == RacMode.Racun) ? "računa" : "ponude";
      if (docTypeException != "")
        msgDoc = docTypeException;

      return String.Format("Iznos {0} je veći ili jednak {1} EUR!{2}", msgDoc, MAX_10000_EUR, msg);
    }
    private bool FiscalStatusDirty(Rac r)
    {
      // True for Fiskaliziran or FiskalnaGreska, so SaveRecord keeps those statuses.
      if (r.FISTS == (int)Enums.FisStatus.Fiskaliziran || r.FISTS == (int)Enums.FisStatus.FiskalnaGreska)
        return true;
      return false;
    }

    void ChangeDatumDospijeca()
    {
      // Skipped while GetKatPar sets the date and while this method's own loop is running.
      if (inGetKatPar)
        return;
      if (inDospijeceChange)
        return;

      if (IsDospijeceWeekday())
      {
        // Answering No keeps a weekend due date. Otherwise the date moves forward one day at a
        // time, dropping the time of day: a Saturday takes two steps to Monday, a Sunday one step.
        if (MessageBox.Show("Izabrani datum dospijeća pada u subotu ili nedjelju, bit će promijenjen na ponedjeljak!",
          "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
          return;
      }

      inDospijeceChange = true;

      while (IsDospijeceWeekday())
      {
        dtDospijece.DateTime = dtDospijece.DateTime.Date.AddDays(1);
      }
      // The term is recomputed from the new due date and both editors are redrawn at once.
      txtRok.Text = Rok().ToString();
      txtRok.Refresh();
      dtDospijece.Refresh();
      inDospijeceChange = false;
    }

    private bool IsDospijeceWeekday()
    {
      // Returns true only for Saturday or Sunday.
      if (dtDospijece.DateTime.Date.DayOfWeek == DayOfWeek.Saturday ||
        dtDospijece.DateTime.Date.DayOfWeek == DayOfWeek.Sunday)
        return true;
      return false;
    }

    private bool AdditionalChecks()
    {
      // Stops the save when Util.HRKVal_Err reports an error for the chosen currency.
      if (Util.HRKVal_Err(rec.IDVal))
        return false;
      // The weekend check runs again at save, and the due date and term are copied into rec once
      // more, because SaveRecord copied them before this check could move the date.
      ChangeDatumDospijeca();
      rec.DatDospijeca = Util.NullifyDate(dtDospijece.DateTime);
      rec.Rok = Rok();

      if (rec.ValRac < 0)
        if (MessageBox.Show("Iznos računa je negativan, ovo će biti storno račun!\r\nDa li je to u redu?", "Pozor",
          MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
          return false;

      // Unless fiscalization is configured off, the creation date must be today.
      if (rh.FisRacSla != Enums.FISRACSLA.NemaFiskalizacije)
        if (Util.NullifyDate(dtIzrada.DateTime) != Util.NullifyDate(DateTime.Now))
        {
          MessageBox.Show("Za fisklani račun datum izrade mora biti jednak današnjem datumu!",
            "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }
      return true;
    }
    public override void PreValidation()
    {
      // During whole-form validation, GetKatPar and FindCijena do nothing and the line editors are
      // not validated, so an empty line row does not block a save. PostValidation undoes both.
      val.ValidationSkipFlag = true;
      valDet.Disabled = true;
    }
    public override void PostValidation()
    {
      val.ValidationSkipFlag = false;
      valDet.Disabled = false;
    }
    #region FISKALIZACIJA

    public override void PostSave()
    {
      // The payment reference is computed before fiscalization; a preview save stops after this
      // step.
      rh.CalcModPoziv(rec);

      if (!isPreview)
        Fiskaliziraj(ctx, rec, Enums.FisDostava.Redovna);
    }
    #endregion
    private bool CheckDates()
    {
      // The note is trimmed before its length is checked, and the limit is 1000 characters.
      memNapomena.Text = memNapomena.Text.Trim();
      if (memNapomena.Text.Length > 1000)
      {
        Util.MBoxErr("Napomena ne može biti veća od 1000 znakova!\r\n" +
        "Sada ima " + memNapomena.Text.Length.ToString() + " znakova!");
        memNapomena.Focus();
        return false;
      }
      DateTime datIzrade = Util.NullifyDate(dtIzrada.DateTime);
      DateTime datIsporuke = Util.NullifyDate(dtIsporuka.DateTime);

      // The creation date may not be in the future. For invoices, delivery may not be in the
      // future or after creation; for offers, delivery must be on or after creation.
      if (datIzrade > DateTime.Now)
      {
        Util.MBoxErr("Datum izrade ne može biti veći od današnjeg datuma!");
        dtIzrada.Focus();
        return false;
      }
      if (RacunMode == RacMode.Racun)
      {
        if (datIsporuke > DateTime.Now)
        {
          Util.MBoxErr("Datum isporuke ne može biti veći od današnjeg datuma!");
          dtIsporuka.Focus();
          return false;
        }
      }

      if (RacunMode == RacMode.Racun)
      {
        if (datIsporuke > datIzrade)
        {
          Util.MBoxErr("Datum isporuke ne može biti veći od datuma izrade!");
          dtIsporuka.Focus();
          return false;
        }
      }
      else
      {
        if (datIsporuke < datIzrade)
        {
          Util.MBoxErr("Datum isporuke mora biti veći ili jednak datumu izrade!");
          dtIsporuka.Focus();
          return false;
        }
      }
      return true;
    }
    #endregion
    #region Validation

    public override void SetValidators()
    {
      // EnableAllowFocusChange lets focus leave a control that failed validation.
      AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
      var rules = new Dictionary<BaseEdit, List<ValItem>>();
      ValRules generic = new ValRules();
      // Partner fields are checked by valMax.CheckPartner against their holders, and the due date
      // by DatIspGTDatPla using both delivery and due editors.
      rules.Add(edtParIsporuka, new List<ValItem>()
      {
        new ValItem(generic.CheckFunc, "", new ValParamObject()
        {
          CustomFunc = valMax.CheckPartner,
          Param = new object[] { edtParIsporuka_ }
        })
      });
      rules.Add(edtParRacun, new List<ValItem>()
      {
        new ValItem(generic.CheckFunc, "", new ValParamObject()
        {
          CustomFunc = valMax.CheckPartner,
          Param = new object[] { edtParRacun_ }
        })
      });

      rules.Add(dtDospijece, new List<ValItem>()
      {
        new ValItem(generic.CheckFunc, "", new ValParamObject()
        {
          CustomFunc = valMax.DatIspGTDatPla,
          Param = new object[] { dtIsporuka, dtDospijece }
        })
      });

      rules.Add(txtBrRac, new List<ValItem>() { new ValItem(generic.IsIntRange, "", new ValParamObject() { Min = int.MinValue, Max = int.MaxValue }) });

      // The term must lie between 0 and 365 days, the global discount between 0 and 99, and the
      // reference text may have at most 100 characters.
      rules.Add(txtRok, new List<ValItem>() { new ValItem(generic.IsIntRange_RokPlacanja, "", new ValParamObject() { Min = 0, Max = 365 }) });
      rules.Add(txtRabAllPer, new List<ValItem>() { new ValItem(generic.IsDecimalRange, "", new ValParamObject() { Min = 0M, Max = 99M }) });
      rules.Add(txtDoc_Vas, new List<ValItem>() { new ValItem(generic.MaxLen, "", new ValParamObject() { Param = new object[] { 100 } }) });
      val = new ValidationEngine(this, rules);
      SetValidatorsForDetails();
    }
    public void SetValidatorsForDetails()
    {
      var rules = new Dictionary<BaseEdit, List<ValItem>>();
      ValRules generic = new ValRules();
      // The line editors get their own engine, so WriteStavka validates only quantity, item and
      // line discount.
      rules.Add(txtKol, new List<ValItem>() { new ValItem(generic.IsDecimal, "", null) });
      ValItem v = new ValItem(generic.CheckFunc, "", new ValParamObject()
      {
        CustomFunc = valMax.CheckRoba,
        Param = new object[] { edtRob_ }
      });
      rules.Add(edtRoba, new List<ValItem>() { v });
      rules.Add(txtRabDet, new List<ValItem>() { new ValItem(generic.IsDecimalRange, "", new ValParamObject() { Min = 0M, Max = 99M }) });

      valDet = new ValidationEngine(this, rules);
    }

    #endregion Validation
    #region AddBarButton

    void LoadIcons()
    {
      // Both bar managers share one image list. IndexOfKey returns -1 for a missing key, which
      // leaves the item without an image.
      var il = Cfg.Instance.ButtonImages;
      barMgr.Images = il;
      barMy.Images = il;
      barBtnDel.ImageIndex = il.Images.IndexOfKey("del");
      barBtnUp.ImageIndex = il.Images.IndexOfKey("up");
      barBtnDown.ImageIndex = il.Images.IndexOfKey("down");
      barBtnNapomena.ImageIndex = il.Images.IndexOfKey("comment");
      btnOptions.ImageIndex = il.Images.IndexOfKey("recinfo");
      btnAdvanced.ImageIndex = il.Images.IndexOfKey("recinfo");
      btnPreview.ImageIndex = il.Images.IndexOfKey("view");
      btnSlikaPartnera.ImageIndex = il.Images.IndexOfKey("totcol");
    }
    public void AddBarButton()
    {
      btnPreview = new BarButtonItem();
      btnPreview.Caption = "Pregled ispisa";
      btnPreview.PaintStyle = BarItemPaintStyle.CaptionGlyph;
      // Inserting at position 1 shifts the link that was there to position 2, which is then also
      // made to start a group.
      barMain.LinksPersistInfo.Insert(1, new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnPreview, BarItemPaintStyle.CaptionGlyph) { BeginGroup = true });
      barMain.LinksPersistInfo[2].BeginGroup = true;

      btnOptions = new DevExpress.XtraBars.BarSubItem(barMgr, "SubItem");
      btnOptions.Caption = "Opcije";
      barMain.LinksPersistInfo.Add(new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnOptions, BarItemPaintStyle.CaptionGlyph) { BeginGroup = true });

      // The advanced-mode check item sits inside the Options submenu; btnAdvanced_ItemClick reads
      // its Down state.
      btnAdvanced = new BarCheckItem(barMgr, true);
      btnAdvanced.Caption = "Napredni upis";
      btnAdvanced.PaintStyle = BarItemPaintStyle.Caption;
      btnOptions.LinksPersistInfo.Add(new LinkPersistInfo(btnAdvanced));

      btnSlikaPartnera = new BarButtonItem();
      btnSlikaPartnera.Caption = "Slika partnera";
      btnSlikaPartnera.PaintStyle = BarItemPaintStyle.CaptionGlyph;
      barMain.LinksPersistInfo.Add(new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnSlikaPartnera, BarItemPaintStyle.CaptionGlyph));

    }
    private void AssignStandaloneDockCtrl()
    {
      // Registers the standalone dock area with barMy so the line toolbar can dock into it.
      barMy.DockControls.Add(this.standaloneBarDockControlBarDet);
    }

    #endregion
  }
}
