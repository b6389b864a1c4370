using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
  /// <summary>
  /// Binding für die Ersetzung des aktuellen Datums mit ausgeschriebenem Monat in der Notation dd MMMM yyyy
  /// </summary>
  public class CurrentDateAdvertisedMonthBinding : CurrentDateBindingBase
  {
    /// <summary>
    /// Constant for the Date Format
    /// </summary>
    public const string DateFormat = "dd MMMM yyyy";

    /// <summary>
    /// Binding relevant constant for switching on one binding
    /// </summary>
    public const string BindingKey = "/Misc/CurrentDateAdvertisedMonth";

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="CurrentDateAdvertisedMonthBinding"/> class.</summary>
    public CurrentDateAdvertisedMonthBinding()
      : base(BindingKey, DateFormat)
    {
    }

    #endregion
  }
}
