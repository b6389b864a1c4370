// Stand-in for Vintasoft.Imaging: VintasoftImage, one page. A raster page holds the bitmap
// System.Drawing decoded; a page of other content (a PDF) keeps only its bytes, has no bitmap and
// no pixel size, since this stand-in cannot render it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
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
