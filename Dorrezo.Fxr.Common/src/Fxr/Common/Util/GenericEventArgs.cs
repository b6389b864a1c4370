/*
 * Event arguments that carry one value of any type, which handlers may also replace through the
 * setter.
 */
using System;

namespace Dorrezo.Fxr.Common.Util
{
    public class GenericEventArgs<TData> : EventArgs
    {
        private TData _DataElement;

        public GenericEventArgs(TData data)
        {
            _DataElement = data;
        }

        public TData DataElement
        {
            get { return _DataElement; }
            set { _DataElement = value; }
        }
    }
}
