// Stand-in for Vintasoft.Imaging: RenderingSettings, the resolution at which vector pages are
// rasterised for display.
namespace Vintasoft.Imaging.Codecs.Decoders
{
    public class RenderingSettings
    {
        public RenderingSettings()
        {
            Resolution = new Resolution(96, 96);
        }

        public Resolution Resolution { get; set; }
    }
}
