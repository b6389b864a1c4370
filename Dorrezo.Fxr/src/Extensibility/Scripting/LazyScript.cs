/*
 * Postpones building a script until it is first executed. The first Execute asks the factory for a
 * script using that call's context, and later calls reuse the cached script. Disposing disposes
 * the cached script and clears the field, so a later Execute builds a new one.
 */
using System;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class LazyScript : IScript
    {
        public LazyScript( IScriptFactory scriptFactory )
        {
            _ScriptFactory = scriptFactory;
        }

        /// <summary>
        /// Default wiring: CodeBuilder turns what codeReader reads into a class definition, and
        /// ScriptFactory compiles it in a new script domain.
        /// </summary>
        public static IScript Create(ICodeReader codeReader)
        {
            return new LazyScript(new ScriptFactory(new CodeBuilder(codeReader)));
        }

        #region IScript Members

        public void Execute( ICallContext callContext )
        {
            GetScript( callContext ).Execute( callContext );
        }

        #endregion
        
        #region IDisposable Members

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        #endregion

        private IScript GetScript( ICallContext callContext )
        {
            if(_InnerScript == null)
            {
                _InnerScript = _ScriptFactory.CreateScript( callContext );
            }
            return _InnerScript;
        }

        private void Dispose( bool disposing )
        {
            if(disposing && _InnerScript != null)
            {
                _InnerScript.Dispose();
                _InnerScript = null;
            }
        }

        private readonly IScriptFactory _ScriptFactory;
        private IScript _InnerScript;
    }
}
