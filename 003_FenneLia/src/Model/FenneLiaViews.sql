-- FenneLia: pogledi koje čitaju analize (pivot), njihovi pregledi stavaka (drill-down), izvještaji i obrasci ePorezne.
-- Izvodi ih FenneLiaInitializer nakon osnovnih podataka, svaki blok (do retka GO) zasebno: SQL Server traži jedan CREATE VIEW po bloku.
-- Čisti SQL koji razumiju i SQL Server i PostgreSQL; stupci bez navodnika (PostgreSQL ih vraća malim slovima, pozivatelji ih traže bez obzira na veličinu slova).

-- Analiza prodaje, roba/usluge (SrcPRRacRob, SrcPRRacRobGod): stavke izlaznih računa (VS 710 račun, 711 storno; 705 ponuda nije račun)
CREATE VIEW vwPivotPR_RacRob AS
SELECT
    R.IDPod, R.DatIsporuke, R.IDVal, R.IDPartner_Racun,
    RB.Naziv, V.Kod AS Valuta,
    D.KolRac, D.ValRac, D.PrimRac, D.SecRac, D.ValRab, D.PrimRab, D.SecRab, D.ValPor, D.PrimPor, D.SecPor
FROM Rac R
JOIN RacDet D ON D.IDRac = R.ID
JOIN Roba RB ON RB.ID = D.IDRoba
JOIN Val V ON V.ID = R.IDVal
WHERE R.VS IN (710, 711)
GO

-- Analiza prodaje, partneri (SrcPRRacPar, SrcPRRacParGod): jedan redak po računu; iznosi računa iz zaglavlja, rabat i porez zbroj stavaka
CREATE VIEW vwPivotPR_Rac AS
SELECT
    R.IDPod, R.DatIsporuke, R.IDVal, R.IDPartner_Racun,
    P.Naziv, V.Kod AS Valuta,
    R.ValRac, R.PrimRac, R.SecRac,
    COALESCE(D.ValRab, 0) AS ValRab, COALESCE(D.PrimRab, 0) AS PrimRab, COALESCE(D.SecRab, 0) AS SecRab,
    COALESCE(D.ValPor, 0) AS ValPor, COALESCE(D.PrimPor, 0) AS PrimPor, COALESCE(D.SecPor, 0) AS SecPor
FROM Rac R
JOIN Partner P ON P.ID = R.IDPartner_Racun
JOIN Val V ON V.ID = R.IDVal
LEFT JOIN (
    SELECT IDRac, SUM(ValRab) AS ValRab, SUM(PrimRab) AS PrimRab, SUM(SecRab) AS SecRab,
        SUM(ValPor) AS ValPor, SUM(PrimPor) AS PrimPor, SUM(SecPor) AS SecPor
    FROM RacDet
    GROUP BY IDRac
) D ON D.IDRac = R.ID
WHERE R.VS IN (710, 711)
GO

-- Pregled računa iz analize prodaje (DrillDownPRRac); IDRac otvara račun (DrillDownPRRacShow)
CREATE VIEW vwPivotPR_DrillDown_Rac AS
SELECT
    R.ID AS IDRac, R.IDPod, R.DatIsporuke, R.IDVal, R.IDPartner_Racun,
    R.Broj, R.Prostor, R.Blagajna, R.DatDospijeca,
    P.SIFF, P.Naziv, V.Kod AS Valuta,
    R.ValRac, R.PrimRac
FROM Rac R
JOIN Partner P ON P.ID = R.IDPartner_Racun
JOIN Val V ON V.ID = R.IDVal
WHERE R.VS IN (710, 711)
GO

-- Analiza novca, promet i otvorene stavke (SrcNOPromet, SrcNOOtvoreneStavke): stavke saldakonta.
-- ...Dug/...Pot: iznos stavke (Izn...) ili njezin otvoreni ostatak (Saldo...) na strani duguje (IDP 1) ili potražuje (IDP 2).
-- SaldoPrim/SaldoVal: otvoreni ostatak stavke (Stv.SaldoPrim/SaldoVal), duguje minus potražuje, kako saldo partnera računa Slika partnera.
-- DKN: naziv vrste partnera (Stv.DK, enum DK: 1 dobavljač, 2 kupac; u Ozv nema liste).
CREATE VIEW vwPivotNO_Promet AS
SELECT
    S.IDPod, S.DatObveze, S.IDVal, S.IDPartner, S.IDOKST,
    P.Naziv, V.Kod AS Valuta,
    CASE S.DK WHEN 1 THEN N'Dobavljač' WHEN 2 THEN N'Kupac' END AS DKN,
    CASE WHEN S.IDP = 1 THEN S.IznPrim ELSE 0 END AS IznPrimDug,
    CASE WHEN S.IDP = 2 THEN S.IznPrim ELSE 0 END AS IznPrimPot,
    CASE WHEN S.IDP = 1 THEN S.IznVal ELSE 0 END AS IznValDug,
    CASE WHEN S.IDP = 2 THEN S.IznVal ELSE 0 END AS IznValPot,
    CASE WHEN S.IDP = 1 THEN S.SaldoPrim ELSE 0 END AS SaldoPrimDug,
    CASE WHEN S.IDP = 2 THEN S.SaldoPrim ELSE 0 END AS SaldoPrimPot,
    CASE S.IDP WHEN 1 THEN S.SaldoPrim WHEN 2 THEN 0 - S.SaldoPrim ELSE 0 END AS SaldoPrim,
    CASE WHEN S.IDP = 1 THEN S.SaldoVal ELSE 0 END AS SaldoValDug,
    CASE WHEN S.IDP = 2 THEN S.SaldoVal ELSE 0 END AS SaldoValPot,
    CASE S.IDP WHEN 1 THEN S.SaldoVal WHEN 2 THEN 0 - S.SaldoVal ELSE 0 END AS SaldoVal
FROM Stv S
JOIN Partner P ON P.ID = S.IDPartner
JOIN Val V ON V.ID = S.IDVal
GO

-- Analiza novca, stavke po vrsti (SrcNOStvPar, SrcNOStvParGod): VSN je naziv vrste stavke iz Ozv (OZN 'VS')
CREATE VIEW vwPivotNO_Stv AS
SELECT
    S.IDPod, S.DatObveze, S.IDVal, S.IDPartner,
    P.Naziv, V.Kod AS Valuta,
    COALESCE(O.Naziv, CAST(S.VS AS VARCHAR(10))) AS VSN,
    S.IznPrim, S.IznVal, S.IznSec
FROM Stv S
JOIN Partner P ON P.ID = S.IDPartner
JOIN Val V ON V.ID = S.IDVal
LEFT JOIN Ozv O ON O.OZN = 'VS' AND O.Vri = S.VS
GO

-- Pregled stavaka saldakonta iz analize novca (DrillDownNOStv); IDStv otvara stavku (DrillDownNOStvShow)
CREATE VIEW vwPivotNO_DrillDown_Stv AS
SELECT
    S.ID AS IDStv, S.IDPod, S.DatObveze, S.IDVal, S.IDPartner,
    S.VS, COALESCE(O.Naziv, CAST(S.VS AS VARCHAR(10))) AS VSN, S.BrojDokumenta, S.DatDospijeca,
    P.SIFF, P.Naziv, V.Kod AS Valuta,
    S.IznVal, S.SaldoVal, S.IznPrim, S.SaldoPrim
FROM Stv S
JOIN Partner P ON P.ID = S.IDPartner
JOIN Val V ON V.ID = S.IDVal
LEFT JOIN Ozv O ON O.OZN = 'VS' AND O.Vri = S.VS
GO

-- Analiza PDV-a (SrcPDPdv): stavke knjiga PDV-a; PDN naziv knjige iz Ozv (OZN 'PD'), IPDN status dojave (Pdv.IPD, enum IPD; u Ozv nema liste)
CREATE VIEW vwPivotPD_Pdv AS
SELECT
    D.IDPod, D.DojavaDat, D.IDVal, D.IDPartner,
    P.Naziv, V.Kod AS Valuta,
    COALESCE(O.Naziv, CAST(D.PD AS VARCHAR(10))) AS PDN,
    CASE D.IPD WHEN 1 THEN N'Dojavljen' ELSE N'Nije dojavljen' END AS IPDN,
    D.ValIzn, D.ValOsn, D.ValPor, D.PrimIzn, D.PrimOsn, D.PrimPor
FROM Pdv D
JOIN Partner P ON P.ID = D.IDPartner
JOIN Val V ON V.ID = D.IDVal
LEFT JOIN Ozv O ON O.OZN = 'PD' AND O.Vri = D.PD
GO

-- Pregled stavaka PDV-a iz analize PDV-a (DrillDownPDPdv); IDPdv otvara stavku (DrillDownPDPdvShow)
CREATE VIEW vwPivotPD_DrillDown_Pdv AS
SELECT
    D.ID AS IDPdv, D.IDPod, D.DojavaDat, D.IDVal, D.IDPartner,
    D.PD, D.BRDK, D.DatDok, D.DatPerDojava,
    P.SIFF, P.Naziv, V.Kod AS Valuta,
    D.ValIzn, D.ValOsn, D.ValPor, D.PrimIzn, D.PrimOsn, D.PrimPor
FROM Pdv D
JOIN Partner P ON P.ID = D.IDPartner
JOIN Val V ON V.ID = D.IDVal
GO

-- Analiza nabave, roba/usluge (SrcNBRacRob, SrcNBRacRobGod): stavke ulaznih računa (VS 200 račun, 201 storno), KolRac je količina stavke;
-- samo dojavljeni računi (IDOK 1), kao u saldakontima, KPI i Slici partnera (nedojavljeni ulazni račun nije obveza)
CREATE VIEW vwPivotNB_RacRob AS
SELECT
    R.IDPod, R.DatIsporuke, R.IDVal, R.IDPartner,
    RB.Naziv, V.Kod AS Valuta,
    D.Kol AS KolRac, D.ValRac, D.PrimRac, D.SecRac, D.ValOsn, D.PrimOsn, D.ValPor, D.PrimPor
FROM RacUlazni R
JOIN RacUlazniDet D ON D.IDRacUlazni = R.ID
JOIN Roba RB ON RB.ID = D.IDRoba
JOIN Val V ON V.ID = R.IDVal
WHERE R.VS IN (200, 201) AND R.IDOK = 1
GO

-- Analiza nabave, partneri (SrcNBRacPar, SrcNBRacParGod): jedan redak po dojavljenom ulaznom računu, iznosi iz zaglavlja
CREATE VIEW vwPivotNB_RacUlazni AS
SELECT
    R.IDPod, R.DatIsporuke, R.IDVal, R.IDPartner,
    P.Naziv, V.Kod AS Valuta,
    R.ValRac, R.PrimRac, R.SecRac, R.ValOsn, R.PrimOsn, R.ValPor, R.PrimPor
FROM RacUlazni R
JOIN Partner P ON P.ID = R.IDPartner
JOIN Val V ON V.ID = R.IDVal
WHERE R.VS IN (200, 201) AND R.IDOK = 1
GO

-- Pregled dojavljenih ulaznih računa iz analize nabave (DrillDownNBRacUlazni); IDRac (ID ulaznog računa) otvara račun (DrillDownNBRacShow)
CREATE VIEW vwPivotNB_DrillDown_RacUlazni AS
SELECT
    R.ID AS IDRac, R.IDPod, R.DatIsporuke, R.IDVal, R.IDPartner,
    R.Broj, R.DokumDob, R.DatDospijeca,
    P.SIFF, P.Naziv, V.Kod AS Valuta,
    R.ValRac, R.PrimRac
FROM RacUlazni R
JOIN Partner P ON P.ID = R.IDPartner
JOIN Val V ON V.ID = R.IDVal
WHERE R.VS IN (200, 201) AND R.IDOK = 1
GO

-- Obrasci PDV-S i ZP (OperationPDV.SQL_S, SQL_ZP): stavke knjiga PDV-a; VAT je OIB (PDV identifikacijski broj) sa stavke, Drz kod države stavke,
-- Osnovica/Porez iznosi stavke u domaćoj valuti (Pdv.PrimOsn/PrimPor); Iznos, koji obrasci upisuju kao vrijednost isporuke ili stjecanja,
-- je vrijednost bez PDV-a (osnovica); PD ostaje cijeli broj
CREATE VIEW vwPDV_Prijava_ZP_S AS
SELECT
    D.IDPod, D.DatPerDojava, D.PD, D.IPD,
    D.OIB AS VAT, P.Naziv, Z.Kod2 AS Drz,
    D.PrimOsn AS Osnovica, D.PrimPor AS Porez, D.PrimOsn AS Iznos
FROM Pdv D
JOIN Partner P ON P.ID = D.IDPartner
JOIN Drz Z ON Z.ID = D.IDDrz
GO

-- Obrazac URA (OperationPDV.SQL_URA): jedan redak po stavci knjige PDV-a; iznose po stopama ObrURA zbraja iz PdvDet po ID-u
CREATE VIEW vwPDV_Prijava_URA AS
SELECT
    D.ID, D.IDPod, D.DatPerDojava, D.PD, D.IPD, D.BRDK, D.DatDok,
    P.Naziv, P.Mjesto, D.OIB AS VAT, Z.Kod2 AS DRZ
FROM Pdv D
JOIN Partner P ON P.ID = D.IDPartner
JOIN Drz Z ON Z.ID = D.IDDrz
GO

-- Obrazac PDV (OperationPDV.SQL_PDV_ImaPorez/NemaPorez, Common.PorezPoStopi): stavke knjiga PDV-a po stopama (PdvDet);
-- PD cijeli broj, PorStopa i iznosi (domaća valuta) decimalni, kako ih čita Field<int>/Field<decimal>
CREATE VIEW vwPDV_Prijava_PDV AS
SELECT
    D.IDPod, D.DatPerDojava, D.PD, D.IPD,
    T.PorStopa, T.PrimOsn AS Osnovica, T.PrimPor AS Porez, T.PrimIzn AS Iznos
FROM Pdv D
JOIN PdvDet T ON T.IDPdv = D.ID
GO

-- Knjiga izlaznih računa (PR009R, PR_KnjigaIFA): jedan redak po računu (VS 710, 711); Partner je naziv kupca (sortiranje po nazivu partnera),
-- osnovica i porez zbroj stavaka (osnovica = iznos stavke bez poreza)
CREATE VIEW vwPR_KnjigaIFA AS
SELECT
    R.ID AS IDRac, R.IDPod, R.VS, R.Broj, R.Prostor, R.Blagajna,
    R.DatIzrade, R.DatIsporuke, R.DatDospijeca,
    P.SIFF, P.Naziv AS Partner, P.OIB, V.Kod AS Valuta,
    COALESCE(D.ValOsn, 0) AS ValOsn, COALESCE(D.ValPor, 0) AS ValPor, R.ValRac,
    COALESCE(D.PrimOsn, 0) AS PrimOsn, COALESCE(D.PrimPor, 0) AS PrimPor, R.PrimRac
FROM Rac R
JOIN Partner P ON P.ID = R.IDPartner_Racun
JOIN Val V ON V.ID = R.IDVal
LEFT JOIN (
    SELECT IDRac, SUM(ValRac - ValPor) AS ValOsn, SUM(ValPor) AS ValPor, SUM(PrimRac - PrimPor) AS PrimOsn, SUM(PrimPor) AS PrimPor
    FROM RacDet
    GROUP BY IDRac
) D ON D.IDRac = R.ID
WHERE R.VS IN (710, 711)
GO

-- Radni nalozi po robi (RN0020R): jedan redak po nalogu; roba (IDENT) je roba naloga (RadNal.IDRoba, kao u popisu naloga),
-- iznos zbroj stavaka naloga (ValIzn: EditRadNal na stavke upisuje samo njega)
CREATE VIEW vwRN_PoRobi AS
SELECT
    N.ID AS IDRadNal, N.IDPod, N.VS, N.Broj, N.RnBrSer, N.RNSTS, N.DatDokumenta, N.DatIsporuke,
    RB.IDENT, RB.Naziv AS Roba, P.SIFF, P.Naziv AS Partner,
    COALESCE(D.ValIzn, 0) AS ValIzn
FROM RadNal N
JOIN Roba RB ON RB.ID = N.IDRoba
JOIN Partner P ON P.ID = N.IDPartner_RadniNalog
LEFT JOIN (
    SELECT IDRadNal, SUM(ValIzn) AS ValIzn
    FROM RadNalDet
    GROUP BY IDRadNal
) D ON D.IDRadNal = N.ID
GO

-- Radni nalozi po partneru i robi (RN0030): isti retci kao vwRN_PoRobi; partner (SIFF) je naručitelj naloga (IDPartner_RadniNalog)
CREATE VIEW vwRN_PoPartneru_Robi AS
SELECT * FROM vwRN_PoRobi
GO

-- Popis radnih naloga (RN0035): retci vwRN_PoRobi s datumom prijave; RAD je šifra radnika naloga (Rad.RAD preko RadNal.IDRad;
-- prazno kad nalog nema radnika)
CREATE VIEW vwRN_RadniNalog_Lista AS
SELECT
    V.*, N.DatPrijava, RD.RAD, RD.Naziv AS Radnik
FROM vwRN_PoRobi V
JOIN RadNal N ON N.ID = V.IDRadNal
LEFT JOIN Rad RD ON RD.ID = N.IDRad
GO

-- Kalkulacije ulaza (NB0010R): stavke kalkulacija (KalkDet) sa zaglavljem; SIFF je dobavljač kalkulacije (Kalk.IDPartner)
CREATE VIEW vwNB_Kalkulacija AS
SELECT
    K.ID AS IDKalk, K.IDPod, K.VS, K.Broj, K.DatIzrade, K.DatIsporuke, K.IDRacUlazni,
    P.SIFF, P.Naziv AS Partner,
    D.Rbr, RB.IDENT, RB.Naziv AS Roba, D.Kol, D.PrimCijena, D.NetoCijena, D.Trosak, D.Marza, D.MarzaStopa, D.VPCijena,
    D.PrimOsn, D.PrimPor, D.PrimRac, D.VPRac
FROM Kalk K
JOIN KalkDet D ON D.IDKalk = K.ID
JOIN Roba RB ON RB.ID = D.IDRoba
JOIN Partner P ON P.ID = K.IDPartner
GO

-- Knjiga primitaka i izdataka (OB0010R): stavke knjige (KpiDet) s godinom knjige (Kpi.Godina); Datum je nadnevak stavke
CREATE VIEW vwOB_KnjigaKPI AS
SELECT
    D.ID AS IDKpiDet, K.IDPod, K.Godina, D.Nadnevak AS Datum, D.KPITip, D.IDOK, D.Temeljnica, D.Opis,
    D.PrimGot, D.PrimTra, D.PrimNar, D.PrimPdv, D.PrimUkupno,
    D.IzdGot, D.IzdTra, D.IzdNar, D.IzdPdv, D.IzdCl33, D.IzdUkupno
FROM KpiDet D
JOIN Kpi K ON K.ID = D.IDKpi
