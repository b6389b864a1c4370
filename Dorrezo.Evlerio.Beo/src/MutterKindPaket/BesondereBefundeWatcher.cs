using System;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Dummy-Beo als Backreference für die Besonderheiten Gesamt so dass bei einer Änderung der Besonderheiten ABs (MP.BesonderheitenABKommentar)
    /// an dem Gesamt-Watcher-Control ein OnPropertyChanged getriggert werden kann
    /// </summary>
    public class BesondereBefundeWatcher : INotifyPropertyChanged, IHasBackReference
    {
        public event PropertyChangedEventHandler PropertyChanged;

        MutterpassDocument _BackRef;
        /// <summary>
        /// Derived on every read. It is true only when a document is attached and its
        /// BesonderheitenABKommentar is neither null nor empty, and false when no document is
        /// attached.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                if (_BackRef != null)
                {
                    return !String.IsNullOrEmpty(_BackRef.BesonderheitenABKommentar);
                }
                else
                {
                    return false;
                }
            }
        }

        #region IHasBackReference members
        public MutterpassDocument GetBackReference()
        {
            return _BackRef;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _BackRef = pMutterpass;
        }
        #endregion

        #region NotifyChanged
        /// <summary>
        /// Nothing here raises PropertyChanged when the comment changes. The code that changes it
        /// must call NotifyChanged.
        /// </summary>
        public virtual void NotifyChanged(string pPropertyName)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(pPropertyName));
        }

        /// <summary>
        /// Benachrichtigung über veränderte Properties
        /// </summary>
        /// <param name="e">Ereignisdaten</param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Without subscribers the event is null and nothing is raised.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }
        #endregion
    }
}
