using System;
using System.Collections;
using System.Collections.Generic;

using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Extensibility {
    /// <summary>
    /// Enables the dynamic addition of plugins to an application
    /// </summary>
    public class PluginPoint : IPluginPoint {
        private readonly string _Identifier;
        /// <summary>
        /// Insertion order is execution order, and each plugin instance appears at most once.
        /// </summary>
        private readonly List<IPlugin> _Plugins = new List<IPlugin>();

        public PluginPoint(string identifier) {
            _Identifier = identifier;
        }

        /// <summary>
        /// Identifiers match ordinally and ignore case, so "Saved" and "SAVED" name the same point.
        /// </summary>
        public bool IsIdentifiedBy(string name) {
            return string.Equals(name, _Identifier, StringComparison.OrdinalIgnoreCase);
            }

        ///<summary>Adds a plugin to an application for execution</summary>
        ///<param name="plugin">The plugin to add to the application</param>
        public void Add(IPlugin plugin) {
            //Ensure that we don't add the same preferscript twice
            if(!_Plugins.Contains(plugin)) {
                _Plugins.Add(plugin);
                }
            }

        ///<summary>Executes all added plugins</summary>
        ///<param name="arguments">The context to execute the plugin</param>
        ///<remarks>The execution of a preferscript will stop if the execution context is marked Handled</remarks>
        public void Execute(PluginArgs arguments) {
            // Runs over a snapshot, so a plugin that adds plugins to this point does not break the
            // loop. Plugins added during a run first execute on the next call.
            IPlugin[] localPreferScriptCopy = _Plugins.ToArray();

            foreach (IPlugin preferScript in localPreferScriptCopy) {
                //Push the argument to the preferscript
                preferScript.Execute(arguments);

                //If the preferscript handled the event we stop further processing
                if (arguments.Handled) {
                    // Handled is checked only after a plugin has run. If it is already true on
                    // entry, the first plugin still executes.
                    break;
                    }
                }
            }

        #region IEnumerable<IPlugin> Members

        ///<summary>Gets the enumerator to enumerate the plugins</summary>
        ///<returns>An enumerator to enumerate the plugins</returns>
        public IEnumerator<IPlugin> GetEnumerator() {
            return _Plugins.ToReadOnly();
            }

        #endregion

        #region IEnumerable Members

        ///<summary>Gets the enumerator to enumerate the plugins</summary>
        ///<returns>An enumerator to enumerate the plugins</returns>
        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
            }

        #endregion

        #region IDisposable Members
        ///<summary>Properly releases internal resources</summary>
        /// <see cref="IDisposable"/>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            }

        /// <summary>
        /// With disposing false nothing happens. The list is cleared after each plugin is disposed,
        /// so a second Dispose finds nothing left to dispose.
        /// </summary>
        protected void Dispose(bool disposing) {
            if (disposing == true) {
                //Dispose of all contained plugins
                _Plugins.ForEach(x => x.Dispose());
                _Plugins.Clear();
                }
            }
        #endregion
        }
    }
