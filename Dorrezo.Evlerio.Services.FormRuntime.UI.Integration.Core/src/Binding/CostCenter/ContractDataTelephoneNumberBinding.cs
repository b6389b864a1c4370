using System.Diagnostics.CodeAnalysis;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Common.Extensions;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security.Wrapper;
using System;
using Dorrezo.Evlerio.Beo.ContractManagement;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
  /// <summary>Binding for ContractDataTelephoneNumber</summary>
  public class ContractDataTelephoneNumberBinding : BindingBase
  {
    #region  Constants...

    /// <summary>
    /// Binding relevant constant for search
    /// </summary>
    public const string BindingKey = "/CostCenter/ContractDataTelephoneNumber";

    #endregion

    #region contructor ...
    /// <summary>Initializes a new instance of the <see cref="ContractDataTelephoneNumberBinding"/> class. 
    /// Default con.</summary>
    public ContractDataTelephoneNumberBinding()
      : base(BindingKey)
    {
    }

    #endregion

    #region override BindingBase_ handling bindings for: IBindable & IBindableNode

    /// <summary>
    /// Diese Methode ist für das Binding einer Komponente vom Typen <see cref="IBindable"/> implementiert.
    /// </summary>
    /// <param name="instance">Referenz auf die Component, die gerendert werden soll</param>
    /// <param name="context"> The context <see cref="BindingContext"/>.</param>
    protected override void OnBind(IBindable instance, BindingContext context)
    {
      var service = context.Get<IHausarztPlusService>();
      var patient = context.Get<Beo.PatientManagement.Patient>();
      // The cost center is required to read the active participations.
      CostCenterBase cc = context.Get<CostCenterBase>();

      if (service.IsNotNull() && patient.IsNotNull() && cc.IsNotNull())
      {
        instance.Apply(GetBindingResult(service, patient, cc));
      }
    }

    #endregion

    #region helpers for OnBind

    /// <summary>Returns result for binding.</summary>
    /// <param name="service">The service.</param>
    /// <param name="patient">The patient.</param>
    /// <param name="cc">The cc.</param>
    /// <returns>Binding result.</returns>
    private static string GetBindingResult(IHausarztPlusService service, Beo.PatientManagement.Patient patient, CostCenterBase cc)
    {
      string number;
      if (patient.KVK.IsNotNull())
      {
         // Only the first active participation determines the contract.
         List<PatientParticipation> participations = patient.GetActiveParticipations(cc.ID);
        if (participations != null && participations.Count > 0)
        {          

          var contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(participations[0].IdentifyingContractName);
          //get ContactData for the case management of the main health insurance in the context of the current contract, 
          // (hausarztplus) care participation schein
          if (contract != null && service.CheckPatientContractSoftwareFunction(patient, contract.IdentifyingName, DateTime.Today, "FORM1414"))
          {
            var mhins = contract.GetMainHealthIkWithGroup(cc, patient.KVK.IK);
            if (mhins != null && (mhins.MainInsurance.HasCaseManagementContactData))
            {
              var cd = mhins.MainInsurance.CaseManagementContactData[0];
              if (cd != null)
              {
                // Under FORM1414 the case-management phone number is returned with a label.
                number = "Telefonnummer Krankenkasse: " + cd.Phone;
                return number;
              }
            }

            //for the ambulant surgery the PB gets contactdata specific to ambulant surgery
          }
          else if (contract != null && service.CheckPatientContractSoftwareFunction(patient, contract.IdentifyingName, DateTime.Today, "FORM1410"))
          {
            var asmhins = contract.GetMainHealthIkWithGroup(cc, patient.KVK.IK);
            if (asmhins != null && asmhins.MainInsurance.HasAmbulantSurgeryContactData)
            {
              var cd = asmhins.MainInsurance.AmbulantSurgeyContactData[0];
              if (cd != null)
              {
                // Under FORM1410 this binding returns the ambulant-surgery fax with the fax label,
                // not a phone number.
                return "Faxnummer Krankenkasse: " + cd.Fax;
              }
            }
          }
        }
      }

      // Any step that fails leaves the field empty.
      return string.Empty;
    }
    #endregion
  }
}
