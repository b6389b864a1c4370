using System;
using System.Reflection;

namespace Dorrezo.Evlerio.Tests
{
    /// <summary>Runs a program's own Main, as its start command does, and returns its exit code.</summary>
    internal static class ProgramRunner
    {
        public static int Run(Assembly program, params string[] args)
        {
            MethodInfo main = program.EntryPoint;
            object result = main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { args });
            return result is int code ? code : 0;
        }
    }
}
