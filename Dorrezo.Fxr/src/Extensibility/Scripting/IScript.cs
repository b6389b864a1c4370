/*
 * A disposable compiled script, run through Execute with a call context.
 */
using System;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public interface IScript : IDisposable
    {
        void Execute(ICallContext callContext);
    }
}
