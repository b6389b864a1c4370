// Stand-in for Vintasoft.Imaging: the event arguments of viewers and print documents.
using System;

namespace Vintasoft.Imaging
{
    public class ImageLoadedEventArgs : EventArgs
    {
        public ImageLoadedEventArgs(VintasoftImage image, int index)
        {
            Image = image;
            Index = index;
        }

        public VintasoftImage Image { get; }

        public int Index { get; }
    }

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }
}
