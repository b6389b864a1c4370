using System;
using System.Globalization;

using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
  /// <summary>Bindet das aktuelle Datum an die entsprechende Field-Component.</summary>
  public abstract class CurrentDateBindingBase : BindingBase
  {
    #region fields ...

    /// <summary>The date format.</summary>
    private string _Format;

    #endregion

    #region constructor &  destructor

    /// <summary>
    /// Initializes a new instance of the <see cref="CurrentDateBindingBase"/> class.
    /// </summary>
    /// <param name="key">
    /// The key.
    /// </param>
    /// <param name="format">
    /// The format.
    /// </param>
    protected CurrentDateBindingBase(string key, string format)
      : base(key)
    {
      this._Format = format;
    }

    #endregion

    #region override: BindingBase. handling bindings for: IBindable & IBindableNode

    /// <summary>
    /// Bindet das aktuelle Datum an eine IBindable-Component.
    /// </summary>
    /// <param name="instance">
    /// The instance.
    /// </param>
    /// <param name="context">Der BindingContext.</param>
    protected override void OnBind(IBindable instance, BindingContext context)
    {
      // Because the German culture is used, "MMMM" gives German month names, for example "05
      // März 2021".
      instance.Apply(DateTime.Now.ToString(this._Format, CultureInfo.GetCultureInfo("de-DE")));
    }

    #endregion
  }
}
