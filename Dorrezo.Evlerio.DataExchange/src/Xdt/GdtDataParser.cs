/*
 * Builds a single GDT export package for one patient and device. ParseData fills fixed practice
 * information and then, for package types 6301, 6302, 8310 or 6311, assembles a PackageData whose
 * sub-packages carry device identifiers, patient identity, address, insurance, gender, body
 * measures and contact details. The package is stored under id 1. GetDataPackage and PackageTypes
 * only return data after ParseData has run. The second constructor adds a device-specific field
 * value and a request date, which 6311 packages write as request date and time fields.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using System.Globalization;

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
	public class GdtDataParser : AbstractExportDataParser
	{
		private SurgeryInfo _PraxisInfo;
		/// <summary>
		/// Keyed by package id; ParseData only ever uses key 1.
		/// </summary>
		private IDictionary<int, PackageData> _PackageData;
		private IDictionary<int, Xdt.Enums.PackageDataType> _PackageTypes;
		private Xdt.Enums.PackageDataType _PackageDataType;
		private GdtDevice _GdtDevice;
		private Patient _Patient;
		private Guid _TestIdent;
		/// <summary>
		/// Optional value written as FK8402, and again with its own date and time fields for 6311;
		/// null when the four-argument constructor is used.
		/// </summary>
		private string _SpecificField;
		/// <summary>
		/// Holds DateTime.MinValue under the four-argument constructor; its time of day is
		/// midnight, so no request time field is written.
		/// </summary>
		private DateTime _RequestDate;
        
		/// <summary>
		/// Constructor
		/// </summary>
		public GdtDataParser(Patient patient,
			Xdt.Enums.PackageDataType packageDateType,
			GdtDevice gdtDevice, 
			Guid testIdent)
		{
			_PackageTypes = new Dictionary<int, Xdt.Enums.PackageDataType>();
			_PackageData = new Dictionary<int, PackageData>();

			_Patient = patient;
			_PackageDataType = packageDateType;
			_GdtDevice = gdtDevice;
			_TestIdent = testIdent;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public GdtDataParser(Patient patient,
							 Xdt.Enums.PackageDataType packageDateType,
							 GdtDevice gdtDevice, 
							 Guid testIdent,
							 string specificField,
							 DateTime requestDate)
			: this(
				patient,
				packageDateType,
				gdtDevice, 
				testIdent
			)
		{
			_SpecificField = specificField;
			_RequestDate = requestDate;
		}

		/// <summary>
		/// Throws KeyNotFoundException for any id other than 1. It also throws for id 1 before
		/// ParseData has stored a package, or when the package type has no branch in ParseData.
		/// </summary>
		public override PackageData GetDataPackage(int id)
		{
			return _PackageData[id];
		}

		public override IDictionary<int, Xdt.Enums.PackageDataType> PackageTypes
		{
			get { return _PackageTypes; }
		}

		/// <summary>
		/// Returnt he SurgeryInfo data
		/// </summary>
		public override SurgeryInfo SurgeryInfo
		{
			get { return _PraxisInfo; }
		}

		/// <summary>
		/// Only provides one data package
		/// </summary>
		public override void ParseData()
		{
			// Apart from Software, these practice fields are fixed literals and are not taken from
			// the patient or the device.
			_PraxisInfo = new SurgeryInfo();
			_PraxisInfo.DoctorId = "1234567";
			_PraxisInfo.FilingType = "1";
			_PraxisInfo.ExportTimeSpan = "0902200609022006";
			_PraxisInfo.DoctorsCount = "1";
			_PraxisInfo.Hardware = "pc";
			_PraxisInfo.KbvCheckId = "1234567";
			_PraxisInfo.PhoneNumber = "0049 000 0000000";
			// Picks "PRAXS4MO" only for a device that conforms to the standard; a null or
			// non-conforming device gets "P4M".
			_PraxisInfo.Software = _GdtDevice != null && _GdtDevice.ConformsToStandard ? "PRAXS4MO" : "P4M";
			_PraxisInfo.SoftwareOfficer = "Example Software GmbH";
			_PraxisInfo.Street = "Musterstrasse 1";
			_PraxisInfo.SurgeryType = "1";
			_PraxisInfo.ZipCode = "00000";

			//Writes package data
			switch (_PackageDataType)
			{
				case Xdt.Enums.PackageDataType.Package6301:
				case Xdt.Enums.PackageDataType.Package6302:
				case Xdt.Enums.PackageDataType.Package8310:
					this.writeCommonGDTData(false);
					break;
				case Xdt.Enums.PackageDataType.Package6311:
					this.writeCommonGDTData(true);
					break;
			}
		}

		/// <summary>
		/// Helper method that parses common GDT package data
		/// </summary>
		private void writeCommonGDTData(bool writeRequestDateAndTime)
		{
			PackageData package;
			SubPackageData subPackageData;
            ExternalPatientKey externalPatientKey;
            
			package = new PackageData();
			package.Type = _PackageDataType;
			
			//Adds GDT device type word
			subPackageData = new SubPackageData();
            subPackageData.Field = Xdt.Enums.FieldKey.FK8315;
            subPackageData.Value = _GdtDevice.DeviceShort;
            package.SubPackages.AddLast(subPackageData);

			//Field 5 - Adds Software Id
			subPackageData = new SubPackageData();
            subPackageData.Field = Xdt.Enums.FieldKey.FK8316;
            subPackageData.Value = _PraxisInfo.Software;
            package.SubPackages.AddLast(subPackageData);

            //Adds GDT version
			subPackageData = new SubPackageData();
            subPackageData.Field = Xdt.Enums.FieldKey.FK9206;
            subPackageData.Value = "3";
            package.SubPackages.AddLast(subPackageData);

			//Adds GDT Id
			subPackageData = new SubPackageData();
            subPackageData.Field = Xdt.Enums.FieldKey.FK9218;
            subPackageData.Value = _GdtDevice.GdtId;
            package.SubPackages.AddLast(subPackageData);

            //Patient identifier
            subPackageData = new SubPackageData();
            subPackageData.Field = Xdt.Enums.FieldKey.FK3000;
            // Uses the default external patient key's value when one exists and is non-empty; in
            // every other case the internal patient number is written.
            if (_Patient.ExternalPatientKeys.HasPatientKeys)
            {
                externalPatientKey = _Patient.ExternalPatientKeys.GetDefaultPatientKey(true);
                if (externalPatientKey != null && !string.IsNullOrEmpty(externalPatientKey.ExternalPatientKeyValue))
                {
                    subPackageData.Value = externalPatientKey.ExternalPatientKeyValue;
                }
                else
                {
                    subPackageData.Value = _Patient.PatientNumber.ToString();
                }
            }
            else
            {
                subPackageData.Value = _Patient.PatientNumber.ToString();
            }
            
            package.SubPackages.AddLast(subPackageData);
            
            //Adds name affix
			if (string.IsNullOrEmpty(_Patient.NameAffix) == false)
			{
				subPackageData = new SubPackageData();
				subPackageData.Field = Xdt.Enums.FieldKey.FK3100;
				subPackageData.Value = _Patient.NameAffix;
				package.SubPackages.AddLast(subPackageData);
			}

			//Adds patient last name
			subPackageData = new SubPackageData();
			subPackageData.Field = Xdt.Enums.FieldKey.FK3101;
			subPackageData.Value = _Patient.Name;
			package.SubPackages.AddLast(subPackageData);
			
			//Adds first name
			subPackageData = new SubPackageData();
			subPackageData.Field = Xdt.Enums.FieldKey.FK3102;
			subPackageData.Value = _Patient.FirstName;
			package.SubPackages.AddLast(subPackageData);
			
			//Adds birthday
			subPackageData = new SubPackageData();
			subPackageData.Field = Xdt.Enums.FieldKey.FK3103;
			// Formatted with the invariant culture so the text does not depend on the machine's
			// locale.
			subPackageData.Value = _Patient.BirthDate.ToString(CultureInfo.InvariantCulture);
			package.SubPackages.AddLast(subPackageData);
			
			//Adds title
			if (string.IsNullOrEmpty(_Patient.Title) == false)
			{
				subPackageData = new SubPackageData();
				subPackageData.Field = Xdt.Enums.FieldKey.FK3104;
				subPackageData.Value = _Patient.Title;
				package.SubPackages.AddLast(subPackageData);
			}
			
			//Adds insurance number
			if (_Patient.KVK != null)
			{
				subPackageData = new SubPackageData();
				subPackageData.Field = Xdt.Enums.FieldKey.FK3105;
				subPackageData.Value = _Patient.KVK.MembershipID;
				package.SubPackages.AddLast(subPackageData);
			}
			
			//Adds zip code and city
			subPackageData = new SubPackageData();
			subPackageData.Field = Xdt.Enums.FieldKey.FK3106;
			subPackageData.Value = _Patient.ZipCodeCity;
			package.SubPackages.AddLast(subPackageData);
			
			//Adds street
			subPackageData = new SubPackageData();
			subPackageData.Field = Xdt.Enums.FieldKey.FK3107;
			subPackageData.Value = _Patient.Street;
			package.SubPackages.AddLast(subPackageData);

			//Adds Insurant type
			if(_Patient.KVK != null)
			{
				// Written only for statutory insurance, unless the device asks for full insurance
				// data; then it is written for any insurance type.
				if (_Patient.KVK.GetInsuranceType() == InsuranceTypes.Statutory || _GdtDevice.ExportFullInsuranceData)
				{
					subPackageData = new SubPackageData();
                    subPackageData.Field = Xdt.Enums.FieldKey.FK3108;
                    subPackageData.Value = Convert.ToInt32(_Patient.KVK.GetInsurantType()).ToString();
                    package.SubPackages.AddLast(subPackageData);
				}
			}
			
			//Adds legal gender
			if (_Patient.Gender == GenderDef.Female
				|| _Patient.Gender == GenderDef.Male)
			{
				subPackageData = new SubPackageData();
                subPackageData.Field = Xdt.Enums.FieldKey.FK3110;
				subPackageData.Value = Convert.ToInt32(_Patient.Gender).ToString();
				package.SubPackages.AddLast(subPackageData);
			}

			//Adds height
			if (_Patient.Height > 0)
			{
				subPackageData = new SubPackageData();
				subPackageData.Field = Xdt.Enums.FieldKey.FK3622;
				subPackageData.Value = _Patient.Height.ToString(CultureInfo.InvariantCulture);
				package.SubPackages.AddLast(subPackageData);
			}

			//Adds weight
			if (_Patient.Weight > 0)
			{
				// Dividing by 1000 turns the stored value into kilograms, e.g. 75500 becomes 75.5
				// and is written as "75.5"; the invariant culture keeps the decimal point.
				float kg = (float)_Patient.Weight / 1000; // kilos
                
				subPackageData = new SubPackageData();
                subPackageData.Field = Xdt.Enums.FieldKey.FK3623;
                subPackageData.Value = kg.ToString(CultureInfo.InvariantCulture);
                package.SubPackages.AddLast(subPackageData);
			}

			// For 6311 packages this field is written a second time inside the request-date block
			// below.
			if (string.IsNullOrEmpty(_SpecificField) == false)
			{
				subPackageData = new SubPackageData();
				subPackageData.Field = Xdt.Enums.FieldKey.FK8402;
				subPackageData.Value = _SpecificField;
				package.SubPackages.AddLast(subPackageData);
			}

			// The 6311 request date and time fields sit inside this block, so turning off mail and
			// phone export also suppresses them.
			if (_GdtDevice.DoNotExportMailAndPhone == false)
			{
				//Home phone
				if (string.IsNullOrEmpty(_Patient.DefaultPhoneNumber) == false)
				{
					subPackageData = new SubPackageData();
					subPackageData.Field = Xdt.Enums.FieldKey.FK3626;
					subPackageData.Value = _Patient.DefaultPhoneNumber;
					package.SubPackages.AddLast(subPackageData);
				}

				//Adds mobile phone
				if (string.IsNullOrEmpty(_Patient.PhoneMobile) == false)
				{
					subPackageData = new SubPackageData();
					subPackageData.Field = Xdt.Enums.FieldKey.FK3618;
					subPackageData.Value = _Patient.PhoneMobile;
					package.SubPackages.AddLast(subPackageData);
				}

				//Add private email
				if (string.IsNullOrEmpty(_Patient.EmailPrivate) == false)
				{
					subPackageData = new SubPackageData();
					subPackageData.Field = Xdt.Enums.FieldKey.FK3619;
					subPackageData.Value = _Patient.EmailPrivate;
					package.SubPackages.AddLast(subPackageData);
				}
				else if (string.IsNullOrEmpty(_Patient.EmailWork) == false)
				{
					subPackageData = new SubPackageData();
					subPackageData.Field = Xdt.Enums.FieldKey.FK3619;
					subPackageData.Value = _Patient.EmailWork;
					package.SubPackages.AddLast(subPackageData);
				}

				//GDT 3.0 addition
				if(writeRequestDateAndTime)
				{
					subPackageData = new SubPackageData();
					subPackageData.Field = Xdt.Enums.FieldKey.FK6200;
					// Eight digits: day, month, then four-digit year.
					subPackageData.Value = _RequestDate.ToString("ddMMyyyy");
					package.SubPackages.AddLast(subPackageData);

					// Hours, minutes and seconds on the 24-hour clock, e.g. 14:05:30 gives
					// "140530".
					string reqTime = _RequestDate.ToString("HHmmss");

					//If time is 00:00:00 we don't want to send it so we calculate the default value for
					//the request time within the receiver application
					if(String.Compare(reqTime, "000000", StringComparison.InvariantCultureIgnoreCase) != 0)
					{
						subPackageData = new SubPackageData();
						subPackageData.Field = Xdt.Enums.FieldKey.FK6201;
						subPackageData.Value = reqTime;
						package.SubPackages.AddLast(subPackageData);
					}

					//GDT 3.0 dupplicated for specific field values
					if(string.IsNullOrEmpty(_SpecificField) == false)
					{
						subPackageData = new SubPackageData();
						subPackageData.Field = Xdt.Enums.FieldKey.FK8402;
						subPackageData.Value = _SpecificField;
						package.SubPackages.AddLast(subPackageData);
				
						subPackageData = new SubPackageData();
						subPackageData.Field = Xdt.Enums.FieldKey.FK8432;
						// The same request date again, this time paired with the specific field.
						subPackageData.Value = _RequestDate.ToString("ddMMyyyy");
						package.SubPackages.AddLast(subPackageData);

						//If time is 00:00:00 we don't want to send it so we calculate the default value for
						//the request time within the receiver application
						if(String.Compare(reqTime, "000000", StringComparison.InvariantCultureIgnoreCase) != 0)
						{
							//Time is optional, we skip it if it is '000000'
							subPackageData = new SubPackageData();
							subPackageData.Field = Xdt.Enums.FieldKey.FK8439;
							subPackageData.Value = reqTime;
							package.SubPackages.AddLast(subPackageData);
						}
					}
				}
			}
			
			// Called after all other fields are in the list; it is passed KVK even when that is
			// null.
			if (_GdtDevice.ExportFullInsuranceData)
			{
				// Starting with GDT 3.0 and NGDTG this info must be exported if available
				Util.AddInsuranceDataToPackage(_Patient.KVK, package, false);
			}
			_PackageData.Add(1, package);
			_PackageTypes.Add(1, _PackageDataType);
		}

		/// <summary>
		/// Always reports completion, because all parsing happens synchronously inside ParseData.
		/// </summary>
		public override double ProgressInfo
		{
			get { return 1; }
		}

		public override Exception ExceptionOccurred
		{
			// No exception is captured; exceptions from ParseData reach the caller directly.
			get { return null; }
		}

		/// <summary>
		/// Nothing to cancel, since no background work is started.
		/// </summary>
		public override void Cancel()
		{
		}
	}
}
