/*
 * Declares the SOAP contract for looking up, setting and creating an association between a first
 * name and a GenderDef.
 */
using System.Web.Services.Protocols;

using System.Xml.Serialization;

using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.ServerModule.PatientManagement
{
	/// <summary>
	/// The binding states conformance to WS-I Basic Profile 1.1 and emits that claim in the
	/// generated service description.
	/// </summary>
	[System.Web.Services.WebServiceBindingAttribute(Name="GenderServiceBinding", Namespace="http://vendor.example/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
	public interface IGenderService 
	{
		[System.Web.Services.WebMethodAttribute()]
		Dorrezo.Evlerio.Beo.PatientManagement.GenderDef GetGender(string firstName);

		[System.Web.Services.WebMethodAttribute()]
		void SetGender(string firstName, Dorrezo.Evlerio.Beo.PatientManagement.GenderDef gender);

        [System.Web.Services.WebMethodAttribute()]
        void CreateGenderAssoc(string firstName, Dorrezo.Evlerio.Beo.PatientManagement.GenderDef gender);
	}
}
