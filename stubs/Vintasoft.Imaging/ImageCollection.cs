// Stand-in for Vintasoft.Imaging: ImageCollection, the pages a viewer shows. Add reads the whole
// stream: raster formats that System.Drawing decodes become pages with their bitmap; any other
// content (a PDF, for one) is kept as one page of raw data without a bitmap, since this stand-in
// has no PDF renderer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Vintasoft.Imaging
{
    public class ImageCollection : List<VintasoftImage>
    {
        public event EventHandler Changed;

        public void Add(Stream stream, bool closeStreamAfterUse)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            MemoryStream data = new MemoryStream();
            stream.CopyTo(data);
            if (closeStreamAfterUse)
            {
                stream.Close();
            }

            data.Position = 0;
            Image picture = null;
            try
            {
                picture = Image.FromStream(data);
            }
            catch (ArgumentException)
            {
                // not a raster image
            }

            if (picture == null)
            {
                Add(new VintasoftImage(data.ToArray(), null, 0));
            }
            else
            {
                int pages = picture.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
                for (int i = 0; i < pages; i++)
                {
                    picture.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, i);
                    Add(new VintasoftImage(data.ToArray(), new Bitmap(picture), i));
                }
                picture.Dispose();
            }

            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class VintasoftImage
    {
        internal VintasoftImage(byte[] source, Bitmap bitmap, int pageIndex)
        {
            SourceData = source;
            Bitmap = bitmap;
            PageIndex = pageIndex;
        }

        /// <summary>The bytes the page was read from.</summary>
        public byte[] SourceData { get; }

        /// <summary>The decoded page, or null when the content is no raster image.</summary>
        public Bitmap Bitmap { get; }

        public int PageIndex { get; }
    }
}
