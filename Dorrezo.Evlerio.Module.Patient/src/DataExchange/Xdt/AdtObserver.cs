/*
 * Handles each record the ADT parser passes to Notify. Once a 'con0' record has marked the file as
 * valid, records named 'Behandlung', 'Ueberweisung', 'Belegbehandlung' or 'Notfall' go to
 * Build0101, which has the data exchange service resolve the patient and lets the user choose when
 * a similar patient exists. The resolved patient becomes CurrentPatient for progress reporting.
 * ImportRecord must be set before the first record, because Notify reads its line number to skip
 * records when resuming.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.DataExchange.Xdt.Adt;
using Dorrezo.Evlerio.Module.Patient.Diagnoses;
using Dorrezo.Evlerio.Services.Legacy.Contract.DataExchange;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Security;


namespace Dorrezo.Evlerio.Module.Patient.DataExchange.Xdt
{
	public class AdtObserver : AbstractFormatter, IProgressInfoProvider
	{
		private long _CareProviderId;
		private long _CostCenterId;
		private IWin32Window _WinContext;
		private DataExchangeImportRecord _ImportRecord;

		/// <summary>
		/// CTOR
		/// </summary>
		public AdtObserver(IWin32Window winContext)
		{
			if (winContext == null)
				throw new ArgumentNullException("winContext");
			_WinContext = winContext;
			// Starts unconfirmed, so Notify rejects the file until its 'con0' record arrives.
			CorrectFileState = false;
		}


		public long CareProviderId
		{
			get { return _CareProviderId; }
			set { _CareProviderId = value; }
		}

		public long CostCenterId
		{
			get { return _CostCenterId; }
			set { _CostCenterId = value; }
		}

		public override void VerifyReadState()
		{
			// All conntrol calls are just for clarity. The data content has to be checked in every object!
			if ( !CorrectFileState )
				throw new Exception( Patient.DataExchange.SR.WrongAdtFile );
		} 
      
		/// <summary>
		/// The notify function is called for every Object that is returned by 
		/// the adt parser.
		/// </summary>
		public override void Notify()
		{
			StructuredDataCollection collection = Data;

			if (!CorrectFileState &&
				("con0".Equals(collection.Name, StringComparison.InvariantCultureIgnoreCase)))
			{
				CorrectFileState = true;
			}
			
			// Throws for any record that arrives before a 'con0' record has been seen, so the file
			// has to start with one.
			VerifyReadState();

			// Now check all incoming objects
			if (!CorrectFileState) CorrectFileState = true;

			if (ImportRecord.LineNumber != 0 && ImportRecord.LineNumber != collection.LineNumber)
				return;
			ImportRecord.LineNumber = 0;

			if("Behandlung".Equals(collection.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				Build0101(collection);
			}
			else if("Ueberweisung".Equals(collection.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				Build0101(collection);
			}
			else if("Belegbehandlung".Equals(collection.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				Build0101(collection);
			}
			else if("Notfall".Equals(collection.Name, StringComparison.InvariantCultureIgnoreCase))
			{
				Build0101(collection);
			}
		}

		/// <summary>
		/// Patient 0101 Satz wird ausgewertet und an den Server übergeben.
		/// Daraus werden die Diagnosen erzeugt.
		/// </summary>
		/// <param name="data"></param>
		private void Build0101(StructuredDataCollection data)
		{
			AdtImportInformation info = new AdtImportInformation();
			info.PermanentDiagnosisSettings = DiagnosesTools.GetPermanentDiagnosisScheinSettings();

			// When the first lookup reports a similar patient, the user's choice replaces
			// info.Patient and the lookup runs again with it. Cancelling, or picking a new
			// patient, leaves CurrentPatient unchanged.
			using (IDataExchangeService dataExchangeService = ServiceManager.GetService<IDataExchangeService>())
			{
				info = dataExchangeService.GetPatientFromAdt(data, _CareProviderId, _CostCenterId, info);
				if (info.LikePatientFound)
				{
					Dorrezo.Evlerio.Beo.PatientManagement.Patient chosenPatient = ChooseIdPatient(info.Patient);
					if (chosenPatient == null || chosenPatient.IsNew)
						return;
					info.Patient = chosenPatient;
					info = dataExchangeService.GetPatientFromAdt(data, _CareProviderId, _CostCenterId, info);
				}
				CurrentPatient = info.Patient;
			}
		}

		public DataExchangeImportRecord ImportRecord
		{
			get { return _ImportRecord; }
			set
			{
				_ImportRecord = value;
				// Assigning null creates a fresh record stamped with the current time and the data
				// exchange manager import type, so after any assignment the getter returns
				// non-null.
				if (_ImportRecord == null)
				{
					_ImportRecord = new DataExchangeImportRecord();
					_ImportRecord.CreationDate = DateTime.Now;
					_ImportRecord.ImportType = DataExchangeImportType.DataExchangeManager;
				}
			}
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
