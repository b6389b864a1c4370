// Stand-in for Vintasoft.Imaging: ImageCollection, the pages a viewer shows or a print document
// prints. Adding a stream or file reads it whole: raster formats that System.Drawing decodes become
// pages with their bitmap, a PDF's pages are rendered through PDFium at the rendering settings'
// resolution; any other content is kept as one page of raw data without a bitmap.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using Vintasoft.Imaging.Codecs.Decoders;

namespace Vintasoft.Imaging
{
    public class ImageCollection : Collection<VintasoftImage>
    {
        private RenderingSettings _RenderingSettings = new RenderingSettings();

        public event EventHandler Changed;

        /// <summary>Sets the resolution at which PDF pages are rendered.</summary>
        public void SetRenderingSettings(RenderingSettings settings)
        {
            _RenderingSettings = settings ?? new RenderingSettings();
        }

        public void Add(string fileName)
        {
            Add(File.ReadAllBytes(fileName));
        }

        public void Add(Stream stream)
        {
            Add(stream, false);
        }

        public void Add(Stream stream, bool closeStreamAfterUse)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            MemoryStream data = new MemoryStream();
            stream.CopyTo(data);
            if (closeStreamAfterUse)
            {
                stream.Close();
            }
            Add(data.ToArray());
        }

        private void Add(byte[] data)
        {
            foreach (VintasoftImage page in VintasoftImage.Decode(data, _RenderingSettings.Resolution))
            {
                Add(page);
            }
        }

        /// <summary>Removes every page and releases its bitmap.</summary>
        public void ClearAndDisposeItems()
        {
            VintasoftImage[] pages = new VintasoftImage[Count];
            CopyTo(pages, 0);
            Clear();
            foreach (VintasoftImage page in pages)
            {
                page.Dispose();
            }
        }

        /// <summary>Drops cached renderings; this stand-in renders a page once, as it is added, and keeps no cache.</summary>
        public void ClearCache()
        {
        }

        protected override void InsertItem(int index, VintasoftImage item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, VintasoftImage item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
