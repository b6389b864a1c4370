/*
 * Runs inside a script app domain and turns a class definition into a script. The ICompiler builds
 * an assembly, the IActivator creates the generated object, and the proxy factory wraps that
 * object as an IScript. The parameterless constructor, which CompilerActivator relies on, wires in
 * JScriptCompiler, ScriptActivator and ScriptProxyFactory.
 */
using System;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class ScriptCompiler : MarshalByRefObject, IScriptCompiler
    {
        #region Class Constructors

        public ScriptCompiler( ICompiler compiler, IActivator activator, IScriptProxyFactory proxyFactory )
        {
            _Compiler = compiler;
            _Activator = activator;
            _ProxyFactory = proxyFactory;
        }

        public ScriptCompiler()
            : this( new JScriptCompiler(),
                    new ScriptActivator(),
                    new ScriptProxyFactory() )
        { }

        #endregion

        #region IScriptCompiler Members

        // This method is run in a remote app domain
        public IScript CompileToInstance( string classDefinition )
        {
            var assembly = _Compiler.Compile(classDefinition);
            object createdScript = _Activator.CreateInstance(assembly);

            return _ProxyFactory.CreateProxy( createdScript );
        }

        #endregion

        private readonly ICompiler _Compiler;
        private readonly IActivator _Activator;
        private readonly IScriptProxyFactory _ProxyFactory;
    }
}
