/*
 * Builds and maintains an invoice (Rac) and its detail lines behind a DevExpress grid. It
 * recalculates line amounts, discounts and per-rate tax, mirrors the invoice into the grid's
 * display list, and assigns fiscal numbers, payment references and currency totals. RecalcLine
 * fills porezBag for each tax rate, CorrectPorez then adjusts one line per rate, and RecalcRac
 * sums Totals; DisplayDetails runs all of this before every redraw. GetPP_NU_Data, called through
 * FiskalInit or FiskalInit_ForUpdate, must run before GetFiskBr, FiskSave, GetIDBlagajna or
 * GetNewFisStatus, because they read the premises, register and mode fields it sets.
 * CreateDispLine needs every line's goods in robDict, filled by CollectRoba or AddStavka.
 */
using log4net;
using FenneLia.Forms.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using CALNELIA.Utility;
using FenneLia.Processors;
using FenneLia.Helper;

namespace FenneLia.Helper
{
	class RacHelper
	{
		/// <summary>
		/// Tecaj rows are filtered on this value in GetTec.
		/// </summary>
		public const int VRK = 101;

		/// <summary>
		/// Cleared and refilled by each RecalcRac; RabPosto keeps its previous value when Izn is
		/// zero.
		/// </summary>
		public RacTotals Totals = new RacTotals();
		/// <summary>
		/// Keyed by the tax rate percentage, not by IDPorDet, so two tax details with the same rate
		/// share one entry. The first line seen with a rate becomes the line that CorrectPorez
		/// adjusts. It is cleared only in RecalcRac, so a lone RecalcLine call adds onto the
		/// existing entries.
		/// </summary>
		public Dictionary<decimal, PorezItem> porezBag = new Dictionary<decimal, PorezItem>();

		/// <summary>
		/// fisBla and fisPro are set by GetPP_NU_Data; fisBr is set as a side effect of GetFiskBr
		/// and then written by FiskSave.
		/// </summary>
		FenneLia.Model.Blagajna fisBla;
		FenneLia.Model.PProstor fisPro;
		FenneLia.Model.RacFiskBr fisBr;
		public Enums.FISNUM FisNum;
		public Enums.FISBRTIP FisBrTip;
		public Enums.FISRACSLA FisRacSla;

		/// <summary>
		/// Set from outside; AddStavka copies price category and condition data from these into
		/// each line, and null selects its defaults.
		/// </summary>
		public KatPartner FoundKatPartner = null;
		public Uvj FoundUvj = null;

		readonly FenneLia.Model.FenneLiaEntities ctx;
		/// <summary>
		/// CreateDispLine indexes this directly, so every invoice line's IDRoba must be present
		/// before display.
		/// </summary>
		readonly Dictionary<int, Roba> robDict = new Dictionary<int, Roba>();
		/// <summary>
		/// The caller's list, bound as the grid DataSource; DisplayDetails clears and refills it in
		/// place rather than replacing it.
		/// </summary>
		readonly List<RacDetDisp> dispLines;
		/// <summary>
		/// The empty initial list is replaced in the constructor by the cached "JM" list used for
		/// unit names.
		/// </summary>
		readonly List<CacheItem> jm = new List<CacheItem>();

		GridControl gc { get; set; }
		DevExpress.XtraGrid.Views.Grid.GridView gv { get; set; }

		public RacHelper(GridControl gc, DevExpress.XtraGrid.Views.Grid.GridView gv, FenneLia.Model.FenneLiaEntities ctx, List<RacDetDisp> data)
		{
			this.gc = gc;
			this.gv = gv;
			this.ctx = ctx;
			this.dispLines = data;
			this.jm = Cfg.Instance.Cache.Ozn["JM"];
		}

		/// <summary>
		/// By default Poziv is the Mod11Ini result of the partner id, a dash, then the Mod11Ini
		/// result of the invoice id. When the config flag is on, model "01" is used with partner
		/// code, invoice number and delivery month/year. For example, SIFF "42" and Broj 15 give
		/// "42-15-" + MMyy + the last character of Mod11Ini("4215" + MMyy).
		/// </summary>
		public void CalcModPoziv(Model.Rac rec)
		{
			rec.Model = "03";
			rec.Poziv = Util.Mod11Ini(rec.IDPartner_Racun.ToString()) +
				"-" + Util.Mod11Ini(rec.ID.ToString());

			//ako je postavljeno u config-u model poziva na broj 01 mod 11 ini po legendi	https://hr.wikipedia.org/wiki/Mod_11

			if (Convert.ToBoolean(Cfg.Instance.Cache.GetPod("PR_AlternativniPozivNaBroj")))
			{
				rec.Model = "01";
				var foundPartner = ctx.Partner.Find(rec.IDPartner_Racun);

				int sifraPartnera;
				// A non-numeric partner code shows an error box and throws; by then Model is
				// already "01" and Poziv still holds the default value.
				if (!Int32.TryParse(foundPartner.SIFF, out sifraPartnera))
				{
					var msg = "Alternativni poziv na broj, šifra partnera " + foundPartner.SIFF + " " + foundPartner.Naziv + " mora biti numerička radi poziva na broj!";
					Util.MBoxErr(msg);
					throw new Exception(msg);
				}

				string arP = sifraPartnera.ToString();
				string arR = rec.Broj.ToString();
				string arM = rec.DatIsporuke.ToString("MMyy");
				var checkCipher = Util.Mod11Ini(arP + arR + arM);
				// Only the final character of the Mod11Ini result is kept as the check character
				// appended after the month part.
				string arK = checkCipher.Substring(checkCipher.Length - 1);

				rec.Poziv = arP + "-" + arR + "-" + arM + arK;
			}
		}

		/// <summary>
		/// Lines are renumbered 1..n in collection order and recalculated with RabatPosto, so
		/// discount amounts are always derived from the stored percentages here. Tax is corrected
		/// per rate before totals are summed, so the totals include the rounding adjustment.
		/// </summary>
		public void RecalcRac(Rac rec)
		{
			Totals.Clear();
			porezBag.Clear();
			int i = 0;
			//prvo se suma samo sve definira tako da se lakse posl. uradi
			foreach (var d in rec.RacDet)
			{
				d.Rbr = ++i;
				RecalcLine(d, CalcType.RabatPosto, rec);
			}

			//korekcija za poreze
			CorrectPorez();

			foreach (var d in rec.RacDet)
			{
				// Computed after CorrectPorez so the corrected tax is part of the line total.
				d.ValRac = d.ValIzn - d.ValRab + d.ValPor;

				// ValRac + ValRab - ValPor equals the line's gross amount before discount.
				Totals.Izn += d.ValRac + d.ValRab - d.ValPor;
				Totals.Por += d.ValPor;
				Totals.Rab += d.ValRab;
				Totals.Rac += d.ValRac;
			}
			// Guards against dividing by zero for an empty invoice; e.g. Izn 200 and Rab 15 give
			// 7.50.
			if (Totals.Izn != 0) 
				Totals.RabPosto = Math.Round((Totals.Rab / Totals.Izn) * 100, 2);

			//upis na zag
			rec.ValRac = Totals.Rac;
		}

		/// <summary>
		/// Tax for each rate is recomputed once on the summed base, and the difference from the sum
		/// of per-line rounded taxes is put on that rate's first line and recorded in ValPorErr.
		/// Example: three lines with base 0.10 at 25 each round to 0.03, sum 0.09; 0.30 at 25 gives
		/// 0.075, rounded to 0.08, so that line gets -0.01.
		/// </summary>
		void CorrectPorez()
		{
			foreach (var porVal in porezBag.Values)
			{
				porVal.Porez = Math.Round(porVal.Osnovica / 100 * porVal.Stopa, 2, MidpointRounding.AwayFromZero);
				var corr = porVal.Porez - porVal.SumPorPerLine;

				var d = (porVal.RacDetToCorrect as RacDet);
				d.ValPorErr = corr;
				d.ValPor += corr;
			}
		}

		/// <summary>
		/// Amounts are rounded to 2 decimals away from zero, e.g. 3 × 1.255 = 3.765 becomes 3.77.
		/// RabatPosto derives the discount amount from the percent; RabatIznos keeps the entered
		/// amount and derives the percent.
		/// </summary>
		public void RecalcLine(RacDet d, CalcType calcType, Rac rac)
		{
			d.ValIzn = Math.Round(d.KolRac * d.Cijena, 2, MidpointRounding.AwayFromZero);

			switch (calcType)
			{
				case CalcType.RabatPosto:
					// E.g. ValIzn 3.77 at RabStopa 10 gives 0.377, rounded to 0.38.
					d.ValRab = Math.Round((d.ValIzn / 100) * d.RabStopa, 2, MidpointRounding.AwayFromZero);
					break;
				case CalcType.RabatIznos:
					decimal rabPosto = 0;
					// A zero line amount leaves the derived percent at 0 instead of dividing by
					// zero.
					if (d.ValIzn != 0)
					{
						rabPosto = Math.Round((d.ValRab / d.ValIzn) * 100, 2, MidpointRounding.AwayFromZero);
					}
					d.RabStopa = rabPosto;
					break;
				// Any other CalcType throws.
				default:
					throw new Exception("RecalcLine not supported!");
			}

			//racun nije u pdv sustavu ili ne placa pdv
			//rac.TIPPDV == 0 = pdv naplacen
			//rac.TIPPDV == 1 = pdv obracunat
			if (rac.TIPPDV == 0 || rac.RACPOR == 0)
			{
				// Overrides the line's tax detail with the first cached one that has rate 0 and
				// PORTIP 0; First throws if there is none.
				d.IDPorDet = Cfg.Instance.Cache.Por.Values.Where(x => x.Stopa == 0 && x.PORTIP == 0).First().IDPorDet;
			}

			CachePorItem pi = Cfg.Instance.Cache.Por[d.IDPorDet];
			d.PorStopa = pi.Stopa;
			// Tax is taken on the discounted amount, e.g. (3.77 - 0.38) = 3.39 at 25 gives 0.8475,
			// rounded to 0.85.
			d.ValPor = Math.Round(((d.ValIzn - d.ValRab) / 100) * d.PorStopa, 2, MidpointRounding.AwayFromZero);
			// Clears any earlier correction; CorrectPorez sets it again for one line per rate.
			d.ValPorErr = 0;

			PorezItem pv;
			porezBag.TryGetValue(d.PorStopa, out pv);
			if (pv == null)
			{
				pv = new PorezItem
				{
					SumPorPerLine = 0,
					Stopa = d.PorStopa,
					idPorezDet = d.IDPorDet,
					RacDetToCorrect = d,
					Kod = pi.Kod
				};

				// The line that creates the entry becomes the correction target for that rate.
				porezBag.Add(d.PorStopa, pv);
			}
			pv.SumPorPerLine += d.ValPor;
			pv.Osnovica += (d.ValIzn - d.ValRab);
		}

		/// <summary>
		/// Loads in one query the goods for every invoice line; IDs already in robDict are not
		/// replaced.
		/// </summary>
		public void CollectRoba(Rac rec)
		{
			List<int> idRob = new List<int>();
			idRob.AddRange(rec.RacDet.Select(x => x.IDRoba));
			var foundRobs = ctx.Roba.Where(r => idRob.Contains(r.ID));

			foreach (var r in foundRobs)
			{
				if (!robDict.ContainsKey(r.ID))
				{
					robDict.Add(r.ID, r);
				}
			}
		}

		/// <summary>
		/// Throws when the premises or register does not exist; FISNUM.Value throws when that
		/// column is null.
		/// </summary>
		public void GetPP_NU_Data(FenneLia.Model.FenneLiaEntities ctxRead, int idProstor, int idBlagajna)
		{
			fisPro = ctxRead.PProstor.Find(idProstor);
			fisBla = ctxRead.Blagajna.Find(idBlagajna);

			if (fisPro == null) 
				throw new Exception("ID prostor ne postoji: " + idProstor);

			if (fisBla == null) 
				throw new Exception("ID blagajna ne postoji: " + idBlagajna);

			FisNum = (Enums.FISNUM)fisPro.FISNUM.Value;
			FisBrTip = (Enums.FISBRTIP)fisBla.FISBRTIP;
			FisRacSla = (Enums.FISRACSLA)fisBla.FISRACSLA;
		}

		/// <summary>
		/// The counter row is keyed by pod, counter type and year. A missing row is created with
		/// Brojac 0 and saved through a separate context so ctx can find it in the database. Save
		/// increments the entity tracked by ctx, which is persisted only when the caller saves ctx;
		/// any other fetch type only previews the next value. E.g. Brojac 7 returns 8 either way,
		/// but only Save sets it to 8.
		/// </summary>
		public int GetCounterNum(Model.FenneLiaEntities ctx, int tipBrojaca, int godina, Enums.BrojacFetchType fetchType)
		{
			var prk = new object[] { Cfg.Instance.IDPod, tipBrojaca, godina };
			FenneLia.Model.Brojaci nex = ctx.Brojaci.Find(prk);
			if (nex == null)
			{
				//u slucaju da neisti counter, napravi ga i azuriraj

				FenneLia.Model.FenneLiaEntities ECtx = new FenneLia.Model.FenneLiaEntities();
				nex = new FenneLia.Model.Brojaci
				{
					IDPod = Cfg.Instance.IDPod,
					VS = tipBrojaca,
					Godina = godina,
					Brojac = 0
				};
				ECtx.Brojaci.Add(nex);
				ECtx.SaveChanges();
			}

			if (fetchType == Enums.BrojacFetchType.Save)
			{
				// Looked up again through ctx so the incremented entity is one ctx tracks, not the
				// one from the separate context.
				nex = ctx.Brojaci.Find(prk); //reload
				nex.Brojac++;
				return nex.Brojac;
			}
			return nex.Brojac + 1;
		}

		/// <summary>
		/// Loads premises and register state only, leaving the invoice number unchanged.
		/// </summary>
		public void FiskalInit_ForUpdate(Model.FenneLiaEntities ctxRead, int idProstor, int idBlagajna)
		{
			GetPP_NU_Data(ctxRead, idProstor, idBlagajna);
		}

		/// <summary>
		/// The number from GetFiskBr is only a proposal; nothing is written to RacFiskBr here.
		/// FISTS is 0 when the register does no fiscalization and -1 otherwise.
		/// </summary>
		public void FiskalInit(Model.FenneLiaEntities ctxRead, Rac rec, int idProstor, int idBlagajna)
		{
			GetPP_NU_Data(ctxRead, idProstor, idBlagajna);
			rec.Broj = GetFiskBr(ctxRead);
			rec.Prostor = fisPro.Oznaka;
			rec.Blagajna = fisBla.BrojBlagajne;
			rec.IDPProstor = idProstor;
			rec.IDBlagajna = idBlagajna;
			if (FisRacSla == Enums.FISRACSLA.NemaFiskalizacije) 
				rec.FISTS = 0;
			else 
				rec.FISTS = -1;

		}

		/// <summary>
		/// For the cash-only mode, PonudaToRacun.Is_Gotovinski decides whether the invoice is sent.
		/// </summary>
		public Enums.FisStatus GetNewFisStatus(Rac r)
		{
			switch (FisRacSla)
			{
				case Enums.FISRACSLA.NemaFiskalizacije:
					return Enums.FisStatus.NefiskalanRačun;
				case Enums.FISRACSLA.SaljuSeSviRacuni:
					return Enums.FisStatus.NijeFiskaliziran;
				case Enums.FISRACSLA.SaljuSeSamoGotvinskiRacuni:
					if (PonudaToRacun.Is_Gotovinski(r)) return Enums.FisStatus.NijeFiskaliziran;
					return Enums.FisStatus.NefiskalanRačun;

				default:
					throw new Exception(String.Format("FISRACSLA {0} nije podržan!", FisRacSla));
			}
		}

		/// <summary>
		/// Without fiscalization every register of the premises uses Int32.MinValue, so they all
		/// share one RacFiskBr counter row.
		/// </summary>
		int GetIDBlagajna()
		{
			if (FisNum == Enums.FISNUM.NemaFiskalizacije)
				return Int32.MinValue; //nema FK
			else
				return fisBla.ID;
		}

		/// <summary>
		/// GetFiskBr reloads the counter from the database and returns Br + 1, or 1 when no row
		/// exists, in which case a new row is added to ctx. Manual numbering replaces the computed
		/// number with newBr. The year comes from the current clock, not the invoice date, and
		/// nothing is stored until the caller saves ctx.
		/// </summary>
		public void FiskSave(Model.FenneLiaEntities ctx, Rac rec, int newBr)
		{
			//upiši u bazu (ne u lokalni cache!)
			//dohvati zadnji broj
			int fiscalBrYear = DateTime.Now.Year;
			int fiscalBr = GetFiskBr(ctx);
			if (fiscalBr == 1)
			{
				fisBr = new FenneLia.Model.RacFiskBr
				{
					IDPod = Cfg.Instance.IDPod,
					IDBlagajna = GetIDBlagajna(),
					IDPProstor = fisPro.ID, //u slucaju da je RN bez FISKA
					Godina = fiscalBrYear,
					Br = fiscalBr
				};

				ctx.RacFiskBr.Add(fisBr);
			}

			if (FisBrTip == Enums.FISBRTIP.Rucni)
			{
				fisBr.Br = newBr;
				fiscalBr = newBr;
			}

			fisBr.Br = fiscalBr;
			rec.Broj = fiscalBr;
		}

		/// <summary>
		/// Also sets the fisBr field that FiskSave writes to. Reload discards cached values so the
		/// number reflects the database, e.g. a stored Br of 41 gives 42.
		/// </summary>
		int GetFiskBr(Model.FenneLiaEntities ctx)
		{
			int fisYear = DateTime.Now.Year;
			int idBlagajna = GetIDBlagajna();

			fisBr = ctx.RacFiskBr
					.FirstOrDefault(x => x.IDPod == Cfg.Instance.IDPod
							&& x.IDPProstor == fisPro.ID
							&& x.IDBlagajna == idBlagajna
							&& x.Godina == fisYear);

			if (fisBr != null) ctx.Entry(fisBr).Reload();

			if (fisBr == null) return 1;

			return fisBr.Br + 1;
		}


		/// <summary>
		/// The focused row handle is used as the index into rec.RacDet, which relies on dispLines
		/// being built in RacDet order. Up swaps with the previous line and Down with the next;
		/// DisplayDetails then renumbers Rbr.
		/// </summary>
		public void MoveRow(Rac rec, Enums.Move direction)
		{
			int sign = 1;
			if (direction == Enums.Move.Up) sign = -1;

			var old = rec.RacDet[gv.FocusedRowHandle];
			rec.RacDet[gv.FocusedRowHandle] = rec.RacDet[gv.FocusedRowHandle + sign];
			rec.RacDet[gv.FocusedRowHandle + sign] = old;

			gv.FocusedRowHandle += sign;

			DisplayDetails(rec);
		}

		/// <summary>
		/// Recalculates first so the grid shows fresh amounts and numbering. The DataSource is
		/// reassigned and refreshed because the bound list was changed in place.
		/// </summary>
		public void DisplayDetails(Rac rec)
		{
			RecalcRac(rec);

			dispLines.Clear();
			foreach (var d in rec.RacDet)
			{
				RacDetDisp row = CreateDispLine(d);

				//zbog prikaza skracujem jedinicu mjere
				row.JMNaziv = row.JMNaziv.Length >= 3 ? row.JMNaziv.Substring(0, 3) : row.JMNaziv;
				dispLines.Add(row);
			}
			gc.DataSource = dispLines;
			gc.RefreshDataSource();
		}

		/// <summary>
		/// Tot is the net line amount before tax. The robDict indexer throws KeyNotFoundException
		/// when the goods were never loaded.
		/// </summary>
		RacDetDisp CreateDispLine(RacDet d)
		{
			var r = robDict[d.IDRoba];
			var rd = new RacDetDisp
			{
				Rbr = d.Rbr,
				IDENT = r.IDENT,
				IDRoba = r.ID,
				IDPorezDet = d.IDPorDet,
				Naziv = r.Naziv,
				Napomena = d.Napomena,
				JMNaziv = jm.FirstOrDefault(x => x.ID == r.JM).Name,
				Kol = d.KolRac,
				Cijena = d.Cijena,
				RabPosto = d.RabStopa,
				RabIznos = d.ValRab,
				PorNaziv = Cfg.Instance.Cache.Por[d.IDPorDet].PorName,
				PorPosto = d.PorStopa,
				Izn = d.ValIzn,
				Tot = (d.ValIzn - d.ValRab)
			};
			return rd;
		}

		/// <summary>
		/// Columns are addressed by RCol names, which must match RacDetDisp property names. Only
		/// quantity, price and both discount columns are editable. Read-only columns are also
		/// unfocusable and greyed.
		/// </summary>
		public void InitDetDisplay()
		{
			gc.DataSource = dispLines;
			gv.OptionsView.ShowGroupPanel = false;
			gv.OptionsView.ColumnAutoWidth = false;
			gc.CausesValidation = false; //PLOP #1S

			gv.Columns[RCol.IDPorezDet].Visible = false;
			gv.Columns[RCol.IDRoba].Visible = false;
			gv.Columns[RCol.PorezPosto].Visible = false;

			//Rbr IDENT Naziv JMNaziv Izn PorNaziv PorPosto Tot
			gv.Columns[RCol.Rbr].Width = 30;
			gv.Columns[RCol.IDENT].Width = 70;
			gv.Columns[RCol.Naziv].Width = 200;
			gv.Columns[RCol.JM].Width = 60;
			gv.Columns[RCol.Napomena].Width = 250;
			gv.Columns[RCol.Kol].Width = 80;
			gv.Columns[RCol.Cijena].Width = 80;
			gv.Columns[RCol.Izn].Width = 100;
			gv.Columns[RCol.PorezNaziv].Width = 100;
			gv.Columns[RCol.PorezPosto].Width = 80;
			gv.Columns[RCol.RabatPosto].Width = 80;
			gv.Columns[RCol.RabatIzn].Width = 100;
			gv.Columns[RCol.Tot].Width = 120;

			gv.Columns[RCol.IDENT].Caption = "Šifra";
			gv.Columns[RCol.Naziv].Caption = "Naziv";
			gv.Columns[RCol.JM].Caption = "JM";
			gv.Columns[RCol.Napomena].Caption = "Napomena";
			gv.Columns[RCol.Kol].Caption = "Količina";
			gv.Columns[RCol.Cijena].Caption = "Cijena";
			gv.Columns[RCol.Izn].Caption = "Iznos";
			gv.Columns[RCol.PorezNaziv].Caption = "Porez";
			gv.Columns[RCol.PorezPosto].Caption = "Porez %";
			gv.Columns[RCol.RabatPosto].Caption = "Popust %";
			gv.Columns[RCol.RabatIzn].Caption = "Popust iznos";
			gv.Columns[RCol.Tot].Caption = "Ukupno bez poreza";

			gv.Columns[RCol.Kol].OptionsColumn.AllowEdit = true;
			gv.Columns[RCol.Cijena].OptionsColumn.AllowEdit = true;
			gv.Columns[RCol.RabatPosto].OptionsColumn.AllowEdit = true;
			gv.Columns[RCol.RabatIzn].OptionsColumn.AllowEdit = true;

			//Fokusi plop
			gv.Columns[RCol.Kol].OptionsColumn.AllowFocus = true;
			gv.Columns[RCol.Napomena].OptionsColumn.AllowFocus = true;

			List<string> colListDisabled = new List<string>();
			colListDisabled.Add(RCol.Rbr);
			colListDisabled.Add(RCol.IDENT);
			colListDisabled.Add(RCol.Naziv);
			colListDisabled.Add(RCol.JM);
			colListDisabled.Add(RCol.Izn);
			colListDisabled.Add(RCol.PorezNaziv);
			colListDisabled.Add(RCol.PorezPosto);
			colListDisabled.Add(RCol.Tot);
			foreach (string colName in colListDisabled)
			{
				gv.Columns[colName].OptionsColumn.AllowEdit = false;
				gv.Columns[colName].OptionsColumn.AllowFocus = false;
				gv.Columns[colName].AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			}

			List<string> colListNum = new List<string>();
			colListNum.Add(RCol.Kol);
			colListNum.Add(RCol.Cijena);
			colListNum.Add(RCol.Izn);
			colListNum.Add(RCol.PorezPosto);
			colListNum.Add(RCol.RabatPosto);
			colListNum.Add(RCol.RabatIzn);
			colListNum.Add(RCol.Tot);
			foreach (string colName in colListNum)
			{
				gv.Columns[colName].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
				gv.Columns[colName].DisplayFormat.FormatString = "N2";
			}
			// The price column uses the configured decimal count, e.g. 4 gives "N4", while the
			// other numeric columns stay at two.
			int numOfDecimals = Convert.ToInt32(Cfg.Instance.Cache.GetOpc("SalesModuleNumOfDecimals"));
			gv.Columns[RCol.Cijena].DisplayFormat.FormatString = "N" + numOfDecimals;
			gv.OptionsView.ShowIndicator = false;
		}

		/// <summary>
		/// A line whose Rbr equals the number in txtRb is updated; otherwise a new line is appended
		/// and Insert is returned. An unparsable txtRb makes TryParse set rb to 0, which matches no
		/// line because numbering starts at 1.
		/// </summary>
		public AddType AddStavka(
			Roba rob,
			Rac rec,
			DevExpress.XtraEditors.TextEdit txtKol,
			DevExpress.XtraEditors.TextEdit txtCij,
			DevExpress.XtraEditors.TextEdit txtRab,
			DevExpress.XtraEditors.TextEdit txtRb,
			DevExpress.XtraEditors.LabelControl lblPorezDet,
			DevExpress.XtraEditors.TextEdit txtNapomenaStavke)
		{
			//napunim stavku
			RacDet rd;
			AddType ret = AddType.Update;
			int rb = Int32.MaxValue;
			Int32.TryParse(txtRb.Text, out rb);
			rd = rec.RacDet.Where(x => x.Rbr == rb).FirstOrDefault();
			if (rd == null)
			{
				rd = new RacDet();
				rec.RacDet.Add(rd);
				ret = AddType.Insert;
			}

			// DisplayDetails below renumbers every line through RecalcRac, so this value does not
			// last.
			rd.Rbr = rec.RacDet.Count + 1;

			if (rd.Napomena == null) rd.Napomena = "";
			rd.Napomena = txtNapomenaStavke.Text.Trim();

			rd.DocVS = 0;
			rd.DocID = 0;
			rd.DocRb = 0;
			rd.DocDat = new System.DateTime(1900, 1, 1);
			rd.IDRoba = rob.ID;
			rd.TarBroj = "";
			rd.TarOznaka = "";
			// Int32.MinValue stands in when the goods have no packaging reference.
			rd.IDRobaAmb = rob.IDRobaAmb != null ? rob.IDRobaAmb.Value : Int32.MinValue;
			rd.IDRobaPak = rob.IDRobaPak != null ? rob.IDRobaPak.Value : Int32.MinValue;
			rd.KolAmb = rob.BJTP;
			rd.KolPak = rob.TBJTP;
			rd.KolDoc = 0M;
			decimal kol = 0;
			// Unparsable quantity, price or discount text becomes 0, because TryParse sets its
			// output to 0 on failure.
			decimal.TryParse(txtKol.Text, out kol);
			rd.KolRac = kol;

			decimal cij = 0;
			decimal.TryParse(txtCij.Text, out cij);
			rd.Cijena = cij;

			decimal rab = 0;
			decimal.TryParse(txtRab.Text, out rab);
			rd.RabStopa = rab;

			rd.ICIJ = 0; //Odluka, Da li opcija Prodaj po profakturnoj cijeni u novom zaglavlju Izlaznog računa treba biti označena ili ne.

			// Without a found partner category the line gets -1 and fixed flags; otherwise the
			// category's values are copied.
			if (FoundKatPartner == null)
			{
				rd.IDKatCij = -1;
				rd.IUCE = 1;//Odluka, Kod odabira partnera za koji ne postoji kategorija cijene, u IUCE treba staviti vrijednost 1?
				rd.IPOR = 0;// Odluka, Kod odabira partnera za koji ne postoji kategorija cijene, u stavku vrijednost 0? 
			}
			else
			{
				rd.IDKatCij = FoundKatPartner.ID;
				rd.IUCE = FoundKatPartner.IUCE;
				rd.IPOR = FoundKatPartner.IPOR;
			}

			if (FoundUvj == null)
			{
				rd.N_IDKat = null;
				rd.N_UVJPOR = null;
				rd.N_Dat = null;
			}
			else
			{
				rd.N_IDKat = FoundUvj.IDKat;
				rd.N_Dat = FoundUvj.Datum;
			}

			int idPorDet = int.MinValue;
			// A numeric label selects the tax detail; otherwise the configured default IDPorezDet
			// is used. RecalcLine may still replace it.
			if (int.TryParse(lblPorezDet.Text, out idPorDet))
			{
				rd.IDPorDet = idPorDet;
			}
			else
			{
				rd.IDPorDet = Convert.ToInt32(Cfg.Instance.Cache.GetOpc("IDPorezDet"));
			}
			rd.PorStopa = Cfg.Instance.Cache.Por[rd.IDPorDet].Stopa;

			rd.SIZ = 0;
			rd.IPRIK = 0;
			rd.SysUser = Cfg.Instance.IDUsr;
			rd.SysTime = DateTime.Now;

			//robu dodam u kolekciju radi prikaza stavki
			if (!robDict.ContainsKey(rob.ID))
			{
				robDict.Add(rob.ID, rob);
			}

			// prikazem stavke na ekranu
			DisplayDetails(rec);

			// Proposes the next line number so the next entry inserts a new line.
			txtRb.Text = (rec.RacDet.Count() + 1).ToString();

			return ret;
		}

		/// <summary>
		/// Assumes RecalcRac has already set each ValRac. Line amounts are multiplied by TecValIzn
		/// into the primary currency, then divided by TecSecIzn into the secondary, without
		/// rounding. E.g. ValRac 100 at 7.5 gives PrimRac 750, and at TecSecIzn 7.5 SecRac 100.
		/// </summary>
		public void AddCurrencyTotals(Rac rec, DateTime datum)
		{
			this.CalcTecajVal(rec, datum);
			this.CalcTecajSec(rec, datum);
			decimal primIzn = 0;
			decimal secIzn = 0;

			foreach (var d in rec.RacDet)
			{
				d.PrimRab = d.ValRab * rec.TecValIzn;
				d.PrimPor = d.ValPor * rec.TecValIzn;
				d.PrimRac = d.ValRac * rec.TecValIzn;

				d.SecRab = d.PrimRab / rec.TecSecIzn;
				d.SecPor = d.PrimPor / rec.TecSecIzn;
				d.SecRac = d.PrimRac / rec.TecSecIzn;

				primIzn += d.PrimRac;
				secIzn += d.SecRac;
			}

			rec.SecRac = secIzn;
			rec.PrimRac = primIzn;
		}
		/// <summary>
		/// When the secondary currency equals the primary one, the rate stays 1. Otherwise a rate
		/// quoted per several units is reduced to one unit, e.g. 25 for 100 units gives 0.25. A
		/// missing rate throws.
		/// </summary>
		public void CalcTecajSec(ITecajSec rec, DateTime datum)
		{
			Val secVal = ctx.Val.FirstOrDefault(x => x.KodNum == Cfg.Instance.SecValKodNum);
			Tecaj t2 = GetTec(secVal.ID, datum);

			//inicijal uvijek je sve OK!
			rec.TecSecJed = 1;
			rec.TecSecDat = Util.NullifyDate(DateTime.Now);
			rec.TecSecIzn = 1;

			if (secVal.KodNum != Cfg.Instance.PrimValNumKod)
			{
				if (t2 != null)
				{
					rec.TecSecIzn = t2.Tecaj1;
					rec.TecSecDat = t2.Datum;
					rec.TecSecJed = t2.ValJed;
					if (rec.TecSecJed > 1)
					{
						rec.TecSecIzn = rec.TecSecIzn / rec.TecSecJed;
						rec.TecSecJed = 1;
					}
				}
				else
				{
					throw new Exception("Nema tečaja za " + secVal.Kod + " za datum " + datum.ToString());
				}
			}
		}
		/// <summary>
		/// Same as CalcTecajSec but for the invoice currency. The rate is looked up only when the
		/// currency differs from the primary one, and the date defaults to datum.
		/// </summary>
		public void CalcTecajVal(ITecajPrim rec, DateTime datum)
		{
			Val val = ctx.Val.Find(rec.IDVal);

			//inicijal uvijek je sve OK!
			rec.TecValJed = 1;
			rec.TecValDat = datum;
			rec.TecValIzn = 1;

			if (val.KodNum != Cfg.Instance.PrimValNumKod) //np. 978
			{
				Tecaj t1 = GetTec(rec.IDVal, datum);
				if (t1 != null)
				{
					rec.TecValIzn = t1.Tecaj1;
					rec.TecValDat = t1.Datum;
					rec.TecValJed = t1.ValJed;
					if (rec.TecValJed > 1)
					{
						rec.TecValIzn = rec.TecValIzn / rec.TecValJed;
						rec.TecValJed = 1;
					}
				}
				else
				{
					throw new Exception("Nema tečaja za " + val.Kod + " za datum " + datum.ToString());
				}
			}
		}


		/// <summary>
		/// Only the percentages change; amounts follow on the next RecalcRac or DisplayDetails.
		/// </summary>
		public void ApplyGlobalRabat(Model.Rac r, decimal rabatPercent)
		{
			foreach (RacDet d in r.RacDet)
			{
				d.RabStopa = rabatPercent;
			}
		}

		/// <summary>
		/// Returns the newest rate of this VRK on or before the date, or null when there is none.
		/// </summary>
		Tecaj GetTec(int idVal, DateTime datumIzrade)
		{
			var tec = ctx.Tecaj
					.Where(t => t.IDVal == idVal && t.VRK == VRK && t.Datum <= datumIzrade)
					.OrderByDescending(t => t.Datum)
					.FirstOrDefault();

			return tec;
		}

		/// <summary>
		/// Joins number, premises and register, e.g. 15, P1 and 2 give "15/P1/2".
		/// </summary>
		public static string FisBr(Rac r)
		{
			return $"{r.Broj}/{r.Prostor}/{r.Blagajna}";
		}

	}

	/// <summary>
	/// Grid column field names, equal to RacDetDisp property names; note that JM, PorezNaziv,
	/// PorezPosto, RabatPosto and RabatIzn map to differently named fields.
	/// </summary>
	class RCol
	{
		public const string Rbr = "Rbr";
		public const string IDENT = "IDENT";
		public const string IDRoba = "IDRoba";
		public const string IDPorezDet = "IDPorezDet";
		public const string Naziv = "Naziv";
		public const string JM = "JMNaziv";
		public const string Napomena = "Napomena";
		public const string Kol = "Kol";
		public const string Izn = "Izn";
		public const string Cijena = "Cijena";
		public const string PorezNaziv = "PorNaziv";
		public const string PorezPosto = "PorPosto";
		public const string RabatPosto = "RabPosto";
		public const string RabatIzn = "RabIznos";
		public const string Tot = "Tot";
	}
}
