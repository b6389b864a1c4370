/*
 * Plain holder for one script method as CodeReader reads it: its name, its function source and the
 * receivers it is bound to.
 */
using System.Collections.Generic;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class ScriptMethodDefinition : IScriptMethodDefinition
    {
        public string MethodName { get; set; }
        public string Code { get; set; }
        public IEnumerable<IScriptPluginReciever> Recipients { get; set; }
    }
}
