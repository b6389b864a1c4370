using System;
using System.Globalization;

using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
  /// <summary>Binding für Ort und Datum.</summary>
  public class LocationAndDateBinding : BindingBase
  {
    #region Constants...

    /// <summary>
    /// Binding relevant constant for switching one binding
    /// </summary>
    public const string BindingKey = "/Misc/LocationAndDate";
    #endregion

    #region contructor ...

    /// <summary>Initializes a new instance of the <see cref="LocationAndDateBinding"/> class.</summary>
    public LocationAndDateBinding()
      : base(BindingKey)
    {
    }

    #endregion

    #region override BindingBase_ handling bindings for: IBindable & IBindableNode

    /// <summary>Bindet den Ort und das aktuelle Datum an eine IBindable-Component.</summary>
    /// <param name="instance">Das binding-fähige Objekt.</param>
    /// <param name="context"> The BindingContext <see cref="BindingContext"/>.</param>
    protected override void OnBind(IBindable instance, BindingContext context)
    {
      var costCenter = context.Get<CostCenterBase>();

      // Without a city nothing is written, even though a date would be available.
      if (costCenter != null && !string.IsNullOrEmpty(costCenter.City))
      {
        // The invariant culture only applies to the composite format; ToShortDateString still uses
        // the current culture for the date.
        instance.Apply(string.Format(CultureInfo.InvariantCulture, "{0}, {1}", costCenter.City, DateTime.Now.ToShortDateString()));
      }
    }
    #endregion
  }
}
