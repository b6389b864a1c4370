/*
 * Creates a script compiler proxy within a given AppDomain; that compiler turns a class definition
 * into an IScript.
 */
using System;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public interface ICompilerActivator
    {
        IScriptCompiler CreateCompilerProxy(AppDomain domain);
    }

    public interface IScriptCompiler
    {
        IScript CompileToInstance(string classDefinition);
    }
}
