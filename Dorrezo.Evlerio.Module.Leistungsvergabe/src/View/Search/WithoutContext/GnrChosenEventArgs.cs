/*
 * Event data that carries a list of Gebührenziffern strings to handlers. The constructor keeps the
 * caller's list object itself, so later changes to that list show through the property.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search.WithoutContext
{
    class GnrChosenEventArgs : EventArgs
    {
        private List<string> _Gebuehrenziffern;

        internal List<string> Gebuehrenziffern
        {
            get
            {
                return _Gebuehrenziffern;
            }
        }

        internal GnrChosenEventArgs(List<string> gebZiffern)
        {
            _Gebuehrenziffern = gebZiffern;
        }
    }
}
