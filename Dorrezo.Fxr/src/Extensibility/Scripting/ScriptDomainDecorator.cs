/*
 * Binds a compiled script's lifetime to the app domain it lives in. Execute passes straight
 * through, and Dispose disposes the script and then unloads the domain.
 */
using System;
using System.Runtime.Remoting;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class ScriptDomainDecorator : IScript
    {
        #region Class Constructors and Destructor

        public ScriptDomainDecorator( IScript innerScript, IScriptDomain innerDomain )
        {
            _InnerDomain = innerDomain;
            _InnerScript = innerScript;
        }

        #endregion Class Constructors and Destructor

        #region IScript Members

        public void Execute( ICallContext callContext )
        {
            _InnerScript.Execute( callContext );
        }
        
        #endregion IScript Members
        
        #region IDisposable Members

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        #endregion

        private void Dispose( bool disposing )
        {
            if ( disposing )
            {
                // The finally block unloads the domain even when disposing the script throws
                // something other than RemotingException, so a failing script cannot keep its
                // domain loaded. Both fields are cleared afterwards.
                try
                {
                    try
                    {
                        _InnerScript.Dispose();
                    }
                    catch ( RemotingException )
                    {
                        //Don't want to fail if already disconnected
                    }
                }
                finally
                {
                    _InnerDomain.Unload();

                    _InnerScript = null;
                    _InnerDomain = null;
                }
            }
        }

        private IScriptDomain _InnerDomain;
        private IScript _InnerScript;
    }
}
