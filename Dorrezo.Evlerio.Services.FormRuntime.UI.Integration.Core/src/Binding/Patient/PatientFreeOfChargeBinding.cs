using System;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
  /// <summary>Prüft ob der Patient zuzahlungsbefreit ist.</summary>
  public class PatientFreeOfChargeBinding : BindingBase
  {
    #region Constants...

    /// <summary>
    /// Binding-relevanter Schlüssel zur Identifikation des Bindings.
    /// </summary>
    private const string BindingKey = "/Patient/Zuzahlungsbefreiung";

    /// <summary>Gruppenname.</summary>
    private const string _Group = "Free";

    /// <summary>Wert.</summary>
    private const string _Value = "2";

    #endregion

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="PatientFreeOfChargeBinding"/> class.</summary>
    public PatientFreeOfChargeBinding()
      : base(BindingKey)
    {
    }

    #endregion

    #region overrides BindingBase

    /// <summary>
    /// Diese Methode ist für das Binding einer Komponente vom Typen <see cref="IBindable"/> implementiert.
    /// </summary>
    /// <param name="instance">Die eigentliche, vom Typen <see cref="IBindable"/> gefordete Instanz.</param>
    /// <param name="context">Der Kontext, der alle notwendigen Informationen enthält</param>
    protected override void OnBind(IBindable instance, BindingContext context)
    {
      var patient = context.Get<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
      // The exemption is stored per cost center, so without a cost center nothing is bound at all.
      var costCenter = context.Get<CostCenterBase>();

      if (patient != null && costCenter != null)
      {
        instance.Apply(GetBindingResult(patient, costCenter));
      }
    }

    #endregion

    #region helpers for OnBind

    /// <summary>Gets the binding result.</summary>
    /// <param name="patient">The patient.</param>
    /// <param name="costCenter">The cost center.</param>
    /// <returns>Binding result.</returns>
    private RadioButtonBindingInfo GetBindingResult(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, CostCenterBase costCenter)
    {
      bool result = false;

      // An exemption that expires on today's date is still valid, because the comparison
      // includes today.
      DateTime? validUntil = patient.GetExemptionForCostCenter(costCenter.ID).FreeOfChargeUntil;
      if (validUntil.HasValue)
      {
        // DateTime.Now.Date drops the time of day, so only the calendar day of the expiry date
        // matters.
        if (validUntil.Value >= DateTime.Now.Date)
        {
          result = true;
        }
      }

      // The radio button with value "2" in group "Free" is always given a result, and it is false
      // when no expiry date is set.
      return new RadioButtonBindingInfo(result, _Group, _Value);
    }

    #endregion
  }
}
