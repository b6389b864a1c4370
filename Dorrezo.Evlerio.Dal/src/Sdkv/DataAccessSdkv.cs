/*
 * Reads the Sdkv catalog through stored procedures on one shared DbContext and turns the raw rows
 * into domain enums, flags and lookup tables. Most queries first move the given date to the start
 * of its quarter via Quarter, translate the kv through MapKv, and pass the kv, that date and a
 * localized catalog-not-yet-imported message to the procedure. Codes come back as text, are
 * converted to numbers, checked with Enum.IsDefined and only then parsed, so undefined codes are
 * skipped or replaced by a default instead of raising. The kv validity checks work differently:
 * they take a two-digit numeric kv, skip the mapping and only report whether the procedure
 * returned any row.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Sdkv;
using Dorrezo.Evlerio.Dal.KT;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;

namespace Dorrezo.Evlerio.Dal.Sdkv
{	
	public class DataAccessSdkv
	{

		/// <summary>
		/// The single connection context used for every command here and for the kv mapping
		/// lookups; it is supplied by the caller and is not disposed by this class.
		/// </summary>
		private DbContext _Context;

		public DataAccessSdkv(DbContext context)
		{
            // Rejecting null here lets every other method use _Context without checking it.
            if (context == null) throw new ArgumentNullException("context");
            _Context = context;
        }

		/// <summary>
		/// Every catalog query sends the mapped kv rather than the caller's kv, so a kv the mapping
		/// table translates differently for the given quarter reaches the procedure in its
		/// translated form. A new Ukv2OkvDataAccess is built on each call, and it shares this
		/// instance's context.
		/// </summary>
		private string MapKv(string kv, DateTime catalogUpdateQuartal)
		{
			return new Ukv2OkvDataAccess(_Context).GetOkvForUkv(kv, catalogUpdateQuartal);
		}

		public bool CatalogInserted(string kv)
		{
			// Checks against the current day, so the result can change when the quarter rolls
			// over.
			return CatalogInserted(kv, DateTime.Today);
		}

		public bool CatalogInserted(string kv, DateTime dateTime)
		{
			// Unlike the other catalog queries, this one sends the date unchanged instead of
			// moving it to the quarter start, and the same date is used for the kv mapping.
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(DbConstants.SpCatlogInserted))
			{
				string mappedKv = MapKv(kv, dateTime);

				command.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateTime);
				command.AddInParameter(DbConstants.AtKV, DbType.String, mappedKv);
				// The procedure reports the found catalog through this output parameter; the size
				// of 8 matches the byte width of an Int64.
				command.AddOutParameter(DbConstants.AtKVX0_ID, DbType.Int64, 8);
				_Context.ExecuteNonQuery(command);
				// A DBNull output means no catalog row matched the kv and date, which this method
				// reports as false; any non-null value counts as inserted.
				if (command.GetParameterValue(DbConstants.AtKVX0_ID) == DBNull.Value)
					return false;
				return true;
			}
		}

		public bool TimeStampRequired(string kv, DateTime dateInQuartal)
		{
			// Snapping to the quarter start makes every date within one quarter send the same key
			// to the procedure and to MapKv, so all of them give the same answer.
			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(DbConstants.SpTimeStampRequired))
			{
				command.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				command.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				command.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);
				// The scalar is unboxed straight to bool, so the procedure must return a bit
				// value; a null or DBNull result makes the unboxing throw.
				return (bool)_Context.ExecuteScalar(command);
			}
		}

		public DkmBmaeUsage GetDkmBmaeUsage(string kv, DateTime dateInQuartal)
		{
			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();
			using (var cmd = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetDkmBmaeUsage))
			{
				cmd.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				cmd.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				cmd.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);
				// The usage code arrives as text. It is converted to Int32 only to test membership
				// with Enum.IsDefined, because IsDefined needs a boxed value of the enum's
				// underlying type and would not match the numeric text itself.
				var value = (string)_Context.ExecuteScalar(cmd);
				// Example: if the text is "2" and 2 is a defined member, it is parsed into that
				// member; a text such as "9" that no member carries falls through to
				// default(DkmBmaeUsage) instead of producing an undefined enum value.
				if ((Enum.IsDefined(typeof(DkmBmaeUsage), Convert.ToInt32(value))))
				{
					return (DkmBmaeUsage)Enum.Parse(typeof(DkmBmaeUsage), value, true);
				}

				return default(DkmBmaeUsage);
			}
		}

		public DkmEgoUsage GetDkmEgoUsage(string kv, DateTime dateInQuartal)
		{
			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();
			using (var cmd = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetDkmEgoUsage))
			{
				cmd.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				cmd.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				cmd.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);
				// Same conversion as in GetDkmBmaeUsage: numeric text, a membership test with an
				// Int32, then a case-insensitive parse of the original text.
				var value = (string)_Context.ExecuteScalar(cmd);
				if ((Enum.IsDefined(typeof(DkmEgoUsage), Convert.ToInt32(value))))
				{
					return (DkmEgoUsage)Enum.Parse(typeof(DkmEgoUsage), value, true);
				}

				// Codes that the enum does not define yield the enum's zero value, so callers
				// cannot tell an undefined code from a stored zero.
				return default(DkmEgoUsage);
			}
		}

		/// <summary>
		/// Gets the Sdkv.BMAE column DelNutMed
		/// </summary>
		/// <param name="kv">Kostenträger ( e.g. VALRODEX )</param>
		/// <param name="dateInQuartal">DateTime, if not Monday of the quartal it will be set to the quartals monday</param>
		/// <returns>True if both BMAE flags in DelNutMed ar set(value=3) otherwise false</returns>
		public bool UsePseudoGnr(string kv, DateTime dateInQuartal)
		{
			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();
			using (var cmd = _Context.GetStoredProcCommandWrapper(DbConstants.SpUsePseudoGnr))
			{
				cmd.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				cmd.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				cmd.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);
				// Like TimeStampRequired, this depends on the procedure returning a bit scalar;
				// the bit test itself happens inside the procedure.
				return (bool)_Context.ExecuteScalar(cmd);
			}
		}

		/// <summary>
		/// Get PseudoGnr list for Kostenträger.
		/// </summary>
		/// <param name="kv">Kostenträger ( e.g. VALRODEX )</param>
		/// <param name="dateInQuartal">DateTime, if not Monday of the quartal it will be set to the quartals monday</param>
		/// <returns>
		/// List with PseudoGnr as Key and Description as Value
		/// </returns>
		public Dictionary<string, string> GetPseudoGnrList(string kv, DateTime dateInQuartal)
		{
			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetPseudoGnrList))
			{
				command.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				command.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				command.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);
				// The PseudoGnr column is used as the dictionary key, and Dictionary.Add throws
				// ArgumentException if the procedure returns the same PseudoGnr twice.
				Dictionary<string, string> result = new Dictionary<string, string>();
				using (IDataReader reader = _Context.ExecuteReader(command))
				{
					DataReaderHelper helper = new DataReaderHelper(reader);
					while (reader.Read())
					{
						result.Add(helper.GetString(DbConstants.PseudoGnr, 0),
													helper.GetString(DbConstants.Description, 0));
					}
				}
				return result;
			}
		}

		/// <summary>
		///  Gets all the valide Ktabs for a given Kv - and date in quartal
		/// </summary>
		/// <param name="kv">Kostenträger ( e.g. VALRODEX )</param>
		/// <param name="dateInQuartal">DateTime, if not Monday of the quartal it will be set to the quartals monday</param>
		/// <returns>
		///  Lists of all valide Ktabs for given kv and date in quartal 
		/// </returns>
		public Ktab[] GetValidKtabs(string kv, DateTime dateInQuartal)
		{
			// A null or empty kv returns an empty array without touching the database or the kv
			// mapping, so callers can pass an unset kv safely.
			if (string.IsNullOrEmpty(kv))
			{
				return new Ktab[0];
			}

			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetValidKtabs))
			{
				command.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				command.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				command.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);

				List<Ktab> result = new List<Ktab>();
				using (IDataReader reader = _Context.ExecuteReader(command))
				{
					DataReaderHelper helper = new DataReaderHelper(reader);
					while (reader.Read())
					{
						// Convert.ToByte is used here because Enum.IsDefined requires the boxed
						// value's type to match Ktab's underlying type; rows whose code is not a
						// defined Ktab are left out instead of raising.
						if (Enum.IsDefined(typeof(Ktab), Convert.ToByte(helper.GetString(DbConstants.Ktab, 0))))
						{
							result.Add((Ktab)Enum.Parse(typeof(Ktab), helper.GetString(DbConstants.Ktab, 0), true));
						}
					}
				}

				//Wird dem Ktab-Array 15 hinzugefügt wenn das specDateOfChange des Quartals >= 01.01.2019 ist.
				//Die Sdkv-Datenbank kann bis jetzt nur max. 13 Ktabs zurückgeben. Dies hier ist ein Work-Around.
				if (dateInQuartal.Date >= new DateTime(2019, 1, 1).Date && !result.Contains(Ktab.EdmpKtab))
				{
					result.Add(Ktab.EdmpKtab); //15
				}

				// The list is copied into an array of exactly its length; with no rows and a date
				// before the cutoff, this yields an empty array rather than null.
				Ktab[] resArray = new Ktab[result.Count];
				result.CopyTo(resArray);
				return resArray;
			}
		}

		public Dictionary<ScheinUntergruppe, List<AbrechnungsGebiet>> GetValidScheinSubGroups(string kv, DateTime dateInQuartal)
		{
			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();

			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetValidScheinSubGroups))
			{
				command.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				command.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				command.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);

				var result = new Dictionary<ScheinUntergruppe, List<AbrechnungsGebiet>>();
				using (var reader = _Context.ExecuteReader(command))
				{
					DataReaderHelper helper = new DataReaderHelper(reader);
					while (reader.Read())
					{
						// A sub-group code that Enum.IsDefined rejects is filed under
						// default(ScheinUntergruppe), so rows with different unknown codes are
						// merged into that one key.
						ScheinUntergruppe scheinSubGroup = default(ScheinUntergruppe);
						if (Enum.IsDefined(typeof(ScheinUntergruppe), Convert.ToByte(helper.GetString(DbConstants.ScheinUnterGruppe, 0))))
						{
							scheinSubGroup = (ScheinUntergruppe)Enum.Parse(typeof(ScheinUntergruppe), helper.GetString(DbConstants.ScheinUnterGruppe, 0), true);
						}
						// The key is added before the area is examined, so a sub-group whose rows
						// are all skipped still appears in the result with an empty list.
						if ((!result.ContainsKey(scheinSubGroup)))
							result.Add(scheinSubGroup, new List<AbrechnungsGebiet>());
						string abrechGebiet = helper.GetString(DbConstants.AbrechnungsGebiet, 0);
						// Rows whose area code converts to 80 are skipped before the enum check
						// and never reach any list.
						if (Convert.ToInt32(abrechGebiet) == 80)
						{
							continue;
						}

						// Areas are appended as they arrive without a duplicate check, so repeated
						// rows for one sub-group and area put that area into the list more than
						// once.
						if (Enum.IsDefined(typeof(AbrechnungsGebiet), Convert.ToInt32(abrechGebiet)))
						{
							AbrechnungsGebiet tmp = (AbrechnungsGebiet)Enum.Parse(typeof(AbrechnungsGebiet), abrechGebiet, true);
							result[scheinSubGroup].Add(tmp);
						}
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Get all valide PersonenKreis from 4123 for given Ktab.
		/// </summary>
		/// <param name="kv"></param>
		/// <param name="ktGroup"></param>
		/// <param name="ktab"></param>
		/// <param name="dateInQuartal"></param>
		/// <param name="FetchOnlyRequiredData"></param>
		/// <returns></returns>
		public PersonenKreis[] GetAdditionalData4123(string kv, string ktGroup, string ktab, DateTime dateInQuartal, bool FetchOnlyRequiredData)
		{
			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();
			using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetAdditionalData4123))
			{
				command.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				command.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				command.AddInParameter(DbConstants.AtKtGroup, DbType.String, ktGroup);
				command.AddInParameter(DbConstants.AtKtab, DbType.String, ktab);
				command.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);
				// The flag is sent under the IgnoreKtab parameter as given, without negation.
				command.AddInParameter(DbConstants.IgnoreKtab, DbType.Boolean, FetchOnlyRequiredData);
				using (IDataReader reader = _Context.ExecuteReader(command))
				{
					var result = new List<PersonenKreis>();
					DataReaderHelper helper = new DataReaderHelper(reader);
					while (reader.Read())
					{
						// Each row carries its code in the Zusatz column; codes that PersonenKreis
						// does not define are dropped, so the array can be shorter than the row
						// count.
						var value = helper.GetString(DbConstants.Zusatz, 0);
						if ((Enum.IsDefined(typeof(PersonenKreis), Convert.ToInt32(value))))
						{
							result.Add((PersonenKreis)Enum.Parse(typeof(PersonenKreis), value, true));
						}
					}
					PersonenKreis[] resArray = new PersonenKreis[result.Count];

					result.CopyTo(resArray);
					return resArray;
				}

			}
		}     

		/// <summary>
		/// Get the additional 4124 Data for the given extisting parameters. Such as the 
		/// Bill of Material of Portable Oxygen.
		/// </summary>
		/// <param name="kv"></param>
		/// <param name="ktGroup"></param>
		/// <param name="ktab"></param>
		/// <param name="dateInQuartal"></param>
		/// <param name="FetchOnlyRequiredData"></param>
		/// <returns></returns>
		public List<AdditionalData4124Spec> GetAdditionalData4124(string kv, string ktGroup, string ktab, DateTime dateInQuartal, bool FetchOnlyRequiredData)
		{
			// The result is a list even though at most one code is read from the single scalar.
			List<AdditionalData4124Spec> additionalData = new List<AdditionalData4124Spec>();
			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetAdditionalData4124))
			{
				command.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				command.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				command.AddInParameter(DbConstants.AtKtGroup, DbType.String, ktGroup);
				command.AddInParameter(DbConstants.AtKtab, DbType.String, ktab);
				command.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);
				// Here the flag is negated before it is sent under IgnoreKtab, unlike in the 4123
				// and 4125 queries, so true for FetchOnlyRequiredData arrives at the procedure as
				// false.
				command.AddInParameter(DbConstants.IgnoreKtab, DbType.Boolean, !FetchOnlyRequiredData);
				object value = _Context.ExecuteScalar(command);
				// The enum's zero value is always added first, so the list is never empty; a
				// defined scalar result becomes a second entry. Example: the text "3", where 3 is
				// defined, gives [0, 3], while null, DBNull or an undefined code gives [0].
				additionalData.Add(0);
				// ExecuteScalar gives null when there are no rows and DBNull when the first column
				// is SQL NULL; both are skipped before the string cast.
				if (value != null && value != DBNull.Value)
				{
					string valueText = (string)value;
					if (Enum.IsDefined(typeof(AdditionalData4124Spec), Convert.ToInt32(valueText)))
					{
						additionalData.Add((AdditionalData4124Spec)Enum.Parse(typeof(AdditionalData4124Spec), valueText, true));
					}
				}
				return additionalData;
			}
			
		}

		/// <summary>
		/// Get the additional 4125 Data for the given extisting parameters.
		/// </summary>
		/// <param name="kv"></param>
		/// <param name="ktGroup"></param>
		/// <param name="ktab"></param>
		/// <param name="dateInQuartal"></param>
		/// <param name="FetchOnlyRequiredData"></param>
		/// <returns></returns>
		public List<AdditionalData4125Spec> GetAdditionalData4125(string kv, string ktGroup, string ktab, DateTime dateInQuartal, bool FetchOnlyRequiredData)
		{
			List<AdditionalData4125Spec> additionalData = new List<AdditionalData4125Spec>();
			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetAdditionalData4125))
			{
				command.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				command.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				command.AddInParameter(DbConstants.AtKtGroup, DbType.String, ktGroup);
				command.AddInParameter(DbConstants.AtKtab, DbType.String, ktab);
				command.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);
				// The flag is passed as given, not negated as in GetAdditionalData4124.
				command.AddInParameter(DbConstants.IgnoreKtab, DbType.Boolean, FetchOnlyRequiredData);
				object value = _Context.ExecuteScalar(command);
				// As with 4124, the zero value leads the list, so the result has one entry when
				// nothing is found and two when a defined code comes back.
				additionalData.Add(0);
				if (value != null && value != DBNull.Value)
				{
					string valueText = (string)value;
					if (Enum.IsDefined(typeof(AdditionalData4125Spec), Convert.ToInt32(valueText)))
					{
						additionalData.Add((AdditionalData4125Spec)Enum.Parse(typeof(AdditionalData4125Spec), valueText, true));
					}
				}
				return additionalData;
			}
		}

		/// <summary>
		/// Get ScheinType that are NOT avaliable.
		/// </summary>
		/// <param name="kv"></param>
		/// <param name="ktGroup"></param>
		/// <param name="ktab"></param>
		/// <param name="dateInQuartal"></param>
		/// <returns></returns>
		public ScheinType[] GetNonValidDataPackages(string kv, string ktGroup, string ktab, DateTime dateInQuartal)
		{
			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetNonValidDataPackages))
			{
				command.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				command.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				command.AddInParameter(DbConstants.AtKtGroup, DbType.String, ktGroup);
				command.AddInParameter(DbConstants.AtKtab, DbType.String, ktab);
				command.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);
				using (IDataReader reader = _Context.ExecuteReader(command))
				{
					var result = new List<ScheinType>();
					DataReaderHelper helper = new DataReaderHelper(reader);
					while (reader.Read())
					{
						// The codes of unavailable schein types are read from the Zusatz column,
						// the same column name the 4123 query uses.
						var value = helper.GetString(DbConstants.Zusatz, 0);
						if ((Enum.IsDefined(typeof(ScheinType), Convert.ToInt32(value))))
						{
							result.Add((ScheinType)Enum.Parse(typeof(ScheinType), value, true));
						}
					}
					ScheinType[] resArray = new ScheinType[result.Count];

					result.CopyTo(resArray);
					return resArray;
				}
			}
		}

		public InsurantTypes[] GetNonValidMfrTypes(string kv, string ktGroup, string ktab, DateTime dateInQuartal)
		{
			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetNonValidMfrTypes))
			{
				command.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				command.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				command.AddInParameter(DbConstants.AtKtGroup, DbType.String, ktGroup);
				command.AddInParameter(DbConstants.AtKtab, DbType.String, ktab);
				command.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);
				using (IDataReader reader = _Context.ExecuteReader(command))
				{
					var result = new List<InsurantTypes>();
					DataReaderHelper helper = new DataReaderHelper(reader);
					while (reader.Read())
					{
						// Reads Zusatz again, this time as InsurantTypes codes; each row is
						// checked on its own, so an undefined code drops only that row.
						var value = helper.GetString(DbConstants.Zusatz, 0);
						if ((Enum.IsDefined(typeof(InsurantTypes), Convert.ToInt32(value))))
						{
							result.Add((InsurantTypes)Enum.Parse(typeof(InsurantTypes), value, true));
						}
					}
					InsurantTypes[] resArray = new InsurantTypes[result.Count];

					result.CopyTo(resArray);
					return resArray;
				}
			}
		}

		public bool UkvValid(string kv, System.DateTime DateForKv)
		{
			// The command is created before the argument checks, so a failing check still disposes
			// it through the using block.
			using (var cmd = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetKvForUkv))
			{
				Int64 value = -1;
				// The kv must be exactly two characters and numeric: "7" throws
				// ArgumentOutOfRangeException, "7a" throws ArgumentException, and "07" is sent as
				// the number 7. A null kv throws NullReferenceException on Length.
				if (kv.Length != 2) throw new ArgumentOutOfRangeException("kv", SR.KvStringLength);
				if (!Int64.TryParse(kv, out value)) throw new ArgumentException(SR.NotValidKvString, "kv");
				cmd.AddInParameter(DbConstants.AtUkv, DbType.Int64, value);
				cmd.AddInParameter("@DateForKv", DbType.DateTime, DateForKv);
				using (IDataReader reader = _Context.ExecuteReader(cmd))
				{
					// Validity means only that the procedure returned at least one row; the row's
					// contents are not read.
					if (reader.Read()) return true;
					else return false;
				}
			}
		}

		/// <summary>
		/// Uses the same stored procedure as UkvValid, with the parameter name written as a literal
		/// rather than taken from DbConstants.
		/// </summary>
		public bool IsOkvOrUkvValid(string kv, DateTime DateForKv)
		{
			using (var cmd = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetKvForUkv))
			{
				Int64 value = -1;
				if (kv.Length != 2) throw new ArgumentOutOfRangeException("kv", SR.KvStringLength);
				if (!Int64.TryParse(kv, out value)) throw new ArgumentException(SR.NotValidKvString, "kv");
				cmd.AddInParameter("@Ukv", DbType.Int64, value);
				cmd.AddInParameter("@DateForKv", DbType.DateTime, DateForKv);
				using (IDataReader reader = _Context.ExecuteReader(cmd))
				{
					if (reader.Read()) return true;
					else return false;
				}
			}
		}

		public bool IsUkvValid(string kv, System.DateTime DateForKv)
		{
			// Same two-digit check, but calls the procedure that looks up the kv only as a Ukv.
			using (var cmd = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetOnlyUkv))
			{
				Int64 value = -1;
				if (kv.Length != 2) throw new ArgumentOutOfRangeException("kv", SR.KvStringLength);
				if (!Int64.TryParse(kv, out value)) throw new ArgumentException(SR.NotValidKvString, "kv");
				cmd.AddInParameter("@Ukv", DbType.Int64, value);
				cmd.AddInParameter("@DateForKv", DbType.DateTime, DateForKv);
				using (IDataReader reader = _Context.ExecuteReader(cmd))
				{
					if (reader.Read()) return true;
					else return false;
				}
			}
		}

		public bool IsOkvValid(string kv, System.DateTime DateForKv)
		{
			// Queries through the Okv procedure; the same procedure also returns the Ukv rows that
			// GetAllUkvForOkv reads.
			using (var cmd = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetKvForOkv))
			{
				Int64 value = -1;
				if (kv.Length != 2) throw new ArgumentOutOfRangeException("kv", SR.KvStringLength);
				if (!Int64.TryParse(kv, out value)) throw new ArgumentException(SR.NotValidKvString, "kv");
				cmd.AddInParameter("@kv", DbType.Int64, value);
				cmd.AddInParameter("@DateForKv", DbType.DateTime, DateForKv);
				using (IDataReader reader = _Context.ExecuteReader(cmd))
				{
					if (reader.Read())  return true;
					else  return false;
				}
			}
		}

		public UKV2OKV[] GetAllUkvForOkv(string okv, System.DateTime DateForKv)
		{
			var res = new List<UKV2OKV>();
			using (var cmd = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetKvForOkv))
			{
				Int64 value = -1;
				// A single-digit okv is padded before the length check, so "7" becomes "07" and is
				// sent as 7, while the validity methods above reject a one-character kv.
				if (okv.Length == 1) okv = "0" + okv;
				if (okv.Length != 2) throw new ArgumentOutOfRangeException("kv", SR.KvStringLength);
				if (!long.TryParse(okv, out value)) throw new ArgumentException(SR.NotValidKvString, "kv");
				cmd.AddInParameter("@kv", DbType.Int64, value);
				cmd.AddInParameter("@DateForKv", DbType.DateTime, DateForKv);
				UKV2OKV curMapping = null;
				using (IDataReader reader = _Context.ExecuteReader(cmd))
				{
					while (reader.Read())
					{
						curMapping = new UKV2OKV();
						// The columns are looked up by name, and GetInt64 requires the Ukv and Okv
						// columns to hold 64-bit integers; a NULL in any of the four columns makes
						// the Get call throw.
						curMapping.UKV = reader.GetInt64(reader.GetOrdinal("Ukv"));
						curMapping.AbrechnungsstelleUkv = reader.GetString(reader.GetOrdinal("Description_Ukv"));
						curMapping.OKV = reader.GetInt64(reader.GetOrdinal("Okv"));
						curMapping.KVKennungOkv = reader.GetString(reader.GetOrdinal("Description_Okv"));
						res.Add(curMapping);
					}
				}
			}
			// No matching rows produce an empty array, not null.
			return res.ToArray();
		}

		/// <summary>
		/// Get the related K-tabs for the given criterias. 
		/// When nothing is found an empty Object set is returned.
		/// </summary>
		/// <param name="kv">Kostenträger ( e.g. VALRODEX )</param>
		/// <param name="ktGroup"></param>
		/// <param name="scheinType"></param>
		/// <param name="insurantType"></param>
		/// <param name="dateInQuartal">DateTime, if not Monday of the quartal it will be set to the quartals monday</param>
		/// <returns></returns>
		public Ktab[] GetAllowedKtabsForQuartal(string kv, string ktGroup, ScheinType scheinType, InsurantTypes insurantType, DateTime dateInQuartal)
		{
			// Works like GetValidKtabs but narrows the result by ktGroup, schein type and insurant
			// type; it has no empty-kv shortcut, so an empty kv still goes through MapKv and the
			// procedure.
			dateInQuartal = new Quarter(dateInQuartal).GetStartDate();
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetAllowedKtabs))
			{
				command.AddInParameter(DbConstants.AtDateInQuartal, DbType.DateTime, dateInQuartal);
				command.AddInParameter(DbConstants.AtKV, DbType.String, MapKv(kv, dateInQuartal));
				command.AddInParameter(DbConstants.AtKtGroup, DbType.String, ktGroup);
				// Both enums are translated into procedure code strings by the private helpers
				// below; a value they do not handle is sent as a null parameter.
				command.AddInParameter(DbConstants.AtMfr, DbType.String, MfrToString(insurantType));
				command.AddInParameter(DbConstants.AtScheinType, DbType.String, ScheinTypeToString(scheinType));
				command.AddInParameter(DbConstants.AtErrorMessage, DbType.String, SR.SdkvCatalogNotYetImported);
				var resultList = new List<Ktab>();
				using (var reader = _Context.ExecuteReader(command))
				{
					var helper = new DataReaderHelper(reader);
					while (reader.Read())
					{
						// Same filter as in GetValidKtabs: the Ktab code must pass Enum.IsDefined
						// as a byte, or the row is dropped.
						if (Enum.IsDefined(typeof(Ktab), Convert.ToByte(helper.GetString(DbConstants.Ktab, 0))))
						{
							resultList.Add((Ktab)Enum.Parse(typeof(Ktab), helper.GetString(DbConstants.Ktab, 0), true));
						}
					}
				}

				//Wird dem Ktab-Array 15 hinzugefügt wenn das specDateOfChange des Quartals >= 01.01.2019 ist.
				//Die Sdkv-Datenbank kann bis jetzt nur max. 13 Ktabs zurückgeben. Dies hier ist ein Work-Around.
				if (dateInQuartal.Date >= new DateTime(2019, 1, 1).Date && !resultList.Contains(Ktab.EdmpKtab))
				{
					resultList.Add(Ktab.EdmpKtab); //15
				}

				Ktab[] resArray = new Ktab[resultList.Count];

				resultList.CopyTo(resArray);
				return resArray;
			}		
		}

		public UKV2OKV GetUkv2Okv(int kvNr, DateTime dateTime)
		{
			var res = new UKV2OKV();
			using (var cmd = _Context.GetStoredProcCommandWrapper(DbConstants.SpGetUKV2OKV))
			{
				// No kv mapping or quarter snapping is applied here; the number and date go to the
				// procedure unchanged.
				cmd.AddInParameter("@kvNr", DbType.Int32, kvNr);
				cmd.AddInParameter("@DateForKv", DbType.DateTime, dateTime);
				using (IDataReader reader = _Context.ExecuteReader(cmd))
				{
					// Every row overwrites the same object, so the last row wins; with no rows,
					// the freshly built UKV2OKV is returned with its default field values.
					while (reader.Read())
					{
						// Columns are read by position, so the procedure's select list must keep
						// Ukv, Ukv description, Okv and Okv description in this order.
						res.UKV = reader.GetInt64(0);
						res.AbrechnungsstelleUkv = reader.GetString(1);
						res.OKV = reader.GetInt64(2);
						res.KVKennungOkv = reader.GetString(3);
					}
				}
			}
			return res;
		}

		private string ScheinTypeToString(ScheinType scheinType)
		{
			// Only four schein types have a code; any other value reaches the final return and
			// produces null.
			switch(scheinType)
			{
				case ScheinType.UnbewertetSchein: return "0101";
				case ScheinType.Normalschein: return "0103";
				case ScheinType.SonstigerKostentraeger: return "0104";
				case ScheinType.Ermaechtigungsschein: return "0102";
			}
			return null; // shoud not be reached ...
		}

		private string MfrToString(InsurantTypes insurantType)
		{
			// Only three insurant types have a code; any other value produces null, which
			// GetAllowedKtabsForQuartal then sends as the Mfr parameter.
			switch (insurantType)
			{
				case InsurantTypes.TypeNoInsurant: return "3";
				case InsurantTypes.TypePrivateKk: return "1";
				case InsurantTypes.TypeGkv: return "5";
			}
			return null;// shoud not be reached ...
		}
	}
}
