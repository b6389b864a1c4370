/*
 * Target of a script method: Name is the id of the form or element to attach to, and Event is the
 * plugin point. CodeReader fills both.
 */
namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class ScriptPluginReciever : IScriptPluginReciever
    {
        #region IScriptPluginReciever Members

        public string Name { get; set; }
        public string Event { get; set; }

        #endregion
    }
}
