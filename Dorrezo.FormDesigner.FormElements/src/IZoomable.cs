/*
 * Zoom controls: step in or out, fit, or restore the original size.
 */
namespace Dorrezo.FormDesigner.FormElements
{
    public interface IZoomable
    {
        void ZoomIn();

        void ZoomOut();

        void ZoomFit();

        void RestoreOriginalSize();
    }
}
