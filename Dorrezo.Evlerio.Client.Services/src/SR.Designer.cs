using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Dorrezo.Evlerio.Client.Services
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[DebuggerNonUserCode]
	internal class SR
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal SR()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("Dorrezo.Evlerio.Client.Services.SR", typeof(SR).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string ptAddNewPatient
		{
			get { return ResourceManager.GetString("ptAddNewPatient", resourceCulture); }
		}

		internal static string ptDiagnosisManagement
		{
			get { return ResourceManager.GetString("ptDiagnosisManagement", resourceCulture); }
		}

		internal static string ptEMutterpass
		{
			get { return ResourceManager.GetString("ptEMutterpass", resourceCulture); }
		}

		internal static string ptEPrescription
		{
			get { return ResourceManager.GetString("ptEPrescription", resourceCulture); }
		}

		internal static string ptKvPrescription
		{
			get { return ResourceManager.GetString("ptKvPrescription", resourceCulture); }
		}

		internal static string ptNone
		{
			get { return ResourceManager.GetString("ptNone", resourceCulture); }
		}

		internal static string ptNotfalldaten
		{
			get { return ResourceManager.GetString("ptNotfalldaten", resourceCulture); }
		}

		internal static string ptPatientFileCard
		{
			get { return ResourceManager.GetString("ptPatientFileCard", resourceCulture); }
		}

		internal static string ptPrivatePrescription
		{
			get { return ResourceManager.GetString("ptPrivatePrescription", resourceCulture); }
		}

		internal static string ptPxsSynchronisation
		{
			get { return ResourceManager.GetString("ptPxsSynchronisation", resourceCulture); }
		}

		internal static string ptvivAnamnesebogen
		{
			get { return ResourceManager.GetString("ptvivAnamnesebogen", resourceCulture); }
		}

		internal static string ptvivProstatektomie
		{
			get { return ResourceManager.GetString("ptvivProstatektomie", resourceCulture); }
		}

		internal static string ptvivStatusbogen
		{
			get { return ResourceManager.GetString("ptvivStatusbogen", resourceCulture); }
		}

		internal static string ptvivUntersuchungsbefunde
		{
			get { return ResourceManager.GetString("ptvivUntersuchungsbefunde", resourceCulture); }
		}

		internal static string ptWoundTreatment
		{
			get { return ResourceManager.GetString("ptWoundTreatment", resourceCulture); }
		}

		internal static string ptxHpAddNewPatient
		{
			get { return ResourceManager.GetString("ptxHpAddNewPatient", resourceCulture); }
		}

		internal static string ptxHpDiagnosisManagement
		{
			get { return ResourceManager.GetString("ptxHpDiagnosisManagement", resourceCulture); }
		}

		internal static string ptxHpLeistungsverwaltung
		{
			get { return ResourceManager.GetString("ptxHpLeistungsverwaltung", resourceCulture); }
		}

		internal static string ptxHpPatientFileCard
		{
			get { return ResourceManager.GetString("ptxHpPatientFileCard", resourceCulture); }
		}

		internal static string ptxHpPrescription
		{
			get { return ResourceManager.GetString("ptxHpPrescription", resourceCulture); }
		}

		internal static string ptxHpPxsSynchronisation
		{
			get { return ResourceManager.GetString("ptxHpPxsSynchronisation", resourceCulture); }
		}

		internal static string ptxHpVertragsteilnahme
		{
			get { return ResourceManager.GetString("ptxHpVertragsteilnahme", resourceCulture); }
		}

		internal static string ptxOldBtmPrescription
		{
			get { return ResourceManager.GetString("ptxOldBtmPrescription", resourceCulture); }
		}

		internal static string ptxOldEKinderUntersuchungsheft
		{
			get { return ResourceManager.GetString("ptxOldEKinderUntersuchungsheft", resourceCulture); }
		}

		internal static string ptxOldHospitalization
		{
			get { return ResourceManager.GetString("ptxOldHospitalization", resourceCulture); }
		}

		internal static string ptxOldReferral
		{
			get { return ResourceManager.GetString("ptxOldReferral", resourceCulture); }
		}
	}
}
