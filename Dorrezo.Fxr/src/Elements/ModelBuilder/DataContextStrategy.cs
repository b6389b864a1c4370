/*
 * Document build step that copies data into the document when the build context holds a
 * DataContext with at least one row. The form elements matched while walking down from the
 * document read their state from it, and after them each of the document's component managers does
 * the same. With no context, or with zero rows, the document passes through unchanged.
 */
#region Using Directives

using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Foundation.ModelBuilder;
using Dorrezo.Fxr.Interaction;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public sealed class DataContextStrategy : DocumentBuilderStrategy
    {
        protected override Document OnBuildUp(IModelBuilderContext<Document> context, Document existing)
        {
            DataContext dataCtx = context.FindContextItemByType<DataContext>();
            if ((dataCtx != null) && (dataCtx.RowCount > 0))
            {
                var interaction = new Interaction<Component>(existing);
                interaction.ForEachMatch(DirectionKind.Down, Filters.FormElement,
                    component => ((FormElement)component).ReadState(dataCtx));

                // Managers run only after the walk over the form elements has finished.
                foreach (IComponentManager manager in existing.Managers)
                {
                    manager.ReadState(dataCtx);
                }
            }
            
            return existing;
        }
    }
}
