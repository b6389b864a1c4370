// Stand-in for Vintasoft.Imaging.UI: ImageViewerBase, a scrollable control over a page list with
// one focused page. ImageLoaded is raised whenever another page (or none) becomes the focused one.
using System;
using System.Windows.Forms;
using Vintasoft.Imaging.Codecs.Decoders;

namespace Vintasoft.Imaging.UI
{
    public class ImageViewerBase : ScrollableControl
    {
        private readonly ImageCollection _Images = new ImageCollection();
        private RenderingSettings _ImageRenderingSettings = new RenderingSettings();
        private int _FocusedIndex = -1;
        private VintasoftImage _LoadedImage;

        public ImageViewerBase()
        {
            _Images.Changed += (s, e) => FocusedIndex = Math.Min(Math.Max(_FocusedIndex, 0), _Images.Count - 1);
        }

        public event EventHandler<ImageLoadedEventArgs> ImageLoaded;

        public ImageCollection Images
        {
            get { return _Images; }
        }

        /// <summary>The rendering settings the page list describes pages without raster source with.</summary>
        public RenderingSettings ImageRenderingSettings
        {
            get { return _ImageRenderingSettings; }
            set
            {
                _ImageRenderingSettings = value ?? new RenderingSettings();
                _Images.SetRenderingSettings(_ImageRenderingSettings);
            }
        }

        /// <summary>Index of the focused page, -1 while the list is empty.</summary>
        public int FocusedIndex
        {
            get { return _FocusedIndex; }
            set
            {
                if (value < -1 || value >= _Images.Count) throw new ArgumentOutOfRangeException("value");
                _FocusedIndex = value;
                if (!ReferenceEquals(Image, _LoadedImage))
                {
                    _LoadedImage = Image;
                    OnFocusedImageChanged();
                    ImageLoaded?.Invoke(this, new ImageLoadedEventArgs(_LoadedImage, _FocusedIndex));
                }
                Invalidate();
            }
        }

        /// <summary>
        /// The focused page. Setting null empties the list; setting a page of the list focuses it;
        /// any other page replaces the list's content.
        /// </summary>
        public VintasoftImage Image
        {
            get { return _FocusedIndex < 0 ? null : _Images[_FocusedIndex]; }
            set
            {
                if (value == null)
                {
                    _Images.Clear();
                    return;
                }
                int index = _Images.IndexOf(value);
                if (index < 0)
                {
                    _Images.Clear();
                    _Images.Add(value);
                    index = 0;
                }
                FocusedIndex = index;
            }
        }

        protected virtual void OnFocusedImageChanged()
        {
        }
    }
}
