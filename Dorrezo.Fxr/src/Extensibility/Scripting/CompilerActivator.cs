/*
 * Creates a ScriptCompiler inside the given AppDomain through its parameterless constructor.
 * Because ScriptCompiler derives from MarshalByRefObject, the caller receives a cross-domain
 * proxy.
 */
using System;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class CompilerActivator : ICompilerActivator
    {
        public IScriptCompiler CreateCompilerProxy( AppDomain domain )
        {
            return (IScriptCompiler)domain.CreateInstanceAndUnwrap( typeof(CompilerActivator).Assembly.FullName, typeof(ScriptCompiler).FullName );
        }
    }
}
