/*
 * Per-user LifeSensor setting names below "/Communication/LifeSensor/": behaviour switches,
 * sponsor identifiers, a display mapping and feature toggles, followed by default values for three
 * of them.
 */
using System;

namespace Dorrezo.Evlerio.Module.Communication
{
	public sealed class UserLifeSensorCommunicationConstants
	{
		#region Properties	
		/// <summary>
		/// PropertyDirectory für LifeSensor-Konstanten (ScanToken)
		/// </summary>
		public const String PropertyCommunicationLifeSensorPath				                 = "/Communication/LifeSensor/";
		public const String PropertyCommunicationLifeSensorAsync                             = "Async";
        public const String PropertyCommunicationLifeSensorHPCAuthentication                 = "HPCAuthentication";
        public const String	PropertyCommunicationLifeSensorSponsorId	                     = "SponsorId";
		/// <summary>
		/// Stored as "SponsorIdChild", shorter than the constant name suggests.
		/// </summary>
		public const String	PropertyCommunicationLifeSensorSponsorIdChildRecord               = "SponsorIdChild";
		public const String	PropertyCommunicationLifeSensorDisplayMapping		             = "DisplayMapping";

		/// <summary>
		/// The feature toggles and UseDorrezoInsurants sit in the same directory; each constant is
		/// one entry name.
		/// </summary>
		public const String	PropertyCommunicationLifeSensorDorrezoInsurantsUse =					"UseDorrezoInsurants";
		public const String	PropertyCommunicationLifeSensorFeatureDocumentTransfer =			"FeatureDocumentTransfer";
		public const String	PropertyCommunicationLifeSensorFeatureAutoOpenRecordView =		"FeatureAutoOpenRecordView";
		public const String	PropertyCommunicationLifeSensorFeatureMedicalBaseData =			"FeatureMedicalBaseData";
		public const String	PropertyCommunicationLifeSensorFeatureCreateHealthRecord =		"FeatureCreateHealthRecord";

		/// <summary>
		/// Properties mit Default-Value
		/// </summary>
		public const String	PropertyCommunicationLifeSensorSponsorIdDefaultValue             = "4900089001";
		/// <summary>
		/// Same text as the main sponsor default, so both entries start out identical when their
		/// defaults are used.
		/// </summary>
		public const String	PropertyCommunicationLifeSensorSponsorIdChildRecordDefaultValue  = "4900089001";
		/// <summary>
		/// An Int32, unlike the string key names; it is the default value of the DisplayMapping
		/// entry, not a key.
		/// </summary>
		public const Int32	PropertyCommunicationLifeSensorDisplayMappingDefaultValue		= 1;
		#endregion

	}

}
