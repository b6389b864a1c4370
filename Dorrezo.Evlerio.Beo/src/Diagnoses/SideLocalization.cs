using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
  /// <summary>
  /// Indiziert ob die Krankeheit an einer Körperseite gebunden ist
  /// Bspw sind Arthrosen immer entweder links, rechts, rechts und links
  /// </summary>
  public enum SideLocalization
  {
    /// <summary>
    /// None prints as an empty text, so a diagnosis without a side adds no letter.
    /// </summary>
    [DisplayText("")]
    None,
    [DisplayText("R")]
    Right,
    [DisplayText("L")]
    Left,
    [DisplayText("B")]
    BothSides
  }
}
