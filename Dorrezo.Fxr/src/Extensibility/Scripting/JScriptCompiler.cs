/*
 * Compiles JScript source into an in-memory library assembly through JScriptCodeProvider. It
 * throws InvalidOperationException when the compiler reports errors, and disposing it releases the
 * provider.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using Microsoft.JScript;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class JScriptCompiler : ICompiler
    {
        public JScriptCompiler()
        {
            _Compiler = _CodeProvider.CreateCompiler();
        }

        public Assembly Compile( string code )
        {
            // "/t:library" builds a DLL, so the source needs no entry point. GenerateInMemory
            // makes CompiledAssembly hand back the loaded assembly directly.
            CompilerParameters compilerParameters = new CompilerParameters()
            {
                CompilerOptions = "/t:library",
                GenerateInMemory = true
            };
            CompilerResults results = _Compiler.CompileAssemblyFromSource(compilerParameters,
                                                                          code);
            // Errors also holds warnings, but only actual errors abort compilation. The whole
            // collection is attached to Data under CompilationErrors.
            if(results.Errors.HasErrors)
            {
                var exceptionToThrow = new InvalidOperationException("Unable to compile source");
                exceptionToThrow.Data.Add("CompilationErrors", results.Errors);
                throw exceptionToThrow;
            }
            
            return results.CompiledAssembly;
        }

        #region Class Destructor

        ~JScriptCompiler()
        {
            Dispose( false );
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        #endregion

        /// <summary>
        /// Explicit disposal drops the compiler reference. The provider is disposed on both the
        /// explicit path and the finalizer path.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            if(disposing)
            {
                _Compiler = null;
            }

            _CodeProvider.Dispose();
        }

        private readonly JScriptCodeProvider _CodeProvider = new JScriptCodeProvider();
        private ICodeCompiler _Compiler;
    }
}
