// Stand-in for Microsoft.JScript: JScriptCodeProvider. This machine has no JScript .NET compiler
// (Mono ships none), so the provider's compiler compiles nothing: every request comes back as
// CompilerResults holding one error that says so, and no assembly.
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;

namespace Microsoft.JScript
{
    public class JScriptCodeProvider : CodeDomProvider
    {
        public override string FileExtension => "js";

        public override ICodeCompiler CreateCompiler()
        {
            return new UnavailableCompiler();
        }

        public override ICodeGenerator CreateGenerator()
        {
            throw new NotSupportedException(UnavailableCompiler.Message);
        }

        /// <summary>The compiler of a machine without JScript .NET: each call fails with a compile error.</summary>
        private sealed class UnavailableCompiler : ICodeCompiler
        {
            internal const string Message = "The JScript .NET compiler is not available on this machine.";

            public CompilerResults CompileAssemblyFromDom(CompilerParameters options, CodeCompileUnit compilationUnit)
            {
                return Fail(options);
            }

            public CompilerResults CompileAssemblyFromDomBatch(CompilerParameters options, CodeCompileUnit[] compilationUnits)
            {
                return Fail(options);
            }

            public CompilerResults CompileAssemblyFromFile(CompilerParameters options, string fileName)
            {
                return Fail(options, fileName);
            }

            public CompilerResults CompileAssemblyFromFileBatch(CompilerParameters options, string[] fileNames)
            {
                return Fail(options, fileNames != null && fileNames.Length > 0 ? fileNames[0] : string.Empty);
            }

            public CompilerResults CompileAssemblyFromSource(CompilerParameters options, string source)
            {
                return Fail(options);
            }

            public CompilerResults CompileAssemblyFromSourceBatch(CompilerParameters options, string[] sources)
            {
                return Fail(options);
            }

            private static CompilerResults Fail(CompilerParameters options, string fileName = "")
            {
                var results = new CompilerResults(options?.TempFiles ?? new TempFileCollection(Path.GetTempPath()));
                results.NativeCompilerReturnValue = 1;
                results.Errors.Add(new CompilerError(fileName, 0, 0, string.Empty, Message));
                return results;
            }
        }
    }
}
