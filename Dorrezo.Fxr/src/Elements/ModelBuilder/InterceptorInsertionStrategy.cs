/*
 * Attaches interceptors to a document's managers and components. The installers come from
 * InterceptorCache, keyed by the document's unique name and valid-from value, and nothing is
 * installed unless the builder context holds a Component item. Managers are handled first. Then,
 * for each installer, the context component's subtree is walked, followed by the whole document,
 * and every visited component is offered to the installer, which accepts targets through
 * CanInstallOn.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System.Collections.ObjectModel;
    using Foundation;
    using Foundation.ModelBuilder;
    using Interaction;
    using Interception;

    public sealed class InterceptorInsertionStrategy : DocumentBuilderStrategy
    {
        /// <inheritdoc />
        protected override Document OnBuildUp(IModelBuilderContext<Document> context, Document existing)
        {
            // Here the context component only decides whether any work happens;
            // InstallComponentInterceptors fetches it again for its own walk.
            var component = context.FindContextItemByType<Component>();
            if (component != null)
            {
                InstallManagerInterceptors(existing);
                InstallComponentInterceptors(context, existing);
            }
            return existing;
        }

        private static void InstallManagerInterceptors(Document existing)
        {
            ReadOnlyCollection<IComponentManager> managers = existing.Managers;
            // The key pairs the name with the start of validity, so two versions of the same form
            // with different ValidFrom values get separate installer sets.
            var key = new FormResolutionKey(existing.UniqueName, existing.ValidFrom);
            var interceptors = InterceptorCache.GetInterceptors(key);
            // An empty installer list skips all work for the managers.
            if (interceptors.Count > 0)
            {
                foreach (IInterceptorContextInstaller installer in interceptors)
                {
                    // Null entries in the cached list are skipped, so the loop does not fail on
                    // them.
                    if (installer != null)
                    {
                        foreach (IComponentManager manager in managers)
                        {
                            if (installer.CanInstallOn(manager))
                            {
                                installer.InstallOn(manager);
                            }
                        }
                    }
                }
            }
        }

        private static void InstallComponentInterceptors(IModelBuilderContext<Document> context, Document existing)
        {
            var component = context.FindContextItemByType<Component>();
            if (component != null)
            {
                var key = new FormResolutionKey(existing.UniqueName, existing.ValidFrom);
                var interceptors = InterceptorCache.GetInterceptors(key);
                if (interceptors.Count > 0)
                {
                    foreach (IInterceptorContextInstaller installer in interceptors)
                    {
                        if (installer == null)
                        {
                            continue;
                        }

                        // The context component's subtree is walked before the document's tree. A
                        // component that can be reached from both roots is offered to the
                        // installer once in each walk.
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
        }
    }
}
