using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
  /// <summary>
  /// Binding für die Ersetzung des aktuellen Jahres
  /// </summary>
  public class CurrentYearShortBinding : CurrentDateBindingBase
  {
    /// <summary>
    /// Constant for the Date Format
    /// </summary>
    public const string DateFormat = "yy";

    /// <summary>
    /// Binding relevant constant to switch on one binding
    /// </summary>
    public const string BindingKey = "/Misc/CurrentYearShort";

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="CurrentYearShortBinding"/> class.</summary>
    public CurrentYearShortBinding()
      : base(BindingKey, DateFormat)
    {
    }

    #endregion
  }
}
