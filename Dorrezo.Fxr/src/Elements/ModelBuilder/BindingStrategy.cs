/*
 * Connects the document's bindable components and its managers to a binding service during
 * build-up, and releases those bindings at teardown. OnBuildUp needs an existing document. It only
 * binds when the builder context carries a BindingContext, and then it binds components first and
 * managers second, both against that same context. OnTearDown needs no BindingContext: it walks
 * the tree again and releases only the components that report a binding.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using Foundation;
    using Foundation.ModelBuilder;
    using Interaction;

    public sealed class BindingStrategy : DocumentBuilderStrategy
    {
        /// <inheritdoc />
        protected override Document OnBuildUp(IModelBuilderContext<Document> context, Document existing)
        {
            // The strategy works on a document built by an earlier step and cannot create one, so
            // a missing document is an error.
            if (existing == null)
            {
                throw new ModelBuilderException(SR.ExistingDocumentModelExpected);
            }

            var bindingContext = context.FindContextItemByType<BindingContext>();
            // Without a BindingContext item, the document is returned unbound and no binding
            // service is requested.
            if (bindingContext != null)
            {
                var bindingService = context.GetService<IBindingService>(true);
                BindModelElements(existing, bindingContext, bindingService);
                BindManagers(existing, bindingContext, bindingService);
            }
            
            return existing;
        }

        /// <inheritdoc />
        protected override Document OnTearDown(IModelBuilderContext<Document> context, Document existing)
        {
            var bindingService = context.GetService<IBindingService>(true);
            var interaction = new Interaction<Component>(existing);
            interaction.ForEachMatch(
                DirectionKind.Down,
                Filters.Bindable,
                component =>
                    {
                        var bindable = component as IBindable;
                        // Only components that actually hold a binding are released, so components
                        // skipped at build-up for having no binding key are passed over here.
                        if (bindable.HasBinding)
                        {
                            bindingService.Release(bindable);
                        }
                    });
            return existing;
        }

        private static void BindManagers(Document existing, BindingContext bindingContext, IBindingService bindingService)
        {
            // Every manager is bound, with no key check like the one components get.
            foreach (IComponentManager manager in existing.Managers)
            {
                bindingService.Bind(manager, bindingContext);
            }
        }

        private static void BindModelElements(Document existing, BindingContext bindingContext, IBindingService bindingService)
        {
            var interaction = new Interaction<Component>(existing);
            interaction.ForEachMatch(
                DirectionKind.Down,
                Filters.Bindable,
                component =>
                {
                    var bindable = component as IBindable;
                    // A null or empty key marks a component that is not meant to bind: a component
                    // whose BindingKey is "" is skipped, while one whose key is "x" is bound.
                    if(!string.IsNullOrEmpty(bindable.BindingKey))
                    {
                        bindingService.Bind(bindable, bindingContext);
                    }
                });
        }
    }
}
