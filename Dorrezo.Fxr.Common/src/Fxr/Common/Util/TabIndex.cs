/*
 * Holds a non-negative tab index, which is 99 when none is given. The constructor and the setter
 * both throw ArgumentException for values below zero, while zero is accepted.
 */
using System;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Util
{
    public sealed class TabIndex
    {
        private int _Index;

        public TabIndex()
            : this(99)
        { }

        public TabIndex(int index)
        {
            ThrowOnNegativeIndex(ref index);
            _Index = index;
        }

        public int Index
        {
            get { return _Index; }
            set
            {
                ThrowOnNegativeIndex(ref value);
                _Index = value;
            }
        }

        private static void ThrowOnNegativeIndex(ref int index)
        {
            if (index < 0)
                throw new ArgumentException(AppResources.TabIndexMustBePositive);
        }
    }
}
