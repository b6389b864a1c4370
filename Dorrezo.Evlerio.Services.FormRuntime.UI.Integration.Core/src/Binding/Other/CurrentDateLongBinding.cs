using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
  /// <summary>
  /// Binding für die Ersetzung des aktuellen Datums in der Notation dd.MM.yyyy
  /// </summary>
  public class CurrentDateLongBinding : CurrentDateBindingBase
  {
    /// <summary>
    /// Constant for the Date Format
    /// </summary>
    public const string DateFormat = "dd.MM.yyyy";

    /// <summary>
    /// Binding relevant constant for switching on one binding
    /// </summary>
    public const string BindingKey = "/Misc/CurrentDateLong";

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="CurrentDateLongBinding"/> class.</summary>
    public CurrentDateLongBinding()
      : base(BindingKey, DateFormat)
    {
    }

    #endregion
  }
}
