/*
 * Holds the static report queries. Each public method picks a SQL text and passes it to PDVCommon,
 * which binds the period bounds and the company id and returns a filled DataTable. All queries
 * filter views by IDPod and the Od/Do range. They differ in which PD values and extra conditions
 * they keep and in how rows are grouped. ObrPDV_ZP and ObrPPO read their columns by name from
 * these results.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using FenneLia.PDVData.Data;
using FenneLia.Model;


namespace FenneLia.PDVData.Data
{
    class OperationPDV
    {
        public static DataTable PDV_S(MetaData meta)
        {
            return PDVCommon(meta,SQL_S());
        }

        public static DataTable PDV_ZP(MetaData meta)
        {
            return PDVCommon(meta, SQL_ZP());
        }

        public static DataTable PDV_PPO(MetaData meta)
        {
            return PDVCommon(meta, SQL_PPO());
        }


        public static DataTable PDV_URA(MetaData meta)
        {
            return PDVCommon(meta, SQL_URA());
        }


        /// <summary>
        /// Porez_Je_0 runs the PorStopa = 0 query and NemaPoreza runs the PorStopa &lt;&gt; 0
        /// query. Any other value leaves sql empty and passes it on unchanged.
        /// </summary>
        public static DataTable PDV(MetaData meta, TipPdv tip)
        {
            string sql = "";
            switch (tip)
            {
                case TipPdv.Porez_Je_0:
                    sql = SQL_PDV_NemaPorez();
                    break;
                case TipPdv.NemaPoreza:
                    sql = SQL_PDV_ImaPorez();
                    break;
            }
            return PDVCommon(meta,sql);

        }


        public static DataTable PDVCommon(MetaData meta, string sql)
        {
            var da = new FenneLiaEntities().CreateDataAdapter(sql);
            da.SelectCommand.Parameters.AddWithValue("Od", meta.Od);
            da.SelectCommand.Parameters.AddWithValue("Do", meta.Do);
            da.SelectCommand.Parameters.AddWithValue("IDPod", Cfg.Instance.IDPod);
            da.SelectCommand.CommandTimeout = 400;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Keeps rows with PD 7 or 8 and IPD 1, summed per PD, VAT, Naziv and Drz and ordered by
        /// VAT. The DECLARE block sits inside a SQL comment and is ignored, so the values come from
        /// PDVCommon.
        /// </summary>
        private static string SQL_S()
        {
            return @"
/*
DECLARE @Od AS NVARCHAR(MAX)
DECLARE @Do AS NVARCHAR(MAX)

SET @Od = '2015-5-01'
SET @Do = '2015-5-31'
*/

SELECT 
       PD      
      ,VAT
      ,Naziv
      ,Drz
      ,SUM(Osnovica) Osnovica
      ,SUM(Porez) Porez
      ,SUM(Iznos) Iznos
  FROM vwPDV_Prijava_ZP_S
WHERE
    IDPod=@IDPod AND
    DatPerDojava>=@Od AND
    DatPerDojava<=@Do AND
    PD IN (7,8) AND
	IPD=1
GROUP BY
	   PD      
      ,VAT
      ,Naziv
      ,Drz
ORDER BY 
    VAT


            ";
        }

        /// <summary>
        /// Uses the same shape as SQL_S but keeps PD 19 and 20, the only two values ObrPDV_ZP
        /// accepts. Ordering by VAT keeps rows for one VAT next to each other.
        /// </summary>
        private static string SQL_ZP()
        {
            return @"
/*
DECLARE @Od AS NVARCHAR(MAX)
DECLARE @Do AS NVARCHAR(MAX)

SET @Od = '2015-5-01'
SET @Do = '2015-5-31'
*/

SELECT 
       PD      
      ,VAT
      ,Naziv
      ,Drz
      ,SUM(Osnovica) Osnovica
      ,SUM(Porez) Porez
      ,SUM(Iznos) Iznos
  FROM vwPDV_Prijava_ZP_S
WHERE
    IDPod=@IDPod AND
    DatPerDojava>=@Od AND
    DatPerDojava<=@Do AND
    PD IN (19,20) AND
	IPD=1
GROUP BY
	   PD      
      ,VAT
      ,Naziv
      ,Drz
ORDER BY 
    VAT
	 
            ";
        }

        /// <summary>
        /// Returns every column of the URA view for PD 1 through 10 with DRZ 'HR', ordered by ID.
        /// </summary>
        private static string SQL_URA()
        {
            return @"
/*
DECLARE @Od AS NVARCHAR(MAX)
DECLARE @Do AS NVARCHAR(MAX)

SET @Od = '2015-5-01'
SET @Do = '2015-5-31'
*/

SELECT 
    *
  FROM vwPDV_Prijava_URA
WHERE
    IDPod=@IDPod AND
    DatPerDojava>=@Od AND
    DatPerDojava<=@Do AND
    PD >= 1 AND PD <= 10 AND
    DRZ='HR'
ORDER BY 
    ID
    
	 
            ";

        }
        /// <summary>
        /// Keeps rows with a non-zero PorStopa and IPD 1 in the period, without grouping.
        /// </summary>
        private static string SQL_PDV_ImaPorez()
        {
            return @"
/*
DECLARE @Od as datetime
DECLARE @Do as datetime

SET @Od='2011-1-1'
SET @Do='2015-12-31'
*/

SELECT DatPerDojava
      ,PD
      ,IPD
      ,PorStopa
      ,Osnovica
      ,Porez
      ,Iznos
  FROM vwPDV_Prijava_PDV
WHERE
    IDPod=@IDPod AND
	DatPerDojava >= @Od AND
	DatPerDojava <= @Do AND
    IPD = 1 AND
    PorStopa<>0

";
        }

        /// <summary>
        /// Uses the same columns as the query above but keeps only rows whose PorStopa is 0.
        /// </summary>
        private static string SQL_PDV_NemaPorez()
        {
            return @"
/*
DECLARE @Od as datetime
DECLARE @Do as datetime

SET @Od='2011-1-1'
SET @Do='2015-12-31'
*/

SELECT DatPerDojava
      ,PD
      ,IPD
      ,PorStopa
      ,Osnovica
      ,Porez
      ,Iznos
  FROM vwPDV_Prijava_PDV
WHERE
    IDPod=@IDPod AND
	DatPerDojava >= @Od AND
	DatPerDojava <= @Do AND
    IPD = 1 AND
    PorStopa = 0

";
        }

        private static string SQL_PPO()
        {
            return @"
            
          /*
DECLARE @Od AS INT
DECLARE @Do AS INT
DECLARE @IPD AS INT
        
SET @Od = 20130701
SET @Do = 201400702
SET @IPD = 0
*/

SELECT 
	 PD
	,G.VS
	,G.BR
	,IPD
	,G.DAT
	,G.SIFF	
	,K.NAZPP
	,G.OIBBR
	,ISNULL(S.PS,G.PS) PS	
	,CAST(SUBSTRING(P.TVRI,1,2) AS DECIMAL(5,2)) Stopa	
	,SUM(ISNULL(S.OHRD,G.OHRD)) Osnovica	  
	,SUM(ISNULL(S.PHRD,G.PHRD)) Porez	  
	,SUM(ISNULL(S.CHRD,G.CHRD)) Iznos	  	  
FROM 
	vwPDV G WITH (NOLOCK)
LEFT JOIN vwSPDV S WITH (NOLOCK) ON
	G.VS=S.VS AND
	G.BR=S.BR AND
	G.RB=S.RB 

INNER JOIN vwPDVOZNV P WITH (NOLOCK) ON
	P.OZN='PS' and
	P.VRI=ISNULL(S.PS,G.PS)

INNER JOIN Kupac K WITH (NOLOCK) ON
	K.SIFF=G.SIFF AND
	K.PROD=0
	
WHERE
    [IDPod]=@IDPod AND
	DAT>=@Od AND
	DAT<=@Do AND
	(
    (PD IN (11) AND
	ISNULL(S.PS,G.PS)=0 and
	IPD=1 ) 
    OR 
    (PD=21)
    )
    AND G.SIFF<>10088
--NEMA POREZA AND ISNULL(S.PS,G.PS)<>0
GROUP BY
	  G.PD
	 ,G.IPD
	 ,DAT
	 ,G.VS
	 ,G.BR
	 ,G.SIFF
	 ,K.NAZPP
	 ,ISNULL(S.PS,G.PS)
	 ,P.TVRI
	 ,G.OIBBR 	 
	 
 HAVING 
	SUM(ISNULL(S.PHRD,G.PHRD)) = 0            
ORDER BY
	 DAT DESC
	,G.VS
	,G.BR           

            ";
        }


    }
}
