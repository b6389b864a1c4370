/*
 * Installs plugins on the components of a document when the builder context holds a Component
 * item. The installers come from PluginCache under a key made of the document's unique name and
 * valid-from value. Each installer walks the context component's subtree and then the whole
 * document, installing on every component it accepts through CanInstallOn. Managers are not
 * visited.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using Foundation;
    using Foundation.ModelBuilder;
    using Interaction;
    using Extensibility;

    public sealed class PluginInsertionStrategy : DocumentBuilderStrategy
    {
        /// <inheritdoc />
        protected override Document OnBuildUp(IModelBuilderContext<Document> context, Document existing)
        {
            var component = context.FindContextItemByType<Component>();
            if (component != null)
            {
                var key = new FormResolutionKey(existing.UniqueName, existing.ValidFrom);
                var plugins = PluginCache.GetPlugins(key);
                // When no plugins are cached for this form, no tree is walked.
                if (plugins.Count > 0)
                {
                    foreach (IPluginContextInstaller installer in plugins)
                    {
                        var interaction = new Interaction<Component>(component);
                        interaction.ForEach(
                            DirectionKind.Down,
                            component2 =>
                            {
                                if (installer.CanInstallOn(component2))
                                {
                                    installer.InstallOn(component2);
                                }
                            });
                        // The same variable is reused for the second walk, which starts at the
                        // document root instead of the context component.
                        interaction = new Interaction<Component>(existing);
                        interaction.ForEach(
                            DirectionKind.Down,
                            component2 =>
                            {
                                if (installer.CanInstallOn(component2))
                                {
                                    installer.InstallOn(component2);
                                }
                            });
                    }
                }
            }
            return existing;
        }
    }
}
