/*
 * Wraps the Kostenträger stored procedures behind typed methods. Each read builds a
 * stored-procedure command on the shared DbContext, adds parameters, runs a reader and turns rows
 * into business objects through the CreateBeoObject_* mappers. Those mappers decide which columns
 * to read by comparing the procedure name with the name fields below. Convenience lookups chain
 * these reads, for example resolving the Stammdatei active on a date and then searching inside it.
 * The validation methods combine several reads to check an IK, its Kostenträger (following
 * successor records when merged), forbidden KV-Geltungsbereiche and Abrechnungsbereiche for one
 * date. The caller supplies the DbContext, which must stay usable until Dispose.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;


#endregion 
namespace Dorrezo.Evlerio.Dal.KT
{
    /// <summary>
    /// Data access methods for the KT "Kostenträger" subsystem.
    /// </summary>
    public class KTDataAccess : IDisposable
    {
        /// <summary>
        /// DatabaseContext Object
        /// </summary>
        private DbContext _dbContext;
        #region Sprocs

        /// <summary>
        /// Stored procedure name of GetAbrechnungsbereiche.
        /// </summary>
        public readonly string C_KT_GetAbrechnungsbereiche = "C_KT_GetAbrechnungsbereiche";

        /// <summary>
        /// Stored procedure name of GetActiveStammdateiId.
        /// </summary>
        public readonly string C_KT_GetActiveCatalogueId = "C_KT_GetActiveStammdateiId";

        /// <summary>
        /// Stored procedure name of GetAdressen.
        /// </summary>
        public readonly string C_KT_GetAddresses = "C_KT_GetAdressen";

        /// <summary>
        /// Stored procedure name of GetStammdateien.
        /// </summary>
        public readonly string C_KT_GetCatalogues = "C_KT_GetStammdateien";

        /// <summary>
        /// Stored procedure name of GetIkByStammsatz.
        /// </summary>
        public readonly string C_KT_GetIkByStammsatz = "C_KT_GetIkByStammsatz";

        /// <summary>
        /// Stored procedure name of GetIk.
        /// </summary>
        public readonly string C_KT_GetIk = "C_KT_GetIk";

        /// <summary>
        /// Stored procedure name of GetKeytabsByOid.
        /// </summary>
        public readonly string C_KT_GetKeytabsByOid = "C_KT_GetKeytabsByOid";

        /// <summary>
        /// Stored procedure name of GetAllKeyTabsByQuarterDate.
        /// </summary>
        public readonly string C_KT_GetAllKeyTabsByQuarterDate = "C_KT_GetAllKeyTabsByQuarterDate";

        /// <summary>
        /// Stored procedure name of GetKvBereich.
        /// </summary>
        public readonly string C_KT_GetKvBereich = "C_KT_GetKvBereich";

        /// <summary>
        /// Stored procedure name of GetOrtssuchnamen.
        /// </summary>
        public readonly string C_KT_GetCitySearchNames = "C_KT_GetOrtssuchnamen";

        /// <summary>
        /// Stored procedure name of GetStammdatei.
        /// </summary>
        public readonly string C_KT_GetCatalogue = "C_KT_GetStammdatei";

        /// <summary>
        /// Stored procedure name of GetStammsaetzeByIk.
        /// </summary>
        public readonly string C_KT_GetStammsaetzeByIk = "C_KT_GetStammsaetzeByIk";

        /// <summary>
        /// Stored procedure name of GetStammsaetzeByKassensuchname.
        /// </summary>
        public readonly string C_KT_GetStammsaetzeByKassensuchname = "C_KT_GetStammsaetzeByKassensuchname";

        /// <summary>
        /// Stored procedure name of GetStammsaetzeByOrtssuchname.
        /// </summary>
        public readonly string C_KT_GetStammsaetzeByOrtssuchname = "C_KT_GetStammsaetzeByOrtssuchname";

        /// <summary>
        /// Stored procedure name of GetStammsaetzeByVknr.
        /// </summary>
        public readonly string C_KT_GetStammsaetzeByVknr = "C_KT_GetStammsaetzeByVknr";

        /// <summary>
        /// Stored procedure name of GetStammsatz.
        /// </summary>
        public readonly string C_KT_GetStammsatz = "C_KT_GetStammsatz";

        /// <summary>
        /// Stored procedure name of GetUnzulaessigeKvGeltungsbereiche.
        /// </summary>
        public readonly string C_KT_GetUnzulaessigeKvGeltungsbereiche = "C_KT_GetUnzulaessigeKvGeltungsbereiche";


        /// <summary>
        /// Stored procedure name of C_KT_InsertTempStammsatz.
        /// </summary>
        public readonly string C_KT_InsertTempStammsatz = "C_KT_InsertTempStammsatz";

        /// <summary>
        /// Stored procedure name of C_KT_UpdateTempStammsatz.
        /// </summary>
        public readonly string C_KT_UpdateTempStammsatz = "C_KT_UpdateTempStammsatz";


        /// <summary>
        /// Stored procedure name of KT_GetPrivatStammsaetze.
        /// </summary>
        public readonly string C_KTPrivat_GetStammsaetze = "C_KTPrivat_GetStammsaetze";

        /// <summary>
        /// Stored procedure name of KT_UpdatePrivatStammsatz.
        /// </summary>
        public readonly string C_KTPrivat_UpdateStammsatz = "C_KTPrivat_UpdateStammsatz";        

        /// <summary>
        /// Stored procedure name of KT_InsertPrivatStammsatz.
        /// </summary>
        public readonly string C_KTPrivat_InsertStammsatz = "C_KTPrivat_InsertStammsatz";

        /// <summary>
        /// Stored procedure name of KTPrivat_DeleteStammsatzByID.
        /// </summary>
        public readonly string C_KTPrivat_DeleteStammsatzByID = "C_KTPrivat_DeleteStammsatzByID";

        /// <summary>
        /// Stored Procedure for GetAllVKNRwithGO
        /// </summary>
        public readonly String KT_GetAllVKNR_with_GO = "C_KT_GetAllVKNR_with_GO";

        /// <summary>
        /// Stored Procedure for KT_GetVKNRAndGOByIK
        /// </summary>
        public readonly String KT_GetVKNR_And_GO_ByIK = "C_KT_Get_VKNR_And_GO_By_IK";

        /// <summary>
        /// Stored Procedure for KT_EKGetRegionalStammsatzByVKNR
        /// </summary>
        public readonly String KT_Get_EKRegionalStammsatzByVKNR = "C_KT_Get_EKRegionalStammsatzByVKNR";

        #endregion

        /// <summary>
        /// Constructor of KTDataAccess class.
        /// </summary>
        public KTDataAccess(DbContext dbContext):base()
        {
            // The context is handed in and stored, not created here, so the caller owns its
            // lifetime. Every data method below goes through this one field.
            // KTGetStammsaetzeByKassensuchname also passes it on to an Ukv2OkvDataAccess, so both
            // objects work on the same context.
            _dbContext = dbContext;

        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Dispose only drops the reference and does not dispose the context, which stays with
            // whoever created it. Any data method called afterwards dereferences the null field
            // and throws NullReferenceException, so an instance must not be used again after
            // Dispose.
            _dbContext = null;
        }

        /// <summary>
        /// All VKNRs with their GO
        /// </summary>
        /// <returns>List of VKNR with GO</returns>
        public Dictionary<String, GebuehrenOrdnung> KTGetAllVKNRwithGO()
        {
            // The procedure name comes from the instance field. That is the same string the
            // mappers elsewhere compare against, so commands and mapping stay in step when the
            // field changes. No parameters are added, so the procedure is asked for every VKNR it
            // knows.
            String sprocName = this.KT_GetAllVKNR_with_GO;

            Dictionary<String, GebuehrenOrdnung> result = new Dictionary<String, GebuehrenOrdnung>();

            // Command wrapper and reader sit in nested using blocks, so both are disposed even
            // when Enum.Parse below throws on an unknown code in the middle of the loop.
            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(sprocName))
            {
                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    while (dataReader.Read())
                    {
                        String vknr = dataReader["VKNR"].ToString();
                        // Enum.Parse with ignoreCase true accepts the code either as a member name
                        // in any letter case or as the numeric value written as text. A code that
                        // matches neither throws ArgumentException and aborts the whole read, so
                        // every GOCode the procedure returns must map to a GebuehrenOrdnung
                        // member.
                        GebuehrenOrdnung go = (GebuehrenOrdnung)Enum.Parse(typeof(GebuehrenOrdnung), dataReader["GOCode"].ToString(), true);

                        // A VKNR can occur in more than one row. Only the first row for a VKNR is
                        // kept, so the procedure's row order decides which Gebührenordnung wins.
                        // Example: rows (X, code a) then (X, code b) leave X mapped to the member
                        // parsed from code a.
                        if (!result.ContainsKey(vknr))
                        {
                            result.Add(vknr, go);
                        }
                    }
                }
            }

            // The dictionary is created before the command runs, so an empty result set yields an
            // empty dictionary rather than null.
            return result;
        }

        /// <summary>
        /// Get to the IK provided keytabs to VKNR and Geb-O
        /// </summary>
        /// <param name="IKNr">IK</param>
        /// <param name="datum">Validity</param>
        /// <returns>Keytabs</returns>
        public Dictionary<String, GebuehrenOrdnung> KTGetVKNRAndGOByIK(String IKNr, DateTime? datum)
        {
            String sprocName = this.KT_GetVKNR_And_GO_ByIK;

            Dictionary<String, GebuehrenOrdnung> result = new Dictionary<String, GebuehrenOrdnung>();

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(sprocName))
            {
                // The IK is always sent. The date parameter is added only when datum has a value,
                // so with a null datum @date is left out of the call entirely instead of being
                // sent as DBNull.
                cmdWrap.AddInParameter("@Ik_Fk2003", DbType.String, IKNr);
                if (datum.HasValue)
                    cmdWrap.AddInParameter("@date", DbType.DateTime, datum.Value);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    while (dataReader.Read())
                    {
                        String vknr = dataReader["VKNR"].ToString();
                        // Same parsing and first-row-wins rule as in KTGetAllVKNRwithGO: an
                        // unparseable GOCode throws, and a repeated VKNR keeps the Gebührenordnung
                        // from its first row.
                        GebuehrenOrdnung go = (GebuehrenOrdnung)Enum.Parse(typeof(GebuehrenOrdnung), dataReader["GOCode"].ToString(), true);

                        if (!result.ContainsKey(vknr))
                        {
                            result.Add(vknr, go);
                        }
                    }
                }
            }

            // An IK without keytab rows for the given date gives an empty dictionary.
            return result;
        }

        /// <summary>
        /// Returns List of data of all Stammdateien.
        /// </summary>
        /// <returns>List&lt;KTStammdatei&gt;</returns>
        public List<KTStammdatei> KTGetCatalogues()
        {
            String spName = this.C_KT_GetCatalogues;
            // Stays null until ExecuteReader succeeds; if the call throws, the exception
            // propagates and nothing is returned.
            List<KTStammdatei> ktStammdateiList = null;
            KTStammdatei ktStammdatei;
            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    // The list is created only after the reader is open, so a successful call with
                    // no rows returns an empty list, not null.
                    ktStammdateiList = new List<KTStammdatei>();
                    // KTFieldOrdinals is built once from the reader's schema before the loop, so
                    // column positions are resolved once per call rather than once per row, and
                    // the same positions are handed to the mapper for each row.
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);

                    // Loop through the result set
                    while (dataReader.Read())
                    {
                        // The procedure name is passed along because CreateBeoObject_KTStammdatei
                        // fills the catalogue columns only for the two catalogue procedures.
                        ktStammdatei = this.CreateBeoObject_KTStammdatei(dataReader, spName, ordinals);
                        
                        if (ktStammdatei != null)
                        {
                            ktStammdateiList.Add(ktStammdatei);
                        }
                    }
                }
            }
            return ktStammdateiList;
        }

        /// <summary>
        /// Returns the KT-Stammsatz with the provided StammsatzId.
        /// </summary>
        /// <param name="stammsatzId">StammsatzId</param>
        /// <returns>KTStammsatz </returns>
        public KTStammsatz KTGetStammsatz(Guid stammsatzId)
        {
            
            String spName = this.C_KT_GetStammsatz;
            // Stays null when the procedure returns no row, or when the row's key column is
            // DBNull, because the mapper returns null in that case.
            KTStammsatz ktStammsatz = null;
            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                // This overload and the one taking a KTStammsatz send the same single parameter.
                // Both go through the full-detail branch of CreateBeoObject_KTStammsatz, which
                // reads validity dates, successor VKNR, codes with definitions and the address.
                cmdWrap.AddInParameter("@STAMMSATZ_GUID", DbType.Guid, stammsatzId);
                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);
                    // Loop through the result set
                    if (dataReader.Read())
                    {
                        // Only the first row is mapped; any further rows the procedure returns are
                        // ignored.
                        ktStammsatz = this.CreateBeoObject_KTStammsatz(dataReader, spName, ordinals);
                    }
                }
            }
            
            return ktStammsatz;
        }


        /// <summary>
        /// Gets the stammsatz.
        /// </summary>
        /// <param name="stammsatz">The stammsatz.</param>
        /// <returns></returns>
        public KTStammsatz KTGetStammsatz(KTStammsatz stammsatz)
        {

            String spName = this.C_KT_GetStammsatz;
            KTStammsatz ktStammsatz = null;
            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                // The key comes from PrimaryKey. KTAufnehmenderKtSearch uses this overload to turn
                // a sparsely filled search result into a fully mapped record.
                cmdWrap.AddInParameter("@STAMMSATZ_GUID", DbType.Guid, stammsatz.PrimaryKey);
                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);
                    // Loop through the result set
                    if (dataReader.Read())
                    {
                        // Same first-row-only mapping as the Guid overload, so the result is null
                        // when no row or a null key comes back.
                        ktStammsatz = this.CreateBeoObject_KTStammsatz(dataReader, spName, ordinals);
                    }
                }
            }

            return ktStammsatz;
        }


        /// <summary>
        /// Looks up the Stammdatei the procedure reports as active on actualDate. It returns 0 when
        /// there is no row, when the column is missing or when it is DBNull, so an unknown date
        /// produces 0 rather than an exception. KTGetStammsatzByIk, KTGetStammsatzByVknr and
        /// KTIkValidation pass that 0 on unchanged.
        /// </summary>
        public long KTGetActiveStammdateiId(DateTime actualDate)
        {
            
            String spName = this.C_KT_GetActiveCatalogueId;
            Int64 ktStammdateiId = 0;
            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                cmdWrap.AddInParameter("@ActualDate", DbType.DateTime, actualDate);
                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);

                    // Loop through the result set
                    if (dataReader.Read())
                    {
                        // The ordinal is tested for >= 0 first because everywhere in this class a
                        // negative ordinal means the result set has no such column. Reading it
                        // without the test would fail on an invalid index.
                        if (ordinals.StammdateiId >= 0 && !dataReader.IsDBNull(ordinals.StammdateiId)) ktStammdateiId = dataReader.GetInt64(ordinals.StammdateiId);
                    }
                }
            }
            return ktStammdateiId;
        }

        /// <summary>
        /// Loads one Stammdatei by its numeric ID and maps only the first row. The result is null
        /// when the procedure returns nothing.
        /// </summary>
        public KTStammdatei KTGetCatalogue(Int64 stammdateiId)
        {
            String spName = this.C_KT_GetCatalogue;
            KTStammdatei ktStammdatei = null;
            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                cmdWrap.AddInParameter("@STAMMDATEI_ID", DbType.Int64, stammdateiId);
                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);
                    if (dataReader.Read())
                    {
                        // The catalogue branch of the mapper reads DokumentId, Versionsnr, the
                        // start date and Erstellungsdatum without DBNull checks, so those columns
                        // must be filled for this procedure.
                        ktStammdatei = this.CreateBeoObject_KTStammdatei(dataReader, spName, ordinals);
                    }
                }
            }

            return ktStammdatei;
        }

        /// <summary>
        /// Returns the a KVBereich instance which represents the OKV and UKV for the provided KVAbrechnungsnummer.
        /// </summary>
        /// <param name="kvAbrechnungsnummer">KVAbrechnungsnummer</param>
        /// <param name="dateTime">Stichtag or DateTime.Now</param>
        /// <returns>KVBereich instance, which contains the OKV and UKV for the provided KVAbrechnungsnummer</returns>
        public KTKvBereich KTGetKvBereich(string kvAbrechnungsnummer, DateTime dateTime)
        {
            String spName = this.C_KT_GetKvBereich;
            KTKvBereich ktKvBereich = null;
            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                // The KV Abrechnungsnummer and the reference date go to the procedure together,
                // and the caller's DateTime is passed through unchanged.
                // KTKvGeltungsbereichValidation supplies its currentDate here.
                cmdWrap.AddInParameter("@KVAbrechnungsnummer", DbType.String, kvAbrechnungsnummer);
                cmdWrap.AddInParameter("@DateForKv ", DbType.DateTime, dateTime);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    // Loop through the result set
                    if (dataReader.Read())
                    {
                        // This mapper reads fixed positions 0 to 3, not named columns, so the
                        // procedure's column order is part of the contract. Only the first row is
                        // used, and null is returned when there is none.
                        ktKvBereich = this.CreateBeoObject_KTKvBereich(dataReader, spName);
                    }
                }
            }

            return ktKvBereich;
        }

        /// <summary>
        /// Returns the KT-Adressdaten with the provided StammsatzId.
        /// </summary>
        /// <param name="stammsatzId">StammsatzId</param>
        /// <returns>List&lt;KTAdresse&gt;</returns>
        public List<KTAdresse> KTGetAdressen(Guid stammsatzId)
        {
            String spName = this.C_KT_GetAddresses;
            List<KTAdresse> ktAdresse = null;
            KTAdresse ktObj = null;

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                // All Stammsatz sub-lists (addresses, search names, forbidden KV areas,
                // Abrechnungsbereiche, IKs) are keyed by the same Stammsatz GUID parameter.
                cmdWrap.AddInParameter("@STAMMSATZ_GUID", DbType.Guid, stammsatzId);
                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    // The list is created inside the reader block, so a Stammsatz without address
                    // rows yields an empty list.
                    ktAdresse = new List<KTAdresse>();

                    // Loop through the result set
                    while (dataReader.Read())
                    {
                        // Addresses are read by fixed column position; see
                        // CreateBeoObject_KTAdresse for the order the procedure must keep.
                        ktObj = this.CreateBeoObject_KTAdresse(dataReader, spName);
                        
                        if (ktObj != null)
                        {
                            ktAdresse.Add(ktObj);
                        }
                    }
                }

            }
            return ktAdresse;
        }

        /// <summary>
        /// Returns the Keytabs for the specified Object Identifier
        /// </summary>
        /// <param name="oid">Object identifier</param>
        public List<KTKeytab> KTGetKeytabs(string oid)
        {
            String spName = this.C_KT_GetKeytabsByOid;
            List<KTKeytab> ktKeytabList = null;
            KTKeytab ktObj = null;

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                // The OID is sent as a string. CreateBeoObject_KTKeytab accepts rows from this
                // procedure and from the quarter-date procedure alike, because both return the
                // same five columns in the same order.
                cmdWrap.AddInParameter("@OID", DbType.String, oid);
                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    ktKeytabList = new List<KTKeytab>();

                    // Loop through the result set
                    while (dataReader.Read())
                    {
                        ktObj = this.CreateBeoObject_KTKeytab(dataReader, spName);
                        
                        if (ktObj != null)
                        {
                            ktKeytabList.Add(ktObj);
                        }
                    }
                }

            }
            return ktKeytabList;
        }

        /// <summary>
        /// Returns the Keytabs for the specified date
        /// </summary>
        /// <param name="quarterDate">date</param>
        public KTKeytab[] KTGetAllKeyTabsByQuarterDate(DateTime quarterDate)
        {
            String spName = this.C_KT_GetAllKeyTabsByQuarterDate;
            List<KTKeytab> ktKeytabList = null;
            KTKeytab ktObj = null;

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                // quarterDate is passed as the only parameter; the method itself does not round or
                // check it.
                cmdWrap.AddInParameter("@date", DbType.DateTime, quarterDate);
                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    ktKeytabList = new List<KTKeytab>();

                    // Loop through the result set
                    while (dataReader.Read())
                    {
                        ktObj = this.CreateBeoObject_KTKeytab(dataReader, spName);

                        if (ktObj != null)
                        {
                            ktKeytabList.Add(ktObj);
                        }
                    }
                }

            }
            // The list is turned into an array for the caller, so an empty result gives an empty
            // array.
            return ktKeytabList.ToArray();
        }

        /// <summary>
        /// Returns the alternative search names of the specified KT-Stammsatz
        /// </summary>
        /// <param name="stammsatzId">StammsatzId</param>
        public List<KTOrtssuchname> KTGetOrtssuchnamen(Guid stammsatzId)
        {
            String spName = this.C_KT_GetCitySearchNames;
            List<KTOrtssuchname> ktOrtssuchname = null;
            KTOrtssuchname ktObj = null;

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                // One Stammsatz can have several alternative search names, and each row becomes
                // one KTOrtssuchname.
                cmdWrap.AddInParameter("@STAMMSATZ_GUID", DbType.Guid, stammsatzId);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    ktOrtssuchname = new List<KTOrtssuchname>();

                    // Loop through the result set
                    while (dataReader.Read())
                    {
                        // The mapper reads positions 0 to 3 for any procedure name, so the column
                        // order of this procedure is what matters.
                        ktObj = this.CreateBeoObject_KTOrtssuchname(dataReader, spName);
                        
                        if (ktObj != null)
                        {                            
                            ktOrtssuchname.Add(ktObj);
                        }     
                    }
                }

            }
            return ktOrtssuchname;
        }

        /// <summary>
        /// Returns the KT forbidden KV-Geltungsbereiche
        /// </summary>
        /// <param name="stammsatzId">StammsatzId</param>
        public List<KTUnzulaessigerKvGeltungsbereich> KTGetUnzulaessigeKvGeltungsbereiche(Guid stammsatzId)
        {
            String spName = this.C_KT_GetUnzulaessigeKvGeltungsbereiche;
            // Unlike most sibling readers, the list exists before the command runs.
            // KTKvGeltungsbereichValidation iterates it directly, and an empty list leaves that
            // validation passing.
            List<KTUnzulaessigerKvGeltungsbereich> ktUnzulaessigenKvGeltungsbereiche = new List<KTUnzulaessigerKvGeltungsbereich>();
            KTUnzulaessigerKvGeltungsbereich ktObj = null;

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                cmdWrap.AddInParameter("@STAMMSATZ_GUID", DbType.Guid, stammsatzId);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    // Loop through the result set
                    while (dataReader.Read())
                    {
                        // Rows are read by fixed position: key, Stammsatz GUID, code, definition.
                        // The code text is later converted to an integer, so it has to hold
                        // digits.
                        ktObj = this.CreateBeoObject_KTUnzulaessigerKvGeltungsbereich(dataReader, spName);
                        
                        if (ktObj != null)
                        {                          
                            ktUnzulaessigenKvGeltungsbereiche.Add(ktObj);
                        }
                    }
                }

            }
            return ktUnzulaessigenKvGeltungsbereiche;
        }    

        /// <summary>
        /// Gets the abrechnungsbereiche.
        /// </summary>
        /// <param name="stammsatzId">The stammsatz id.</param>
        /// <returns></returns>
        public List<KTAbrechnungsbereich> KTGetAbrechnungsbereiche(Guid stammsatzId)
        {
            String spName = this.C_KT_GetAbrechnungsbereiche;
            List<KTAbrechnungsbereich> ktKtabList = null;
            KTAbrechnungsbereich ktObj = null;

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                cmdWrap.AddInParameter("@STAMMSATZ_GUID", DbType.Guid, stammsatzId);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    ktKtabList = new List<KTAbrechnungsbereich>();
                    // Ordinals are resolved once from the schema. The Abrechnungsbereich mapper
                    // reads through them instead of fixed indexes, so this procedure's column
                    // order may change as long as the names stay.
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);   
                    // Loop through the result set
                    while (dataReader.Read())
                    {
                        ktObj = this.CreateBeoObject_KTAbrechnungsbereich(dataReader, spName, ordinals);
                        
                        if (ktObj != null)
                        {
                            ktKtabList.Add(ktObj);
                        }
                    }
                }

            }
            // KTAbrechnungsbereichValidation and KTGetKostentraegerByStammsatzID both use this
            // list. An empty one means the validation finds no entry at all.
            return ktKtabList;
        }

        /// <summary>
        /// Gets the ik by stammsatz.
        /// </summary>
        /// <param name="stammsatzId">The stammsatz id.</param>
        /// <returns></returns>
        public List<KTIk> KTGetIkByStammsatz(Guid stammsatzId )
        {
            String spName = this.C_KT_GetIkByStammsatz;
            List<KTIk> ktIkList = null;
            KTIk ktObj = null;

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                cmdWrap.AddInParameter("@STAMMSATZ_GUID", DbType.Guid, stammsatzId);
                
                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    ktIkList = new List<KTIk>();
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);   
                    // Loop through the result set
                    while (dataReader.Read())
                    {
                        // The same mapper serves KTGetIk because CreateBeoObject_KTIk accepts both
                        // procedure names.
                        ktObj = this.CreateBeoObject_KTIk(dataReader, spName, ordinals);
                        
                        if (ktObj != null)
                        {
                            ktIkList.Add(ktObj);
                        }
                    }
                }

            }
            return ktIkList;
        }

        /// <summary>
        /// Returns the Ik instance by the provided parameters.
        /// </summary>
        /// <param name="stammdateiId">StammdateiId</param>
        /// <param name="ik_Fk2003">Ik_Fk2003</param>
        /// <returns>Ik</returns>
        public KTIk KTGetIk(Int64 stammdateiId, String ik_Fk2003)
        {
            String spName = this.C_KT_GetIk;
            KTIk ktIk = null;
            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                // The IK is looked up inside one Stammdatei. KTIkValidation(String, ...) passes 0
                // here when no Stammdatei was active for its date, and whatever the procedure
                // returns for that ID decides the outcome.
                cmdWrap.AddInParameter("@STAMMDATEI_ID", DbType.Int64, stammdateiId);
                cmdWrap.AddInParameter("@Ik_Fk2003", DbType.String, ik_Fk2003);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);
                    // Loop through the result set
                    if (dataReader.Read())
                    {
                        // Only the first matching row is mapped.
                        ktIk = this.CreateBeoObject_KTIk(dataReader, spName, ordinals);
                    }
                }

            }
            // Null when the IK is not found; KTIkValidation(String, ...) turns that into a
            // NoTransfer result carrying the IK as given.
            return ktIk;
        }


        /// <summary>
        /// Get back one Stammsatz for the provided IK and DateTime.
        /// </summary>
        /// <param name="ik">Ik_Fk2003</param>
        /// <param name="QuarterDate">Abrechnungsquartal</param>
        /// <returns>KTStammsatz</returns>
        public KTStammsatz KTGetStammsatzByIk(string ik, DateTime QuarterDate)
        {
            // gets stammdateiId for current quarter date.
            Int64 stammdateiId = this.KTGetActiveStammdateiId(QuarterDate);

            // Resolves the date to the active Stammdatei first. When none is active, 0 is passed
            // on and the search runs against that ID.
            return this.KTGetStammsatzByIk(ik, stammdateiId);
        }


        /// <summary>
        /// Get back one Stammsatz for the provided IK inside the stammdateiId.
        /// </summary>
        /// <param name="ik">Ik_Fk2003</param>
        /// <param name="stammdateiId">StammdateiId</param>
        /// <returns>KTStammsatz</returns>
        public KTStammsatz KTGetStammsatzByIk(string ik, Int64 stammdateiId)
        {
            List<KTStammsatzByIk> ktStammsaetze = new List<KTStammsatzByIk>();
            KTStammsatz ktStammsatz = null;

            // get the Stammsaetze
            ktStammsaetze = this.KTGetStammsaetzeByIk(ik, stammdateiId, null);

            //we always take the first in the list
            if (ktStammsaetze.Count > 0)
            {
                // Search rows carry only IK, Stammdatei ID, Kassensuchname and the temporary flag,
                // so the first hit is reloaded through KTGetStammsatz to obtain a fully populated
                // record. With several hits, the procedure's row order decides which one is
                // returned.
                ktStammsatz = this.KTGetStammsatz(ktStammsaetze[0].StammsatzId);
            }

            // Null when the IK search finds nothing, or when the reload finds no row for the
            // chosen key.
            return ktStammsatz;
        }


        /// <summary>
        /// Gets back a list of all KTStammsatz items containing the IK provided. 
        /// </summary>
        /// <param name="searchName"></param>
        /// <param name="stammdateiId"></param>
        /// <param name="searchFilter"></param>
        /// <returns></returns>
        public List<KTStammsatzByIk> KTGetStammsaetzeByIk(string searchName, Int64 stammdateiId, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchFilter)
        {
            String spName = this.C_KT_GetStammsaetzeByIk;
            List<KTStammsatzByIk> ktStammsaetze = null;
            KTStammsatzByIk ktObj = null;

            // A missing filter is replaced by a default SearchWindowFilter. The three filter
            // parameters below are therefore always sent, carrying that object's default values.
            if (searchFilter == null) searchFilter = new SearchWindowFilter();

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                cmdWrap.AddInParameter("@SearchName", DbType.String, searchName);
                cmdWrap.AddInParameter("@STAMMDATEI_ID", DbType.Int64, stammdateiId);
                cmdWrap.AddInParameter("@DateForKtValid", DbType.DateTime, searchFilter.ForDate);
                cmdWrap.AddInParameter("@Identifyingname", DbType.String, searchFilter.HaIdentifyingName);
                // ForDate, HaIdentifyingName and OnlyValidResults are sent with every search by
                // IK, Ortssuchname and VKNR, so all three searches filter the same way.
                cmdWrap.AddInParameter("@OnlyValidResults", DbType.String, searchFilter.OnlyValidResults);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    ktStammsaetze = new List<KTStammsatzByIk>();
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);
                    while (dataReader.Read())
                    {
                        // Rows whose Stammsatz key is DBNull map to null and are left out of the
                        // list. The mapper reads StammdateiId and Ik without DBNull checks.
                        ktObj = this.CreateBeoObject_KTStammsatzByIk(dataReader, spName, ordinals);
                        
                        if (ktObj != null)
                        {
                            ktStammsaetze.Add(ktObj);
                        }
                    }
                }
            }
            return ktStammsaetze;
        }

        /// <summary>
        /// Gets back one regional KTStammsatz for specified VKNR.
        /// </summary>
        /// <param name="vknr"></param>
        /// <param name="stammdateiId"></param>
        /// <param name="patient_wlc"></param>
        /// <param name="patient_plz"></param>
        /// <param name="praxis_plz"></param>
        /// <returns>KTStammsatz</returns>
        public KTStammsatz KTGetEKRegionalStammsatzByVKNR(String vknr, Int64 stammdateiId, string patient_wlc, string patient_plz, string praxis_plz)
        {
            // All argument checks run before any database work. stammdateiId must be positive, and
            // vknr, patient_plz and praxis_plz must be non-empty. patient_wlc is not checked and
            // may reach the procedure as null or empty.
            if (stammdateiId <= 0) throw new ArgumentException("Ungültige Stammdatei-Id");
            if (String.IsNullOrEmpty(vknr)) throw new ArgumentNullException("vknr");
            if (String.IsNullOrEmpty(patient_plz)) throw new ArgumentNullException("patient_plz");
            if (String.IsNullOrEmpty(praxis_plz)) throw new ArgumentNullException("praxis_plz");

            String spName = this.KT_Get_EKRegionalStammsatzByVKNR;

            KTStammsatz ktStammsatz = null;

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                cmdWrap.AddInParameter("@vknr", DbType.String, vknr);
                cmdWrap.AddInParameter("@STAMMDATEI_ID", DbType.Int64, stammdateiId);
                cmdWrap.AddInParameter("@patient_wlc", DbType.String, patient_wlc);
                cmdWrap.AddInParameter("@patient_plz", DbType.String, patient_plz);
                cmdWrap.AddInParameter("@praxis_plz", DbType.String, praxis_plz);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);
                    // Only the first row is mapped. For this procedure the mapper returns null
                    // when StammdateiId is missing or DBNull, so such a row also leads to a null
                    // result.
                    if (dataReader.Read())
                    {
                        ktStammsatz = this.CreateBeoObject_KTStammsatz(dataReader, spName, ordinals);
                    }
                }
            }

            return ktStammsatz;
        }


        /// <summary>
        /// Returns list of KTSatmmsatz items for provided Ortssuchname.
        /// </summary>
        /// <param name="searchName"></param>
        /// <param name="stammdateiId"></param>
        /// <param name="searchFilter"></param>
        /// <returns></returns>
        public List<KTStammsatzByOrtssuchname> KTGetStammsaetzeByOrtssuchname(String searchName, Int64 stammdateiId, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchFilter)
        {
            String spName = this.C_KT_GetStammsaetzeByOrtssuchname;
            List<KTStammsatzByOrtssuchname> ktStammsaetze = null;
            KTStammsatzByOrtssuchname ktObj = null;

            // Same default-filter handling as KTGetStammsaetzeByIk, so callers may pass null.
            if (searchFilter == null) searchFilter = new SearchWindowFilter();

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                cmdWrap.AddInParameter("@SearchName", DbType.String, searchName);
                cmdWrap.AddInParameter("@STAMMDATEI_ID", DbType.Int64, stammdateiId);
                cmdWrap.AddInParameter("@DateForKtValid", DbType.DateTime, searchFilter.ForDate);
                cmdWrap.AddInParameter("@Identifyingname", DbType.String, searchFilter.HaIdentifyingName);
                cmdWrap.AddInParameter("@OnlyValidResults", DbType.String, searchFilter.OnlyValidResults);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    ktStammsaetze = new List<KTStammsatzByOrtssuchname>();
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);
                    
                    while (dataReader.Read())
                    {
                        // Rows without a Stammsatz key are dropped. The mapper reads Ortssuchname,
                        // Kassensuchname and Ik without DBNull checks, so a null in any of those
                        // columns makes GetString throw.
                        ktObj = this.CreateBeoObject_KTStammsatzByOrtssuchname(dataReader, spName, ordinals);

                        if (ktObj != null)
                        {
                            ktStammsaetze.Add(ktObj);
                        }
                    }
                }

            }
            return ktStammsaetze;
        }


        /// <summary>
        /// Gets all instances of Kt-Stammsatz based by the provided searchVKNR.
        /// </summary>
        /// <param name="searchName"></param>
        /// <param name="stammdateiId"></param>
        /// <param name="searchFilter"></param>
        /// <returns>List of Stammsaetze</returns>
        public List<KTStammsatz> KTGetStammsaetzeByVknr(String searchName, Int64 stammdateiId, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchFilter)
        {
            String spName = this.C_KT_GetStammsaetzeByVknr;
            List<KTStammsatz> ktStammsaetze = null;
            KTStammsatz ktObj = null;

            // Same default-filter handling as the other searches, so a null filter is sent as the
            // default values.
            if (searchFilter == null) searchFilter = new SearchWindowFilter();

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                cmdWrap.AddInParameter("@SearchName", DbType.String, searchName);
                cmdWrap.AddInParameter("@STAMMDATEI_ID", DbType.Int64, stammdateiId);
                cmdWrap.AddInParameter("@DateForKtValid", DbType.DateTime, searchFilter.ForDate);
                cmdWrap.AddInParameter("@Identifyingname", DbType.String, searchFilter.HaIdentifyingName);
                cmdWrap.AddInParameter("@OnlyValidResults", DbType.String, searchFilter.OnlyValidResults);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    ktStammsaetze = new List<KTStammsatz>();
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);

                    while (dataReader.Read())
                    {
                        // The VKNR branch of CreateBeoObject_KTStammsatz fills IDs, VKNR, names,
                        // codes, IK and flags, but no validity dates and no successor VKNR. That
                        // is why KTAufnehmenderKtSearch reloads each hit before checking its
                        // dates.
                        ktObj = this.CreateBeoObject_KTStammsatz(dataReader, spName, ordinals);
                        
                        if (ktObj != null)
                        {
                            ktStammsaetze.Add(ktObj);
                        }
                    }
                }

            }
            return ktStammsaetze;
        }



        /// <summary>
        /// Gets the KT stammsatz by VKNR. Will return null if no match was found
        /// </summary>
        /// <param name="searchVKNR">search VKNR</param>
        /// <param name="refDate">DateTime Ref.</param>
        /// <returns>KTStammsatz</returns>
        public KTStammsatz KTGetStammsatzByVknr(string searchVKNR, DateTime refDate)
        {
            // gets stammdateiId for current quarter date.
            Int64 stammdateiId = this.KTGetActiveStammdateiId(refDate);

            // Same two-step pattern as KTGetStammsatzByIk: the date is turned into the active
            // Stammdatei ID (0 if none), then the ID-based search runs.
            return this.KTGetStammsatzByVknr(searchVKNR, stammdateiId);

        }


        /// <summary>
        /// Gets the KT stammsatz by VKNR. Will return null if no match was found
        /// </summary>
        /// <param name="searchVKNR">search VKNR</param>
        /// <param name="stammdateiId">StammdateiId</param>
        /// <returns>KTStammsatz</returns>
        public KTStammsatz KTGetStammsatzByVknr(string searchVKNR, Int64 stammdateiId)
        {
            KTStammsatz ktStammsatz = null;

            // get the Stammsaetze
            List<KTStammsatz> stammsaetze = this.KTGetStammsaetzeByVknr(searchVKNR, stammdateiId, null);


            if (stammsaetze != null && stammsaetze.Count > 0)
            {
                //iterate through the list to determine the correct stammsatz     
                foreach (KTStammsatz currentStammsatz in stammsaetze)
                {
                    // A Stammsatz is chosen only when IKIsAbrechnungsIK is true; rows with a null
                    // or false flag are skipped. Example: three hits flagged null, true and true
                    // return the second. The returned object is the search row itself with the
                    // VKNR column set, not a reload through KTGetStammsatz.
                    if (currentStammsatz.IKIsAbrechnungsIK != null && currentStammsatz.IKIsAbrechnungsIK.Value)
                    {
                        return currentStammsatz;
                    }
                }
                //we were unable to find a valid stammsatz so return null
                return null;
            }
            //we were unable to find a valid stammsatz so return null
            return null;
            
        }

        /// <summary>
        /// Returns all KTGetStammsaetzeByKassensuchname 
        /// </summary>
        /// <param name="searchName"></param>
        /// <param name="stammdateiId"></param>
        /// <param name="kvArztNr"></param>
        /// <param name="searchFilter"></param>
        /// <returns></returns>
        public KTStammsaetzeWithEKK KTGetStammsaetzeByKassensuchname(String searchName, Int64 stammdateiId, string kvArztNr, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchFilter)
        {
            String spName = this.C_KT_GetStammsaetzeByKassensuchname;
            KTStammsaetzeWithEKK res = new KTStammsaetzeWithEKK();
            List<KTStammsatz> ktStammsaetze = null;
            KTStammsatz ktObj = null;

            // A second data-access object on the same context supplies the OKV for the given KV
            // number before the search runs.
            Ukv2OkvDataAccess ukv2Okv = new Ukv2OkvDataAccess(this._dbContext);

            if (searchFilter == null) searchFilter = new SearchWindowFilter();


            //Get OKV as parameter for detecting "Sonder-EKs"
            string okvNumber = ukv2Okv.GetOkvForUkv(kvArztNr , searchFilter.ForDate);


            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                cmdWrap.AddInParameter("@SearchName", DbType.String, searchName);
                cmdWrap.AddInParameter("@STAMMDATEI_ID", DbType.Int64, stammdateiId);
                cmdWrap.AddInParameter("@OKV", DbType.String, okvNumber);
                cmdWrap.AddInParameter("@UKV", DbType.String, kvArztNr);
                // @EKK is an output parameter. Its value is read only after the reader's using
                // block has ended, because with ADO.NET output parameter values are generally
                // available only once the reader is closed.
                cmdWrap.AddOutParameter("@EKK",  DbType.Guid, 8);
                cmdWrap.AddInParameter("@DateForKtValid", DbType.DateTime, searchFilter.ForDate);
                cmdWrap.AddInParameter("@Identifyingname", DbType.String, searchFilter.HaIdentifyingName);
                cmdWrap.AddInParameter("@OnlyValidResults", DbType.String, searchFilter.OnlyValidResults);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    ktStammsaetze = new List<KTStammsatz>();
                    KTFieldOrdinals ordinals = new KTFieldOrdinals(dataReader);

                    while (dataReader.Read())
                    {
                        // Rows go through the Kassensuchname branch of
                        // CreateBeoObject_KTStammsatz, which reads StammdateiId, Kassensuchname
                        // and Ik without DBNull checks, so the procedure must fill those three
                        // columns.
                        ktObj = this.CreateBeoObject_KTStammsatz(dataReader, spName, ordinals);

                        if (ktObj != null)
                        {
                            ktStammsaetze.Add(ktObj);
                        }
                    }
                }

                //Check if the marked EKK was set as output parameter
                if (cmdWrap.GetParameterValue("@EKK") != System.DBNull.Value)
                {
                    // The cast assumes the value is a Guid whenever it is not DBNull.
                    res.MarkedEKK = ((Guid)cmdWrap.GetParameterValue("@EKK"));
                }
            }
            
            // The Stammsätze list is set even when it is empty. MarkedEKK is assigned only when
            // @EKK came back with a value.
            res.KTStammsaetze = ktStammsaetze;
            return res;
        }

        /// <summary>
        /// Validates the ik for the provided KVAbrechnungsnummer and KTAbrechnungsbereich .
        /// </summary>
        /// <param name="ik_Fk2003">The ik_ fk2003.</param>
        /// <param name="kvAbrechnungsnummer">The kv abrechnungsnummer.</param>
        /// <param name="ktab">The ktab.</param>
        /// <param name="currentDate">The current date.</param>
        /// <param name="stammdateiId">The stammdatei id.</param>
        /// <returns></returns>
        public KTValidationResult KTIkValidation(String ik_Fk2003, String kvAbrechnungsnummer, String ktab, DateTime currentDate, Int64 stammdateiId = -1)
        {
            // The IK must have 7 or 9 characters, the KV Abrechnungsnummer exactly 2, and ktab
            // exactly 2 or be null. Anything else throws ArgumentOutOfRangeException before any
            // lookup. Example: a 6-character IK or a 3-character KV number is rejected at once.
            if (ik_Fk2003 == null || (ik_Fk2003.Length != 7 && ik_Fk2003.Length != 9)) throw new ArgumentOutOfRangeException("IK_FK2003");
            if (kvAbrechnungsnummer == null || kvAbrechnungsnummer.Length != 2) throw new ArgumentOutOfRangeException("kvAbrechnungsnummer");
            if (ktab != null && ktab.Length != 2) throw new ArgumentOutOfRangeException("ktab");

            //the validation result
            KTValidationResult vrs = null;

            //no need to get any more information and call KTIkValidation(KTIk ktIk) to save time.                
            if (ik_Fk2003 == "0000000" || ik_Fk2003 == "9999999" || ik_Fk2003 == "000000000")
            {
                // For the pseudo IKs no lookup is done. Only the IK and Kostenträger result
                // objects are created, the Kostenträger part stays empty, and the
                // KV-Geltungsbereich and Abrechnungsbereich parts remain unset.
                vrs = new KTValidationResult();

                vrs.KTIkValidationResult = new KTIkValidationResult();
                vrs.KTKostentraegerValidationResult = new KTKostentraegerValidationResult();
                
                vrs.KTIkValidationResult.ValidatedDate = currentDate;
                
                // in this case the passed ik is a generic ik for the pseudo IK with 
                // ik_fk2003 = "0000000" or "000000000" for "unbekannt",
                // ik_fk2003 = "9999999" for "keinem Kostenträger zugeordnet"                    
                if (ik_Fk2003 == "0000000" || ik_Fk2003 == "000000000") vrs.KTIkValidationResult.GueltigkeitszeitraumValidationResult = DateRangeValidationResult.AbrechnungsIkListedDateRangeUnbekannt;
                else if( ik_Fk2003 == "9999999") vrs.KTIkValidationResult.GueltigkeitszeitraumValidationResult =DateRangeValidationResult.AbrechnungsIkListedDateRangeKeinerKassenZugeordnet;
                
                // The method returns before the Stammdatei lookup, so the stammdateiId argument
                // plays no part for these IKs.
                return vrs;
            }
            else
            {


                //in the method call, the parameter is an optional for better performance
                if (stammdateiId <= 0)
                {
                    // gets stammdateiId for current quarter date.
                    stammdateiId = this.KTGetActiveStammdateiId(currentDate);
                }

                // When stammdateiId was not supplied (the default -1, or any value <= 0), it has
                // just been resolved from currentDate. A date with no active Stammdatei leaves 0,
                // which is used as is.
                KTIk ik = this.KTGetIk(stammdateiId, ik_Fk2003);

                // When the IK is unknown in that Stammdatei, the result keeps the IK that was
                // passed in and has the status NoTransfer (the KT is unknown: the client offers
                // a temporary KT for that IK). Its KV-Geltungsbereich result stays unset.
                if (ik == null)
                {
                    vrs = new KTValidationResult();

                    vrs.KTIkValidationResult = new KTIkValidationResult();
                    vrs.KTKostentraegerValidationResult = new KTKostentraegerValidationResult();
                    // Unlike the pseudo-IK branch, an empty Abrechnungsbereich result is created
                    // here as well.
                    vrs.KTAbrechnungsbereichValidationResult = new KTAbrechnungsbereichValidationResult();
                    vrs.KTIkValidationResult.ValidatedDate = currentDate;

                    vrs.KTIkValidationResult.AbrechnungsIk = ik_Fk2003;
                    vrs.KTIkValidationResult.GueltigkeitszeitraumValidationResult = Dorrezo.Evlerio.Beo.KT.DateRangeValidationResult.NoTransfer;
                }
                else
                {
                    // The IK that was already loaded is handed on, so the full validation does not
                    // query it a second time.
                    vrs = this.KTIkValidation(ik, kvAbrechnungsnummer, ktab, currentDate);
                }

                return vrs;
            }
        }

        /// <summary>
        /// Validates the provided KT IK and gets all validation results
        /// </summary>        
        /// <param name="ktIk">Ik</param>
        /// <param name="kvAbrechnungsnummer">KVAbrechnungsnummer</param>
        /// <param name="ktab">KtAbrechnungsbereich</param>
        /// <param name="currentDate">Current Date</param>
        /// <returns>KTValidationResult</returns>
        public KTValidationResult KTIkValidation(KTIk ktIk, string kvAbrechnungsnummer, String ktab, DateTime currentDate)
        {
            // When ktIk is null, an empty result is returned with all four parts unset.
            KTValidationResult retVal = new KTValidationResult();
            if (ktIk != null)
            {
                // Only this private overload validates the IK itself. It reports the IK's
                // date-range status and IK string, regardless of how the Kostenträger checks turn
                // out.
                retVal.KTIkValidationResult = this.KTIkValidation(ktIk, currentDate);
                // This check must run before the Abrechnungsbereich check because that one reads
                // its ValidatedStammsatzId, which after a merge belongs to the successor Stammsatz
                // rather than the IK's own.
                retVal.KTKostentraegerValidationResult = this.KTKostentraegerValidation(ktIk.StammsatzId, currentDate);
                // The KV-Geltungsbereich check uses the IK's own StammsatzId, not the successor's.
                // For a merged Kostenträger this check and the Abrechnungsbereich check can
                // therefore look at different Stammsätze.
                retVal.KTKvGeltungsbereichValidationResult = this.KTKvGeltungsbereichValidation(kvAbrechnungsnummer, ktIk.StammsatzId, currentDate);
                retVal.KTAbrechnungsbereichValidationResult = this.KTAbrechnungsbereichValidation(retVal.KTKostentraegerValidationResult.ValidatedStammsatzId, ktab, currentDate);
               
            }
            return retVal;
        }

        /// <summary>
        /// Validates the provided KT IK
        /// </summary>        
        /// <param name="ktIk">Ik</param>
        /// <param name="currentDate">Current Date</param>
        /// <returns>KTIkValidationResult</returns>
        private KTIkValidationResult KTIkValidation(KTIk ktIk, DateTime currentDate)
        {
            KTIkValidationResult retVal = new KTIkValidationResult();
            // Defaults are set first (Unknown status, no AbrechnungsIk) and then overwritten from
            // the date check and the IK record.
            retVal.ValidatedDate = currentDate;
            retVal.ValidatedStammsatzId = ktIk.StammsatzId;
            retVal.AbrechnungsIk = null;
            retVal.GueltigkeitszeitraumValidationResult = DateRangeValidationResult.Unknown;

            if (ktIk != null)
            {
                // Check the daterange of IK
                DateRangeValidationResult validationResult = this.KTIkDateRangeValidation(ktIk, currentDate);

                retVal.GueltigkeitszeitraumValidationResult = validationResult;

                // The IK string is reported whatever the date result is, so a Dissolved or
                // NotYetValid IK still carries its number.
                retVal.AbrechnungsIk = ktIk.Ik;
            }

            return retVal;
        }

        /// <summary>
        /// Validates the Date range of the IK
        /// </summary>
        /// <param name="ktIk">Ik</param>
        /// <param name="currentDate">Current Date</param>
        /// <returns>DateRangeValidationResult</returns>
        private DateRangeValidationResult KTIkDateRangeValidation(KTIk ktIk, DateTime currentDate)
        {
            //case both
            if (ktIk.GueltigkeitszeitraumIkAnfang == null && ktIk.GueltigkeitszeitraumIkEnde == null)
            {
                // The four cases depend on which bounds are set. With both bounds missing, the IK
                // has no restriction and is valid on any date.
                return DateRangeValidationResult.Valid;
            }
            //case end
            else if (ktIk.GueltigkeitszeitraumIkAnfang == null && ktIk.GueltigkeitszeitraumIkEnde != null)
            {
                // Bounds are inclusive and compared as full DateTime values, including time of
                // day. If Ende holds midnight and currentDate has a later time on that same day,
                // currentDate is greater and the result is Dissolved.
                if (currentDate <= ktIk.GueltigkeitszeitraumIkEnde.Value)
                {
                    return DateRangeValidationResult.Valid;
                }
                else if (currentDate > ktIk.GueltigkeitszeitraumIkEnde.Value)
                {
                    return DateRangeValidationResult.Dissolved;
                }
            }

            //case start
            if (ktIk.GueltigkeitszeitraumIkAnfang != null && ktIk.GueltigkeitszeitraumIkEnde == null)
            {
                // With only a start set, there is no end to pass, so the result is either Valid or
                // NotYetValid.
                if (currentDate >= ktIk.GueltigkeitszeitraumIkAnfang.Value)
                {
                    return DateRangeValidationResult.Valid;
                }
                else if (currentDate < ktIk.GueltigkeitszeitraumIkAnfang.Value)
                {
                    return DateRangeValidationResult.NotYetValid;
                }
            }

            //case default
            if (ktIk.GueltigkeitszeitraumIkAnfang != null && ktIk.GueltigkeitszeitraumIkEnde != null)
            {
                // With both bounds set, for example Anfang on day 1 and Ende on day 10: day 5
                // gives Valid, day 0 gives NotYetValid, day 11 gives Dissolved. If Anfang lies
                // after Ende, no date passes the first test, and each date falls to NotYetValid or
                // Dissolved.
                if ((currentDate >= ktIk.GueltigkeitszeitraumIkAnfang.Value && currentDate <= ktIk.GueltigkeitszeitraumIkEnde.Value))
                {
                    return DateRangeValidationResult.Valid;
                }
                else if (currentDate < ktIk.GueltigkeitszeitraumIkAnfang.Value)
                {
                    return DateRangeValidationResult.NotYetValid;
                }
                else if (currentDate > ktIk.GueltigkeitszeitraumIkEnde.Value)
                {
                    return DateRangeValidationResult.Dissolved;
                }
            }

            //anything else will not be processed
            return DateRangeValidationResult.Unknown;
        }

        /// <summary>
        /// Validates the Abrechnungsbereich with the provided KT-Abrechnungsbereich.
        /// </summary>
        /// <param name="stammsatzId">The stammsatz id.</param>
        /// <param name="ktab">The ktab.</param>
        /// <param name="currentDate">The current date.</param>
        /// <returns></returns>
        private KTAbrechnungsbereichValidationResult KTAbrechnungsbereichValidation(Guid stammsatzId, String ktab, DateTime currentDate)
        {            
            //init
            List<KTAbrechnungsbereich> ktAbrechnungsbereichList = this.KTGetAbrechnungsbereiche(stammsatzId);
            // The ID passed in is the Kostenträger result's validated ID, so after a merge the
            // successor's Abrechnungsbereiche are the ones loaded here.
            KTAbrechnungsbereichValidationResult vresult = new KTAbrechnungsbereichValidationResult();
                        
            vresult.ValidatedDate = currentDate;
            vresult.ValidatedStammsatzId = stammsatzId;
            // The list of valid entries is filled only in the mode without a ktab code; in code
            // mode it stays empty.
            vresult.KtAbrechnungsbereichValidList = new List<KTAbrechnungsbereich>();

            foreach (KTAbrechnungsbereich currentKtab in ktAbrechnungsbereichList)
            {
                // The date range is evaluated for every entry before the mode is chosen, including
                // entries that will not match a given code.
                DateRangeValidationResult currentDateRangeValidation = this.KTAbrechnungsbereichDateRangeValidation(currentKtab, currentDate);

                if (!String.IsNullOrEmpty(ktab))
                {
                    // Code mode: every non-matching entry sets NotExists, and a match overwrites
                    // it with that entry's date result and ends the loop. Example: entries 00
                    // (Valid) and 01 (Dissolved) give Dissolved for ktab 01 and NotExists for ktab
                    // 02. With no entries at all, the status is never assigned.
                    vresult.GueltigkeitszeitraumValidationResult = DateRangeValidationResult.NotExists;
                    if (currentKtab.AbrechnungsbereichCode == ktab)
                    {
                        vresult.GueltigkeitszeitraumValidationResult = currentDateRangeValidation;
                        break;
                    }
                }
                else
                {
                    // List mode: every entry valid on currentDate is collected, and the status
                    // becomes Valid as soon as one is found. If none is valid, the status is never
                    // assigned, and the list stays empty.
                    if (currentDateRangeValidation == DateRangeValidationResult.Valid)
                    {
                        vresult.KtAbrechnungsbereichValidList.Add(currentKtab);
                        vresult.GueltigkeitszeitraumValidationResult = currentDateRangeValidation;
                    }

                }
            }         
            return vresult;
        }

        /// <summary>
        /// Validates the DateRange of the Abrechnungsbereich
        /// </summary>
        /// <param name="ktAbrechnungsbereich">KTAbrechnungsbereich instance.</param>
        /// <param name="currentDate">The current date.</param>
        /// <returns>DateRangeValidationResult</returns>
        private DateRangeValidationResult KTAbrechnungsbereichDateRangeValidation(KTAbrechnungsbereich ktAbrechnungsbereich, DateTime currentDate)
        {
            //case both
            if (ktAbrechnungsbereich.GueltigkeitszeitraumKtabAnfang == null && ktAbrechnungsbereich.GueltigkeitszeitraumKtabEnde == null)
            {
                // Same four-case rules as KTIkDateRangeValidation, applied to the Ktab bounds:
                // inclusive limits, full DateTime comparison, and no Merged outcome.
                return DateRangeValidationResult.Valid;
            }
            //case end
            else if (ktAbrechnungsbereich.GueltigkeitszeitraumKtabAnfang == null && ktAbrechnungsbereich.GueltigkeitszeitraumKtabEnde != null)
            {
                // With only an end set, dates on or before it are Valid and later dates are
                // Dissolved.
                if (currentDate <= ktAbrechnungsbereich.GueltigkeitszeitraumKtabEnde.Value)
                {
                    return DateRangeValidationResult.Valid;
                }
                else if (currentDate > ktAbrechnungsbereich.GueltigkeitszeitraumKtabEnde.Value)
                {
                    return DateRangeValidationResult.Dissolved;
                }
            }

            //case start
            if (ktAbrechnungsbereich.GueltigkeitszeitraumKtabAnfang != null && ktAbrechnungsbereich.GueltigkeitszeitraumKtabEnde == null)
            {
                // With only a start set, dates on or after it are Valid and earlier dates are
                // NotYetValid.
                if (currentDate >= ktAbrechnungsbereich.GueltigkeitszeitraumKtabAnfang.Value)
                {
                    return DateRangeValidationResult.Valid;
                }
                else if (currentDate < ktAbrechnungsbereich.GueltigkeitszeitraumKtabAnfang.Value)
                {
                    return DateRangeValidationResult.NotYetValid;
                }
            }

            //case default
            if (ktAbrechnungsbereich.GueltigkeitszeitraumKtabAnfang != null && ktAbrechnungsbereich.GueltigkeitszeitraumKtabEnde != null)
            {
                // With both bounds set, for example Anfang on day 1 and Ende on day 10: day 10 is
                // still Valid, day 11 gives Dissolved, and day 0 gives NotYetValid.
                if ((currentDate >= ktAbrechnungsbereich.GueltigkeitszeitraumKtabAnfang.Value && currentDate <= ktAbrechnungsbereich.GueltigkeitszeitraumKtabEnde.Value))
                {
                    return DateRangeValidationResult.Valid;
                }
                else if (currentDate < ktAbrechnungsbereich.GueltigkeitszeitraumKtabAnfang.Value)
                {
                    return DateRangeValidationResult.NotYetValid;
                }
                else if (currentDate > ktAbrechnungsbereich.GueltigkeitszeitraumKtabEnde.Value)
                {
                    return DateRangeValidationResult.Dissolved;
                }
            }

            //anything else will not be processed
            return DateRangeValidationResult.Unknown;
        }

        /// <summary>
        /// Validates the Kostenträger with the provided StammsatzId.
        /// </summary>
        /// <param name="stammsatzId">StammsatzId</param>
        /// <param name="currentDate">Current Date</param>
        /// <returns>KTKostentraegerValidationResult</returns>
        private KTKostentraegerValidationResult KTKostentraegerValidation(Guid stammsatzId, DateTime currentDate)
        {
            // The Stammsatz is loaded through the full-detail procedure, so its validity dates,
            // successor VKNR and StammdateiId are available to the date check and to the chain
            // search.
            KTStammsatz foundKTStammsatz = this.KTGetStammsatz(stammsatzId);
            KTKostentraegerValidationResult retVal = new KTKostentraegerValidationResult();
            
            retVal.GueltigkeitszeitraumValidationResult = this.KTKostentraegerDateRangeValidation(foundKTStammsatz, currentDate);

            // Only Merged sends the check on to the successor chain. Dissolved, NotYetValid
            // and Unknown keep the record that was found. After the chain is followed, the
            // result still reports Merged, but its IDs, VKNR and codes come from
            // the successor that is valid now.
            if (retVal.GueltigkeitszeitraumValidationResult == DateRangeValidationResult.Merged)
            {
                // The chain search looks for successors in the found record's own Stammdatei.
                foundKTStammsatz = this.KTAufnehmenderKtSearch(foundKTStammsatz.StammdateiId, foundKTStammsatz, currentDate);
            }

            //fill the validation result with validated the KTStammsatz
            retVal.ValidatedDate = currentDate;
            // ValidatedStammsatzId is what KTIkValidation hands on to the Abrechnungsbereich
            // check, so this value decides which Abrechnungsbereiche get validated.
            retVal.ValidatedStammsatzId = foundKTStammsatz.StammsatzId;
            retVal.AbrechnungsVknr = foundKTStammsatz.AbrechnungsVknr;
            retVal.Kassensuchname = foundKTStammsatz.Kassensuchname;
            retVal.GebuehrenordnungCode = foundKTStammsatz.GebuehrenordnungCode;
            retVal.GebuehrenordnungDefinition = foundKTStammsatz.GebuehrenordnungDefinition;
            retVal.KostentraegergruppeCode = foundKTStammsatz.KostentraegergruppeCode;
            retVal.KostentraegergruppeDefinition = foundKTStammsatz.KostentraegergruppeDefinition;
            return retVal;
        }

        /// <summary>
        /// Get's all forbidden KV-Geltungsbereiche
        /// </summary>
        /// <param name="kvAbrechnungsnummer"></param>
        /// <param name="stammsatzId"></param>
        /// <param name="currentDate"></param>
        /// <returns>KTKvGeltungsbereichValidationResult</returns>
        private KTKvGeltungsbereichValidationResult KTKvGeltungsbereichValidation(String kvAbrechnungsnummer, Guid stammsatzId, DateTime currentDate)
        {
            KTKvGeltungsbereichValidationResult vresult = new KTKvGeltungsbereichValidationResult();
            vresult.ValidatedStammsatzId = stammsatzId;
            // The result starts as passing and turns false only when a forbidden code matches. A
            // Stammsatz without forbidden entries therefore always passes.
            vresult.ValidationResult = true;

            //Step 1: get the Ukv and Okv for the actual kvAbrechnungsNummer
            KTKvBereich kvBereich = this.KTGetKvBereich(kvAbrechnungsnummer, currentDate);


            //Step 2: get a list of the unallowed Thematische geltungsbereiche
            List<KTUnzulaessigerKvGeltungsbereich> listUnzulKv = this.KTGetUnzulaessigeKvGeltungsbereiche(stammsatzId );


            //Step 3: start the validation against the actual KT Stammsatz object.

            foreach (KTUnzulaessigerKvGeltungsbereich unzkv in listUnzulKv)
            {
                //Step 3.1: iterate through the list of unallowed KV-Geltungsbereiche and get the current element
                //Step 3.2: take the current element and compare whether the Okv or Ukv is equal to currenct elements code
                
                int currentUnzulaessigerKvGeltungsbereichCode = Convert.ToInt32(unzkv.UnzulaessigerKvGeltungsbereichCode);

                // Codes are stored as text and converted with Convert.ToInt32, which throws
                // FormatException for non-numeric text. The comparison is numeric, so a code "07"
                // matches a Ukv or Okv of 7. The loop does not stop at a match, so when several
                // codes match, the last one in list order is reported.
                if(currentUnzulaessigerKvGeltungsbereichCode == kvBereich.Ukv ||  currentUnzulaessigerKvGeltungsbereichCode== kvBereich.Okv )
                {
                    vresult.UnzulaessigerKvGeltungsbereich = unzkv;
                    vresult.UnzulaessigerKvGeltungsbereichCode = unzkv.UnzulaessigerKvGeltungsbereichCode;
                    vresult.UnzulaessigerKvGeltungsbereichDefinition = unzkv.UnzulaessigerKvGeltungsbereichDefinition;

                    //step 4: if the UKV/OKV are part of the list if invalid KV-Geltungsbereiche, set the flag
                    vresult.ValidationResult = false;

                }
            }
            return vresult;
        }

        /// <summary>
        /// Determines if the actual valid Stammsatz of the Kostentraeger
        /// </summary>
        /// <param name="stammdateiId"></param>
        /// <param name="ktStammsatz"></param>
        /// <param name="currentDate"></param>
        /// <returns>KTStammsatz</returns>
        private KTStammsatz KTAufnehmenderKtSearch(Int64 stammdateiId, KTStammsatz ktStammsatz, DateTime currentDate)
        {
            // Stop condition: the record is used when it has no VKNR end, when currentDate is
            // still on or before that end, or when it names no successor. It is then reloaded by
            // key, so the caller always receives a fully mapped record.
            if (ktStammsatz.GueltigkeitszeitraumVknrEnde == null || (ktStammsatz.GueltigkeitszeitraumVknrEnde != null && currentDate <= ktStammsatz.GueltigkeitszeitraumVknrEnde) || ktStammsatz.AufnehmenderKt == null)
            {
                //the Stammsatz parameter we already know
                return this.KTGetStammsatz(ktStammsatz.PrimaryKey);
            }
            else if (ktStammsatz.AufnehmenderKt != null && ktStammsatz.GueltigkeitszeitraumVknrEnde != null && currentDate > ktStammsatz.GueltigkeitszeitraumVknrEnde)
            {
                // Otherwise the successor VKNR is searched in the same Stammdatei. The first hit
                // is reloaded in full, because search rows carry no dates or successor, and the
                // search recurses on it. Example: A ended with successor B, B ended with successor
                // C, C has no end; the calls go A, B, C and return C.
                List<KTStammsatz> stammsaetze = this.KTGetStammsaetzeByVknr(ktStammsatz.AufnehmenderKt, stammdateiId, null);
                if (stammsaetze.Count >= 1)
                {
                    //get the full Stammsatz
                    KTStammsatz stammsatzNow = this.KTGetStammsatz(stammsaetze[0]);
                    return this.KTAufnehmenderKtSearch(stammdateiId, stammsatzNow, currentDate);
                }
                else
                {
                    // When the successor VKNR finds no Stammsatz, the method throws rather than
                    // falling back to the ended record.
                    throw new InvalidOperationException("Unexpected KTGetStammsaetzeByVknr search result! Check for unambiguousness failed. Only one result will be expected.");
                }
            }
            else
            {
                throw new InvalidOperationException("Unexpected condition of KTStammdatei.");
            }
           
        }

        /// <summary>
        /// Validates the date range of the Kostentraeger
        /// </summary>
        /// <param name="ktStammsatz"></param>
        /// <param name="currentDate"></param>
        /// <returns>DateRangeValidationResult</returns>
        private DateRangeValidationResult KTKostentraegerDateRangeValidation(KTStammsatz ktStammsatz, DateTime currentDate)
        {            
            // With no bounds and no successor the result is Valid. With no bounds but a successor
            // set, none of the cases below apply, and the result is Unknown.
            if (ktStammsatz.GueltigkeitszeitraumVknrAnfang == null && ktStammsatz.GueltigkeitszeitraumVknrEnde == null && ktStammsatz.AufnehmenderKt == null)
            {
                return DateRangeValidationResult.Valid;
            }

            //case end
            if (ktStammsatz.GueltigkeitszeitraumVknrAnfang == null && ktStammsatz.GueltigkeitszeitraumVknrEnde != null)
            {
                // End only: once the end has passed, the record is Merged when it names a
                // successor and Dissolved when it does not. Example: Ende one day before
                // currentDate with AufnehmenderKt set gives Merged, which makes
                // KTKostentraegerValidation follow the chain.
                if (currentDate <= ktStammsatz.GueltigkeitszeitraumVknrEnde.Value)
                {
                    return DateRangeValidationResult.Valid;
                }
                else if (currentDate > ktStammsatz.GueltigkeitszeitraumVknrEnde.Value && ktStammsatz.AufnehmenderKt == null)
                {
                    return DateRangeValidationResult.Dissolved;
                }
                else if (currentDate > ktStammsatz.GueltigkeitszeitraumVknrEnde.Value &&   ktStammsatz.AufnehmenderKt != null)
                {
                    return DateRangeValidationResult.Merged;
                }
            }

            //case start
            if (ktStammsatz.GueltigkeitszeitraumVknrAnfang != null && ktStammsatz.GueltigkeitszeitraumVknrEnde == null)
            {
                // Start only: the successor plays no part here, so such a record is Valid or
                // NotYetValid like one without a successor.
                if (currentDate >= ktStammsatz.GueltigkeitszeitraumVknrAnfang.Value)
                {
                    return DateRangeValidationResult.Valid;
                }
                else if (currentDate < ktStammsatz.GueltigkeitszeitraumVknrAnfang.Value )
                {
                    return DateRangeValidationResult.NotYetValid;
                }
            }
            //case default
            if (ktStammsatz.GueltigkeitszeitraumVknrAnfang != null && ktStammsatz.GueltigkeitszeitraumVknrEnde != null)
            {
                // Both bounds: inclusive limits and full DateTime comparison as in the IK check.
                // After the end, the result again splits into Merged or Dissolved by whether a
                // successor is set.
                if ((currentDate >= ktStammsatz.GueltigkeitszeitraumVknrAnfang.Value && currentDate <= ktStammsatz.GueltigkeitszeitraumVknrEnde.Value))
                {
                    return DateRangeValidationResult.Valid;
                }
                else if (currentDate < ktStammsatz.GueltigkeitszeitraumVknrAnfang.Value)
                {
                    return DateRangeValidationResult.NotYetValid;
                }
                else if (currentDate > ktStammsatz.GueltigkeitszeitraumVknrEnde.Value && ktStammsatz.AufnehmenderKt == null)
                {
                    return DateRangeValidationResult.Dissolved;
                }
                else if (currentDate > ktStammsatz.GueltigkeitszeitraumVknrEnde.Value && ktStammsatz.AufnehmenderKt != null)
                {
                    return DateRangeValidationResult.Merged;
                }
            }


            //anything else will not be processed
            return DateRangeValidationResult.Unknown;
        }

        /// <summary>
        /// Creates KTStammdatei.
        /// </summary>
        /// <param name="dataReader">An IDataReader object</param>
        /// <param name="spName">name of the stored procedure</param>
        /// <param name="ordinals">The field ordinals.</param>
        /// <returns>KTStammdatei</returns>
        private KTStammdatei CreateBeoObject_KTStammdatei(IDataReader dataReader, String spName, KTFieldOrdinals ordinals)
        {
            // StammdateiId is read without any check for every procedure name, so each result set
            // this mapper receives must contain it as a non-null Int64.
            KTStammdatei ktBeoObj = new KTStammdatei(dataReader.GetInt64(ordinals.StammdateiId));
           
            // Only the two catalogue procedures get the remaining columns. Any other name returns
            // an object carrying only the ID.
            if (spName.Equals(this.C_KT_GetCatalogues) || spName.Equals(this.C_KT_GetCatalogue))
            {
                ktBeoObj.DokumentId = dataReader.GetString(ordinals.DokumentId);
                ktBeoObj.Versionsnr = dataReader.GetString(ordinals.Versionsnr);
                ktBeoObj.GueltigkeitszeitraumKtdbAnfang = dataReader.GetDateTime(ordinals.GueltigkeitszeitraumKtdbAnfang);
                // The end date alone may be missing or DBNull, and then becomes null for an
                // open-ended Stammdatei. The other catalogue columns are read directly and throw
                // on DBNull.
                if (ordinals.GueltigkeitszeitraumKtdbEnde < 0 || dataReader.GetValue(ordinals.GueltigkeitszeitraumKtdbEnde) == DBNull.Value)
                {
                    ktBeoObj.GueltigkeitszeitraumKtdbEnde = null;
                }
                else
                {
                    ktBeoObj.GueltigkeitszeitraumKtdbEnde = dataReader.GetDateTime(ordinals.GueltigkeitszeitraumKtdbEnde);
                }
                
                ktBeoObj.Erstellungsdatum = dataReader.GetDateTime(ordinals.Erstellungsdatum);
                
                return ktBeoObj;
            }
            else return ktBeoObj;
        }

        /// <summary>
        /// Creates KTStammsatz.
        /// </summary>
        /// <param name="dataReader">An IDataReader object</param>
        /// <param name="spName">name of the stored procedure</param>
        /// <param name="ordinals">The field ordinals.</param>
        private KTStammsatz CreateBeoObject_KTStammsatz(IDataReader dataReader, String spName, KTFieldOrdinals ordinals)
        {
            // A null key means the row holds no Stammsatz. Returning null lets the list readers
            // skip the row and makes the single-row readers return null. The key ordinal is used
            // without a >= 0 check, so every procedure mapped here must return that column.
            if (dataReader.IsDBNull(ordinals.StammsatzGuid)) return null;

            KTStammsatz ktBeoObj = new KTStammsatz(dataReader.GetGuid(ordinals.StammsatzGuid));
            
            // The procedure name selects one of four column sets, and any other name yields an
            // object with only its key. The full-detail and EK regional branches read validity
            // dates and successor VKNR; the Kassensuchname and VKNR search branches do not.
            if (spName.Equals(this.C_KT_GetStammsatz))
            {
                // In this branch every column is optional. It is read only when present and
                // non-null. Absent text becomes null, except Kassensuchname, which becomes an
                // empty string.
                if (ordinals.StammdateiId >= 0 && !dataReader.IsDBNull(ordinals.StammdateiId))
                {
                    ktBeoObj.StammdateiId = dataReader.GetInt64(ordinals.StammdateiId);
                }
                if (ordinals.GebuerenOrdnungCode >= 0 && ! dataReader.IsDBNull(ordinals.GebuerenOrdnungCode))
                {
                    ktBeoObj.GebuehrenordnungCode = dataReader.GetString(ordinals.GebuerenOrdnungCode);
                }
                if (ordinals.GebuerenOrdnungDefinition >= 0 && ! dataReader.IsDBNull(ordinals.GebuerenOrdnungDefinition))
                {
                    ktBeoObj.GebuehrenordnungDefinition = dataReader.GetString(ordinals.GebuerenOrdnungDefinition);
                }
                if (ordinals.KostentraegerGruppeCode >= 0 && ! dataReader.IsDBNull(ordinals.KostentraegerGruppeCode))
                {
                    ktBeoObj.KostentraegergruppeCode = dataReader.GetString(ordinals.KostentraegerGruppeCode);
                }
                if (ordinals.KostentraegerGruppeDefinition >= 0 && ! dataReader.IsDBNull(ordinals.KostentraegerGruppeDefinition))
                {
                    ktBeoObj.KostentraegergruppeDefinition = dataReader.GetString(ordinals.KostentraegerGruppeDefinition);
                }
                
                if (ordinals.AbrechnungsVknr >= 0 && !dataReader.IsDBNull(ordinals.AbrechnungsVknr))
                {
                    ktBeoObj.AbrechnungsVknr = dataReader.GetString(ordinals.AbrechnungsVknr);
                }
                else
                {
                    ktBeoObj.AbrechnungsVknr = null;
                }
                if (ordinals.GueltigkeitszeitraumVknrAnfang >= 0 && !dataReader.IsDBNull(ordinals.GueltigkeitszeitraumVknrAnfang))
                {
                    ktBeoObj.GueltigkeitszeitraumVknrAnfang = dataReader.GetDateTime(ordinals.GueltigkeitszeitraumVknrAnfang);
                }
                else
                {
                    ktBeoObj.GueltigkeitszeitraumVknrAnfang = null;
                }
                if (ordinals.GueltigkeitszeitraumVknrEnde >= 0 && !dataReader.IsDBNull(ordinals.GueltigkeitszeitraumVknrEnde))
                {
                    ktBeoObj.GueltigkeitszeitraumVknrEnde = dataReader.GetDateTime(ordinals.GueltigkeitszeitraumVknrEnde);
                }
                else
                {
                    ktBeoObj.GueltigkeitszeitraumVknrEnde = null;
                }
                if (ordinals.AufnehmenderKt >= 0 && !dataReader.IsDBNull(ordinals.AufnehmenderKt))
                {
                    ktBeoObj.AufnehmenderKt = dataReader.GetString(ordinals.AufnehmenderKt);
                }
                else
                {
                    ktBeoObj.AufnehmenderKt = null;
                }
                if (ordinals.Kassensuchname >= 0 && ! dataReader.IsDBNull(ordinals.Kassensuchname))
                {
                    ktBeoObj.Kassensuchname = dataReader.GetString(ordinals.Kassensuchname);
                }
                else
                {
                    ktBeoObj.Kassensuchname = String.Empty;
                }

                if (ordinals.Temporaer >= 0 && !dataReader.IsDBNull(ordinals.Temporaer))
                {
                    ktBeoObj.Temporaer = dataReader.GetBoolean(ordinals.Temporaer);
                }
                else
                {
                    ktBeoObj.Temporaer = null;
                }
                if (ordinals.LetztesAbrechnungsQuartal >= 0 && ! dataReader.IsDBNull(ordinals.LetztesAbrechnungsQuartal))
                {
                    ktBeoObj.LetztesAbrechnungsquartal = dataReader.GetString(ordinals.LetztesAbrechnungsQuartal);
                }
                else
                {
                    ktBeoObj.LetztesAbrechnungsquartal = null;
                }
                if (ordinals.VertragsKV >= 0 && ! dataReader.IsDBNull(ordinals.VertragsKV))
                {
                    ktBeoObj.VertragsKV = dataReader.GetString(ordinals.VertragsKV);
                }
                else
                {
                    ktBeoObj.VertragsKV = null;
                }
                if (ordinals.AbrechnungsStelle >= 0 && !dataReader.IsDBNull(ordinals.AbrechnungsStelle))
                {
                    ktBeoObj.AbrechnungsStelle = dataReader.GetString(ordinals.AbrechnungsStelle);
                }
                else
                {
                    ktBeoObj.AbrechnungsStelle = null;
                }

                // The address is a nested object filled from the same row. It is created here when
                // the constructor supplied none, so records from this branch always come back with
                // a non-null Adresse.
                if (ktBeoObj.Adresse == null)
                {
                    ktBeoObj.Adresse = new KTAdresse();
                }

                if (ordinals.StrasseKtAdresse >= 0 && ! dataReader.IsDBNull(ordinals.StrasseKtAdresse))
                {
                    ktBeoObj.Adresse.StrasseKtAdresse = dataReader.GetString(ordinals.StrasseKtAdresse);
                }
                else
                {
                    ktBeoObj.Adresse.StrasseKtAdresse = null;
                }
                if (ordinals.HausnrKtAdresse >= 0 && !dataReader.IsDBNull(ordinals.HausnrKtAdresse))
                {
                    ktBeoObj.Adresse.HausnrKtAdresse = dataReader.GetString(ordinals.HausnrKtAdresse);
                }
                else
                {
                    ktBeoObj.Adresse.HausnrKtAdresse = null;
                }
                if (ordinals.OrtKtAdresse >= 0 && ! dataReader.IsDBNull(ordinals.OrtKtAdresse))
                {
                    ktBeoObj.Adresse.OrtKtAdresse = dataReader.GetString(ordinals.OrtKtAdresse);
                }
                else
                {
                    ktBeoObj.Adresse.OrtKtAdresse = null;
                }
                if (ordinals.OrtPostfach >= 0 && ! dataReader.IsDBNull(ordinals.OrtPostfach))
                {
                    ktBeoObj.Adresse.OrtPostfach = dataReader.GetString(ordinals.OrtPostfach);
                }
                else
                {
                    ktBeoObj.Adresse.OrtPostfach = null;
                }
                if (ordinals.PlzKtAdresse >= 0 && ! dataReader.IsDBNull(ordinals.PlzKtAdresse))
                {
                    ktBeoObj.Adresse.PlzKtAdresse = dataReader.GetString(ordinals.PlzKtAdresse);
                }
                else
                {
                    ktBeoObj.Adresse.PlzKtAdresse = null;
                }
                if (ordinals.PlzPostfach >= 0 && ! dataReader.IsDBNull(ordinals.PlzPostfach))
                {
                    ktBeoObj.Adresse.PlzPostfach = dataReader.GetString(ordinals.PlzPostfach);
                }
                else
                {
                    ktBeoObj.Adresse.PlzPostfach = null;
                }
                if (ordinals.Postfach >= 0 && ! dataReader.IsDBNull(ordinals.Postfach))
                {
                    ktBeoObj.Adresse.Postfach = dataReader.GetString(ordinals.Postfach);
                }
                else
                {
                    ktBeoObj.Adresse.Postfach = null;
                }

                return ktBeoObj;
            }
            else if (spName.Equals(this.C_KT_GetStammsaetzeByKassensuchname))
            {
                // Kassensuchname search rows: StammdateiId, Kassensuchname and Ik are read without
                // DBNull checks and must be present and filled. No validity dates, codes or
                // address are read in this branch.
                ktBeoObj.StammdateiId = dataReader.GetInt64(ordinals.StammdateiId);                
                ktBeoObj.Kassensuchname = dataReader.GetString(ordinals.Kassensuchname);                
                ktBeoObj.Ik = dataReader.GetString(ordinals.Ik);
                if (ordinals.IK_IsAbrechnungsIK >= 0 && !dataReader.IsDBNull(ordinals.IK_IsAbrechnungsIK))
                {
                    ktBeoObj.IKIsAbrechnungsIK = dataReader.GetBoolean(ordinals.IK_IsAbrechnungsIK);
                }
                else
                {
                    ktBeoObj.IKIsAbrechnungsIK = null;
                }
                if (ordinals.Temporaer >= 0 && ! dataReader.IsDBNull(ordinals.Temporaer))
                {
                    ktBeoObj.Temporaer = dataReader.GetBoolean(ordinals.Temporaer);
                }
                else
                {
                    ktBeoObj.Temporaer = null;
                }

                if (ordinals.VertragsKV >= 0 && !dataReader.IsDBNull(ordinals.VertragsKV))
                {
                    ktBeoObj.VertragsKV = dataReader.GetString(ordinals.VertragsKV);
                }
                else
                {
                    ktBeoObj.VertragsKV = null;
                }
                if (ordinals.AbrechnungsStelle >= 0 && !dataReader.IsDBNull(ordinals.AbrechnungsStelle))
                {
                    ktBeoObj.AbrechnungsStelle = dataReader.GetString(ordinals.AbrechnungsStelle);
                }
                else
                {
                    ktBeoObj.AbrechnungsStelle = null;
                }
                
                return ktBeoObj;
            }
            else if (spName.Equals(this.C_KT_GetStammsaetzeByVknr))
            {
                // VKNR search rows: StammdateiId and AbrechnungsVknr are required. Optional name,
                // code and IK columns default to an empty string, while the flags, VertragsKV and
                // AbrechnungsStelle default to null.
                ktBeoObj.StammdateiId = dataReader.GetInt64(ordinals.StammdateiId);
                ktBeoObj.AbrechnungsVknr = dataReader.GetString(ordinals.AbrechnungsVknr);
                if (ordinals.Kassensuchname >= 0 && ! dataReader.IsDBNull(ordinals.Kassensuchname))
                {
                    ktBeoObj.Kassensuchname = dataReader.GetString(ordinals.Kassensuchname);
                }
                else
                {
                    ktBeoObj.Kassensuchname = String.Empty;
                }

                if (ordinals.Temporaer >= 0 && ! dataReader.IsDBNull(ordinals.Temporaer))
                {
                    ktBeoObj.Temporaer = dataReader.GetBoolean(ordinals.Temporaer);
                }
                else
                {
                    ktBeoObj.Temporaer = null;
                }

                if (ordinals.KostentraegerGruppeCode >= 0 && !dataReader.IsDBNull(ordinals.KostentraegerGruppeCode))
                {
                    ktBeoObj.KostentraegergruppeCode = dataReader.GetString(ordinals.KostentraegerGruppeCode);
                }
                else
                {
                    ktBeoObj.KostentraegergruppeCode = String.Empty;
                }

                if (ordinals.GebuerenOrdnungCode >= 0 && !dataReader.IsDBNull(ordinals.GebuerenOrdnungCode))
                {
                    ktBeoObj.GebuehrenordnungCode = dataReader.GetString(ordinals.GebuerenOrdnungCode);
                }
                else
                {
                    ktBeoObj.GebuehrenordnungCode = String.Empty;
                }

                if (ordinals.Ik >= 0 && !dataReader.IsDBNull(ordinals.Ik))
                {
                    ktBeoObj.Ik = dataReader.GetString(ordinals.Ik);
                }
                else
                {
                    ktBeoObj.Ik = String.Empty;
                }

                if (ordinals.IK_IsAbrechnungsIK >= 0 && !dataReader.IsDBNull(ordinals.IK_IsAbrechnungsIK))
                {
                    ktBeoObj.IKIsAbrechnungsIK = dataReader.GetBoolean(ordinals.IK_IsAbrechnungsIK);
                }
                else
                {
                    ktBeoObj.IKIsAbrechnungsIK = null;
                }
                if (ordinals.VertragsKV >= 0 && !dataReader.IsDBNull(ordinals.VertragsKV))
                {
                    ktBeoObj.VertragsKV = dataReader.GetString(ordinals.VertragsKV);
                }
                else
                {
                    ktBeoObj.VertragsKV = null;
                }
                if (ordinals.AbrechnungsStelle >= 0 && !dataReader.IsDBNull(ordinals.AbrechnungsStelle))
                {
                    ktBeoObj.AbrechnungsStelle = dataReader.GetString(ordinals.AbrechnungsStelle);
                }
                else
                {
                    ktBeoObj.AbrechnungsStelle = null;
                }
                return ktBeoObj;
            }
            else if (spName.Equals(this.KT_Get_EKRegionalStammsatzByVKNR))
            {
                // For the EK regional procedure, a missing or null StammdateiId counts as no
                // usable match, and the mapper returns null instead of a half-filled object.
                if (ordinals.StammdateiId < 0 || dataReader.IsDBNull(ordinals.StammdateiId))
                {
                    return null;
                }
                
                ktBeoObj.StammdateiId = dataReader.GetInt64(ordinals.StammdateiId);
                // Gruppe code and definition, AbrechnungsVknr and Ik have no else branch here.
                // When absent, they keep whatever value the KTStammsatz constructor gave them.
                if (ordinals.KostentraegerGruppeCode >= 0 && !dataReader.IsDBNull(ordinals.KostentraegerGruppeCode))
                {
                    ktBeoObj.KostentraegergruppeCode = dataReader.GetString(ordinals.KostentraegerGruppeCode);
                }
                if (ordinals.KostentraegerGruppeDefinition >= 0 && !dataReader.IsDBNull(ordinals.KostentraegerGruppeDefinition))
                {
                    ktBeoObj.KostentraegergruppeDefinition = dataReader.GetString(ordinals.KostentraegerGruppeDefinition);
                }

                if (ordinals.AbrechnungsVknr >= 0 && !dataReader.IsDBNull(ordinals.AbrechnungsVknr))
                {
                    ktBeoObj.AbrechnungsVknr = dataReader.GetString(ordinals.AbrechnungsVknr);
                }
                if (ordinals.GueltigkeitszeitraumVknrAnfang >= 0 && !dataReader.IsDBNull(ordinals.GueltigkeitszeitraumVknrAnfang))
                {
                    ktBeoObj.GueltigkeitszeitraumVknrAnfang = dataReader.GetDateTime(ordinals.GueltigkeitszeitraumVknrAnfang);
                }
                else
                {
                    ktBeoObj.GueltigkeitszeitraumVknrAnfang = null;
                }
                if (ordinals.GueltigkeitszeitraumVknrEnde >= 0 && !dataReader.IsDBNull(ordinals.GueltigkeitszeitraumVknrEnde))
                {
                    ktBeoObj.GueltigkeitszeitraumVknrEnde = dataReader.GetDateTime(ordinals.GueltigkeitszeitraumVknrEnde);
                }
                else
                {
                    ktBeoObj.GueltigkeitszeitraumVknrEnde = null;
                }
                if (ordinals.AufnehmenderKt >= 0 && !dataReader.IsDBNull(ordinals.AufnehmenderKt))
                {
                    ktBeoObj.AufnehmenderKt = dataReader.GetString(ordinals.AufnehmenderKt);
                }
                else
                {
                    ktBeoObj.AufnehmenderKt = null;
                }
                if (ordinals.Kassensuchname >= 0 && !dataReader.IsDBNull(ordinals.Kassensuchname))
                {
                    ktBeoObj.Kassensuchname = dataReader.GetString(ordinals.Kassensuchname);
                }
                else
                {
                    ktBeoObj.Kassensuchname = String.Empty;
                }

                if (ordinals.Temporaer >= 0 && !dataReader.IsDBNull(ordinals.Temporaer))
                {
                    // If the temporary flag cannot be read as a boolean, GetBoolean throws and the
                    // flag falls back to false instead of failing the whole lookup.
                    try
                    {
                        ktBeoObj.Temporaer = dataReader.GetBoolean(ordinals.Temporaer);
                    }
                    catch
                    {
                        ktBeoObj.Temporaer = false;                 
                    }
                }
                else
                {
                    ktBeoObj.Temporaer = null;
                }
                if (ordinals.LetztesAbrechnungsQuartal >= 0 && ! dataReader.IsDBNull(ordinals.LetztesAbrechnungsQuartal))
                {
                    ktBeoObj.LetztesAbrechnungsquartal = dataReader.GetString(ordinals.LetztesAbrechnungsQuartal);
                }
                else
                {
                    ktBeoObj.LetztesAbrechnungsquartal = null;
                }
                if (ordinals.Ik >= 0 && !dataReader.IsDBNull(ordinals.Ik))
                {
                    ktBeoObj.Ik = dataReader.GetString(ordinals.Ik);
                }
                if (ordinals.IK_IsAbrechnungsIK >= 0 && !dataReader.IsDBNull(ordinals.IK_IsAbrechnungsIK))
                {
                    ktBeoObj.IKIsAbrechnungsIK = dataReader.GetBoolean(ordinals.IK_IsAbrechnungsIK);
                }
                else
                {
                    ktBeoObj.IKIsAbrechnungsIK = null;
                }
                if (ordinals.VertragsKV >= 0 && !dataReader.IsDBNull(ordinals.VertragsKV))
                {
                    ktBeoObj.VertragsKV = dataReader.GetString(ordinals.VertragsKV);
                }
                else
                {
                    ktBeoObj.VertragsKV = null;
                }
                if (ordinals.AbrechnungsStelle >= 0 && !dataReader.IsDBNull(ordinals.AbrechnungsStelle))
                {
                    ktBeoObj.AbrechnungsStelle = dataReader.GetString(ordinals.AbrechnungsStelle);
                }
                else
                {
                    ktBeoObj.AbrechnungsStelle = null;
                }
                return ktBeoObj;
            }
            else return ktBeoObj;
        }

        /// <summary>
        /// Creates KTAbrechnungsbereich.
        /// </summary>
        /// <param name="dataReader">An IDataReader object</param>
        /// <param name="spName">name of the stored procedure</param>
        /// <param name="ordinals">The field ordinals.</param>
        private KTAbrechnungsbereich CreateBeoObject_KTAbrechnungsbereich(IDataReader dataReader, String spName, KTFieldOrdinals ordinals)
        {
            // The key column must be present. Code, definition and printed Kassenname are read
            // without DBNull checks, while validity dates and the temporary flag may be missing or
            // null and then become null.
            KTAbrechnungsbereich ktBeoObj = new KTAbrechnungsbereich(dataReader.GetGuid(ordinals.AbrechnungsBereichGuid));

            if (spName.Equals(this.C_KT_GetAbrechnungsbereiche))
            {
                ktBeoObj.StammsatzId = dataReader.GetGuid(ordinals.StammsatzGuid);
                ktBeoObj.AbrechnungsbereichCode = dataReader.GetString(ordinals.AbrechnungsbereichCode);
                ktBeoObj.AbrechnungsbereichDefinition = dataReader.GetString(ordinals.AbrechnungsbereichDefinition);
                ktBeoObj.KassennameBedruckung = dataReader.GetString(ordinals.KassennameBedruckung);

                if (ordinals.GueltigkeitszeitraumKtabAnfang >= 0 && !dataReader.IsDBNull(ordinals.GueltigkeitszeitraumKtabAnfang))
                {
                    ktBeoObj.GueltigkeitszeitraumKtabAnfang = dataReader.GetDateTime(ordinals.GueltigkeitszeitraumKtabAnfang);
                }
                else
                {
                    ktBeoObj.GueltigkeitszeitraumKtabAnfang = null;
                }
                if (ordinals.GueltigkeitszeitraumKtabEnde >= 0 && !dataReader.IsDBNull(ordinals.GueltigkeitszeitraumKtabEnde))
                {
                    ktBeoObj.GueltigkeitszeitraumKtabEnde = dataReader.GetDateTime(ordinals.GueltigkeitszeitraumKtabEnde);
                }
                else
                {
                    ktBeoObj.GueltigkeitszeitraumKtabEnde = null;
                }

                if (ordinals.Temporaer >= 0 && !dataReader.IsDBNull(ordinals.Temporaer))
                {
                    ktBeoObj.Temporaer = dataReader.GetBoolean(ordinals.Temporaer);
                }
                else
                {
                    ktBeoObj.Temporaer = null;
                }

                

                return ktBeoObj;
            }
                // Any procedure name other than the Abrechnungsbereich one returns the object with
                // only its key set.
                return ktBeoObj;
        }
           /// <summary>
        /// Creates KTIk.
        /// </summary>
        /// <param name="dataReader">An IDataReader object</param>
        /// <param name="spName">name of the stored procedure</param>
        /// <param name="ordinals">The field ordinals.</param>
        private KTIk CreateBeoObject_KTIk(IDataReader dataReader, String spName, KTFieldOrdinals ordinals)
        {
            // Serves KTGetIkByStammsatz and KTGetIk. The IK key, Stammsatz GUID and Ik are
            // required. Missing validity dates become null, which KTIkDateRangeValidation treats
            // as open bounds.
            KTIk ktBeoObj = new KTIk(dataReader.GetGuid(ordinals.IkGuid));
          
            if (spName.Equals(this.C_KT_GetIkByStammsatz) || spName.Equals(this.C_KT_GetIk))
            {
                ktBeoObj.StammsatzId = dataReader.GetGuid(ordinals.StammsatzGuid);
                ktBeoObj.Ik = dataReader.GetString(ordinals.Ik);

                if (ordinals.GueltigkeitszeitraumIkAnfang >= 0 && !dataReader.IsDBNull(ordinals.GueltigkeitszeitraumIkAnfang))
                {
                    ktBeoObj.GueltigkeitszeitraumIkAnfang = dataReader.GetDateTime(ordinals.GueltigkeitszeitraumIkAnfang);
                }
                else
                {
                    ktBeoObj.GueltigkeitszeitraumIkAnfang = null;
                }

                if (ordinals.GueltigkeitszeitraumIkEnde >= 0 && !dataReader.IsDBNull(ordinals.GueltigkeitszeitraumIkEnde))
                {
                    ktBeoObj.GueltigkeitszeitraumIkEnde = dataReader.GetDateTime(ordinals.GueltigkeitszeitraumIkEnde);
                }
                else
                {
                    ktBeoObj.GueltigkeitszeitraumIkEnde = null;
                }
                
                if (ordinals.AbrechnungsIk >= 0 && !dataReader.IsDBNull(ordinals.AbrechnungsIk))
                {
                    // AbrechnungsIk on KTIk is a nullable flag read from the row, unlike the
                    // AbrechnungsIk string that KTIkValidation puts on its result.
                    ktBeoObj.AbrechnungsIk = dataReader.GetBoolean(ordinals.AbrechnungsIk);
                }
                else
                {
                    ktBeoObj.AbrechnungsIk = null;
                }

                if (ordinals.Temporaer >= 0 && !dataReader.IsDBNull(ordinals.Temporaer))
                {
                    ktBeoObj.Temporaer = dataReader.GetBoolean(ordinals.Temporaer);
                }
                else
                {
                    ktBeoObj.Temporaer = null;
                }                

                return ktBeoObj;
            }
            else return ktBeoObj;
        }

        /// <summary>
        /// Create the Beo object KT Stammsatz by IK.
        /// </summary>
        /// <param name="dataReader"></param>
        /// <param name="spName">Stored Procedure Name.</param>
        /// <param name="ordinals">The field ordinals.</param>
        /// <returns>Instance of KTStammsatzByIk</returns>
        private KTStammsatzByIk CreateBeoObject_KTStammsatzByIk(IDataReader dataReader, String spName, KTFieldOrdinals ordinals)
        {
            // Rows without a key map to null and are skipped by KTGetStammsaetzeByIk.
            if (dataReader.IsDBNull(ordinals.StammsatzGuid)) return null;

            KTStammsatzByIk ktBeoObj = new KTStammsatzByIk(dataReader.GetGuid(ordinals.StammsatzGuid));
          
            // Only Stammdatei ID, IK, Kassensuchname and the temporary flag are filled. That is
            // why KTGetStammsatzByIk reloads the chosen record through KTGetStammsatz.
            if (spName.Equals(this.C_KT_GetStammsaetzeByIk) || spName.Equals(this.C_KT_GetStammsaetzeByKassensuchname))
            {
                ktBeoObj.StammdateiId = dataReader.GetInt64(ordinals.StammdateiId);
                ktBeoObj.Ik = dataReader.GetString(ordinals.Ik);
                
                if (ordinals.Kassensuchname >= 0 && !dataReader.IsDBNull(ordinals.Kassensuchname))
                {
                    ktBeoObj.Kassensuchname = dataReader.GetString(ordinals.Kassensuchname);
                }
                else
                {
                    ktBeoObj.Kassensuchname = String.Empty;
                }

                if (ordinals.Temporaer >= 0 && !dataReader.IsDBNull(ordinals.Temporaer))
                {
                    ktBeoObj.Temporaer = dataReader.GetBoolean(ordinals.Temporaer);
                }
                else
                {
                    ktBeoObj.Temporaer = null;
                }
                return ktBeoObj;
            }
            else return ktBeoObj;
        }


        /// <summary>
        /// Creates KTUnzulaessigerKvGeltungsbereich.
        /// </summary>
        /// <param name="dataReader">An IDataReader object</param>
        /// <param name="spName">name of the stored procedure</param>
        private KTUnzulaessigerKvGeltungsbereich CreateBeoObject_KTUnzulaessigerKvGeltungsbereich(IDataReader dataReader, String spName)
        {
            // Reads by fixed position: 0 key, 1 Stammsatz GUID, 2 code, 3 definition. The
            // procedure's column order is the contract, and none of these columns is checked for
            // DBNull.
            KTUnzulaessigerKvGeltungsbereich ktBeoObj = new KTUnzulaessigerKvGeltungsbereich(dataReader.GetGuid(0));

            if (spName.Equals(this.C_KT_GetUnzulaessigeKvGeltungsbereiche))
            {
                ktBeoObj.StammsatzId = dataReader.GetGuid(1);
                ktBeoObj.UnzulaessigerKvGeltungsbereichCode = dataReader.GetString(2);
                ktBeoObj.UnzulaessigerKvGeltungsbereichDefinition = dataReader.GetString(3);

                return ktBeoObj;
            }
            else return ktBeoObj;
        }

        /// <summary>
        /// Creates KTAdresse.
        /// </summary>
        /// <param name="dataReader">An IDataReader object</param>
        /// <param name="spName">name of the stored procedure</param>
        private KTAdresse CreateBeoObject_KTAdresse(IDataReader dataReader, String spName)
        {
            // Fixed positions: 0 key and 1 Stammsatz GUID, both required. Then StrasseKtAdresse,
            // HausnrKtAdresse, PlzKtAdresse, OrtKtAdresse, Postfach, PlzPostfach and OrtPostfach
            // at 2 to 8, each of which becomes null when DBNull.
            KTAdresse ktBeoObj = new KTAdresse(dataReader.GetGuid(0));

            if (spName.Equals(this.C_KT_GetAddresses))
            {
                ktBeoObj.StammsatzId = dataReader.GetGuid(1);
                if (dataReader.GetValue(2) == DBNull.Value)
                {
                    ktBeoObj.StrasseKtAdresse = null;
                }
                else
                {
                    ktBeoObj.StrasseKtAdresse = dataReader.GetString(2);
                }
                
                if (dataReader.GetValue(3) == DBNull.Value)
                {
                    ktBeoObj.HausnrKtAdresse = null;
                }
                else
                {
                    ktBeoObj.HausnrKtAdresse = dataReader.GetString(3);
                }

                if (dataReader.GetValue(4) == DBNull.Value)
                {
                    ktBeoObj.PlzKtAdresse = null;
                }
                else
                {
                    ktBeoObj.PlzKtAdresse = dataReader.GetString(4);
                }
                
                if (dataReader.GetValue(5) == DBNull.Value)
                {
                    ktBeoObj.OrtKtAdresse = null;
                }
                else
                {
                    ktBeoObj.OrtKtAdresse = dataReader.GetString(5);
                }
                if (dataReader.GetValue(6) == DBNull.Value)
                {
                    ktBeoObj.Postfach = null;
                }
                else
                {
                    ktBeoObj.Postfach = dataReader.GetString(6);
                }
                if (dataReader.GetValue(7) == DBNull.Value)
                {
                    ktBeoObj.PlzPostfach = null;
                }
                else
                {
                    ktBeoObj.PlzPostfach = dataReader.GetString(7);
                }
                if (dataReader.GetValue(8) == DBNull.Value)
                {
                    ktBeoObj.OrtPostfach = null;
                }
                else
                {
                    ktBeoObj.OrtPostfach = dataReader.GetString(8);
                }
                
                return ktBeoObj;
            }
            else return ktBeoObj;
        }

        /// <summary>
        /// Creates KTKeytab.
        /// </summary>
        /// <param name="dataReader">An IDataReader object</param>
        /// <param name="spName">name of the stored procedure</param>
        private KTKeytab CreateBeoObject_KTKeytab(IDataReader dataReader, String spName)
        {
            // Fixed positions: key, Stammdatei ID, OID, code, definition. None has a DBNull check,
            // so both keytab procedures must return all five filled.
            KTKeytab ktBeoObj = new KTKeytab(dataReader.GetGuid(0));

            if (spName.Equals(this.C_KT_GetKeytabsByOid) || spName.Equals(this.C_KT_GetAllKeyTabsByQuarterDate))
            {
                ktBeoObj.StammdateiId = dataReader.GetInt64(1);
                ktBeoObj.Oid = dataReader.GetString(2);
                ktBeoObj.Code = dataReader.GetString(3);
                ktBeoObj.Definition = dataReader.GetString(4);

                return ktBeoObj;
            }
            else return ktBeoObj;
        }

        /// <summary>
        /// Creates KT-Ortssuchname.
        /// </summary>
        /// <param name="dataReader">An IDataReader object</param>
        /// <param name="spName">name of the stored procedure</param>
        private KTOrtssuchname CreateBeoObject_KTOrtssuchname(IDataReader dataReader, String spName)
        {
            // spName is not checked here. Every row is mapped as key, Stammsatz GUID and search
            // name at positions 0 to 2, plus a nullable temporary flag at 3.
            KTOrtssuchname ktBeoObj = new KTOrtssuchname(dataReader.GetGuid(0));

            ktBeoObj.StammsatzId = dataReader.GetGuid(1);
            ktBeoObj.Ortssuchname = dataReader.GetString(2);
            if (dataReader.GetValue(3) == DBNull.Value)
            {
                ktBeoObj.Temporaer = null;
            }
            else
            {
                ktBeoObj.Temporaer = dataReader.GetBoolean(3);
            }           
            
            return ktBeoObj;
        }

        /// <summary>
        /// Creates KTStammsatzByOrtssuchname.
        /// </summary>
        /// <param name="dataReader">An IDataReader object</param>
        /// <param name="spName">name of the stored procedure</param>
        /// <param name="ordinals">The field ordinals.</param>
        private KTStammsatzByOrtssuchname CreateBeoObject_KTStammsatzByOrtssuchname(IDataReader dataReader, String spName, KTFieldOrdinals ordinals)
        {
            if (dataReader.IsDBNull(ordinals.StammsatzGuid)) return null;

            KTStammsatzByOrtssuchname ktBeoObj = new KTStammsatzByOrtssuchname(dataReader.GetGuid(ordinals.StammsatzGuid));

            if (spName.Equals( this.C_KT_GetStammsaetzeByOrtssuchname))
            {
                // Stammdatei ID, Ortssuchname, Kassensuchname and Ik are required and read without
                // DBNull checks; only the temporary flag is optional.
                ktBeoObj.StammdateiId = dataReader.GetInt64(ordinals.StammdateiId);
                ktBeoObj.Ortssuchname = dataReader.GetString(ordinals.Ortssuchname);
                ktBeoObj.Kassensuchname = dataReader.GetString(ordinals.Kassensuchname);
                ktBeoObj.Ik = dataReader.GetString(ordinals.Ik);

                if (ordinals.Temporaer >= 0 && !dataReader.IsDBNull(ordinals.Temporaer))
                {
                    ktBeoObj.Temporaer = dataReader.GetBoolean(ordinals.Temporaer);
                }
                else
                {
                    ktBeoObj.Temporaer = null;
                }
                return ktBeoObj;
            }
            else return ktBeoObj;
        }

        /// <summary>
        /// Maps a KV lookup row by position. Column 0 goes to the constructor as an Int64, 1 is the
        /// UKV description, 2 the OKV number and 3 its description. KTKvGeltungsbereichValidation
        /// compares Ukv and Okv numerically with the forbidden codes.
        /// </summary>
        private KTKvBereich CreateBeoObject_KTKvBereich(IDataReader dataReader, String spName)
        {
            KTKvBereich ktBeoObj = new KTKvBereich(dataReader.GetInt64(0));

            if (spName.Equals(this.C_KT_GetKvBereich))
            {
                ktBeoObj.DescriptionUkv = dataReader.GetString(1);
                ktBeoObj.Okv = dataReader.GetInt64(2);
                ktBeoObj.DescriptionOkv = dataReader.GetString(3);

                return ktBeoObj;
            }
            else return ktBeoObj;
        }

        /// <summary>
        /// Inserts a temporary KT Stammsatz
        /// </summary>
        /// <param name="Kassensuchname">Kassensuchname</param>
        /// <param name="Ortssuchname">Ortssuchname</param>
        /// <param name="KassenNameBedruckung">KassenNameBedruckung</param>
        /// <param name="IKfk2003">IK</param>
        /// <param name="VkNr">VKNR</param>
        /// <param name="KTAbrechnung">KT-Abrechnung</param>
        /// <param name="Gebuehrenordnung">Gebühren-Ordnung</param>
        /// <param name="Temporar">Tempoär <c>true</c> or <c>false</c></param>
        public void InsertTemporaryStammsatz(string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, string IKfk2003, string VkNr,
            string KTAbrechnung, string Gebuehrenordnung, bool Temporar)
        {
            // Writes one Stammsatz through a non-query, sending all eight values exactly as given,
            // including the temporary flag.
            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(C_KT_InsertTempStammsatz))
            {
                cmdWrap.AddInParameter("Kassensuchname", DbType.String, Kassensuchname);
                cmdWrap.AddInParameter("Ortssuchname", DbType.String, Ortssuchname);
                cmdWrap.AddInParameter("KassennameBedruckung", DbType.String, KassenNameBedruckung);
                cmdWrap.AddInParameter("Ik_Fk2003", DbType.String, IKfk2003);
                cmdWrap.AddInParameter("AbrechnungsVknr", DbType.String, VkNr);
                cmdWrap.AddInParameter("KTAbrechnungsbereich_Fk2008", DbType.String, KTAbrechnung);
                cmdWrap.AddInParameter("GEBUEHRENORDNUNG_KEYTAB_Code", DbType.Int32, Gebuehrenordnung);
                cmdWrap.AddInParameter("temporaer", DbType.Boolean, Temporar);

                // Nothing is read back, so the caller does not learn the new record's key from
                // this method.
                this._dbContext.ExecuteNonQuery(cmdWrap);
            }
        }

        /// <summary>
        /// Returns the KT Kostentraeger based on an StammsatzID.
        /// </summary>
        /// <param name="StammsatzID"></param>
        /// <returns>Kostentraeger object</returns>
        public Kostentraeger KTGetKostentraegerByStammsatzID(Guid StammsatzID)
        {
            // Assembles one Kostentraeger from four independent queries on the same context: the
            // Stammsatz, its IKs, its Ortssuchnamen and its Abrechnungsbereiche. Because the
            // queries are independent, the Stammsatz can be null while the lists are still filled.
            Kostentraeger ktKostentraeger = new Kostentraeger();
            KTStammsatz ktStammsatz = this.KTGetStammsatz(StammsatzID);
            // Get Stammsatz
            ktKostentraeger.Stammsatz = ktStammsatz;
            ktStammsatz = null;
            // Get IKs
            List<KTIk> ktIk = this.KTGetIkByStammsatz(StammsatzID);
            ktKostentraeger.IK = ktIk;
            ktIk = null;
            // Get Ortssuchnamen
            List<KTOrtssuchname> ktOrtssuchname = this.KTGetOrtssuchnamen(StammsatzID);
            if (ktOrtssuchname != null)
            {
            ktKostentraeger.OrtssuchnameKT = ktOrtssuchname;
            }
            ktOrtssuchname = null;
            // Get Abrechnungsbereiche
            List<KTAbrechnungsbereich> ktKtab = this.KTGetAbrechnungsbereiche(StammsatzID);
            ktKostentraeger.AbrechnungsbereichKT = ktKtab;
            ktKtab = null;

            return ktKostentraeger;
        }

        /// <summary>
        /// Updates a temporary KT Stammsatz
        /// </summary>
        /// <param name="StammsatzID">StammsatzID</param>
        /// <param name="Kassensuchname">Kassensuchname</param>
        /// <param name="Ortssuchname">Ortssuchname</param>
        /// <param name="KassenNameBedruckung">KassenNameBedruckung</param>
        /// <param name="IKfk2003">IK</param>
        /// <param name="VkNr">VKNR</param>
        /// <param name="KTAbrechnung">KT-Abrechnung</param>
        /// <param name="Gebuehrenordnung">Gebühren-Ordnung</param>
        /// <param name="Temporar">Tempoär <c>true</c> or <c>false</c></param>
        public void UpdateTemporaryStammsatz(Guid StammsatzID, string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, string IKfk2003, string VkNr,
            string KTAbrechnung, string Gebuehrenordnung, bool Temporar)
        {
            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(C_KT_UpdateTempStammsatz))
            {
                // Same parameter set as the insert, plus the key that selects which Stammsatz the
                // procedure changes.
                cmdWrap.AddInParameter("StammsatzGUID", DbType.Guid, StammsatzID);
                cmdWrap.AddInParameter("Kassensuchname", DbType.String, Kassensuchname);
                cmdWrap.AddInParameter("Ortssuchname", DbType.String, Ortssuchname);
                cmdWrap.AddInParameter("KassennameBedruckung", DbType.String, KassenNameBedruckung);
                cmdWrap.AddInParameter("Ik_Fk2003", DbType.String, IKfk2003);
                cmdWrap.AddInParameter("AbrechnungsVknr", DbType.String, VkNr);
                cmdWrap.AddInParameter("KTAbrechnungsbereich_Fk2008", DbType.String, KTAbrechnung);
                cmdWrap.AddInParameter("GEBUEHRENORDNUNG_KEYTAB_Code", DbType.Int32, Gebuehrenordnung);
                cmdWrap.AddInParameter("temporaer", DbType.Boolean, Temporar);

                this._dbContext.ExecuteNonQuery(cmdWrap);
            }
        }

        /// <summary>
        /// Gets a list of private Kt-Stammsatz base on the searchType and searchText filter.
        /// </summary>
        /// <param name="searchType">int searchType: 1=Kassensuchname, 2=Kurzbezeichnung, 3=KT-Regulierungsnr, 4=KT-Katasternr, 5=KT-Unternehmensnr</param>
        /// <param name="searchText">String searchText: Text to search for</param>
        /// <returns>List&lt;KTStammsatzPrivat&gt;</returns>
        public List<KTStammsatzPrivat> KTGetPrivatStammsaetze(Int32 searchType, String searchText)
        {
            String spName = this.C_KTPrivat_GetStammsaetze;
            List<KTStammsatzPrivat> ktStammsaetze = new List<KTStammsatzPrivat>();
            KTStammsatzPrivat ktObj = null;

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                cmdWrap.AddInParameter("@SearchType", DbType.Int16, searchType);
                cmdWrap.AddInParameter("@SearchText", DbType.String, searchText);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    // Loop through the result set
                    while (dataReader.Read())
                    {
                        ktObj = new KTStammsatzPrivat();
                        // Columns are looked up by name in every row. The key and
                        // Krankenversicherung are required, while KatasterNr, UnternehmensNr,
                        // RegulierungsNr and Kurzbezeichnung stay unset when DBNull.
                        ktObj.StammsatzId = dataReader.GetGuid(dataReader.GetOrdinal("STAMMSATZ_GUID"));
                        // The column named Krankenversicherung fills Kassensuchname. The update
                        // and insert methods send Kassensuchname under the same name, so reading
                        // and writing match.
                        ktObj.Kassensuchname = dataReader.GetString(dataReader.GetOrdinal("Krankenversicherung"));
                        if (dataReader.GetValue(dataReader.GetOrdinal("KatasterNr")) != DBNull.Value)
                        {
                            ktObj.KatasterNr = dataReader.GetString(dataReader.GetOrdinal("KatasterNr"));
                        }
                        if (dataReader.GetValue(dataReader.GetOrdinal("UnternehmensNr")) != DBNull.Value)
                        {
                            ktObj.UnternehmensNr = dataReader.GetString(dataReader.GetOrdinal("UnternehmensNr"));
                        }
                        if (dataReader.GetValue(dataReader.GetOrdinal("RegulierungsNr")) != DBNull.Value)
                        {
                            ktObj.RegulierungsNr = dataReader.GetString(dataReader.GetOrdinal("RegulierungsNr"));
                        }
                        if (dataReader.GetValue(dataReader.GetOrdinal("Kurzbezeichnung")) != DBNull.Value)
                        {
                            ktObj.Kurzbezeichnung = dataReader.GetString(dataReader.GetOrdinal("Kurzbezeichnung"));
                        }



                        ktStammsaetze.Add(ktObj);
                    }
                }

            }
            return ktStammsaetze;
        }

        /// <summary>
        /// Updates an existing private KT Stammsatz.
        /// </summary>
        /// <param name="stammsatz">KTStammsatzPrivat stammsatz</param>
        public void KTUpdatePrivatStammsatz(KTStammsatzPrivat stammsatz)
        {
             String spName = this.C_KTPrivat_UpdateStammsatz;

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                // The key parameter selects the row to change; the five text fields are sent under
                // the same names that KTGetPrivatStammsaetze reads back.
                cmdWrap.AddInParameter("@STAMMSATZ_GUID", DbType.Guid, stammsatz.StammsatzId);
                cmdWrap.AddInParameter("@Krankenversicherung", DbType.String, stammsatz.Kassensuchname);
                cmdWrap.AddInParameter("@Kurzbezeichnung", DbType.String, stammsatz.Kurzbezeichnung);
                cmdWrap.AddInParameter("@KatasterNr", DbType.String, stammsatz.KatasterNr);
                cmdWrap.AddInParameter("@RegulierungsNr", DbType.String, stammsatz.RegulierungsNr);
                cmdWrap.AddInParameter("@UnternehmensNr", DbType.String, stammsatz.UnternehmensNr);
                
                this._dbContext.ExecuteNonQuery(cmdWrap);

            }
            
        }

        /// <summary>
        /// Inserts a new private KT Stammsatz.
        /// </summary>
        /// <param name="stammsatz">KTStammsatzPrivat stammsatz</param>
        public Guid KTInsertPrivatStammsatz(KTStammsatzPrivat stammsatz)
        {
            String spName = this.C_KTPrivat_InsertStammsatz;

            // Guid.Empty is only the starting value; the read below replaces it with the key
            // returned by the procedure.
            Guid guid = Guid.Empty;

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                cmdWrap.AddInParameter("@Krankenversicherung", DbType.String, stammsatz.Kassensuchname);
                cmdWrap.AddInParameter("@Kurzbezeichnung", DbType.String, stammsatz.Kurzbezeichnung);
                cmdWrap.AddInParameter("@KatasterNr", DbType.String, stammsatz.KatasterNr);
                cmdWrap.AddInParameter("@RegulierungsNr", DbType.String, stammsatz.RegulierungsNr);
                cmdWrap.AddInParameter("@UnternehmensNr", DbType.String, stammsatz.UnternehmensNr);

                using (IDataReader dataReader = this._dbContext.ExecuteReader(cmdWrap))
                {
                    // Loop through the result set
                    dataReader.Read();
                    // The procedure returns the new key as the first column of its first row, and
                    // that GUID becomes the method's result.
                    guid = dataReader.GetGuid(0);

                }


            }

            return guid;
        }

        /// <summary>
        /// Deletes an existing private KT Stammsatz based on an GUID
        /// </summary>
        /// <param name="id">Guid id</param>
        public void KTDeletePrivatStammsatzByID(Guid id)
        {
            String spName = this.C_KTPrivat_DeleteStammsatzByID;

            using (DBCommandWrapper cmdWrap = this._dbContext.GetStoredProcCommandWrapper(spName))
            {
                // Deletes by key only; nothing is read back or returned.
                cmdWrap.AddInParameter("@STAMMSATZ_GUID", DbType.Guid, id);

                this._dbContext.ExecuteNonQuery(cmdWrap);
            }

        }
    }
}
