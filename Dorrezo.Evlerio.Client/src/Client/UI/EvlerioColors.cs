using System.Drawing;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// The client's colours of record grids (the patient record, its entry editors): the grid's
    /// background and text, its headers and its group rows.
    /// </summary>
    public static class EvlerioColors
    {
        public static Color BackColorGrid { get { return Color.White; } }
        public static Color ForeColorGrid { get { return Color.Black; } }
        public static Color BackColorHeader { get { return Color.FromArgb(191, 205, 219); } }
        public static Color BackColorGroup { get { return Color.FromArgb(232, 238, 244); } }
    }
}
