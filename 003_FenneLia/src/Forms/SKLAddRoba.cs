/*
 * Creates a stock record for one article, kind and position in the inventory set by IDSklInv, and
 * puts a display row for it at the top of the caller's zalItems list. The caller must set IDOrg,
 * IDSklInv, DatStanja and zalItems before the form loads. Load runs InitSklMod, InitEditors and
 * SetValidators in that order. The editors need sklMod, and the validators need both edtRob_ and
 * the imaPozicije flag. Each Add click validates, saves one row through the shared ctx and returns
 * focus to the article editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity;

using FenneLia.Model;
using FenneLia.Enums;
using FenneLia.Data;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Helper;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FenneLia.ModelLocal;

namespace FenneLia.Forms {
  public partial class SKLAddRoba : XtraForm {
    private ValidationEngine valDet = new ValidationEngine();
    private FenneLiaEntities ctx = new FenneLiaEntities();
    internal int IDOrg;
    internal int IDSklInv;
    internal DateTime DatStanja;
    private SklMod sklMod;
    private SKLHelper sklHlp;

    internal BindingList<SklZalItem> zalItems { get; set; }

    /// <summary>
    /// Read from SKL_IPOZIC. When false, the position lookup is hidden and unvalidated, and
    /// AddNewItem keeps the helper's default position.
    /// </summary>
    bool imaPozicije;

    private Helper.EditButtonHolder edtRob_;



    public SKLAddRoba() {
      InitializeComponent();
      SetEvents();
    }

    private void SetEvents() {
      btnAdd.Click += BtnAdd_Click;
      KeyDown += SKLAddRoba_KeyDown;
      Load += SKLAddRoba_Load;
    }

    private void SKLAddRoba_Load(object sender, EventArgs e) {
      sklHlp = new SKLHelper(ctx);
      InitSklMod();
      InitEditors();
      SetValidators();
      if (imaPozicije) {
        // Only warns; the form stays open with no positions to choose.
        if (ctx.SklPoz.Where(x => x.IDOrg == IDOrg).Count() == 0) {
          Util.MBoxErr("Skladište nema definirane pozicije!");
          return;
        }
      }
      else {
        lkpPOZ.Visible = false;
        lblPoz.Visible = false;
      }
    }

    private void SKLAddRoba_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Return) {
        // Enter acts as Tab; KeyPreview lets the form see the key before the focused editor.
        SendKeys.Send("{TAB}");
      }
    }

    private void BtnAdd_Click(object sender, EventArgs e) {
      // Runs the rules registered in SetValidators; any failing editor stops the add.
      if (!this.ValidateChildren())
        return;

      AddNewItem();
      edtRoba.Focus();
    }

    private void InitEditors() {
      Editors.Ozn("VRSTA", lkpVRSTA, ctx);
      Editors.SklPoz(lkpPOZ, ctx, IDOrg);

      // Limits the article search to VKL values the helper allows for this warehouse's SKL_ISKL.
      SrcRobaFind criteria = new SrcRobaFind {
        AllowedVKL = sklHlp.GetAllowedVKL((SKL_ISKL)sklMod.SKL_ISKL)
      };

      edtRob_ = new Helper.EditButtonHolder(this, edtRoba, lblRoba, criteria);
    }

    private void InitSklMod() {
      sklMod = ctx.SklMod.Where(x => x.IDOrg == this.IDOrg).FirstOrDefault();
      if (sklMod == null)
        throw new Exception("No SklMod for orgId:" + IDOrg);

      imaPozicije = Convert.ToBoolean(sklMod.SKL_IPOZIC);
    }

    public void SetValidators() {
      Validation.FenneLiaVal valHlp = new Validation.FenneLiaVal(ctx);
      ValRules valRules = new ValRules();

      var valProperties = new Dictionary<BaseEdit, List<ValItem>>() {
          {
                lkpVRSTA,
                new List<ValItem>() {
                    new ValItem(valRules.LkpNotNull, "", null)
                }
          }
      };
      if (imaPozicije) {
        valProperties.Add(lkpPOZ,
            new List<ValItem>() {
              new ValItem(valRules.LkpNotNull, "", null)
            });
      }

      // The article check gets edtRob_ as its parameter, so InitEditors must run before this.
      valProperties.Add(edtRoba, new List<ValItem>() {
        new ValItem(valRules.CheckFunc,
                  "",
                  new ValParamObject() {
                    CustomFunc = valHlp.CheckRoba,
                    Param = new object[] { edtRob_ }
                  })
      });

      valDet = new ValidationEngine(this, valProperties);
    }

    private void AddNewItem() {
      int vrsta = Convert.ToInt32(lkpVRSTA.EditValue);
      // Starts with the default position. If positions are in use, the lookup's value replaces it.
      int idSklPoz = sklHlp.GetDefPozID();
      if (imaPozicije)
        idSklPoz = Convert.ToInt32(lkpPOZ.EditValue);

      int idRoba = Convert.ToInt32(edtRob_.IDRec);
      decimal kol = 0;
      SklPoz sklPoz = ctx.SklPoz.Find(idSklPoz);
      if (sklPoz == null) {
        Util.MBoxErr("U skladištu nema te pozicije!");
        lkpPOZ.Focus();
        return;
      }

      Roba roba = edtRob_.Rec as Roba;
      // Existing row for the same inventory, organisation, article, kind and position; used below
      // to refuse a duplicate.
      var tmpZal = ctx.SklZal.Where(x => x.IDSklInv == IDSklInv
        && x.IDOrg == IDOrg && x.IDRoba == idRoba
        && x.VRSTA == vrsta && x.IDSklPoz == idSklPoz).FirstOrDefault();
      // Returns without saving when the article's VKL is not allowed for the warehouse.
      if (!sklHlp.VKLAllowed((SKL_ISKL)sklMod.SKL_ISKL, roba.VKL))
        return;

      if (tmpZal != null) {
        Util.MBoxErr("Roba sa tom vrstom, na toj poziciji već postoji!");
        return;
      }

      // The new row starts with Donos of zero, stamped with the configured user and the current
      // time.
      SklZal sklZal = new SklZal {
        IDOrg = IDOrg,
        IDSklInv = IDSklInv,
        IDRoba = idRoba,
        VRSTA = vrsta,
        IDSklPoz = idSklPoz,
        DatStanja = DatStanja,
        Donos = kol,
        SysUser = Cfg.Instance.IDUsr,
        SysTime = DateTime.Now
      };
      ctx.SklZal.Add(sklZal);
      // Saved before building the display row so that sklZal.ID holds the stored key.
      ctx.SaveChanges();

      // Display names for VKL, JM and VRSTA come from the cached Ozn lists by ID.
      var newItem = new SklZalItem {
        PrevIDSklZal = int.MinValue,
        Donos = kol,
        IDSklZal = sklZal.ID,
        VKL = roba.VKL,
        VKLN = Cfg.Instance.Cache.Ozn["VKL"].Where(x => x.ID == roba.VKL).FirstOrDefault().Name,
        IDENT = roba.IDENT,
        IDRoba = roba.ID,
        IDSklPoz = idSklPoz,
        Roba = roba.Naziv,
        JM = Cfg.Instance.Cache.Ozn["JM"].Where(x => x.ID == roba.JM).FirstOrDefault().Name,
        Pozicija = sklPoz.Poz,
        Vrsta = vrsta,
        VrstaN = Cfg.Instance.Cache.Ozn["VRSTA"].Where(x => x.ID == vrsta).FirstOrDefault().Name
      };
      // Inserted at index 0 so the newest entry shows first in the caller's list.
      zalItems.Insert(0, newItem);
    }
  }
}
