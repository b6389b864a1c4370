using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.DataExchange
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using Dorrezo.Evlerio.Beo.PatientManagement;
	using SubPackageData = Dorrezo.Evlerio.DataExchange.Xdt.SubPackageData;
	using PackageData = Dorrezo.Evlerio.DataExchange.Xdt.PackageData;
	using FieldKey = Dorrezo.Evlerio.DataExchange.Xdt.Enums.FieldKey;
	using FieldType = Dorrezo.Evlerio.DataExchange.Xdt.Enums.FieldType;
	using PackageDataType = Dorrezo.Evlerio.DataExchange.Xdt.Enums.PackageDataType;

	/// <summary>
	/// Abstract ExportDataParse that is the base for the "object to field mapping"-concept
	/// </summary>
	public abstract class AbstractExportDataParser : IProgressStateProvider
	{
		#region Abstract members

		/// <summary>
		/// Parse Data
		/// After call we should have a list of package types with subfield
		/// </summary>
		public abstract void ParseData();

		/// <summary>
		/// Maps each package id to its type; Export uses the key count as the total for progress
		/// and passes the map to XdtPackageSorter to fix the write order.
		/// </summary>
		public abstract IDictionary<int, PackageDataType> PackageTypes { get; }

		/// <summary>
		/// Contains information about the surgery
		/// </summary>
		public abstract SurgeryInfo SurgeryInfo { get; }

		/// <summary>
		/// Retrieves the package from the given type
		/// This will return a package with the request subpackages
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public abstract PackageData GetDataPackage(int id);


		/// <summary>
		/// Fraction of parsing done; Export averages it with its own write fraction, so it is
		/// expected in the range 0 to 1.
		/// </summary>
		public abstract double ProgressInfo { get; }


		public abstract Exception ExceptionOccurred { get; }


		public abstract void Cancel();

		#endregion

		/// <summary>
		/// Returns the template for one subfield entry in a package
		/// This template has to be filled before the package is considered as complete
		/// </summary>
		/// <param name="fieldKey"> this must be a valid field key like: 3001</param>
		/// <param name="value"> eg. value :203.0.113.2</param>
		/// <param name="customFieldName"></param>
		/// <returns></returns>
		protected static SubPackageData GetFieldPackage(FieldKey fieldKey, string value, string customFieldName)
		{
			// A null customFieldName marks a default field, while any non-null name, even an empty
			// one, makes it a custom field.
			return new SubPackageData {Field = fieldKey, Value = value, Type = customFieldName == null ? FieldType.Normal : FieldType.Custom, CustomFieldName = customFieldName};
		}

		/// <summary>
		/// there will be no customFieldName, by default
		/// </summary>
		/// <param name="fieldKey"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		protected static SubPackageData GetFieldPackage(FieldKey fieldKey, string value)
		{
			// Passing null selects FieldType.Normal in the overload above.
			return GetFieldPackage(fieldKey, value, null);
		}
	}
}
