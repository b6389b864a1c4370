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
  public class ScheinBGEmployerInfoBinding : BindingBase
  {
    #region Constants...

    /// <summary>
    /// Binding-relevanter Schlüssel zur Identifikation des Bindings.
    /// </summary>
    public const string BindingKey = "/Misc/Schein/EmployerName";

    #endregion

    #region fields...

    private IScheinManagementService _SmService;

    private Schein _Schein;

    private IContactService _ContactService;

    #endregion

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="ScheinBGEmployerInfoBinding"/> class.</summary>
    public ScheinBGEmployerInfoBinding()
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
      // Initialize needs both the schein service and the contact service, and if either is missing
      // nothing is applied.
      if (this.Initialize(context))
      {
        instance.Apply(this.GetBindingResult());
      }
    }
    #endregion

    #region helpers for OnBind

    /// <summary>
    /// Initialize.
    /// </summary>
    /// <param name="context">Der Binding-Kontext.</param>
    /// <returns>Zuordnung erfolgreich.</returns>
    private bool Initialize(BindingContext context)
    {
      this._SmService = context.Get<IScheinManagementService>();
      this._Schein = context.Get<Schein>();

      if (this._Schein == null && this._SmService != null)
      {
        this._Schein = this._SmService.CurrentSchein;
      }

      // Unlike the schein service, the contact service is taken from the global ServiceManager and
      // not from the binding context.
      this._ContactService = ServiceManager.GetService<IContactService>();

      return (this._SmService != null) && (this._ContactService != null);
    }

    /// <summary>Gets the binding result.</summary>
    /// <returns>Binding result.</returns>
    private string GetBindingResult()
    {
      var result = string.Empty;

        var schein = (this._Schein as BGSchein);
        // An EmployerId of zero or less means no employer is set, so no contact lookup is made.
        if (schein != null && schein.EmployerId > 0)
        {
            var ccr = new ContactListRequest()
            {
                ContactId = schein.EmployerId,
            };

            var contacts = new List<Contact>(this._ContactService.GetContactsBy(ccr));
            // The result is only filled when exactly one contact matches; no match or several
            // matches leave it empty.
            if (contacts.Count == 1)
            {
                // The format is "Name FirstName, Street, Zip City", and the street or city part is
                // left out when it is empty, for example "Muster GmbH, Hauptstr. 1, 12345 Berlin".
                result = (contacts[0].Name + " " + contacts[0].FirstName).Trim() + (string.IsNullOrEmpty(contacts[0].Street) ?
                    string.Empty : ", " + contacts[0].Street) + (string.IsNullOrEmpty((contacts[0].ZipCode + " " + contacts[0].City).Trim()) ?
                        string.Empty : ", " + (contacts[0].ZipCode + " " + contacts[0].City).Trim());
            }
        }

        return result;
    }
    #endregion
  }
}
