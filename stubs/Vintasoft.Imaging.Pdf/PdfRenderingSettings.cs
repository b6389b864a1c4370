// Stand-in for Vintasoft.Imaging.Pdf: PdfRenderingSettings, the rendering settings for PDF pages.
namespace Vintasoft.Imaging.Codecs.Decoders
{
    public class PdfRenderingSettings : RenderingSettings
    {
    }
}
