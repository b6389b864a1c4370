using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    /// <summary>
    /// Event arguments when changed state.
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Value of visible.
        /// </summary>
        private bool _Visible;

        /// <summary>
        /// Initializes a new instance of the <see cref="StateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="visible">Is the container made visible?</param>
        public StateChangedEventArgs(bool visible)
        {
            // The flag is only recorded here; the meaning of visible is set by whoever raises the
            // event.
            _Visible = visible;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="StateChangedEventArgs"/> is visible.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        public bool Visible
        {
            get { return _Visible; }
            // The setter lets a handler change the flag after the event has been created.
            set { _Visible = value; }
        }
    }
}
