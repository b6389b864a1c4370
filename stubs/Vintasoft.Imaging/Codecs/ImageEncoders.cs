// Stand-in for Vintasoft.Imaging: the encoder choice of VintasoftImage.Save, the format a file
// name's extension names (PNG when the extension is unknown).
using System.Drawing.Imaging;
using System.IO;

namespace Vintasoft.Imaging.Codecs.Encoders
{
    public static class ImageEncoders
    {
        public static ImageFormat GetFormat(string fileName)
        {
            switch ((Path.GetExtension(fileName) ?? string.Empty).ToLowerInvariant())
            {
                case ".jpg": case ".jpeg": return ImageFormat.Jpeg;
                case ".bmp": return ImageFormat.Bmp;
                case ".gif": return ImageFormat.Gif;
                case ".tif": case ".tiff": return ImageFormat.Tiff;
                default: return ImageFormat.Png;
            }
        }
    }
}
