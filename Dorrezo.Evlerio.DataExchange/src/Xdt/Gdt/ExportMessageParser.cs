using System;
using System.Collections.Generic;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Gdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;


namespace Dorrezo.Evlerio.DataExchange.Xdt.Gdt
{
	/// <summary>
	/// Parses ExportMessage into a PackageData instance.
	/// </summary>
	class ExportMessageParser : AbstractExportDataParser
	{
		/// <summary>
		/// Filled with a single entry under key 1 by ParsePackage63XX; calling ParseData a second
		/// time throws on the duplicate key.
		/// </summary>
		private IDictionary<int, PackageDataType> _PackageTypes = new Dictionary<int, PackageDataType>();
		private IDictionary<int, PackageData> _PackageData = new Dictionary<int, PackageData>();

		private ExportMessage _Message;
		private PackageDataType _Type;
		private GdtClient _GdtClient; 

		/// <summary>
		/// Get package data with the given id.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public override PackageData GetDataPackage(int id)
		{
			PackageData data;
			// An unknown id returns null and does not throw.
			_PackageData.TryGetValue(id, out data);
			return data;
		}

		#region properties
		
		/// <summary>
		/// Get all packages and their types.
		/// </summary>
		public override IDictionary<int, PackageDataType> PackageTypes
		{
			get { return _PackageTypes; }
		}

		/// <summary>
		/// Get surgery information. This is of no use in this case and will return einen empty instance of SurgeryInfo. 
		/// </summary>
		public override SurgeryInfo SurgeryInfo
		{
			// A new empty instance is returned on every read.
			get { return new SurgeryInfo(); }
		}

		#endregion properties

		/// <summary>
		/// Execute the parse process. 
		/// For type packages check for different types and use the corresponding parse method.
		/// For all other cancel
		/// </summary>
		public override void ParseData()
		{
			PackageDataType type = this._Type;

			// Every package type goes through the same 63XX layout.
			switch (type)
			{
				default:
					this.ParsePackage63XX();
					break;
			}			
		}

		public ExportMessageParser(ExportMessage message, PackageDataType type)	
		{ 
			// A null message is not caught here; the error appears only when ParseData reads it.
			_Type = type; 
			_Message = message; 
		}

		#region properties
		
		/// <summary>
		/// Get progress (as %) of the export. This is not yet implemented and will always return 1.0!
		/// </summary>
		public override double ProgressInfo
		{
			get
			{
				return 1.0;
			}
		}

		/// <summary>
		/// Get exception occured, if one occured. This is not yet implemented and will allways return null!
		/// </summary>
		public override Exception ExceptionOccurred
		{
			get
			{
				return null;
			}
		}

		#endregion properties


		/// <summary>
		/// This is not implemented and will not throw any exception when called.
		/// </summary>
		public override void Cancel() 
		{
		}

		
		/// <summary>
		/// The used client. This class holds the encoding also in some features. So it is important to have the information
		/// about the client for some features in this class.
		/// </summary>
		public GdtClient GdtClient
		{
			get { return _GdtClient; }
			set { _GdtClient = value; }
		}
		


		/// <summary>
		/// Parse the ExportMessage for package 6300.
		/// </summary>
		private void ParsePackage63XX()
		{
			var package = new PackageData();
			package.Type = _Type;


			// Receiver and sender are written first and only when they are not empty; patient id
			// and test label are always written.
			if (!string.IsNullOrEmpty(_Message.ReceiverID))
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK8315, _Message.ReceiverID));
			}  

			if (!string.IsNullOrEmpty(_Message.SenderID))
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK8316, _Message.SenderID));
			}

			package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3000, _Message.PatientID));
			package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK8402, _Message.TestLabel));  


			// One date is split into two fields, date and time: 5 March 2024 14:07:09 becomes
			// "05032024" and "140709".
			if (_Message.TreatmentDate != null)
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6200, _Message.TreatmentDate.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6201, _Message.TreatmentDate.Value.ToString("HHmmss", CultureInfo.InvariantCulture)));
			}

			if (!string.IsNullOrEmpty(_Message.Bsnr))
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK0201, _Message.Bsnr));
			}

			if (!string.IsNullOrEmpty(_Message.Lanr))
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK0212, _Message.Lanr));
			}


			if (!string.IsNullOrEmpty(_Message.Finding))
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6220, _Message.Finding));
			}
			
			// Dent3 never gets the comment here, because the same field 6227 carries the probe
			// time for that client.
			if (!string.IsNullOrEmpty(_Message.Comment)
				&& _GdtClient != GdtClient.Dent3)
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6227, _Message.Comment));
			}
			
			if (!string.IsNullOrEmpty(_Message.ResultText))
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6228, _Message.ResultText));
			}

			if (!string.IsNullOrEmpty(_Message.TestIdent))
			{
				var fieldPackage6239 = GetFieldPackage(FieldKey.FK8410, _Message.TestIdent);
				package.SubPackages.AddLast(fieldPackage6239);

				// The probe date is attached only under a test ident and is nested inside that
				// field package.
				if (_Message.ProbeDate.HasValue)
				{

					// In dent-3 we have no field 8432 supported. This will be replaced by setting it into 
					// the 6227 field, wich was not used for anything else.
					if (_GdtClient == GdtClient.Dent3)
					{
						// For example 5 March 2024 14:07:09 becomes "DOCID:05032024140709".
						string conf9512 = String.Format("DOCID:{0}{1}", _Message.ProbeDate.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture), _Message.ProbeDate.Value.ToString("HHmmss", CultureInfo.InvariantCulture));
						fieldPackage6239.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6227, conf9512));
					
					}else
					{
						fieldPackage6239.SubPackages.AddLast(GetFieldPackage(FieldKey.FK8432, _Message.ProbeDate.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));
						fieldPackage6239.SubPackages.AddLast(GetFieldPackage(FieldKey.FK8439, _Message.ProbeDate.Value.ToString("HHmmss", CultureInfo.InvariantCulture)));				
					}

				}
				
			}
			
			// Field 9218 is always written, with one version value for Dent3 and another for every
			// other client, including no client at all.
			if (_GdtClient == GdtClient.Dent3)
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK9218, "01.10"));
			}
			else
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK9218, "02.10"));
			}

			// Medication fields come after field 9218 and sit at package level, not inside the
			// test package.
			if (_Message.PrescriptionInfo != null)
			{
				AddMedicationPackage(package);
			}

			_PackageTypes.Add(1, _Type);
			_PackageData.Add(1, package);
		}

		/// <summary>
		/// Adds the medication information to a package.
		/// </summary>
		/// <param name="package">The package to add the information to</param>
		private void AddMedicationPackage(PackageData package)
		{
			// Only a non-empty type writes the label "Rezepttyp" in 6330, followed by the value in
			// 6331.
			if (!string.IsNullOrEmpty(_Message.PrescriptionInfo.PrescriptonType))
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6330, "Rezepttyp"));
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6331, _Message.PrescriptionInfo.PrescriptonType));
			}

			if (!string.IsNullOrEmpty(_Message.PrescriptionInfo.FreeOfCharge))
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6406, _Message.PrescriptionInfo.FreeOfCharge));
			}

			if (!string.IsNullOrEmpty(_Message.PrescriptionInfo.Noctu))
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6407, _Message.PrescriptionInfo.Noctu));
			}

			if (!string.IsNullOrEmpty(_Message.PrescriptionInfo.BVG))
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6408, _Message.PrescriptionInfo.BVG));
			}

			if (!string.IsNullOrEmpty(_Message.PrescriptionInfo.Accidend))
			{
				package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6409, _Message.PrescriptionInfo.Accidend));
			}

			// Fields from each detail entry go out in order, with no group marker between
			// medicines. A null DetailInfos list throws here.
			foreach (var info in _Message.PrescriptionInfo.DetailInfos)
			{
				if (!string.IsNullOrEmpty(info.PZN))
				{
					package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6206, info.PZN));
				}

				if (!string.IsNullOrEmpty(info.Name))
				{
					package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6210, info.Name));
				}

				if (!string.IsNullOrEmpty(info.Faktor))
				{
					package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6214, info.Faktor));
				}

				if (!string.IsNullOrEmpty(info.TakingPlan))
				{
					package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6218, info.TakingPlan));
				}

				if (!string.IsNullOrEmpty(info.AutIdem))
				{
					package.SubPackages.AddLast(GetFieldPackage(FieldKey.FK6431, info.AutIdem));
				}
			}
		}
	}
}
