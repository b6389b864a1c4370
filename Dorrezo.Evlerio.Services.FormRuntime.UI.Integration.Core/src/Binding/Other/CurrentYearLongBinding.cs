using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
  /// <summary>
  /// Binding für die Ersetzung des aktuellen Jahres
  /// </summary>
  public class CurrentYearLongBinding : CurrentDateBindingBase
  {
    /// <summary>
    /// Constant for the Date Format
    /// </summary>
    public const string DateFormat = "yyyy";

    /// <summary>
    /// Binding relevant constant to switch on one binding
    /// </summary>
    public const string BindingKey = "/Misc/CurrentYearLong";

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="CurrentYearLongBinding"/> class.</summary>
    public CurrentYearLongBinding()
      : base(BindingKey, DateFormat)
    {
    }

    #endregion
  }
}
