/*
 * Builds a ready script on each request. It asks the code builder for a class definition, creates
 * a new script domain and compiles the definition there.
 */
using System;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class ScriptFactory : IScriptFactory
    {
        private readonly ICodeBuilder _CodeBuilder;
        private readonly IScriptDomainFactory _ScriptDomainFactory;

        public ScriptFactory( ICodeBuilder codeBuilder, IScriptDomainFactory scriptDomainFactory )
        {
            _CodeBuilder = codeBuilder;
            _ScriptDomainFactory = scriptDomainFactory;
        }

        public ScriptFactory(ICodeBuilder codeBuilder)
            : this(codeBuilder, new ScriptDomainFactory())
        { }

        public IScript CreateScript( ICallContext callContext )
        {
            IScriptDomain scriptDomain = null;
            // The class definition is built before any domain exists, so a builder failure leaves
            // nothing to clean up.
            string classDef = _CodeBuilder.CreateClassDefinition();

            try
            {
                scriptDomain = _ScriptDomainFactory.BuildNewDomain();
                return scriptDomain.CompileToInstance( classDef );
            }
            catch(Exception)
            {
                // If building the domain or compiling fails, any domain already created is
                // unloaded, and the original exception is rethrown with its stack intact.
                if(scriptDomain != null)
                {
                    scriptDomain.Unload();
                }
                throw;
            }
        }
    }
}
