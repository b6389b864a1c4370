using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
    /// <summary>Bindet den Unfalltag als Text.</summary>
    public class ScheinBGDayOfAccidentInfoBinding : BindingBase
    {
        #region Constants...

    /// <summary>
    /// Binding-relevanter Schlüssel zur Identifikation des Bindings.
    /// </summary>
    public const string BindingKey = "/Misc/Schein/DayOfAccident";

    #endregion

    #region Fields...

    /// <summary>Der <see cref="IScheinManagementService"/>.</summary>
    private IScheinManagementService _SmService;

    /// <summary>Der schein.</summary>
    private Schein _Schein;

    #endregion

    #region  constructor...

    /// <summary>Initializes a new instance of the <see cref="ScheinBGDayOfAccidentInfoBinding"/> class.</summary>
    public ScheinBGDayOfAccidentInfoBinding()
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
      // Initialize only requires the service, so for a Schein that is not a BGSchein an empty
      // string is applied, clearing the field.
      if (this.Initialize(context))
      {
        instance.Apply(this.GetBindingResult());
      }
    }
    #endregion

    #region helpers for OnBind

    /// <summary>Initialize.</summary>
    /// <param name="context">Der <see cref="BindingContext"/>.</param>
    /// <returns>Zuordnung erfolgreich.</returns>
    private bool Initialize(BindingContext context)
    {
      this._SmService = context.Get<IScheinManagementService>();
      // A Schein in the context is preferred over the service's current Schein.
      this._Schein = context.Get<Schein>();

      if (this._Schein == null && this._SmService != null)
      {
        this._Schein = this._SmService.CurrentSchein;
      }

      // Success depends only on the service being present, not on a Schein being found.
      return this._SmService != null;
    }

    /// <summary>Gets the binding result.</summary>
    /// <returns>Binding result.</returns>
    private string GetBindingResult()
    {
      var result = string.Empty;
      var schein = (this._Schein as BGSchein);

      if (schein != null)
      {
        if (schein.DayOfAccident.HasValue)
        {
          // The date is formatted with the current culture, so for example 3 March 2021 becomes
          // "03.03.2021", with the separator depending on that culture.
          result = schein.DayOfAccident.Value.ToString("dd.MM.yyyy");
        }
      }

      return result;
    }

    #endregion
  }
}
