using System;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Event args for a change of the visible state
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
        private bool _Visible;



        public StateChangedEventArgs(bool visible)
        {
            _Visible = visible;
        }



        /// <summary>
        /// Whether the state is visible
        /// </summary>
        public bool Visible
        {
            get
            {
                return _Visible;
            }
            // Unlike the selection event args, this value can be overwritten after construction,
            // for example by a handler.
            set
            {
                _Visible = value;
            }
        }
    }
}
