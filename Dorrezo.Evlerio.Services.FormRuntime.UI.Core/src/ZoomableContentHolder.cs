/*
 * A zoomable control whose only change is a horizontal margin of 30, set on construction.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    internal sealed class ZoomableContentHolder : ZoomableControl
    {
        private const int _MarginX = 30;

        public ZoomableContentHolder()
        {
            MarginX = _MarginX;
        }
    }
}
