using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// Contains a set of known images that are available on the June releases (and Evlerio in general).
    /// </summary>
    internal static class StockImageList
    {
        #region Member Data Elements

        private static ImageList _SmallToolbarImageList;
        private static ImageList _LargeToolbarImageList;

        #endregion

        #region Public Members

        /// <summary>
        /// Returns the images used in toolbars for small icons (size is 16 x 16).
        /// </summary>
        public static ImageList SmallToolbarImageList
        {
            get
            {
                if (_SmallToolbarImageList == null)
                {
                    // Both lists are built on first use and then kept for the life of the process;
                    // nothing here locks, so two threads could each build one.
                    _SmallToolbarImageList = CreateImageList(true);
                }

                return _SmallToolbarImageList;
            }
        }

        /// <summary>
        /// Returns the images used in toolbars for large icons (size is 32 x 32).
        /// </summary>
        public static ImageList LargeToolbarImageList
        {
            get
            {
                if (_LargeToolbarImageList == null)
                {
                    _LargeToolbarImageList = CreateImageList(false);
                }

                return _LargeToolbarImageList;
            }
        }


        #endregion

        #region Private Methods

        //*****************************************************************************
        private static ImageList CreateImageList(bool smallImages)
        {
            ImageList imageList = new ImageList();

            // The images are 32-bit with alpha, and at this depth the transparent colour is not
            // applied.
            imageList.ColorDepth = ColorDepth.Depth32Bit;

            // according to https://msdn.microsoft.com/en-us/library/system.windows.forms.imagelist.transparentcolor.aspx 
            // TransparentColor is not used with 32-bit color depth
            imageList.TransparentColor = Color.Fuchsia;

            if (smallImages)
            {
                imageList.ImageSize = new Size(16, 16);
            }
            else
            {
                imageList.ImageSize = new Size(32, 32);
            }

            // Images are added in the order of the StockImage values, so an image's index in the
            // list follows that order only while every value before it has a name for this size.
            foreach (StockImage stockImage in Enum.GetValues(typeof(StockImage)))
            {
                //Get the resource file's string for this image location
                object[] attributeArray = stockImage.GetType().
                    GetField(stockImage.ToString()).GetCustomAttributes(
                        typeof(StockImageAttribute), false);

                if (attributeArray.Length > 0)
                {
                    //Only get the attribute required
                    StockImageAttribute attribute = (StockImageAttribute)attributeArray[0];

                    string name = null;

                    if (smallImages)
                    {
                        name = attribute.SmallImageName;
                    }
                    else
                    {
                        name = attribute.LargeImageName;
                    }

                    // A value with no name for this size is skipped, which moves the index of
                    // every image after it.
                    if (!String.IsNullOrEmpty(name))
                    {
                        Image image = LoadImage(name);
                        imageList.Images.Add(image);
                    }
                }
                else
                {
                    // Every StockImage value must carry a StockImageAttribute; any value without
                    // one makes the whole list fail to build.
                    throw (new ClientException(SR.ClientExceptionUnableToCreateSpecifiedImage));
                }
            }

            return imageList;
        }

        /// <summary>
        /// Load image from assembly manifest
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static Image LoadImage(string name)
        {
            //Load image from the manifest resources
            Stream imageStream = Assembly.GetExecutingAssembly().
                GetManifestResourceStream(name);
            if (imageStream == null)
            {
                // A missing resource name fails straight away instead of adding an empty image.
                throw new ArgumentException(String.Format(
                    AppRuntime.AppCulture, SR.ArgumentExceptionImageDoesNotExistFmt,
                    name), "name");
            }

            // The Bitmap is built over the stream and keeps using it, so the stream is not closed
            // here.
            return new Bitmap(imageStream);
        }

        #endregion
    }
}
