/*
 * Attaches script plugins to form components. For each component given, it walks the component's
 * tree downward; for every receiver, it adds the receiver's plugin under its event name to each
 * node whose Id equals the receiver's name.
 */
using System.Collections.Generic;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interaction;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class ScriptPluginDistributor : IScriptPluginDistributor
    {
        #region IScriptPluginDistributor Members

        public void DispatchPlugins( IDictionary<IScriptPluginReciever, IPlugin> pluginInformations, params Component[] componentsToDispatchOn )
        {
            foreach(Component component in componentsToDispatchOn)
            {
                Interaction<Component> pluginInteractions = new Interaction<Component>( component );

                using(var recieverEnumerator = pluginInformations.GetEnumerator())
                {
                    while(recieverEnumerator.MoveNext())
                    {
                        var recieverEntry = recieverEnumerator.Current;
                        // Ids are compared ordinally and case-sensitively. One plugin instance is
                        // added to every matching node, and a receiver that matches nothing is
                        // passed over without error.
                        pluginInteractions.ForEachMatch( DirectionKind.Down,
                                x => string.Equals( x.Id, recieverEntry.Key.Name),
                                x => x.AddPlugin( recieverEntry.Key.Event, recieverEntry.Value ) );
                    }
                }
            }
        }

        #endregion
    }
}
