/*
 * Maps a rebate category name to a background color. Four exact, case-sensitive names get fixed
 * colors; any other value, including null, gets white.
 */
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    internal static class RebatesCategoryColorProvider
    {
        public static Color GetColorByCategory(string category)
        {
            switch (category)
            {
                case "Gruen":
                    return Color.FromArgb(255, 144, 238, 144);

                case "Rot":
                    return Color.FromArgb(255, 255, 182, 193);

                case "Blau":
                    return Color.FromArgb(255, 125, 189, 255);

                case "Orange":
                    return Color.FromArgb(255, 255, 215, 53);
                
                default:
                    return Color.White;
            }
        }
    }
}
