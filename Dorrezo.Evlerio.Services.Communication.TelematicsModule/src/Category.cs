/*
 * Pairs a display name with an image; Plugin fills one from SR resources for its main category.
 */
using System.Drawing;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
    internal class Category
    {
        public string Name { get; set; }

        public Image Image { get; set; }
    }
}
