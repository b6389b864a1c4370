using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.DataExchange.Xdt.TurboMed;
using Dorrezo.Evlerio.Services.Legacy.Contract.DataExchange;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Common.Collections;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo;
using TMPath = Dorrezo.Evlerio.DataExchange.Xdt.TurboMed.TMPath;

namespace Dorrezo.Evlerio.Module.Patient.DataExchange.TurboMed
{
	/// <summary>
	/// Observer for TurboMed BDT exchange files. The parser calls Notify once per record, and each
	/// handled record is sent to the data exchange service.
	/// </summary>
	public class PhrObserverTM : AbstractFormatter, IProgressInfoProvider
	{
		private static readonly char[] _TrimChars = { '\r', '\n' };
		private static readonly char[] _TmLineDelimiterChars = { '^' };

		private static readonly string _TrimString = new string( _TrimChars );
		private static readonly string _TmLineDelimiter = new string( _TmLineDelimiterChars );
		/// <summary>
		/// Static, so every constructor call overwrites it for all instances. Attached file paths
		/// are resolved against it.
		/// </summary>
		private static string _TmBaseDir = string.Empty;

		public long CostCenterId
		{
			get { return _CostCenterId; }
			set { _CostCenterId = value; }
		}

		public long CareProviderId
		{
			get { return _CareProviderId; }
			set { _CareProviderId = value; }
		}

		public bool ReadAll
		{
			get { return _ReadAll; }
			set { _ReadAll = value; }
		}

		public bool ReadPatientRoot
		{
			get { return _ReadPatientRoot; }
			set { _ReadPatientRoot = value; }
		}

		public IWin32Window WinContext
		{
			get { return _WinContext; }
			set
			{
				if ( value == null )
					throw new ArgumentNullException( "WinContext" );
				_WinContext = value;
			}
		}	
	
		private long _CareProviderId;
		private long _CostCenterId;
		/// <summary>
		/// Both flags default to true. With ReadAll false, treatment and diagnosis records are
		/// skipped and only patient master data is read.
		/// </summary>
		private bool _ReadAll = true;
		private bool _ReadPatientRoot = true;
		private IWin32Window _WinContext;

		/// <summary>
		/// Maps the patient id found in the file to the id assigned here. Later treatment packages
		/// are resolved through this map, so a patient record has to arrive before its treatments.
		/// </summary>
		private Dictionary<long, long> _OldNewPatientIdMap =
			new Dictionary<long, long>();

		public PhrObserverTM( IWin32Window winContext )
			: this()
		{
			if ( winContext == null )
				throw new ArgumentNullException( "wincontext" );
			_WinContext = winContext;
			_TmBaseDir = TMPath.TMBaseDir;
        }

		/// <summary>
		/// CTOR
		/// </summary>
		public PhrObserverTM( bool readAll, IWin32Window winContext )
			: this()
		{
			if ( winContext == null )
				throw new ArgumentNullException( "wincontext" );
			_WinContext = winContext;
			_ReadAll = readAll;
			_TmBaseDir = TMPath.TMBaseDir;
        }

		private PhrObserverTM()
		{
		}

		public override void VerifyReadState()
		{
			// All conntrol calls are just for clarity. The data content has to be checked in every object!
			if ( !CorrectFileState )
				throw new Exception( Patient.DataExchange.TurboMed.SR.WrongBdtFile );
		} 

		/// <summary>
		/// The notify function is called for every Object that is returned by 
		/// the bdt parser.
		/// </summary>
		public override void Notify()
		{
			var data = Data;

			// The first record must be a data carrier or data packet header. Any other name throws
			// before anything is imported.
			if (!CorrectFileState && !"Datentraegerheader".Equals(data.Name, StringComparison.InvariantCultureIgnoreCase) &&
				!"Datenpaketheader".Equals(data.Name, StringComparison.InvariantCultureIgnoreCase))
				throw new Exception(Patient.DataExchange.TurboMed.SR.WrongBdtFile);

			if (!CorrectFileState) CorrectFileState = true;

			if (_ReadAll && "Behandlung".Equals(data.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				Build0101(data);
			}
			else if (_ReadPatientRoot && "PatientenStamm".Equals(data.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				BuildPatientRoot(data);
			}
			else if ( _ReadAll && "BehandlungsDaten".Equals( data.Name, StringComparison.InvariantCultureIgnoreCase ) )
			{
				BuildTreatmentData( data );
			}
		}

		/// <summary>
		/// Patient 0101 Satz wird ausgewertet und an den Server übergeben.
		/// Daraus werden die Diagnosen erzeugt.
		/// </summary>
		/// <param name="data"></param>
		private void Build0101(StructuredDataCollection data)
		{
			using (IDataExchangeService dataExchangeService = ServiceManager.GetService<IDataExchangeService>())
				dataExchangeService.InsertDiagnosesDataFromBdt(data, _CareProviderId, _CostCenterId);
		}

		/// <summary>
		/// read patient data from MedFlex file
		/// </summary>
		/// <param name="data"> the patient datastructure </param>
		private void BuildPatientRoot(StructuredDataCollection data)
		{
			DictionaryWrapper<long, string> missingFileData;
			long[] idPair;

			using (IDataExchangeService service = ServiceManager.GetService<IDataExchangeService>())
			{
				Dorrezo.Evlerio.Beo.PatientManagement.Patient patient;
				// Returns false when the patient could not be matched for certain. The user then
				// picks a patient.
				bool isGlobalPatient = service.GetPatientFromBdt( data, new DictionaryWrapper<long, long>( _OldNewPatientIdMap ), out missingFileData, out patient, out idPair );

				if( !isGlobalPatient )
				{
					Dorrezo.Evlerio.Beo.PatientManagement.Patient chosenPatient = ChooseIdPatient( patient );
					// Cancelling or picking a new patient skips the whole record. No id pair is
					// stored, so the file's treatments for this patient cannot be mapped.
					if( chosenPatient == null || chosenPatient.IsNew )
						return;

					service.InsertPatientDataFromBdt( data, chosenPatient.PatientID, out missingFileData, out idPair );
				}

				CurrentPatient = patient;

				//save id pair for later
				if( idPair != null && idPair.Length == 2 && !_OldNewPatientIdMap.ContainsKey( idPair[ 0 ] ) )
					_OldNewPatientIdMap.Add( idPair[ 0 ], Convert.ToInt64( idPair[ 1 ], CultureInfo.InvariantCulture ) );

				//get and save missing file informations
				if( missingFileData.Dictionary.Count > 0 )
					HandleMissingFileInformations( missingFileData.Dictionary );
			}
		}

		/// <summary>
		/// reads treatment data from a xml file
		/// </summary>
		/// <param name="data"> the xml treatment data </param>
		private void BuildTreatmentData( StructuredDataCollection data )
		{
			Dictionary<long, string> missingFileData;

			using( IDataExchangeService service = ServiceManager.GetService<IDataExchangeService>() )
			{
				missingFileData = service.InsertTreatmentPackage( data, new DictionaryWrapper<long, long>( _OldNewPatientIdMap ), _CostCenterId ).Dictionary;

				if( missingFileData.Count > 0 )
					HandleMissingFileInformations( missingFileData );
			}
		}

		/// <summary>
		/// store missing file data
		/// </summary>
		/// <param name="missingFileData"> the data to store </param>
		private void HandleMissingFileInformations( Dictionary<long, string> missingFileData )
		{
			using( IPhrService service = ServiceManager.GetService<IPhrService>() )
			{
				foreach( KeyValuePair<long, string> fileData in missingFileData )
				{
					try
					{
						EntryFile file = service.GetEntryFileById( fileData.Key );
						if( file != null )
						{
							// The file stores paths under a TurboMed placeholder prefix, with or
							// without a colon. The prefix is replaced by the local base directory.
							string filePath = fileData.Value.Replace( "$\\TurboMed", _TmBaseDir ).Replace( "$:\\TurboMed", _TmBaseDir );
							// Paths that resolve outside the base directory are never read, and
							// that entry is not saved.
							if( !IsInsideTmBaseDir( filePath ) )
								continue;
							file.File = System.IO.File.ReadAllBytes( filePath );
							service.SaveEntryFile( file );
						}
					}
					catch( Exception )
					{
						//
						// This is to be ignored because this there was a mismatch between
						// PHR and MedFlex. Later a fix was created in MedFlex which now
						// automatically corrects the PHR tables to be accurate.
						//
					}
				}
			}
		}

		/// <summary>
		/// checks whether the given path resolves to a location below the TurboMed base directory
		/// </summary>
		private static bool IsInsideTmBaseDir( string path )
		{
			// An empty base directory falls back to the current working directory.
			string baseDir = System.IO.Path.GetFullPath( string.IsNullOrEmpty( _TmBaseDir ) ? "." : _TmBaseDir );
			// Without the trailing separator, a base of C:\TM would also accept C:\TM2\a.pdf. With
			// it, only C:\TM\... matches.
			if( !baseDir.EndsWith( System.IO.Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal ) )
				baseDir += System.IO.Path.DirectorySeparatorChar;
			string fullPath = System.IO.Path.GetFullPath( path );
			// Case-insensitive, as Windows paths are.
			return fullPath.StartsWith( baseDir, StringComparison.OrdinalIgnoreCase );
		}

		Dorrezo.Evlerio.Beo.PatientManagement.Patient IProgressInfoProvider.CurrentPatient
		{
			get
			{
				return CurrentPatient;
			}
		}
	}
}
