/*
 * Build step that attaches component managers to a document. On build-up it creates a fresh set of
 * three managers, then walks down from the document offering each component to each manager that
 * supports it. After that walk it adds the managers to the document. On tear-down it unregisters
 * components from the document's managers and then releases them.
 */
#region Using Directives

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Foundation.ModelBuilder;
using Dorrezo.Fxr.Interaction;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public sealed class ManagerInsertionStrategy : DocumentBuilderStrategy
    {
        #region Public Methods

        protected override Document OnBuildUp(IModelBuilderContext<Document> context, Document existing)
        {
            // Throws ModelBuilderException when no document was passed in.
            if (existing == null) throw new ModelBuilderException(SR.ExistingDocumentModelExpected);

            // A new set is created on each build-up, so managers are never shared between
            // documents.
            ReadOnlyCollection<IComponentManager> managers = CreateWellKnownManagers();

            Interaction<Component> interaction = new Interaction<Component>(existing);
            // ForEach takes no filter, so every visited component is offered to each manager and
            // can be registered with more than one.
            interaction.ForEach(DirectionKind.Down, component =>
            {
                foreach (IComponentManager manager in managers)
                {
                    if (manager.SupportsComponent(component))
                    {
                        manager.RegisterMember(component);
                    }
                }
            });

            // The managers are added only after registration, so the document receives them
            // already populated.
            foreach (IComponentManager manager in managers) existing.AddManager(manager);

            return existing;
        }

        protected override Document OnTearDown(IModelBuilderContext<Document> context, Document existing)
        {
            var interaction = new Interaction<Component>(existing);
            // Unregistering walks the same tree and reads existing.Managers, so it must finish
            // before ReleaseManagers below.
            interaction.ForEach(DirectionKind.Down, component =>
            {
                foreach (IComponentManager manager in existing.Managers)
                {
                    if (manager.SupportsComponent(component)) manager.UnregisterMember(component);
                }
            });
            existing.ReleaseManagers();

            return existing;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each call builds new manager instances. Wrapping the list as read-only stops callers
        /// from adding or removing managers.
        /// </summary>
        internal static ReadOnlyCollection<IComponentManager> CreateWellKnownManagers()
        {
            var managers = new List<IComponentManager>();
            managers.Add(new RadioButtonManager());
            managers.Add(new DiagnosesSelectorManager());
            managers.Add(new MedicationSelectorManager());
            return new ReadOnlyCollection<IComponentManager>(managers);
        }

        #endregion
    }
}
