/*
 * Works out once, from an IDataReader's schema, the zero-based column position of each KT column
 * by name, so later row-reading code can use fast index access. The constructor runs InitOrdinals
 * when it gets a reader, and each read-only property then exposes one position. Every position
 * starts at -1, and it stays -1 when the reader has no column with exactly that name. Callers can
 * therefore test a property against -1 before reading a column. This lets one instance serve
 * queries that return only some of the columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Dorrezo.Evlerio.Beo.KT
{
    public class KTFieldOrdinals
    {
        #region Fields

        /// <summary>
        /// Column names to look for. Matching in InitOrdinals uses List&lt;string&gt;.Contains,
        /// which is case-sensitive, so "temporaer" and "Abrechnungsstelle" must appear in the
        /// result set spelled exactly like this.
        /// </summary>
        private string strSTAMMSATZ_GUID = "STAMMSATZ_GUID";
        private string strSTAMMDATEI_ID = "STAMMDATEI_ID";
        private string strIk_Fk2003 = "Ik_Fk2003";
        /// <summary>
        /// Same text as strAbrechnungsIk below. When that column exists, both _IK_IsAbrechnungsIK
        /// and _AbrechnungsIk get the same position.
        /// </summary>
        private string strIk_IsAbrechnungsIK = "AbrechnungsIk";
        private string strKassensuchname_Fk2013 = "Kassensuchname_Fk2013"; 
        private string strTemporaer = "temporaer";
        private string strGEBUEHRENORDNUNG_CODE = "GEBUEHRENORDNUNG_CODE";
        private string strGEBUEHRENORDNUNG_DEFINITION = "GEBUEHRENORDNUNG_DEFINITION";
        private string strKOSTENTRAEGERGRUPPE_CODE = "KOSTENTRAEGERGRUPPE_CODE";
        private string strKOSTENTRAEGERGRUPPE_DEFINITION = "KOSTENTRAEGERGRUPPE_DEFINITION";
        private string strAbrechnungsVknr_Fk2001 = "AbrechnungsVknr_Fk2001";
        private string strGueltigkeitszeitraumVknrAnfang_Fk2025 = "GueltigkeitszeitraumVknrAnfang_Fk2025";
        private string strGueltigkeitszeitraumVknrEnde_Fk2026 = "GueltigkeitszeitraumVknrEnde_Fk2026";
        private string strAufnehmenderKt_Fk2028 = "AufnehmenderKt_Fk2028";
        private string strOrtssuchname_Fk2014 = "Ortssuchname_Fk2014";
        private string strDokumentId = "DokumentId";
        private string strVersionsnr = "Versionsnr";
        private string strGueltigkeitszeitraumKtdbAnfang = "GueltigkeitszeitraumKtdbAnfang";
        private string strGueltigkeitszeitraumKtdbEnde = "GueltigkeitszeitraumKtdbEnde";
        private string strErstellungsdatum = "Erstellungsdatum";
        private string strABRECHNUNGSBEREICH_GUID = "ABRECHNUNGSBEREICH_GUID";
        private string strABRECHNUNGSBEREICH_CODE = "ABRECHNUNGSBEREICH_CODE";
        private string strABRECHNUNGSBEREICH_DEFINITION = "ABRECHNUNGSBEREICH_DEFINITION";
        private string strKassennameBedruckung_Fk2002 = "KassennameBedruckung_Fk2002"; 
        private string strGueltigkeitszeitraumKtabAnfang_Fk2039 = "GueltigkeitszeitraumKtabAnfang_Fk2039";
        private string strGueltigkeitszeitraumKtabEnde_Fk2040 = "GueltigkeitszeitraumKtabEnde_Fk2040";
        private string strGueltigkeitszeitraumIkAnfang_Fk2027 = "GueltigkeitszeitraumIkAnfang_Fk2027";
        private string strGueltigkeitszeitraumIkEnde_Fk2033 = "GueltigkeitszeitraumIkEnde_Fk2033";
        private string strAbrechnungsIk = "AbrechnungsIk";
        private string strIK_GUID = "IK_GUID";
        private string strLetztesAbrechnungsQuartal = "LetztesAbrechnungsQuartal";
        private string strVertragsKV = "VertragsKV";
        private string strAbrechnungsStelle = "Abrechnungsstelle";
        private string strStrasseKtAdresse_Fk2004 = "StrasseKtAdresse_Fk2004"; 
        private string strHausnrKtAdresse  = "HausnrKtAdresse"; 
        private string strPlzKtAdresse_Fk2034 = "PlzKtAdresse_Fk2034"; 
        private string strOrtKtAdresse_Fk2035 = "OrtKtAdresse_Fk2035"; 
        private string strPostfach_Fk2036 = "Postfach_Fk2036"; 
        private string strPlzPostfach_Fk2037 = "PlzPostfach_Fk2037"; 
        private string strOrtPostfach_Fk2038 = "OrtPostfach_Fk2038";

        /// <summary>
        /// -1 marks a column that was not found. Any valid ordinal is 0 or more, so -1 can never
        /// clash with a real position.
        /// </summary>
        private int _StammsatzGuid = -1; 
        private int _StammdateiId = -1; 
        private int _Ik = -1; 
        private int _IK_IsAbrechnungsIK = -1; 
        private int _temporaer= -1; 
        private int _Kassensuchname = -1; 
        private int _KostentraegerGruppeCode= -1; 
        private int _KostentraegerGruppeDefinition= -1; 
        private int _GebuerenOrdnungDefinition= -1; 
        private int _GebuerenOrdnungCode = -1; 
        private int _AbrechnungsVknr= -1; 
        private int _GueltigkeitszeitraumVknrAnfang= -1; 
        private int _GueltigkeitszeitraumVknrEnde= -1; 
        private int _AufnehmenderKt= -1; 
        private int _Ortssuchname = -1; 
        private int _GueltigkeitszeitraumKtdbAnfang = -1; 
        private int _GueltigkeitszeitraumKtdbEnde= -1; 
        private int _Erstellungsdatum = -1; 
        private int _DokumentId = -1; 
        private int _Versionsnr = -1; 
        private int _AbrechnungsBereichGuid= -1; 
        private int _AbrechnungsbereichCode= -1; 
        private int _AbrechnungsbereichDefinition= -1; 
        private int _KassennameBedruckung_Fk2002 = -1; 
        private int _GueltigkeitszeitraumKtabAnfang_Fk2039 = -1; 
        private int _GueltigkeitszeitraumKtabEnde_Fk2040 = -1; 
        private int _GueltigkeitszeitraumIkAnfang= -1; 
        private int _GueltigkeitszeitraumIkEnde= -1; 
        private int _AbrechnungsIk= -1; 
        private int _IkGuid= -1; 
        private int _LetztesAbrechnungsQuartal= -1; 
        private int _VertragsKV= -1; 
        private int _AbrechnungsStelle= -1; 
        private int _StrasseKtAdresse_Fk2004 = -1; 
        private int _HausnrKtAdresse = -1; 
        private int _PlzKtAdresse_Fk2034 = -1; 
        private int _OrtKtAdresse_Fk2035 = -1; 
        private int _Postfach_Fk2036 = -1; 
        private int _PlzPostfach_Fk2037 = -1; 
        private int _OrtPostfach_Fk2038= -1;

        #endregion

        #region Properties

        /// <summary>
        /// Each getter returns the column index found by InitOrdinals, or -1. For example, a reader
        /// with columns STAMMSATZ_GUID and Ik_Fk2003 gives StammsatzGuid 0, Ik 1 and -1 for all
        /// others.
        /// </summary>
        public int StammsatzGuid
        {
            get { return _StammsatzGuid; }
        }
        public int StammdateiId
        {
            get { return _StammdateiId; }
        }
        public int Ik
        {
            get { return _Ik; }
        }
        /// <summary>
        /// Resolves to the same column as AbrechnungsIk, because both name strings are
        /// "AbrechnungsIk".
        /// </summary>
        public int IK_IsAbrechnungsIK
        {
            get { return _IK_IsAbrechnungsIK; }
        }
        public int Temporaer
        {
            get { return _temporaer; }
        }
        public int Kassensuchname
        {
            get { return _Kassensuchname; }
        }
        public int AufnehmenderKt
        {
            get { return _AufnehmenderKt; }
        }
        public int GueltigkeitszeitraumVknrEnde
        {
            get { return _GueltigkeitszeitraumVknrEnde; }
        }
        public int GueltigkeitszeitraumVknrAnfang
        {
            get { return _GueltigkeitszeitraumVknrAnfang; }
        }
        public int AbrechnungsVknr
        {
            get { return _AbrechnungsVknr; }
        }
        public int KostentraegerGruppeCode
        {
            get { return _KostentraegerGruppeCode; }
        }
        public int KostentraegerGruppeDefinition
        {
            get { return _KostentraegerGruppeDefinition; }
        }
        public int GebuerenOrdnungDefinition
        {
            get { return _GebuerenOrdnungDefinition; }
        }
        public int GebuerenOrdnungCode
        {
            get { return _GebuerenOrdnungCode; }
        }
        public int Ortssuchname
        {
            // Backed by the column "Ortssuchname_Fk2014".
            get { return _Ortssuchname ; }
        }
        public int GueltigkeitszeitraumKtdbAnfang
        {
            get { return _GueltigkeitszeitraumKtdbAnfang; }
        }
        public int GueltigkeitszeitraumKtdbEnde
        {
            get { return _GueltigkeitszeitraumKtdbEnde; }
        }
        public int Erstellungsdatum
        {
            get { return _Erstellungsdatum; }
        }
        public int DokumentId
        {
            get { return _DokumentId; }
        }
        public int Versionsnr
        {
            get { return _Versionsnr; }
        }
        public int AbrechnungsBereichGuid
        {
            get { return _AbrechnungsBereichGuid; }
        }
        public int AbrechnungsbereichCode
        {
            get { return _AbrechnungsbereichCode; }
        }
        public int AbrechnungsbereichDefinition
        {
            get { return _AbrechnungsbereichDefinition; }
        }
        /// <summary>
        /// The property name drops the _Fk2002 suffix. The column looked up is still
        /// "KassennameBedruckung_Fk2002".
        /// </summary>
        public int KassennameBedruckung
        {
            get { return _KassennameBedruckung_Fk2002; }
        }
        public int GueltigkeitszeitraumKtabAnfang
        {
            get { return _GueltigkeitszeitraumKtabAnfang_Fk2039; }
        }
        public int GueltigkeitszeitraumKtabEnde
        {
            get { return _GueltigkeitszeitraumKtabEnde_Fk2040; }
        }
        public int GueltigkeitszeitraumIkAnfang
        {
            get { return _GueltigkeitszeitraumIkAnfang; }
        }
        public int GueltigkeitszeitraumIkEnde
        {
            get { return _GueltigkeitszeitraumIkEnde; }
        }
        /// <summary>
        /// Holds the same value as IK_IsAbrechnungsIK, since both are read from the one
        /// "AbrechnungsIk" column.
        /// </summary>
        public int AbrechnungsIk
        {
            get { return _AbrechnungsIk; }
        }
        public int IkGuid
        {
            get { return _IkGuid; }
        }
        public int LetztesAbrechnungsQuartal
        {
            get { return _LetztesAbrechnungsQuartal; }
        }
        public int VertragsKV
        {
            get { return _VertragsKV; }
        }
        public int AbrechnungsStelle
        {
            get { return _AbrechnungsStelle; }
        }
        public int StrasseKtAdresse
        {
            get { return _StrasseKtAdresse_Fk2004; }
        }
        /// <summary>
        /// The only address column here whose name has no Fk suffix. The reader must therefore
        /// expose exactly "HausnrKtAdresse".
        /// </summary>
        public int HausnrKtAdresse
        {
            get { return _HausnrKtAdresse; }
        }
        public int PlzKtAdresse
        {
            get { return _PlzKtAdresse_Fk2034; }
        }
        public int OrtKtAdresse
        {
            get { return _OrtKtAdresse_Fk2035; }
        }
        public int Postfach
        {
            get { return _Postfach_Fk2036; }
        }
        public int PlzPostfach
        {
            get { return _PlzPostfach_Fk2037; }
        }
        public int OrtPostfach
        {
            get { return _OrtPostfach_Fk2038; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// A null reader is accepted and leaves every ordinal at -1. Such an instance reports every
        /// column as missing.
        /// </summary>
        public KTFieldOrdinals (IDataReader dataReader)
        {
            if (dataReader != null)
            {
                InitOrdinals(dataReader);
            }
        }

        /// <summary>
        /// Private, so code outside the class must go through the reader constructor.
        /// </summary>
        private KTFieldOrdinals()
        {

        }
        #endregion

        #region Methods

        /// <summary>
        /// Public, so it can be called again on another reader. It only overwrites positions for
        /// columns that reader has. Columns missing there keep their earlier value and are not
        /// reset to -1. A null reader throws NullReferenceException at FieldCount.
        /// </summary>
        public void InitOrdinals (IDataReader dataReader)
        {          
            // Collects every column name first, so each lookup below can check that the name
            // exists. This matters because IDataReader.GetOrdinal throws IndexOutOfRangeException
            // for an unknown name.
            List<string> columnNameList = new List<string>();
            // With zero columns the list stays empty, every Contains check fails, and all ordinals
            // keep their current value.
            for (int i = 0; i < dataReader.FieldCount; i++)
            {
                columnNameList.Add(dataReader.GetName(i));
            }
            // Each line does one linear Contains search and then a GetOrdinal call. GetOrdinal
            // runs only when an exact-case match is present, so it finds a column here.
            if (columnNameList.Contains(strIk_Fk2003)) _Ik = dataReader.GetOrdinal(strIk_Fk2003);
            if (columnNameList.Contains(strIk_IsAbrechnungsIK)) _IK_IsAbrechnungsIK = dataReader.GetOrdinal(strIk_IsAbrechnungsIK);
            if (columnNameList.Contains(strSTAMMDATEI_ID)) _StammdateiId = dataReader.GetOrdinal(strSTAMMDATEI_ID);
            if (columnNameList.Contains(strSTAMMSATZ_GUID)) _StammsatzGuid= dataReader.GetOrdinal(strSTAMMSATZ_GUID);
            if (columnNameList.Contains(strTemporaer)) _temporaer = dataReader.GetOrdinal(strTemporaer);
            if (columnNameList.Contains(strKassensuchname_Fk2013)) _Kassensuchname = dataReader.GetOrdinal(strKassensuchname_Fk2013);
            if (columnNameList.Contains(strGEBUEHRENORDNUNG_CODE)) _GebuerenOrdnungCode = dataReader.GetOrdinal(strGEBUEHRENORDNUNG_CODE);
            if (columnNameList.Contains(strGEBUEHRENORDNUNG_DEFINITION)) _GebuerenOrdnungDefinition = dataReader.GetOrdinal(strGEBUEHRENORDNUNG_DEFINITION);
            if (columnNameList.Contains(strKOSTENTRAEGERGRUPPE_CODE)) _KostentraegerGruppeCode = dataReader.GetOrdinal(strKOSTENTRAEGERGRUPPE_CODE);
            if (columnNameList.Contains(strKOSTENTRAEGERGRUPPE_DEFINITION)) _KostentraegerGruppeDefinition = dataReader.GetOrdinal(strKOSTENTRAEGERGRUPPE_DEFINITION);
            if (columnNameList.Contains(strAbrechnungsVknr_Fk2001)) _AbrechnungsVknr = dataReader.GetOrdinal(strAbrechnungsVknr_Fk2001);
            if (columnNameList.Contains(strAufnehmenderKt_Fk2028)) _AufnehmenderKt = dataReader.GetOrdinal(strAufnehmenderKt_Fk2028);
            if (columnNameList.Contains(strGueltigkeitszeitraumVknrAnfang_Fk2025)) _GueltigkeitszeitraumVknrAnfang = dataReader.GetOrdinal(strGueltigkeitszeitraumVknrAnfang_Fk2025);
            if (columnNameList.Contains(strGueltigkeitszeitraumVknrEnde_Fk2026)) _GueltigkeitszeitraumVknrEnde = dataReader.GetOrdinal(strGueltigkeitszeitraumVknrEnde_Fk2026);
            if (columnNameList.Contains(strOrtssuchname_Fk2014)) _Ortssuchname  = dataReader.GetOrdinal(strOrtssuchname_Fk2014 );
            if (columnNameList.Contains(strGueltigkeitszeitraumKtdbAnfang)) _GueltigkeitszeitraumKtdbAnfang = dataReader.GetOrdinal(strGueltigkeitszeitraumKtdbAnfang);
            if (columnNameList.Contains(strGueltigkeitszeitraumKtdbEnde)) _GueltigkeitszeitraumKtdbEnde = dataReader.GetOrdinal(strGueltigkeitszeitraumKtdbEnde);
            if (columnNameList.Contains(strErstellungsdatum)) _Erstellungsdatum = dataReader.GetOrdinal(strErstellungsdatum);
            if (columnNameList.Contains(strDokumentId)) _DokumentId = dataReader.GetOrdinal(strDokumentId);
            if (columnNameList.Contains(strVersionsnr)) _Versionsnr = dataReader.GetOrdinal(strVersionsnr);
            if (columnNameList.Contains(strABRECHNUNGSBEREICH_GUID)) _AbrechnungsBereichGuid = dataReader.GetOrdinal(strABRECHNUNGSBEREICH_GUID);
            if (columnNameList.Contains(strABRECHNUNGSBEREICH_CODE)) _AbrechnungsbereichCode = dataReader.GetOrdinal(strABRECHNUNGSBEREICH_CODE);
            if (columnNameList.Contains(strABRECHNUNGSBEREICH_DEFINITION)) _AbrechnungsbereichDefinition = dataReader.GetOrdinal(strABRECHNUNGSBEREICH_DEFINITION);
            if (columnNameList.Contains(strKassennameBedruckung_Fk2002)) _KassennameBedruckung_Fk2002 = dataReader.GetOrdinal(strKassennameBedruckung_Fk2002);
            if (columnNameList.Contains(strGueltigkeitszeitraumKtabAnfang_Fk2039)) _GueltigkeitszeitraumKtabAnfang_Fk2039 = dataReader.GetOrdinal(strGueltigkeitszeitraumKtabAnfang_Fk2039);
            if (columnNameList.Contains(strGueltigkeitszeitraumKtabEnde_Fk2040)) _GueltigkeitszeitraumKtabEnde_Fk2040 = dataReader.GetOrdinal(strGueltigkeitszeitraumKtabEnde_Fk2040);
            if (columnNameList.Contains(strGueltigkeitszeitraumIkAnfang_Fk2027)) _GueltigkeitszeitraumIkAnfang = dataReader.GetOrdinal(strGueltigkeitszeitraumIkAnfang_Fk2027);
            if (columnNameList.Contains(strGueltigkeitszeitraumIkEnde_Fk2033)) _GueltigkeitszeitraumIkEnde = dataReader.GetOrdinal(strGueltigkeitszeitraumIkEnde_Fk2033);
            // Same column name as the check two lines above. A second GetOrdinal call for that
            // name writes the same index into _AbrechnungsIk.
            if (columnNameList.Contains(strAbrechnungsIk)) _AbrechnungsIk = dataReader.GetOrdinal(strAbrechnungsIk);
            if (columnNameList.Contains(strIK_GUID)) _IkGuid = dataReader.GetOrdinal(strIK_GUID);
            if (columnNameList.Contains(strLetztesAbrechnungsQuartal)) _LetztesAbrechnungsQuartal = dataReader.GetOrdinal(strLetztesAbrechnungsQuartal);
            if (columnNameList.Contains(strVertragsKV)) _VertragsKV = dataReader.GetOrdinal(strVertragsKV);
            if (columnNameList.Contains(strAbrechnungsStelle)) _AbrechnungsStelle = dataReader.GetOrdinal(strAbrechnungsStelle);
            if (columnNameList.Contains(strStrasseKtAdresse_Fk2004)) _StrasseKtAdresse_Fk2004 = dataReader.GetOrdinal(strStrasseKtAdresse_Fk2004);
            if (columnNameList.Contains(strHausnrKtAdresse)) _HausnrKtAdresse = dataReader.GetOrdinal(strHausnrKtAdresse);
            if (columnNameList.Contains(strPlzKtAdresse_Fk2034)) _PlzKtAdresse_Fk2034 = dataReader.GetOrdinal(strPlzKtAdresse_Fk2034);
            if (columnNameList.Contains(strOrtKtAdresse_Fk2035)) _OrtKtAdresse_Fk2035 = dataReader.GetOrdinal(strOrtKtAdresse_Fk2035);
            if (columnNameList.Contains(strPostfach_Fk2036)) _Postfach_Fk2036 = dataReader.GetOrdinal(strPostfach_Fk2036);
            if (columnNameList.Contains(strPlzPostfach_Fk2037)) _PlzPostfach_Fk2037 = dataReader.GetOrdinal(strPlzPostfach_Fk2037);
            // This is the last of the lookups. The order of the lookups does not matter, because
            // each one writes its own field.
            if (columnNameList.Contains(strOrtPostfach_Fk2038)) _OrtPostfach_Fk2038 = dataReader.GetOrdinal(strOrtPostfach_Fk2038);
        }
        #endregion 

    }
}
