/*
 * A size paired with a unit. The base constructor validates the unit first, then the body rejects
 * a negative width or height, as does every later assignment of Quantity. A zero-by-zero size is
 * accepted, and Width and Height read from the stored size.
 */
using System;
using System.Drawing;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Util
{
    public sealed class TypedSize : Quantity
    {
        private Size _Quantity;

        public TypedSize(Size quantity, Unit unit)
            : base(unit)
        { 
            ThrowOnInvalidSize(ref quantity);
            _Quantity = quantity;
        }

        public Size Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                ThrowOnInvalidSize(ref value);
                _Quantity = value;
            }
        }

        public int Width
        {
            get { return _Quantity.Width; }
        }

        public int Height
        {
            get { return _Quantity.Height; }
        }

        private static void ThrowOnInvalidSize(ref Size quantity)
        {
            if (quantity.Width < 0 || quantity.Height < 0)
            {
                throw new ArgumentException(AppResources.SizeMustBePositive);
            }
        }
    }
}
