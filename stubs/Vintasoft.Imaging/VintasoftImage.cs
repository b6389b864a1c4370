// Stand-in for Vintasoft.Imaging: VintasoftImage, one page. A raster page holds the bitmap
// System.Drawing decoded; a PDF's pages are rendered to bitmaps through PDFium (Docnet.Core); a page
// of other content keeps only its bytes, has no bitmap and no pixel size.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Docnet.Core;
using Docnet.Core.Converters;
using Docnet.Core.Models;
using Docnet.Core.Readers;
using Vintasoft.Imaging.Codecs.Decoders;
using Vintasoft.Imaging.Codecs.Encoders;

namespace Vintasoft.Imaging
{
    public class VintasoftImage : IDisposable
    {
        private Resolution _Resolution;

        internal VintasoftImage(byte[] source, Bitmap bitmap, int pageIndex, Resolution resolution)
        {
            SourceData = source;
            Bitmap = bitmap;
            PageIndex = pageIndex;
            _Resolution = resolution;
        }

        /// <summary>Decodes the first page of a raster image.</summary>
        public VintasoftImage(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            MemoryStream data = new MemoryStream();
            stream.CopyTo(data);
            VintasoftImage first = Decode(data.ToArray(), new Resolution(96, 96))[0];
            if (first.Bitmap == null) throw new DecoderException("The stream holds no raster image.");
            SourceData = first.SourceData;
            Bitmap = first.Bitmap;
            _Resolution = first._Resolution;
        }

        /// <summary>The bytes the page was read from.</summary>
        public byte[] SourceData { get; }

        /// <summary>The decoded page, or null when the content is no raster image.</summary>
        public Bitmap Bitmap { get; private set; }

        public int PageIndex { get; }

        public object Tag { get; set; }

        public int Width
        {
            get { return Bitmap == null ? 0 : Bitmap.Width; }
        }

        public int Height
        {
            get { return Bitmap == null ? 0 : Bitmap.Height; }
        }

        public Resolution Resolution
        {
            get { return Bitmap == null ? _Resolution : new Resolution(Bitmap.HorizontalResolution, Bitmap.VerticalResolution); }
        }

        internal static List<VintasoftImage> Decode(byte[] data, Resolution resolution)
        {
            List<VintasoftImage> pages = new List<VintasoftImage>();
            Image picture = null;
            try
            {
                picture = Image.FromStream(new MemoryStream(data));
            }
            catch (ArgumentException)
            {
                // not a raster image
            }

            if (picture == null && data.Length > 4 && Encoding.ASCII.GetString(data, 0, 5) == "%PDF-")
            {
                return DecodePdf(data, resolution);
            }

            if (picture == null)
            {
                pages.Add(new VintasoftImage(data, null, 0, resolution));
                return pages;
            }

            int count = picture.GetFrameCount(FrameDimension.Page);
            for (int i = 0; i < count; i++)
            {
                picture.SelectActiveFrame(FrameDimension.Page, i);
                pages.Add(new VintasoftImage(data, new Bitmap(picture), i, resolution));
            }
            picture.Dispose();
            return pages;
        }

        /// <summary>Renders each page of a PDF through PDFium (Docnet.Core) at the given resolution, on white.</summary>
        private static List<VintasoftImage> DecodePdf(byte[] data, Resolution resolution)
        {
            List<VintasoftImage> pages = new List<VintasoftImage>();
            using (IDocReader document = DocLib.Instance.GetDocReader(data, new PageDimensions(resolution.Horizontal / 72.0)))
            {
                for (int i = 0; i < document.GetPageCount(); i++)
                {
                    using (IPageReader page = document.GetPageReader(i))
                    {
                        byte[] pixels = page.GetImage(new NaiveTransparencyRemover(), RenderFlags.RenderAnnotations);
                        Bitmap bitmap = new Bitmap(page.GetPageWidth(), page.GetPageHeight(), PixelFormat.Format32bppArgb);
                        BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
                        Marshal.Copy(pixels, 0, bits.Scan0, pixels.Length);
                        bitmap.UnlockBits(bits);
                        bitmap.SetResolution(resolution.Horizontal, resolution.Vertical);
                        pages.Add(new VintasoftImage(data, bitmap, i, resolution));
                    }
                }
            }
            return pages;
        }

        /// <summary>Replaces the page's bitmap (used by the processing commands).</summary>
        internal void SetBitmap(Bitmap bitmap)
        {
            Bitmap old = Bitmap;
            Bitmap = bitmap;
            if (old != null && !ReferenceEquals(old, bitmap)) old.Dispose();
        }

        public VintasoftImage Clone()
        {
            VintasoftImage copy = new VintasoftImage(SourceData, Bitmap == null ? null : (Bitmap)Bitmap.Clone(), PageIndex, _Resolution);
            copy.Tag = Tag;
            return copy;
        }

        public Bitmap GetAsBitmap()
        {
            if (Bitmap == null) throw new DecoderException("The page holds no raster image.");
            return new Bitmap(Bitmap);
        }

        /// <summary>Writes the page in the format the file's extension names.</summary>
        public void Save(string fileName)
        {
            if (Bitmap == null) throw new DecoderException("The page holds no raster image.");
            Bitmap.Save(fileName, ImageEncoders.GetFormat(fileName));
        }

        public void Dispose()
        {
            if (Bitmap != null)
            {
                Bitmap.Dispose();
                Bitmap = null;
            }
        }
    }
}
