/*
 * Wraps one AppDomain for compiling scripts. Each CompileToInstance creates a new ScriptCompiler
 * proxy inside the domain and compiles there. The resulting script is decorated with this domain,
 * so disposing the script unloads the domain.
 */
using System;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class ScriptDomain : IScriptDomain
    {
        #region Class Constructors and Destructor

        public ScriptDomain( AppDomain innerAppDomain, ICompilerActivator compilerActivator)
        {
            _CompilerActivator = compilerActivator;
            InnerAppDomain = innerAppDomain;
        }

        public ScriptDomain(AppDomain innerAppDomain)
            : this(innerAppDomain, new CompilerActivator())
        {
            InnerAppDomain = innerAppDomain;
        }

        #endregion

        private readonly ICompilerActivator _CompilerActivator;

        #region IScriptDomain Members

        public AppDomain InnerAppDomain { get; private set; }

        public IScript CompileToInstance( string classDefinition )
        {
            var compiler = _CompilerActivator.CreateCompilerProxy( InnerAppDomain );

            return compiler.CompileToInstance( classDefinition ).DecorateWith(this);
        }

        /// <summary>
        /// Unloading ends every object living in the domain, so proxies handed out earlier stop
        /// working.
        /// </summary>
        public void Unload()
        {
            AppDomain.Unload(InnerAppDomain);
        }

        #endregion
    }
}
