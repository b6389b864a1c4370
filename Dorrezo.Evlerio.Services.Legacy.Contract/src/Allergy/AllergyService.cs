using System.ComponentModel;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.Allergy;
using Dorrezo.Evlerio.Beo.Phr;
using System;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Allergy {
    [System.Web.Services.WebServiceBindingAttribute(Name="AllergyServiceBinding", Namespace="http://dorrezo.example/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IAllergyService : System.IDisposable {

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        PatientRecordEntry InsertAllergy(PatientRecordEntry entry);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        PatientRecordEntry UpdateAllergy(PatientRecordEntry entry);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteAllergy(long allergyId);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Allergy.Allergy GetAllergyById(long allergyId);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertAllergyCompletedEventHandler(object sender, InsertAllergyCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateAllergyCompletedEventHandler(object sender, UpdateAllergyCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteAllergyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllergyByIdCompletedEventHandler(object sender, GetAllergyByIdCompletedEventArgs e);
}
