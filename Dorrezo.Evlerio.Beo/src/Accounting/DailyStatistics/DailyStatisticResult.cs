using System;
using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.Accounting.DailyStatistics
{
	/// <summary>
	/// The DailyStatisticResult class represents 
	/// a doctor visit and its attached entries.
	/// </summary>
	public class DailyStatisticResult
	{
		#region Fields

        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;
        /// <summary>
        /// A dictionary which holds a list of <see cref="ErrorMessage"/>s 
        /// for each <see cref="AbstractPatientRecordEntryDetail"/>.
        /// </summary>
        private Dorrezo.Common.Collections.DictionaryWrapper<Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail, List<Dorrezo.Common.DataContainer.ErrorMessage>> _DetailWrapper;
        /// <summary>
        /// Diagnoses and operation keys. 
        /// For serialization an array is used instead of 
        /// a dictionary.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail[] _Details;
        private Dorrezo.Evlerio.Beo.ScheinManagement.Schein _Schein;
        private Dorrezo.Evlerio.Beo.PatientManagement.KVK _KvkOfSchein;
        private Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail[] _DetailsOfSchein;
        private bool _NewPatient;
        private bool _NewSchein;
        private bool? _RuleErrors;
        /// <summary>
        /// Missing data of doctor visits.
        /// </summary>
        private List<Dorrezo.Common.DataContainer.ErrorMessage> _ErrorDescriptions = null;
        /// <summary>
        /// The start date used for the selection query the 
        /// daily statistic result was created from.
        /// </summary>
        private DateTime _StartDate;
        /// <summary>
        /// The end date used for the selection query the 
        /// daily statistic result was created from.
        /// </summary>
        private DateTime _EndDate;
        /// <summary>
        /// True if the result was generated with an ascending 
        /// sort order (from the oldest entry to the newest).
        /// </summary>
        private bool _AscendingSortOrder;
		#endregion

		#region Constructor

        /// <summary>
        /// Constructor for serialization purpose only.
        /// </summary>
        public DailyStatisticResult()
        {
        }

		/// <summary>
		/// Constructor.
        /// <br />
        /// Both <paramref name="patient"/> and <paramref name="schein"/>
        /// must be not null.
		/// </summary>
		/// <param name="patient">The Patient whose data will be part of the result.</param>
		/// <param name="newPatient">Indicates wether the Patient already existed when executing the statistic's query.</param>
		/// <param name="errorDescriptions">Erroneous attributes of the doctor visit.</param>
		/// <param name="details">PatientRecord entries and attached error messages.</param>
		/// <param name="schein">The Schein whose data will be part of the result.</param>
		/// <param name="newSchein">Indicates wether the Schein already existed when executing the statistic's query.</param>
        /// <param name="kvk">The KVK.</param>
		/// <param name="detailsOfSchein">Entries of the Schein.</param>
        /// <param name="startDate">The start date used for the selection query the daily statistic result was created from.</param>
        /// <param name="endDate">The end date used for the selection query the daily statistic result was created from.</param>
        /// <param name="ascendingSortOrder">True if the result was generated with an ascending sort order (from the oldest entry to the newest)</param>
		public DailyStatisticResult( Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, bool newPatient,
									 List<Dorrezo.Common.DataContainer.ErrorMessage> errorDescriptions,
									 Dictionary<Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail, List<Dorrezo.Common.DataContainer.ErrorMessage>> details,
									 Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein, bool newSchein,
                                     Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk,
                                     Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail[] detailsOfSchein,
                                     DateTime startDate, DateTime endDate, bool ascendingSortOrder )
		{
            // Stored as given, without the null-to-empty rule of the ErrorDescription setter. A
            // null list here makes the later Count checks throw, so callers must pass a list, even
            // an empty one.
            _ErrorDescriptions = errorDescriptions;
			if( patient == null ) throw new ArgumentNullException( "patient" );
			_Patient = patient;
			_NewPatient = newPatient;
            // Goes through the DetailWrapper setter rather than the field so that _Details is
            // filled from the dictionary keys as well. The counts and long texts read _Details,
            // and they would hit a null array otherwise.
            DetailWrapper = new Dorrezo.Common.Collections.DictionaryWrapper<Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail, List<Dorrezo.Common.DataContainer.ErrorMessage>>( details );
			if( schein == null ) throw new ArgumentNullException( "schein" );
			_Schein = schein;
			_NewSchein = newSchein;
			_KvkOfSchein = kvk;
            _DetailsOfSchein = detailsOfSchein;
            _StartDate = startDate;
            _EndDate = endDate;
            _AscendingSortOrder = ascendingSortOrder;
		}

		#endregion

		#region Properties

		public Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient
		{
			get { return _Patient; }
			set
			{
				if( value == null ) throw new ArgumentNullException( "patient" );
				_Patient = value;
			}
		}
        /// <summary>
        /// Holds a dictionary which holds a list of <see cref="ErrorMessage"/>s 
        /// for each <see cref="AbstractPatientRecordEntryDetail"/>.
        /// <br />
        /// This Getter is for serialization purpose only and does not return all
        /// of the keys of the underlaying wrapper.
        /// </summary>
        public Dorrezo.Common.Collections.DictionaryWrapper<Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail, List<Dorrezo.Common.DataContainer.ErrorMessage>> DetailWrapper
        {
            get 
            {
                return _DetailWrapper;
            }
            set
            {
                // Each set copies the wrapper's keys into _Details, so Details and DetailWrapper
                // keys match right after any set. Setting Details alone later breaks that match. A
                // null value throws here, before _DetailWrapper is changed, so the constructor and
                // Update throw when no details map is given.
                _Details = new Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail[value.Dictionary.Keys.Count];
                value.Dictionary.Keys.CopyTo(_Details, 0);   
                _DetailWrapper = value;
            }
        }
        /// <summary>
        /// Gets the underlaying dictionary of the DetailWrapper.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail, List<Dorrezo.Common.DataContainer.ErrorMessage>> DetailErrorMap
        {
            get
            {
                return _DetailWrapper.Dictionary;
            }
        }
		/// <summary>
		/// List of missing scheind data.
		/// </summary>
		public List<Dorrezo.Common.DataContainer.ErrorMessage> ErrorDescription
		{
			get { return _ErrorDescriptions; }
			set
			{
				if( value == null )
					_ErrorDescriptions = new List<Dorrezo.Common.DataContainer.ErrorMessage>();
				else
					_ErrorDescriptions = value;
			}
		}
        /// <summary>
        /// Array of <see cref="AbstractPatientRecordEntryDetail"/>s
        /// that are part of the result.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail[] Details
        {
            get
            {
                return _Details;
            }
            set
            {
                _Details = value;
            }
        }
        /// <summary>
        /// The Schein.
        /// </summary>
        public Dorrezo.Evlerio.Beo.ScheinManagement.Schein Schein
        {
            get
            {
                return _Schein;
            }
            set
            {
                _Schein = value;
            }
        }
        /// <summary>
        /// The KVK that is associated with the schein.
        /// </summary>
        public Dorrezo.Evlerio.Beo.PatientManagement.KVK KvkOfSchein
        {
            get
            {
                return _KvkOfSchein;
            }
            set
            {
                _KvkOfSchein = value;
            }
        }
        /// <summary>
        /// Array of <see cref="AbstractPatientRecordEntryDetail"/>s
        /// that are attached to the schein. This array is also used when
        /// serializing the daily statistic result.
        /// </summary>
        public Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail[] DetailsOfSchein
        {
            get
            {
                return _DetailsOfSchein;
            }
            set
            {
                _DetailsOfSchein = value;
            }
        }
        /// <summary>
        /// The start date used for the selection query the 
        /// daily statistic result was created from.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                _StartDate = value;
            }
        }
        /// <summary>
        /// The end date used for the selection query the 
        /// daily statistic result was created from.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                _EndDate = value;
            }
        }
        /// <summary>
        /// True if the result was generated with an ascending 
        /// sort order (from the oldest entry to the newest).
        /// </summary>
        public bool AscendingSortOrder
        {
            get
            {
                return _AscendingSortOrder;
            }
            set
            {
                _AscendingSortOrder = value;
            }
        }
        /// <summary>
        /// Indicates wether the <see cref="Patient"/> already existed
        /// when executing the statistic's query.
        /// </summary>
		public bool NewPatient
		{
			get
			{
				return _NewPatient;
			}
			set
			{
				_NewPatient = value;
			}
		}
        /// <summary>
        /// Indicates wether the <see cref="Schein"/> already existed
        /// when executing the statistic's query.
        /// </summary>
        public bool NewSchein
		{
			get
			{
				return _NewSchein;
			}
			set
			{
				_NewSchein = value;
			}
		}
        /// <summary>
        /// Name of the sick fund.
        /// </summary>
        public string ContractName { get; set; }
        /// <summary>
        /// True, if there are diagnoses with replaced icds in the 
        /// doctor visit.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool RuleErrors
        {
            get
            {
                // The value is worked out once and then cached. Later changes to DetailErrorMap
                // are not seen until RuleErrors is set again, and Update copies the cached state
                // from the other result.
                if ( _RuleErrors.HasValue == false )
                {
                    _RuleErrors = false;
                    foreach ( AbstractPatientRecordEntryDetail d in DetailErrorMap.Keys )
                    {
                        // Only Leistung entries count here, and any message counts, whatever its
                        // severity. So one warning on a Leistung is enough to make this true.
                        if ( d.SystemEntryType == Phr.SystemEntryType.Leistung && DetailErrorMap[d].Count > 0 ) _RuleErrors = true;
                    }
                }
                return _RuleErrors.Value;
            }
            set
            {
                _RuleErrors = value;
            }
        }
		#endregion

		#region Methods

		/// <summary>
        /// Synchronizes the primitve fields of two DailyStatisticResults.
		/// </summary>
        public void Update( DailyStatisticResult result )
		{
            // Primitive Fields
            _ErrorDescriptions = result._ErrorDescriptions;
            _Patient = result._Patient;
            _NewPatient = result._NewPatient;
            // Goes through the property setter so that _Details is rebuilt from the other result's
            // keys. StartDate, EndDate, AscendingSortOrder, NewSchein and ContractName are not
            // copied, so they keep this instance's values.
            DetailWrapper = result.DetailWrapper;
            _Schein = result._Schein;
            // Copying the cached flag, even when it is still null, keeps RuleErrors in step with
            // the detail map just taken over.
            _RuleErrors = result._RuleErrors;
            _KvkOfSchein = result._KvkOfSchein;
            _DetailsOfSchein = result._DetailsOfSchein;
		}

		/// <summary>
		/// Returns a string that represents the scheind data's coverage of all required information.
		/// </summary>
        /// <returns>String that represents the scheind data's coverage.</returns>
		public string GetScheinErrorDisplayString()
		{
			StringBuilder error = new StringBuilder();

			// Private, IGeL and BG Scheine are never checked for missing data, so the result for
			// them is always an empty string.
			if( ( this.Schein is Dorrezo.Evlerio.Beo.ScheinManagement.PrivatSchein
					|| this.Schein is Dorrezo.Evlerio.Beo.ScheinManagement.IGELSchein
					|| this.Schein is Dorrezo.Evlerio.Beo.ScheinManagement.BGSchein ) == false )
			{
				// A diagnosis error needs both the Diagnosis and the PermanentDiagnosis check to
				// fail. Either kind of diagnosis on the Schein is enough to count as covered.
				if( ( this.GetErrorOfEntryType( Phr.SystemEntryType.Diagnosis ) != null
					&& this.GetErrorOfEntryType( Phr.SystemEntryType.PermanentDiagnosis ) != null )
					|| this.GetErrorOfEntryType( Phr.SystemEntryType.Leistung ) != null
                    || this._ErrorDescriptions.Count > 0 )
				{
					Boolean and = false;

					if( this.Schein is Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein )
					{
                        error.Append( SR.HaErrorStatusPrefix );
					}
					else
					{
                        error.Append( SR.ErrorStatusPrefix );
					}

                    if( this.GetErrorOfEntryType( Phr.SystemEntryType.Diagnosis ) != null
                        && this.GetErrorOfEntryType( Phr.SystemEntryType.PermanentDiagnosis ) != null )
					{
                        error.Append( SR.DiaFail );
						and = true;
					}
					if( this.GetErrorOfEntryType( Phr.SystemEntryType.Leistung ) != null )
					{
						if( and )
                            error.Append( SR.ErrorStatusDelimiterAnd );
                        error.Append( SR.LeiFail );
						and = true;
					}
					// The "missing" word follows only the entry parts. Schein data errors are
					// joined after it with a comma, for example "Dia and Lei missing, Schein
					// data".
					if( and )
                        error.Append( SR.Missing );

                    if( this._ErrorDescriptions.Count > 0 )
					{
						if( and )
                            error.Append( SR.ErrorStatusDelimiterKomma );
                        error.Append( SR.ErrorStatusMissingScheinData );
					}
                    error.Append( SR.ErrorStatusEnd );
				}
			}
			return error.ToString();
		}
		/// <summary>
        /// Returns a string that represents the entry type's coverage of all required information.
		/// </summary>
		/// <param name="set">Entry type.</param>
        /// <returns>String that represents the entry type's coverage.</returns>
		public string GetErrorOfEntryType( Dorrezo.Evlerio.Beo.Phr.SystemEntryType set )
        {
            // IV Scheine never report missing entries, so every caller treats them as complete for
            // diagnoses and Leistungen.
            if ( this.Schein is Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein )
                return null;

			// With no entries on the Schein at all, Diagnosis, PermanentDiagnosis and Leistung
			// each report an error, and all other types report null.
			if( this.DetailsOfSchein.Length == 0 )
			{
				switch( set )
				{
					case Phr.SystemEntryType.Diagnosis:
                    case Phr.SystemEntryType.PermanentDiagnosis:
                        return SR.DiagnosesErrorShort;
					case Phr.SystemEntryType.Leistung:
                        return SR.LeistungErrorShort;
					default:
						return null;
				}
			}

			bool existsDetails = false;
			foreach( AbstractPatientRecordEntryDetail truth in this.DetailsOfSchein )
			{
				if( truth.SystemEntryType == set )
				{
					existsDetails = true;
					break;
				}
			}

			// For types other than diagnoses, one matching Schein entry is enough. Diagnoses go on
			// to the error-severity check below even when they exist.
			if( existsDetails && set != Phr.SystemEntryType.Diagnosis && set != Phr.SystemEntryType.PermanentDiagnosis )
			{
				return null;
			}

			if( set == Phr.SystemEntryType.Diagnosis
                || set == Phr.SystemEntryType.PermanentDiagnosis )
			{
				if( set == Phr.SystemEntryType.Diagnosis )
				{
					// Only ScheinDiagnosis keys are checked for Diagnosis, and only messages of
					// Error severity count. Warnings are ignored here, unlike in RuleErrors.
					foreach( AbstractPatientRecordEntryDetail ss in this.DetailWrapper.Dictionary.Keys )
					{
						if( ss is Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis )
						{
							foreach( Dorrezo.Common.DataContainer.ErrorMessage message in this.DetailWrapper.Dictionary[ss] )
							{
								if( message.Serverity == Dorrezo.Common.DataContainer.ErrorSeverity.Error )
								{
                                    return SR.DiagnosesErrorShort;
								}
							}
						}
					}
				}
				else
				{
					foreach( AbstractPatientRecordEntryDetail ss in this.DetailWrapper.Dictionary.Keys )
					{
						if( ss is Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis )
						{
							foreach( Dorrezo.Common.DataContainer.ErrorMessage message in this.DetailWrapper.Dictionary[ss] )
							{
								if( message.Serverity == Dorrezo.Common.DataContainer.ErrorSeverity.Error )
								{
                                    return SR.DiagnosesErrorShort;
								}
							}
						}
					}
				}
			}

			// Reached with no Error-severity message found. Existing entries then count as
			// covered, and absent ones as missing.
			if( existsDetails == true )
			{
				return null;
			}
			else
			{
				switch( set )
				{
					case Phr.SystemEntryType.Leistung:
                        return SR.LeistungErrorShort;
					case Phr.SystemEntryType.Diagnosis:
						case Phr.SystemEntryType.PermanentDiagnosis:
                            return SR.DiagnosesErrorShort;
                    default:
                        return null;
				}
			}
		}
		/// <summary>
		/// Gibt eine lesbare Fehlerbeschreibung zurück.
		/// </summary>
		public string BuildErrorListShort()
		{
			StringBuilder errorStatus = new StringBuilder( string.Empty );

			if( ( this.Schein is Dorrezo.Evlerio.Beo.ScheinManagement.PrivatSchein == false )
					&& ( this.Schein is Dorrezo.Evlerio.Beo.ScheinManagement.IGELSchein == false ) 
					&&( this.Schein is Dorrezo.Evlerio.Beo.ScheinManagement.BGSchein == false ))
			{
				string[] summary = new string[ 5 ];
				// When the KVK is not approved, one entry in _ErrorDescriptions is allowed before
				// the Schein error shows. With an approved KVK, any entry shows it. So 1 entry
				// with an unapproved KVK shows only the insurance error.
				summary[0] = ( this.KvkOfSchein.IsApproved == false ) && this._ErrorDescriptions.Count > 1
                                        || ( this.KvkOfSchein.IsApproved == true ) && this._ErrorDescriptions.Count > 0
                                            ? SR.ScheinErrorShort
							: null;
                summary[1] = this.KvkOfSchein.IsApproved ? null : SR.InsuranceErrorShort;
                summary[2] = this.RuleErrors ? SR.RuleErrorShort : null;
                summary[3] = this.GetErrorOfEntryType( Phr.SystemEntryType.Diagnosis ) != null
                    && this.GetErrorOfEntryType( Phr.SystemEntryType.PermanentDiagnosis ) != null
                    ? SR.DiagnosesErrorShort
                    : null;
				summary[4] = this.GetErrorOfEntryType(Phr.SystemEntryType.Leistung);

				for ( int i = 0; i < summary.Length; ++i )
				{
					// A delimiter goes only between parts that are present. Null slots add
					// nothing, because StringBuilder.Append of a null string appends nothing.
					if ( i > 0 && summary[i] != null && errorStatus.Length > 0 )
					{
                        errorStatus.Append( SR.StatusDelimiter );
					}
					errorStatus.Append( summary[i] );
				}
			}
			return errorStatus.ToString();
		}
        
        /// <summary>
        /// Builds the long error text for the detail view as three blocks in a fixed order: Schein
        /// errors, then diagnoses, then Leistungen. Each block ends with a blank-line break.
        /// </summary>
        public string GetDetailErrorList()
        {
            StringBuilder error = new StringBuilder();

            error.Append( GetScheinErrorDisplayLong() ).Append( Environment.NewLine );

            error.Append( GetErrorsForType( Phr.SystemEntryType.Diagnosis ) ).Append( Environment.NewLine );

            error.Append( GetErrorsForType( Phr.SystemEntryType.Leistung ) ).Append( Environment.NewLine );

            return error.ToString();
        }

		/// <summary>
		/// Returns a string that represents the found patterns for all entry types according 
        /// to the DailyStatistic's sorting order.
		/// </summary>
		public string GetStatusDescription()
		{
			StringBuilder status = new StringBuilder();

			// leiStatus and ddStatus are only used to test for emptiness. GetStatus is called
			// again to append, and it gives the same text.
			string leiStatus = this.GetStatus( Phr.SystemEntryType.Leistung );
			string ddStatus  = this.GetStatus( Phr.SystemEntryType.PermanentDiagnosis );

            status.Append( this.GetStatus( Phr.SystemEntryType.Diagnosis ) );
			if( leiStatus.Length > 0 )
			{
				if( status.Length > 0 ) status.Append( SR.StatusDelimiter );
                status.Append( this.GetStatus( Phr.SystemEntryType.Leistung ) );
			}
			if( ddStatus.Length > 0 )
			{
				if( status.Length > 0 ) status.Append( SR.StatusDelimiter );
                status.Append( this.GetStatus( Phr.SystemEntryType.PermanentDiagnosis ) );
			}
			if( _NewPatient )
			{
				if( status.Length > 0 ) status.Append( SR.StatusDelimiter );
                status.Append( SR.NewPatient );
			}
			if( _NewSchein )
			{
				if( status.Length > 0 ) status.Append( SR.StatusDelimiter );
                status.Append( SR.NewSchein );
			}
			return status.ToString();
		}
        /// <summary>
        /// Returns the number of missing items in braquets if there are 
        /// any missing items in this instance.
        /// </summary>
        public string GetAttentionString()
        {
            int count = 0;
            if (this._Schein is ScheinManagement.PrivatSchein == false
                        && this._Schein is ScheinManagement.IGELSchein == false
                        && this._Schein is ScheinManagement.BGSchein == false)
            {
                // Each Schein data error counts on its own, while entry checks and rule errors add
                // at most 1 each. For example, 2 data errors plus missing Leistungen gives "(3)".
                if ( this._ErrorDescriptions.Count > 0 ) count += _ErrorDescriptions.Count;
                if ( this.GetErrorOfEntryType( Phr.SystemEntryType.Leistung ) != null ) count++;
                if ( this.GetErrorOfEntryType( Phr.SystemEntryType.Diagnosis ) != null
                    && this.GetErrorOfEntryType( Phr.SystemEntryType.PermanentDiagnosis ) != null ) count++;
                if ( RuleErrors ) count++;
            }
            return count > 0 ? string.Format( "({0})", count ) : string.Empty;
        }
        /// <summary>
        /// Returns a display-compatible representation of the Schein's
        /// type and its subtype.
        /// </summary>
        /// <returns>String.</returns>
        public string GetScheinTypeAndSubTypeDisplayString()
        {
            switch ( this._Schein.ScheinType )
            {
                case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.AmbulanteBehandlung:
                    // Ambulatory and IV Scheine show no subtype. All other types are formatted
                    // together with their FK4239 subtype.
                    return Common.ContainerTools.GetDisplayText( this._Schein.ScheinType );
                case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.IvSchein:
                    return SR.IvSchein;
                default:
                    return string.Format( SR.ScheinTypeFormatString,
                        Common.ContainerTools.GetDisplayText( this._Schein.ScheinType ),
                        Common.ContainerTools.GetDisplayText( this._Schein.FK4239 ) );
            }
        }
        /// <summary>
        /// Returns a string that represents the found patterns for all entry types according
        /// to the DailyStatistic's sorting order plus information about the patient
        /// and the schein.
        /// </summary>
        public string GetStatusDescriptionLong()
        {
            StringBuilder status = new StringBuilder( this.GetPatientDescriptionLong() ).Append( Environment.NewLine )
                                                                                              .Append( Environment.NewLine );

            string diaStatus = this.GetStatusDescriptionLong( Phr.SystemEntryType.Diagnosis );
            string leiStatus = this.GetStatusDescriptionLong( Phr.SystemEntryType.Leistung );
            string ddStatus  = this.GetStatusDescriptionLong( Phr.SystemEntryType.PermanentDiagnosis );
            // An empty section gets a "none" line, so every heading always has content below it.
            if ( diaStatus.Length == 0 ) diaStatus = SR.Tab + SR.NoDia + Environment.NewLine;
            if ( ddStatus.Length == 0 ) ddStatus = SR.Tab + SR.NoDD + Environment.NewLine;
            if ( leiStatus.Length == 0 ) leiStatus = SR.Tab + SR.NoLei + Environment.NewLine;

            if ( this._NewPatient ) status.Append( SR.NewPatientLong ).Append( Environment.NewLine )
                                                                              .Append( Environment.NewLine );
            if ( this._NewSchein ) status.Append( SR.NewScheinLong ).Append( Environment.NewLine )
                                                                                     .Append( Environment.NewLine );

            status.Append( SR.Diagnoses ).Append( Environment.NewLine )
                                                        .Append( diaStatus ).Append( Environment.NewLine );

            status.Append( SR.PermanentDiagnoses ).Append( Environment.NewLine )
                                                     .Append( ddStatus ).Append( Environment.NewLine );
            
            status.Append( SR.Leistungen ).Append( Environment.NewLine )
                                                       .Append( leiStatus );
            return status.ToString();
        }
        /// <summary>
        /// Returns a string that represents the found patterns for a certain entry type according
        /// to the DailyStatistic's sorting order.
        /// </summary>
        public string GetStatusDescriptionLong( Phr.SystemEntryType entryType )
        {
            StringBuilder status = new StringBuilder();

            if ( entryType == Phr.SystemEntryType.Leistung || entryType == Phr.SystemEntryType.Diagnosis )
            {
                // Diagnosis and Leistung come from the result's own entries. Permanent diagnoses
                // come from the Schein's entries filtered to the date range, so both sections must
                // use the same filter as GetStatus.
                foreach ( AbstractPatientRecordEntryDetail d in this._Details )
                    if ( d.SystemEntryType == entryType )
                        status.Append( SR.Tab ).Append( d.ToPatientRecordString() ).Append( Environment.NewLine );
            }
            else if ( entryType == Phr.SystemEntryType.PermanentDiagnosis )
            {
                foreach ( AbstractPatientRecordEntryDetail e in this._DetailsOfSchein )
                {
                    if ( e is Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis
                        && ( (Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis) e ).Date.Date >= this._StartDate.Date
                        && ((Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis)e).Date.Date <= this._EndDate.Date )
                    {
                        status.Append( SR.Tab).Append( e.ToPatientRecordString() ).Append( Environment.NewLine );
                    }
                }
            }
            return status.ToString();
        }
        /// <summary>
        /// Returns a string that represents some information about the patient.
        /// </summary>
        public string GetPatientDescriptionLong()
        {
            return new StringBuilder( SR.Patient ).Append( Environment.NewLine )
                                                  .Append( SR.Tab )
                                                  .Append( string.Format( SR.PatientDataFormatString,
                                                      this._Patient.Name,
                                                      this._Patient.FirstName,
                                                      this._Patient.BirthDate,
                                                      this._Patient.PatientID ) ).ToString();
        }
        /// <summary>
        /// Returns a localized string. If there is at least one error message
        /// for the entries of the passed type the string will always start
        /// with "Fehler". Otherwise it will indicate that there are no entries
        /// or no errors of the passed type.
        /// </summary>
        /// <param name="systemEntryType">SystemEntryType.</param>
        /// <returns>String.</returns>
        public string GetErrorsForType( Phr.SystemEntryType systemEntryType )
        {
            // Only Diagnosis and Leistung have a "no entries" text. Other types with no entries
            // fall through and return an empty string below.
            bool missingEntries = true;
            foreach ( AbstractPatientRecordEntryDetail d in this._Details )
                if ( d.SystemEntryType == systemEntryType )
                {
                    missingEntries = false;
                    break;
                }
            if ( missingEntries )
            {
                switch ( systemEntryType )
                {
                    case Phr.SystemEntryType.Diagnosis:
                        return SR.NoDiaError + Environment.NewLine;
                    case Phr.SystemEntryType.Leistung:
                        return SR.NoLeiError + Environment.NewLine;
                }
            }

            StringBuilder errors = new StringBuilder();
            // Only Error-severity messages are listed. A type with entries but no errors returns
            // just its heading line.
            foreach (AbstractPatientRecordEntryDetail d in this.DetailErrorMap.Keys)
                if ( d.SystemEntryType == systemEntryType )
                    foreach ( Dorrezo.Common.DataContainer.ErrorMessage message in DetailErrorMap[d] )
                        if ( message.Serverity == Dorrezo.Common.DataContainer.ErrorSeverity.Error )
                            errors.Append( SR.Tab ).Append( d.ToPatientRecordString() ).Append( " " ).Append( message.Message ).Append( Environment.NewLine );
            switch( systemEntryType )
            {
                case Phr.SystemEntryType.Diagnosis:
                    return SR.Diagnoses + Environment.NewLine + errors.ToString();
                case Phr.SystemEntryType.Leistung:
                    return SR.Leistungen + Environment.NewLine + errors.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns true when any message of any severity is attached to an entry of the type. It
        /// also returns true when no entry of that type exists, because a missing type counts as an
        /// error.
        /// </summary>
        public bool HasErrorsForType( Phr.SystemEntryType systemEntryType )
        {
            foreach ( AbstractPatientRecordEntryDetail d in this.DetailErrorMap.Keys )
                if ( d.SystemEntryType == systemEntryType && DetailErrorMap[d].Count > 0 )
                    return true;
            foreach ( AbstractPatientRecordEntryDetail d in this._Details )
                if ( d.SystemEntryType == systemEntryType )
                    return false;
            return true;
        }
        /// <summary>
        /// Returns a string that represents patient related information
        /// to be used in tooltips.
        /// </summary>
        /// <returns>String.</returns>
        public string GetPatientDescription()
        {
            StringBuilder description = new StringBuilder();

            // BirthDate is taken as a string of at least 4 characters, day and month first and the
            // year last. A shorter value throws. For example, "01021980" gives "01.02.80".
            description.Append
                ( string.Format( "{0}, {1} *{2}",
                                    this._Patient.Name,
                                    this._Patient.FirstName,
                                    string.Format( "{0}.{1}.{2}",
                                        this._Patient.BirthDate.Substring( 0, 2 ),
                                        this._Patient.BirthDate.Substring( 2, 2 ),
                                        this._Patient.BirthDate.Substring( this._Patient.BirthDate.Length - 2, 2 ) ) ) );

            if (this.Schein is Dorrezo.Evlerio.Beo.ScheinManagement.PrivatSchein == false
                        && this.Schein is Dorrezo.Evlerio.Beo.ScheinManagement.IGELSchein == false
                        && this.Schein is Dorrezo.Evlerio.Beo.ScheinManagement.BGSchein == false)
            {
                if ( this.ErrorDescription.Count > 0 )
                {
                    foreach ( Dorrezo.Common.DataContainer.ErrorMessage err in this.ErrorDescription )
                    {
                        description.Append( Environment.NewLine ).Append( err.Message );
                    }
                }
                // Same both-must-fail rule for diagnoses as in the short texts, so the tooltip
                // agrees with the count and the status.
                if ( !String.IsNullOrEmpty(this.GetErrorOfEntryType( Phr.SystemEntryType.Diagnosis ) )
                     && !String.IsNullOrEmpty( this.GetErrorOfEntryType( Phr.SystemEntryType.PermanentDiagnosis ) ) )
                {
                    description.Append( Environment.NewLine ).Append( string.Format( SR.MissingEntries, SR.DiaFail ) );
                }

                if ( !String.IsNullOrEmpty(this.GetErrorOfEntryType( Phr.SystemEntryType.Leistung ) ))
                {
                    description.Append( Environment.NewLine ).Append( string.Format( SR.MissingEntries, SR.LeiFail ) );
                }
            }
            return description.ToString();
        }

        public string GetScheinErrorString()
        {
            StringBuilder errorStatus = new StringBuilder();
            // Non-statutory Scheine always report no Schein errors, even when descriptions are
            // present, to match the other texts.
            if ( this._ErrorDescriptions.Count == 0
                || this._Schein is ScheinManagement.PrivatSchein
                || this._Schein is ScheinManagement.IGELSchein
                || this._Schein is ScheinManagement.BGSchein )
                    errorStatus.Append( SR.NoScheinErrors ).Append( Environment.NewLine );
            else
            {
                foreach ( Dorrezo.Common.DataContainer.ErrorMessage err in this._ErrorDescriptions )
                    errorStatus.Append( err.Message ).Append( Environment.NewLine );
            }
            return errorStatus.ToString();
        }

        private string GetScheinErrorDisplayLong()
        {
            StringBuilder error = new StringBuilder( SR.ScheinErrors ).Append( Environment.NewLine );

            error.Append( GetScheinErrorString() );

            return error.ToString();
        }

        /// <summary>
        /// Returns null when the KVK is approved. KvkOfSchein must not be null.
        /// </summary>
        private string GetInsuranceErrorDisplayLong()
        {
            if ( this.KvkOfSchein.IsApproved == false )
            {
                StringBuilder error = new StringBuilder( SR.InsuranceErrorLong ).Append( Environment.NewLine );
                return error.ToString();
            }
            return null;
        }
        /// <summary>
        /// Builds a summary of the type's deviations from a required pattern.
        /// </summary>
        /// <param name="entryType">Entry type.</param>
        private string GetStatus( Phr.SystemEntryType entryType )
        {
            int count = 0;
            if ( entryType == Phr.SystemEntryType.Leistung || entryType == Phr.SystemEntryType.Diagnosis )
            {
                foreach (AbstractPatientRecordEntryDetail d in _Details)
                {
                    if ( d.SystemEntryType == entryType )
                    {
                        count++;
                    }
                }
            }
            else
            {
                if ( entryType == Phr.SystemEntryType.PermanentDiagnosis )
                {
                    // Counts with the same date filter as GetStatusDescriptionLong, so the short
                    // count matches the listed lines.
                    foreach ( AbstractPatientRecordEntryDetail e in this._DetailsOfSchein )
                    {
                        if ( e is Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis
                            && ( (Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis) e ).Date.Date >= this._StartDate.Date
                            && ((Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis)e).Date.Date <= this._EndDate.Date )
                        {
                            count++;
                        }
                    }
                }
            }
            // A type with no entries adds nothing, and GetStatusDescription skips its delimiter
            // when the text is empty.
            if ( count > 0 ) return GetShortRepresentation( entryType, count );
            else return string.Empty;
        }

        /// <summary>
        /// Formats the type's short label with its count. Types without their own label fall back
        /// to the "other" label.
        /// </summary>
        private string GetShortRepresentation( Phr.SystemEntryType systemEntryType, int count )
        {
            switch( systemEntryType )
            {
                case Phr.SystemEntryType.OperationProcedureKey:
                    return string.Format( SR.StatusFormatString, SR.OpsShort, count );
                case Phr.SystemEntryType.Diagnosis:
                    return string.Format( SR.StatusFormatString, SR.DiaShort, count );
                case Phr.SystemEntryType.Leistung:
                    return string.Format( SR.StatusFormatString, SR.LeiShort, count );
                case Phr.SystemEntryType.PermanentDiagnosis:
                    return string.Format( SR.StatusFormatString, SR.DDShort, count );
                default:
                    return string.Format( SR.StatusFormatString, SR.OtherShort, count );
            }
        }

		#endregion
	}
}
