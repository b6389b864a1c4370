/*
 * Gives every form element in the document and every manager one shared DataShareContext at
 * build-up, so they all read and write the same shared data. Teardown clears that context and
 * detaches it from each holder. Build-up requires an existing document.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using Common.Extensions;
    using Foundation;
    using Foundation.DataShare;
    using Foundation.ModelBuilder;
    using Interaction;

    public sealed class DataShareContextInsertionStrategy : DocumentBuilderStrategy
    {
        /// <inheritdoc />
        protected override Document OnBuildUp(IModelBuilderContext<Document> context, Document existing)
        {
            if (existing == null)
            {
                throw new ModelBuilderException(SR.ExistingDocumentModelExpected);
            }
            // A single instance is created per build-up and handed to every holder; creating one
            // per element would keep the elements from sharing data.
            var dataShareCtx = new DataShareContext();
            var interaction = new Interaction<Component>(existing);
            interaction.ForEachMatch(
                DirectionKind.Down,
                Filters.FormElement,
                component => ((FormElement)component).DataShareContext = dataShareCtx);
            foreach (IComponentManager manager in existing.Managers)
            {
                manager.DataShareContext = dataShareCtx;
            }
            return existing;
        }

        /// <inheritdoc />
        protected override Document OnTearDown(IModelBuilderContext<Document> context, Document existing)
        {
            var interaction = new Interaction<Component>(existing);
            interaction.ForEachMatch(
                DirectionKind.Down,
                Filters.FormElement,
                ReleaseDataShareContex);
            foreach (IComponentManager manager in existing.Managers)
            {
                // Many members hold the same context, so Clear may run on it several times; the
                // null check covers managers that never received a context.
                if (manager.DataShareContext.IsNotNull())
                {
                    manager.DataShareContext.Clear();
                }
                // The reference is detached even when no context was set.
                manager.DataShareContext = null;
            }

            return existing;
        }

        private static void ReleaseDataShareContex(Component component)
        {
            var fe = component as FormElement;
            // The cast yields null for a component that is not a FormElement, and such a component
            // is left untouched.
            if (fe.IsNotNull())
            {
                if (fe.DataShareContext.IsNotNull())
                {
                    fe.DataShareContext.Clear();
                }
                fe.DataShareContext = null;
            }
        }
    }
}
