using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Common.Extensions;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
  /// <summary>Binding for the VALRODEX-Fax.</summary>
  public class ValrodexFaxNumberBinding : BindingBase
  {
    #region Constants...

    /// <summary>
    /// Binding relevant constant for search
    /// </summary>
    public const string BindingKey = "/CostCenter/ValrodexFaxNumber";

    #endregion

    #region contructor ...
    /// <summary>Initializes a new instance of the <see cref="ValrodexFaxNumberBinding"/> class.</summary>
    public ValrodexFaxNumberBinding()
      : base(BindingKey)
    {
    }

    #endregion

    #region override BindingBase_ handling bindings for: IBindable & IBindableNode

    /// <summary>Diese fertigt das Binding der IBindable-Komponente ab. 
    /// Bindet die Valrodex-Faxnummer an eine IBindable-Komponente.</summary>
    /// <param name="instance">Referenz auf das IBindable.</param>
    /// <param name="context"> The context <see cref="BindingContext"/>.</param>
    protected override void OnBind(IBindable instance, BindingContext context)
    {
      var service = context.Get<IHausarztPlusService>();
      var patient = context.Get<Beo.PatientManagement.Patient>();
        // The cost center may be missing; it is checked for null before cc.ID is read.
        CostCenterBase cc = context.Get<CostCenterBase>();

      if (service.IsNotNull() && patient.IsNotNull())
      {
        instance.Apply(GetBindingResult(service, patient, cc));
      }
    }

    #endregion

    #region helpers for OnBind

    /// <summary>Liefert die Daten zum binden.</summary>
    /// <param name="service">Der Service.</param>
    /// <param name="patient">Der Patient.</param>
    /// <param name="cc">The CC.</param>
    /// <returns>Gebundenes Ergebnis.</returns>
    private static string GetBindingResult(IHausarztPlusService service, Beo.PatientManagement.Patient patient, CostCenterBase cc)
    {
        if (patient.KVK.IsNotNull() && cc.IsNotNull())
        {
           List<Beo.ContractManagement.PatientParticipation> participations = patient.GetActiveParticipations(cc.ID);
          if (participations != null && participations.Count > 0)
          {

            // Only the first active participation decides which contract is used.
            var contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(participations[0].IdentifyingContractName);
            // Unlike the ContractData variants, there is no CheckPatientContractSoftwareFunction
            // gate here, so any contract with case-management data produces a fax number.
            if (contract != null)
            {
              //get ContactData for the case management of the main health insurance in the context of the current contract, 
              // (hausarztplus) care participation schein
              var mhins = contract.GetMainHealthIkWithGroup(cc, patient.KVK.IK);
              if (mhins != null && (mhins.MainInsurance.HasCaseManagementContactData))
              {
                var cd = mhins.MainInsurance.CaseManagementContactData[0];
                if (cd != null)
                {
                  // The bare fax number is returned, without any label.
                  return cd.Fax;
                }              
              }
            }
          }
        }

        // An empty string is applied whenever something is missing, which clears the field.
        return string.Empty;
    }
    #endregion
  }
}
