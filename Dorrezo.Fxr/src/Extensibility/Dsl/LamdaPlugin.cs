/*
 * Adapts a System.Action delegate to IPlugin, so lambdas from the expression classes can be
 * installed and run like any other plugin.
 */
using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Extensibility;

namespace Dorrezo.Fxr.Extensibility.Dsl {
    public class LamdaPlugin<PluginArgument> : IPlugin where PluginArgument : PluginArgs {
            private readonly System.Action<PluginArgument> _PluginCode;

            public LamdaPlugin(System.Action<PluginArgument> pluginCode) {
                Guard.ArgumentNotNull(pluginCode, "pluginCode");
                _PluginCode = pluginCode;
                }

            #region IPlugin Members

            /// <summary>
            /// Checks the arguments, then converts them with DownCastTo to the type argument chosen
            /// by the At factory method before calling the delegate.
            /// </summary>
            public void Execute(PluginArgs arguments) {
                Guard.ArgumentNotNull(arguments, "arguments");

                _PluginCode(arguments.DownCastTo<PluginArgument>());
                }

            #endregion

            #region IDisposable Members

            public void Dispose() {
                }

            #endregion
    }
    }
