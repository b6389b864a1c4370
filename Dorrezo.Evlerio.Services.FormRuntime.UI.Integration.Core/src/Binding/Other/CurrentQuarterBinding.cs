using System;
using System.Text;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
  /// <summary>
  /// Binding für die Ersetzung des aktuellen Quartals zum aktuellen Datum in der
  /// Notation 1-4/10
  /// </summary>
  public class CurrentQuarterBinding : BindingBase
  {
    #region Constants...

    /// <summary>
    /// Binding relevant constant for switch on one binding
    /// </summary>
    public const string BindingKey = "/Misc/CurrentQuarter";
    #endregion

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="CurrentQuarterBinding"/> class.</summary>
    public CurrentQuarterBinding()
      : base(BindingKey)
    {
    }

    #endregion

    #region override: BindingBase. handling bindings for: IBindable & IBindableNode

    /// <summary>
    /// Bindet das aktuelle Quartal an eine IBindable-Component.
    /// </summary>
    /// <param name="instance">
    /// Referenz auf die Component, die gerendert werden soll
    /// </param>
    /// <param name="context"> The context <see cref="BindingContext"/>.</param>
    protected override void OnBind(IBindable instance, BindingContext context)
    {
      // The quarter is always computed from the local current time and never from the context.
      var q = new Quarter(DateTime.Now);
      int q_index = (int)q.QuarterIndex;
      string y = Convert.ToString(q.Year);
      var bindingString = new StringBuilder();
      bindingString.Append(q_index);
      bindingString.Append("/");
      // Only the last two digits of the year are kept, so quarter 2 of 2021 gives "2/21".
      bindingString.Append(y.Substring(y.Length - 2));
      instance.Apply(bindingString.ToString());
    }
    #endregion
  }
}
