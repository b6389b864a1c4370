using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk
{
	public sealed class SdkException : ApplicationException
	{
		public SdkException(String message) : base(message)
		{
		}

		public SdkException(String message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[DebuggerNonUserCode]
	internal class SR
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(SR.resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SR", typeof(SR).Assembly);
					SR.resourceMan = resourceManager;
				}
				return SR.resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return SR.resourceCulture;
			}
			set
			{
				SR.resourceCulture = value;
			}
		}

		internal static string AllergyObservationSourceExperte
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationSourceExperte", SR.resourceCulture);
			}
		}

		internal static string AllergyObservationSourceGeraet
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationSourceGeraet", SR.resourceCulture);
			}
		}

		internal static string AllergyObservationSourceLaie
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationSourceLaie", SR.resourceCulture);
			}
		}

		internal static string AllergyObservationStateAborted
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationStateAborted", SR.resourceCulture);
			}
		}

		internal static string AllergyObservationStateActive
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationStateActive", SR.resourceCulture);
			}
		}

		internal static string AllergyObservationStateCanelled
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationStateCanelled", SR.resourceCulture);
			}
		}

		internal static string AllergyObservationStateCompleted
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationStateCompleted", SR.resourceCulture);
			}
		}

		internal static string AllergyObservationStateHeld
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationStateHeld", SR.resourceCulture);
			}
		}

		internal static string AllergyObservationStateNew
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationStateNew", SR.resourceCulture);
			}
		}

		internal static string AllergyObservationStateNormal
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationStateNormal", SR.resourceCulture);
			}
		}

		internal static string AllergyObservationStateNullified
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationStateNullified", SR.resourceCulture);
			}
		}

		internal static string AllergyObservationStateObselete
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationStateObselete", SR.resourceCulture);
			}
		}

		internal static string AllergyObservationStateSuspended
		{
			get
			{
				return SR.ResourceManager.GetString("AllergyObservationStateSuspended", SR.resourceCulture);
			}
		}

		internal static string ErrorPropertyLoading
		{
			get
			{
				return SR.ResourceManager.GetString("ErrorPropertyLoading", SR.resourceCulture);
			}
		}

		internal static string Exception_ObjectMapping_MapObjectEntryType_NoMapping
		{
			get
			{
				return SR.ResourceManager.GetString("Exception_ObjectMapping_MapObjectEntryType_NoMapping", SR.resourceCulture);
			}
		}

		internal static string Exception_Platform_SdkNotAvailable
		{
			get
			{
				return SR.ResourceManager.GetString("Exception_Platform_SdkNotAvailable", SR.resourceCulture);
			}
		}

		internal static string Exception_SdkException_UnknownException
		{
			get
			{
				return SR.ResourceManager.GetString("Exception_SdkException_UnknownException", SR.resourceCulture);
			}
		}

		internal static string Format_CreateException_InnerException
		{
			get
			{
				return SR.ResourceManager.GetString("Format_CreateException_InnerException", SR.resourceCulture);
			}
		}

		internal static string Format_CreateException_NoSdkError
		{
			get
			{
				return SR.ResourceManager.GetString("Format_CreateException_NoSdkError", SR.resourceCulture);
			}
		}

		internal static string Format_CreateException_Pattern
		{
			get
			{
				return SR.ResourceManager.GetString("Format_CreateException_Pattern", SR.resourceCulture);
			}
		}

		internal static string Log_Debug_DorrezoPlatformConnection_Created
		{
			get
			{
				return SR.ResourceManager.GetString("Log_Debug_DorrezoPlatformConnection_Created", SR.resourceCulture);
			}
		}

		internal static string Log_Debug_DorrezoPlatformConnectionLookup_HashCode
		{
			get
			{
				return SR.ResourceManager.GetString("Log_Debug_DorrezoPlatformConnectionLookup_HashCode", SR.resourceCulture);
			}
		}

		internal static string Log_Debug_DorrezoPlatformConnectionPool_Created
		{
			get
			{
				return SR.ResourceManager.GetString("Log_Debug_DorrezoPlatformConnectionPool_Created", SR.resourceCulture);
			}
		}

		internal static string Log_Debug_ObjectMapping_MapObjectCriteria_QueryClause
		{
			get
			{
				return SR.ResourceManager.GetString("Log_Debug_ObjectMapping_MapObjectCriteria_QueryClause", SR.resourceCulture);
			}
		}

		internal static string Log_DorrezoPlatformConnection_SdkLogEvent
		{
			get
			{
				return SR.ResourceManager.GetString("Log_DorrezoPlatformConnection_SdkLogEvent", SR.resourceCulture);
			}
		}

		internal static string Log_Warn_ObjectMapping_GenericUnhandled_NotCritical
		{
			get
			{
				return SR.ResourceManager.GetString("Log_Warn_ObjectMapping_GenericUnhandled_NotCritical", SR.resourceCulture);
			}
		}

		internal static string Log_Warn_ObjectMapping_MapObject_InsurantStatusInsurantStatus_RelatedDataIsEmpty
		{
			get
			{
				return SR.ResourceManager.GetString("Log_Warn_ObjectMapping_MapObject_InsurantStatusInsurantStatus_RelatedDataIsEmpty", SR.resourceCulture);
			}
		}

		internal static string Log_Warn_ObjectMapping_MapObjectIUserIHealthRecord_DateOfBirth
		{
			get
			{
				return SR.ResourceManager.GetString("Log_Warn_ObjectMapping_MapObjectIUserIHealthRecord_DateOfBirth", SR.resourceCulture);
			}
		}

		internal static string Log_Warn_ObjectMapping_MapObjectPatientPatient_IncompletePartialDate2DateTime
		{
			get
			{
				return SR.ResourceManager.GetString("Log_Warn_ObjectMapping_MapObjectPatientPatient_IncompletePartialDate2DateTime", SR.resourceCulture);
			}
		}

		internal static string ObjectMapping_MapObjectBinary_BinaryDataDocument_BaseFileName
		{
			get
			{
				return SR.ResourceManager.GetString("ObjectMapping_MapObjectBinary_BinaryDataDocument_BaseFileName", SR.resourceCulture);
			}
		}

		internal static string ObjectMapping_MapObjectBinary_DocumentBinaryData_BaseFileName
		{
			get
			{
				return SR.ResourceManager.GetString("ObjectMapping_MapObjectBinary_DocumentBinaryData_BaseFileName", SR.resourceCulture);
			}
		}

		internal static string PropertyUnknownValue
		{
			get
			{
				return SR.ResourceManager.GetString("PropertyUnknownValue", SR.resourceCulture);
			}
		}

		internal static string SDK_Language_DE
		{
			get
			{
				return SR.ResourceManager.GetString("SDK_Language_DE", SR.resourceCulture);
			}
		}

		internal static string SDK_Language_EN
		{
			get
			{
				return SR.ResourceManager.GetString("SDK_Language_EN", SR.resourceCulture);
			}
		}

		internal static string SDKThroughput_Exception_TransportPathNotFound
		{
			get
			{
				return SR.ResourceManager.GetString("SDKThroughput_Exception_TransportPathNotFound", SR.resourceCulture);
			}
		}

		internal SR()
		{
		}
	}

}
