using System;

using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
    /// <summary>Bindet das Datum des Unfalltags.</summary>
    public class ScheinBGDayOfAccidentDateBinding : BindingBase
    {
        #region Constants...

    /// <summary>
    /// Binding-relevanter Schlüssel zur Identifikation des Bindings.
    /// </summary>
    public const string BindingKey = "/Misc/Schein/DayOfAccidentDate";

    #endregion

    #region fields...

    /// <summary>Der <see cref="IScheinManagementService"/>.</summary>
    private IScheinManagementService _SmService;

    /// <summary>Der schein.</summary>
    private Schein _Schein;

    #endregion

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="ScheinBGDayOfAccidentDateBinding"/> class.</summary>
    public ScheinBGDayOfAccidentDateBinding()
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
      // Initialize only requires the service; a Schein that is missing or not a BGSchein still
      // leads to an Apply with null.
      if (this.Initialize(context))
      {
        instance.Apply(this.GetBindingResult());
      }
    }
    #endregion
    #region helpers for OnBind

    /// <summary>Initialize.</summary>
    /// <param name="context">Der Binding-Kontext.</param>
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

      // This returns true even when no Schein could be found.
      return this._SmService != null;
    }

    /// <summary>Gets the binding result.</summary>
    /// <returns>Binding result.</returns>
    private DateTime? GetBindingResult()
    {
      var result = (DateTime?)null;

        // Any Schein that is not a BGSchein gives a null date.
        var schein = (this._Schein as BGSchein);
        if (schein != null)
        {
            if (schein.DayOfAccident.HasValue)
            {
                result = schein.DayOfAccident.Value;
            }
        }

        return result;
    }

    #endregion
  }
}
