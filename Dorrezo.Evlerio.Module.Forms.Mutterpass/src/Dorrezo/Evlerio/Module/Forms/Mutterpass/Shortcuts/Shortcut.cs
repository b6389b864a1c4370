using System;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.Shortcuts
{
    /// <summary>
    /// Class with shortcut description.
    /// </summary>
    public class Shortcut
    {
        /// <summary>
        /// No setter validates the Id, but FindById calls Equals on it, so a registered shortcut
        /// whose Id is null throws during any id lookup that reaches it.
        /// </summary>
        private string _Id = null;
        private System.Windows.Forms.Keys _Shortcut;
        private EventHandler _Handler = null;
        private bool _Enabled = true;
        private CanExecuteDelegate _Condition = null;

        /// <summary>
        /// Constructor for shortcut.
        /// </summary>
        public Shortcut()
        {
            // A new shortcut is enabled by default, so it fires unless Enabled is cleared or its
            // Condition returns false.
            _Enabled = true;        
        }

        /// <summary>
        /// Constructor for shortcut.
        /// </summary>
        /// <param name="enabled">Indicates whether current shortcut is enabled.</param>
        public Shortcut(bool enabled)
        {
            _Enabled = enabled;
        }

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// Gets or sets the Eventhandler.
        /// </summary>
        public EventHandler Handler
        {
            get { return _Handler; }
            set { _Handler = value; }
        }

        /// <summary>
        /// Gets or sets the registered shortcut.
        /// </summary>
        public System.Windows.Forms.Keys RegisteredShortcut
        {
            get { return _Shortcut; }
            set { _Shortcut = value; }
        }

        /// <summary>
        /// Gets or sets a value whether current shortcut is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value wheter to let the triggering event through.
        /// </summary>
        public bool LetThrough { get; set; }

        /// <summary>
        /// Gets or sets the condition for shortcut to work.
        /// </summary>
        public CanExecuteDelegate Condition
        {
            get { return this._Condition; }
            set { this._Condition = value; }
        }

        /// <summary>
        /// Checks condition for shortcut keys.
        /// </summary>
        /// <returns>Indicates whether it's possible to execute shortcut.</returns>
        public bool CanExecute()
        {
            // A missing condition counts as always executable, so shortcuts registered without one
            // are gated only by Enabled.
            if (this._Condition == null)
                return true;

            return this._Condition();
        }

        /// <summary>
        /// Delegate that checks condition for shortcut keys.
        /// </summary>
        /// <returns>Indicates whether it's possible to execute shortcut.</returns>
        public delegate bool CanExecuteDelegate();
    }
}
