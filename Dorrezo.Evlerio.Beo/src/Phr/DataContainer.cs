/*
 * Keeps one dirty flag for derived data objects: Changed sets it, and either Saved overload clears
 * it, the base one ignoring its id argument.
 */
using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Phr
{
    [Serializable]
    public abstract class DataContainer
    {
        private bool _IsChanged;

        public bool IsChanged
        {
            get { return _IsChanged; }
        }

        public void Saved()
        { _IsChanged = false; }

        public virtual void Saved(long id)
        { _IsChanged = false; }

        internal virtual void Changed()
        {
            _IsChanged = true;
        }
    }
}
