using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System.Collections.Generic;

using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
  /// <summary>
  /// Bindet Infodaten.
  /// </summary>
  public class ScheinBGPurchaserInfoBinding : BindingBase
  {
    #region Constants...

    /// <summary>
    /// Binding-relevanter Schlüssel zur Identifikation des Bindings.
    /// </summary>
    public const string BindingKey = "/Misc/Schein/PurchaserName";

    #endregion

    #region fields...

    private IScheinManagementService _SmService;

    private Schein _Schein;

    private IContactService _ContactService;

    #endregion

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="ScheinBGPurchaserInfoBinding"/> class.</summary>
    public ScheinBGPurchaserInfoBinding()
      : base(BindingKey)
    {
    }

    #endregion

    #region overrides BindingBase

    /// <summary>
    /// Diese Methode ist für das Binding einer Komponente vom Typen <see cref="IBindable"/> implementiert.
    /// </summary>
    /// <param name="instance">Die zu bindende Komponente, vom Typ <see cref="IBindable"/>.</param>
    /// <param name="context"> The context <see cref="BindingContext"/>.</param>
    protected override void OnBind(IBindable instance, BindingContext context)
    {
      if (this.Initialize(context))
      {
        instance.Apply(this.GetBindingResult());
      }
    }
    #endregion

    #region helpers for OnBind

    /// <summary>Initialize.</summary>
    /// <param name="context">Der Context<see cref="BindingContext"/>.</param>
    /// <returns>Zuordnung erfolgreich.</returns>
    private bool Initialize(BindingContext context)
    {
      // The contact service comes from the global ServiceManager, while the schein service comes
      // from the context.
      this._ContactService = ServiceManager.GetService<IContactService>();
      this._SmService = context.Get<IScheinManagementService>();
      this._Schein = context.Get<Schein>();
      if (this._Schein == null && this._SmService != null)
      {
        this._Schein = this._SmService.CurrentSchein;
      }

      // Both services must be present, but the Schein may still be null at this point.
      return this._SmService != null && this._ContactService != null;
    }

    /// <summary>
    /// Gets the binding result.
    /// </summary>
    /// <returns>Binding result.</returns>
    private string GetBindingResult()
    {
      var result = string.Empty;

        var schein = (this._Schein as BGSchein);
        // A BG_ID of zero or less means no purchaser is set, so no lookup is made.
        if (schein != null && schein.BG_ID > 0)
        {
            var ccr = new ContactListRequest()
            {
                ContactId = schein.BG_ID,
            };

            var contacts = new List<Contact>(this._ContactService.GetContactsBy(ccr));
            // Only a single matching contact is used; any other count leaves the result empty.
            if (contacts.Count == 1)
            {
                // The text depends entirely on how Contact overrides ToString.
                result = contacts[0].ToString();
            }
        }

        return result;
    }
    #endregion
  }
}
