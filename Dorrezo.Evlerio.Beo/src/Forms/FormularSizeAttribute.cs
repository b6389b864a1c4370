/*
 * Attribute for fields, such as enum members, that attaches a width and height given once to the
 * constructor; Heigth returns the height, and neither value can change afterwards.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Forms
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class FormularSizeAttribute : Attribute
    {
        private int _Width;

        public int Width
        {
            get { return _Width; }
        }

        private int _Height;

        public int Heigth
        {
            get { return _Height; }
        }

        public FormularSizeAttribute(int width, int height)
        {
            _Width = width;
            _Height = height;
        }
    }
}
