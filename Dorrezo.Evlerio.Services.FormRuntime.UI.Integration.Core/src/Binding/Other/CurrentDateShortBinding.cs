using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
  /// <summary>
  /// Binding für die Ersetzung des aktuellen Datums in der Notation dd.MM.yy
  /// </summary>
  public class CurrentDateShortBinding : CurrentDateBindingBase
  {
    /// <summary>
    /// Constant for the Date Format
    /// </summary>
    public const string DateFormat = "dd.MM.yy";

    /// <summary>
    /// Binding relevant constant for switching on one binding
    /// </summary>
    public const string BindingKey = "/Misc/CurrentDateShort";

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="CurrentDateShortBinding"/> class.</summary>
    public CurrentDateShortBinding()
      : base(BindingKey, DateFormat)
    {
    }

    #endregion
  }
}
