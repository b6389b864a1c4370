using System;
using System.Collections.Generic;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{

	/// <summary>
	/// Properties of the RGV Value
	/// </summary>
	/// <remarks>
	/// historically created
	/// </remarks>
	public class RGVPropertyConstants{
		
		/// <summary>
		/// PraxisIndividuellerRichtwert
		/// </summary>
		public const string PraxisIndividuellerRichtwert = "PraxisIndividuellerRichtwert";
		
		/// <summary>
		/// Mitglieder
		/// </summary>
		public const string Mitglieder = "Mitglieder";
		
		/// <summary>
		/// Familienmitglieder
		/// </summary>
		public const string Familienmitglieder = "Familienmitglieder";
		
		/// <summary>
		/// Rentner
		/// </summary>
		public const string Rentner = "Rentner";

		/// <summary>
		/// A1W
		/// </summary>
		public const string A1W = "A1W";

		/// <summary>
		/// A1V
		/// </summary>
		public const string A1V = "A1V";

		/// <summary>
		/// A1B
		/// </summary>
		public const string A1B = "A1B";

		/// <summary>
		/// A2W
		/// </summary>
		public const string A2W = "A2W";

		/// <summary>
		/// A2V
		/// </summary>
		public const string A2V = "A2V";

		/// <summary>
		/// A2B
		/// </summary>
		public const string A2B = "A2B";

		/// <summary>
		/// A3W
		/// </summary>
		public const string A3W = "A3W";

		/// <summary>
		/// A3V
		/// </summary>
		public const string A3V = "A3V";

		/// <summary>
		/// A3B
		/// </summary>
		public const string A3B = "A3B";

		/// <summary>
		/// A4W
		/// </summary>
		public const string A4W = "A4W";

		/// <summary>
		/// A4V
		/// </summary>
		public const string A4V = "A4V";

		/// <summary>
		/// A4B
		/// </summary>
		public const string A4B = "A4B";

		/// <summary>
		/// InklusiveBTMRezepte
		/// </summary>
		public const string InklusiveBTMRezepte = "InklusiveBTMRezepte";

		/// <summary>
		/// InklusiveSSB
		/// </summary>
		public const string InklusiveSSB = "InklusiveSSB";
	}

	/// <summary>
	/// Data storage for the RGV statistic
	/// </summary>
	/// <remarks>
	/// Historically created
	/// </remarks>
	[DebuggerDisplayAttribute("RGVStatistic-> Drugs: {DrugCount}, SumDrugPrize: {SumDrugPrize}, Remedies: {RemedyCount}, SumRemedyPrize: {SumRemedyPrize}, Data: {PatientCount}, SumRGV: {SumRGV}")]
	public class RGVStatistic{
	
		#region[Private fieldvariables]
		/// <summary>
		/// Data can be replaced through its setter; every count and sum reads the list without a
		/// null check.
		/// </summary>
		private List<RGVStatisticPatient> _Data;
		private List<RGVStatisticOptions> _CareProviderOptions;
		#endregion
		
		#region 
		/// <summary>
		/// Konsttruktor
		/// </summary>
		public RGVStatistic(){
			_Data = new List<RGVStatisticPatient>();
			_CareProviderOptions = new List<RGVStatisticOptions>();
		}
		#endregion
		
		#region[Accessors]
		/// <summary>
		/// gets the careProvider counts
		/// </summary>
		/// <remarks>
		/// historically created
		/// </remarks>
		public int CareProviderCount{
		
			get{
			    // Counts each care provider id once across all patients; the Contains check inside
			    // the loop makes this quadratic in the number of ids.
			    List<long> cps = new List<long>();
				foreach(RGVStatisticPatient p in _Data){
				    foreach(long cp in p.CareProviders)
				        if(!cps.Contains(cp))
				            cps.Add(cp);
				}
				return cps.Count;
			}
		}

		/// <summary>
		/// Gets careProvider list
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public List<long> CareProviders{
		
			get{
			    List<long> cps = new List<long>();
				foreach(RGVStatisticPatient p in _Data){
				    foreach(long cp in p.CareProviders)
				        if(!cps.Contains(cp))
				            cps.Add(cp);
				}
				return cps;
			}
		}
		
		/// <summary>
		/// Gets and sets careProvider options
		/// </summary>
		/// <remarks>
		/// historically created
		/// </remarks>
		public List<RGVStatisticOptions> CareProviderOptions{
			
			get{
				return _CareProviderOptions;
			}set{
				_CareProviderOptions = value;
			}
		}

		/// <summary>
		/// Gets and sets patient Data list
		/// </summary>
		/// <remarks>
		/// histrorically created
		/// </remarks>
		public List<RGVStatisticPatient> Data{
		
			get{
				return _Data;
			}
			
			set{
				_Data = value;
			}
		}
		
		/// <summary>
		/// Chescs if there is data for given careprovider
		/// </summary>
		/// <param name="cpId">CareProviderId</param>
		/// <returns>Boolean</returns>
		/// <remarks>
		/// Historically created
		///</remarks>
		public bool HasDataForCareProvider(long cpId){
		
			// True only when at least one patient has data for this care provider.
			return _Data.Exists(p => p.HasDataForCareProvider(cpId));
		}
		
		/// <summary>
		/// Gets the patient count
		/// </summary>
		/// <remarks>
		/// historically created
		/// </remarks>
		public int PatientCount{
		
			get{
				return _Data.Count;
			}
		}
		
		/// <summary>
		/// GetsPatientcount for given careprovider
		/// </summary>
		/// <param name="cpId">CareprovierId</param>
		/// <returns>Int - count</returns>
		/// <remarks>
		/// histrocically created
		/// </remarks>
		public int PatientCountCareProvider(long cpId){
			int ret = 0;
			if(_Data.Exists(p => p.HasDataForCareProvider(cpId))){
				// The Exists check only avoids FindAll on no match; the result is 0 either way.
				ret = _Data.FindAll(p => p.HasDataForCareProvider(cpId)).Count;
			}
			return ret;
		}
		
		/// <summary>
		/// Gets drug count
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int DrugCount{
		
			get{
			    int ret = 0;
			    foreach(RGVStatisticPatient p in _Data)
			        ret += p.Drugs.Count;
				return ret;
			}
		}

		/// <summary>
		/// Gets total drug price for careprovider
		/// </summary>
		/// <param name="cpId">CpId</param>
		/// <returns>decimal - SumDrug</returns>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public decimal SumDrugPrize(long cpId){
		   decimal ret = 0;
			foreach(RGVStatisticPatient p in _Data)
		        ret += p.SumDrugPrize(cpId);
			return ret;
		}

		/// <summary>
		/// Gets DrugPrice for InsurantType
		/// </summary>
		/// <param name="cpId">CareProviderId</param>
		/// <param name="it">InsuranceType</param>
		/// <returns>decimal</returns>
		/// <remarks>
		/// Historically created
        /// </remarks>
		public decimal SumDrugPrize(long cpId, InsurantTypes it){
		    decimal ret = 0;
			foreach(RGVStatisticPatient p in _Data)
		        if(p.Scheine.Exists(pi => pi.KVK.InsurantType.Equals(it)))
		           ret += p.SumDrugPrize(cpId);
			return ret;
		}
		
		/// <summary>
		/// Gets DrugPrice for Age
		/// </summary>
		/// <param name="cpId">CareProviderId</param>
		/// <param name="min">MinValue</param>
		/// <param name="max">MaxValue</param>
		/// <returns>decimal</returns>
		/// <remarks>
		/// Historically created
        /// </remarks>
		public decimal SumDrugPrize(long cpId, int min, int max){
		     decimal ret = 0;
			foreach(RGVStatisticPatient p in _Data){
				// Age is taken at today's date, not at a fixed date, so the same data can give
				// other sums on other days. Both bounds are inclusive: min 18 and max 65 include
				// patients aged 18 and 65.
				int age = p.GetAgeAtSpecificDate(DateTime.Today);
				if(age >= min && age <= max)
		        	ret += p.SumDrugPrize(cpId);
			}
			return ret;
		}
		
		/// <summary>
		/// Gets RemedyCount
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int RemedyCount{
		
			get{
			    int ret = 0;
			    foreach(RGVStatisticPatient p in _Data)
			        ret += p.Remedies.Count;
				return ret;
			}
		}

		/// <summary>
		/// Gets SumRemedyPrize for careprovider
		/// </summary>
		/// <param name="cpId">CareProviderId</param>
		/// <returns>decimal</returns>
		/// <remarks>
		/// historically created
		/// </remarks>
		public decimal SumRemedyPrize(long cpId){
		    decimal ret = 0;
			foreach(RGVStatisticPatient p in _Data)
		        ret += p.SumRemedyPrize(cpId);
			return ret;
		}

		/// <summary>
		/// Gets total remedye prize by insurance
		/// </summary>
		/// <param name="cpId">CareProviderId</param>
		/// <param name="it">InsuranceType</param>
		/// <returns>decimal</returns>
		/// <remarks>
		/// Historically created
        /// </remarks>
		public decimal SumRemedyPrize(long cpId, InsurantTypes it){
		    decimal ret = 0;
			foreach(RGVStatisticPatient p in _Data)
		        if(p.Scheine.Exists(pi => pi.KVK.InsurantType.Equals(it)))
		           ret += p.SumRemedyPrize(cpId);
			return ret;
		}
		
		/// <summary>
		/// Gets SumRemedyPrize for minmax
		/// </summary>
		/// <param name="cpId">CareProviderId</param>
		/// <param name="min">MinValue</param>
		/// <param name="max">MaxValue</param>
		/// <returns>decimal</returns>
		/// <remarks>
		/// Historically created
        /// </remarks>
		public decimal SumRemedyPrize(long cpId, int min, int max){
		     decimal ret = 0;
			foreach(RGVStatisticPatient p in _Data){
				int age = p.GetAgeAtSpecificDate(DateTime.Today);
				if(age >= min && age <= max)
		        ret += p.SumRemedyPrize(cpId);
			}
			return ret;
		}
		
		/// <summary>
		/// Gets SumRGV for careprovider
		/// </summary>
		/// <param name="cpId">CareProviderId</param>
		/// <returns>decimal</returns>
		/// <remarks>
		/// historically created
		/// </remarks>
		public decimal SumRGV(long cpId){
		    decimal ret = 0;
		    RGVStatisticOptions cpOptions = GetCareProviderOption(cpId);
			foreach(RGVStatisticPatient p in _Data){
				// A practice-specific guide value only counts patients with at least one drug;
				// with no options, or no such value, every patient counts.
				if((cpOptions != null && cpOptions.IsPraxisIndividuell && p.Drugs.Count > 0) || cpOptions == null || !cpOptions.IsPraxisIndividuell)
		        	ret += p.SumRGV(cpId);
			}
			return ret;
		}

		/// <summary>
		/// Gets RGV by insurance
		/// </summary>
		/// <param name="cpId">CareProviderId</param>
		/// <param name="it">InsuranceType</param>
		/// <returns>decimal</returns>
		/// <remarks>
		/// Historically created
        /// </remarks>
		public decimal SumRGV(long cpId, InsurantTypes it){
		    decimal ret = 0;
			foreach(RGVStatisticPatient p in _Data)
		        if(p.Scheine.Exists(pi => pi.KVK.InsurantType.Equals(it)))
		           ret += p.SumRGV(cpId);
			return ret;
		}
		
		/// <summary>
		/// Gets SumRGV for age
		/// </summary>
		/// <param name="cpId">CareProviderId</param>
		/// <param name="min">MinValue</param>
		/// <param name="max">MaxValue</param>
		/// <returns>decimal</returns>
		/// <remarks>
		/// Historically created
        /// </remarks>
		public decimal SumRGV(long cpId, int min, int max){
		     decimal ret = 0;
			foreach(RGVStatisticPatient p in _Data){
				int age = p.GetAgeAtSpecificDate(DateTime.Today);
				if(age >= min && age <= max)
		        	ret += p.SumRGV(cpId);
			}
			return ret;
		}
		
		/// <summary>
		/// Gets patientCountAverage for insuranceType
		/// </summary>
		/// <param name="it">InsuranceType</param>
		/// <returns>int</returns>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int PatientCountAverage(InsurantTypes it){
			int ret = 0;
			// In spite of the name, this returns a count of patients, not an average.
			if(_Data.Exists(p => p.Scheine.Exists(p1 => p1.KVK.InsurantType.Equals(it)))){
				ret = _Data.FindAll(p => p.Scheine.Exists(p1 => p1.KVK.InsurantType.Equals(it))).Count;
			}
			return ret;
		}
		
		/// <summary>
		/// Gets patientCountAverage for age
		/// </summary>
		/// <param name="min">MinValue</param>
		/// <param name="max">MaxValue</param>
		/// <returns>int</returns>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int PatientCountAverage(int min, int max){
			int ret = 0;
			// The age is worked out again for each comparison; min and max are inclusive.
			if(_Data.Exists(p => p.GetAgeAtSpecificDate(DateTime.Today) >= min && p.GetAgeAtSpecificDate(DateTime.Today) <= max)){
				ret = _Data.FindAll(p => p.GetAgeAtSpecificDate(DateTime.Today) >= min && p.GetAgeAtSpecificDate(DateTime.Today) <= max).Count;
			}
			return ret;
		}
				
		#endregion
		
		#region[Public methods]
		/// <summary>
		/// Adds careProvider Option
		/// </summary>
		/// <param name="option">RGVStatisticOption</param>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public void AddCareProviderOption(RGVStatisticOptions option){
			if(option != null)
			    if(!_CareProviderOptions.Exists(p => p.CareProviderId.Equals(option.CareProviderId))){
					_CareProviderOptions.Add(option);
				}
		}
		
		/// <summary>
		/// Gets CareProvider Option
		/// </summary>
		/// <param name="cpId">careProviderId</param>
		/// <returns>RGVStatisticOptions</returns>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public RGVStatisticOptions GetCareProviderOption(long cpId){
		    // Returns null when no option exists for the id, and callers must handle that.
		    RGVStatisticOptions opt = null;
			if(_CareProviderOptions != null)
		        if(_CareProviderOptions.Exists(p => p.CareProviderId.Equals(cpId))){
		        	 opt = _CareProviderOptions.Find(p => p.CareProviderId.Equals(cpId));
				}
			return opt;
		}
		#endregion
	}
	
	/// <summary>
	/// Storage for RGVStatisticCProviderRGV
	/// </summary>
	/// <remarks>
	/// historically created
	/// </remarks>
	[DebuggerDisplayAttribute("RGVStatisticCareProviderRGV-> CareProviderId: {CareProviderId}, Value: {Value}")]
	public class RGVStatisticCareProviderRGV{
	
		/// <summary>
		/// Gets and sets careProviderId
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public long CareProviderId{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets value 
		/// </summary>
		/// <remarks>
		/// historically created
		/// </remarks>
		public decimal Value{
		
			get; 
			set;
		}

		/// <summary>
		/// gets and sets insuranceType
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public InsurantTypes InsurantType{
		
			get; 
			set;
		}

		/// <summary>
		/// GEts and sets MinValue
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int Min{
		 	get;
		 	set;
		}

		/// <summary>
		/// Gets and sets MaxValue
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int Max{
		 	get;
		 	set;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public RGVStatisticCareProviderRGV(){
		}

		/// <summary>
		/// ALternative constructor (with insuranceType)
		/// </summary>
		/// <param name="cpId">CareProvider</param>
		/// <param name="it">InsuranceType</param>
		/// <param name="value">Value</param>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public RGVStatisticCareProviderRGV(long cpId, InsurantTypes it, decimal value){
		
			CareProviderId = cpId;
			InsurantType = it;
			Value = value;
		}

		/// <summary>
		/// Alternative Constructor (with age range)
		/// </summary>
		/// <param name="cpId">CareProviderId</param>
		/// <param name="min">MinValue</param>
		/// <param name="max">MaxValue</param>
		/// <param name="value">Value</param>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public RGVStatisticCareProviderRGV(long cpId, int min, int max, decimal value){
			
			CareProviderId = cpId;
			InsurantType = InsurantTypes.Undefined;
			Min = min;
			Max = max;
			Value = value;
		}
	}
	
	/// <summary>
	/// Data container of RGVStatisticOptions
	/// </summary>
	/// <remarks>
	/// Historically created
	/// </remarks>
	[DebuggerDisplayAttribute("RGVStatisticOptions-> PraxisIndividuellerRichtwert: {PraxisIndividuellerRichtwert}, Mitglieder: {Mitglieder}, Familienmitglieder: {Familienmitglieder}, Rentner: {Rentner}, A1W: {A1W}, A2W: {A2W}, A3W: {A3W}, A4W: {A4W}, InklusiveBTMRezepte: {InklusiveBTMRezepte}, InklusiveSSB: {InklusiveSSB}")]
	public class RGVStatisticOptions{
		
		/// <summary>
		/// Constructor
		/// </summary>
		public RGVStatisticOptions(){
		}

		/// <summary>
		/// Gets and sets CareProvidderId
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public long CareProviderId{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets CostCeneterId
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public long CostCenterId{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets QuarterIndex
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int QuarterIndex{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and Sets PraxisIndividuellerRichtwert
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public decimal PraxisIndividuellerRichtwert{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets  Mitglieder
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public decimal Mitglieder{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets Familienmitglieder
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public decimal Familienmitglieder{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets Rentner
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public decimal Rentner{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets A1B
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int A1B{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets A1V
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int A1V{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets A1W
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public decimal A1W{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets A2B
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int A2B{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets A2V
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int A2V{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets A2W
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public decimal A2W{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets A3B
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int A3B{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets A3V
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int A3V{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets A3W
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public decimal A3W{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets A4B
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int A4B{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets A4V
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public int A4V{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets A4W
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public decimal A4W{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets InklusiveBTMRezepte
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public bool InklusiveBTMRezepte{
		
			get; 
			set;
		}

		/// <summary>
		/// Gets and sets InkluseiveSSB
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public bool InklusiveSSB{
		
			get; 
			set;
		}
		
		/// <summary>
		/// Gets status IsPraxisIndividuell
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public bool IsPraxisIndividuell{
		
			get{
				// Set only when the value is positive; zero or a negative value counts as not set.
				return PraxisIndividuellerRichtwert > 0;
			}
		}
		
		/// <summary>
		/// Gets status IsVersichertenStatus
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public bool IsVersichertenStatus{
			
			get{		
				// Any positive insured-group value counts as an insurance status guide value.
				return (Mitglieder > 0 || Familienmitglieder > 0) ||  Rentner > 0;
			}
		}

		/// <summary>
		/// Gets status IsAltsersGruppe
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public bool IsAltersGruppe{
		
			get{
				return (A1W > 0 || A2W > 0 || A3W > 0 || A4W > 0 || A1B > 0 || A2B > 0 || A3B > 0 || A4B > 0 || A1V > 0 || A2V > 0 || A3V > 0) || A4V > 0 ;
			}
		}

		/// <summary>
		/// GEts amstatus
		/// </summary>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public bool IsValid{
			
			get{
				// An age group setup is valid only when one group has all three of W, V and B
				// above zero: A1W=1.5, A1V=0, A1B=60 is not valid by itself.
				return IsPraxisIndividuell || IsVersichertenStatus || (IsAltersGruppe && ((A1W > 0 && A1V > 0 && A1B > 0) || (A2W > 0 && A2V > 0 && A2B > 0) || (A3W > 0 && A3V > 0 && A3B > 0) || (A4W > 0 && A4V > 0 && A4B > 0)));	
			}
		}
		
		#region[Utilities]
		
		/// <summary>
		/// Gets decimal value form string
		/// </summary>
		/// <param name="value">String to convert</param>
		/// <returns>decimal</returns>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public static decimal ToDecimal(string value){
		
			decimal ret = 0;
			System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Number;
			// Parses with the current culture, so "1,5" gives 1.5 on a German system but 15 on an
			// English one; text that cannot be parsed gives 0.
			decimal.TryParse(value, styles, System.Globalization.CultureInfo.CurrentCulture, out ret);
			return ret;
		}

		/// <summary>
		/// Gets integer value from string
		/// </summary>
		/// <param name="value">String to convert</param>
		/// <returns>Integer value</returns>
		/// <remarks>
		/// Historically created
		/// </remarks>
		public static int ToInt(string value){
		
			int ret = 0;
			System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Integer;
			// Unreadable or out-of-range text gives 0, which cannot be told apart from a real
			// zero.
			int.TryParse(value, styles, System.Globalization.CultureInfo.CurrentCulture, out ret);
			return ret;
		}
		#endregion
	}
	
}
