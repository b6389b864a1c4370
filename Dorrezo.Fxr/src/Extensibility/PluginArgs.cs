using System;

namespace Dorrezo.Fxr.Extensibility {

    /// <summary>
    /// Provides access to the data that is being processed.
    /// </summary>
    [Serializable()]
    public class PluginArgs : EventArgs {

        /// <summary>
        /// Indicates whether the plugin point should stop further execution of other plugins
        /// </summary>
        public bool Handled { get; set; }
        }
    }
