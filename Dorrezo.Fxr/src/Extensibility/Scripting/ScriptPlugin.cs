/*
 * Plugin that runs one named function of a script. Each Execute builds a CallContext carrying the
 * script name and both facades and hands it to the script, and disposing the plugin disposes the
 * script.
 */
using System;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class ScriptPlugin : IPlugin
    {
        public ScriptPlugin(string scriptName, ILocalScriptFacade ecmaScriptFacade, ILocalScriptDslFacade dslScriptFacade, IScript script)
        {
            _ScriptName = scriptName;
            _EcmaScriptFacade = ecmaScriptFacade;
            _DslScriptFacade = dslScriptFacade;
            _Script = script;
        }

        public void Execute( PluginArgs args )
        {
            IScript script = _Script;
            // Arguments go in the order facade, dslFacade, matching the parameter list CodeReader
            // gives to wrapped method bodies.
            var callContext = new CallContext
            {
                ScriptName = _ScriptName,
                Arguments = new object[] { _EcmaScriptFacade, _DslScriptFacade }
            };
            script.Execute(callContext);
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        #endregion

        protected void Dispose( bool disposing )
        {
            // The script is disposed at most once, because the field is set to null right after.
            if(disposing && _Script != null)
            {
                _Script.Dispose();
                _Script = null;
            }
        }
        
        private readonly ILocalScriptFacade _EcmaScriptFacade;
        private readonly ILocalScriptDslFacade _DslScriptFacade;
        private readonly string _ScriptName;
        private IScript _Script;
    }
}
