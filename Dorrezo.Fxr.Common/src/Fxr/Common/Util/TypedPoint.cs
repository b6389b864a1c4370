/*
 * A point paired with a unit from Quantity, whose constructor validates the unit before the point
 * is checked. Both coordinates must be zero or more, at construction and on any later assignment
 * of Quantity. X and Y read from the stored point.
 */
using System;
using System.Drawing;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Util
{
    public sealed class TypedPoint : Quantity
    {
        private Point _Quantity;

        public TypedPoint(Point quantity, Unit unit)
        : base(unit)
        {
            ThrowOnInvalidPoint(ref quantity);
            _Quantity = quantity;
        }

        public Point Quantity
        {
            get { return _Quantity; }
            set
            {
                ThrowOnInvalidPoint(ref value);
                _Quantity = value;
            }
        }

        public int X
        {
            get { return _Quantity.X; }
        }

        public int Y
        {
            get { return _Quantity.Y; }
        }

        private static void ThrowOnInvalidPoint(ref Point quantity)
        {
            if (quantity.X < 0 || quantity.Y < 0)
            {
                throw new ArgumentException(AppResources.CoordinatesArentAllowedToBeLessThanZero);
            }
        }
    }
}
