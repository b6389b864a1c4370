/*
 * Build step that walks down from the document to the matched form elements. It attaches the
 * document to each one and calls EndInit on it, and then calls EndInit on each of the document's
 * component managers.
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
    public sealed class EndInitStrategy : DocumentBuilderStrategy
    {
        protected override Document OnBuildUp(IModelBuilderContext<Document> context, Document existing)
        {
            var interaction = new Interaction<Component>(existing);
            interaction.ForEachMatch(DirectionKind.Down, Filters.FormElement, component =>
            {
                FormElement formElement = component as FormElement;
                // The document is assigned before EndInit, which closes the BeginInit opened when
                // FormElementXmlParser created the element.
                formElement.Document = existing;
                formElement.EndInit();
            });

            foreach (IComponentManager manager in existing.Managers)
            {
                manager.EndInit();
            }

            return existing;
        }
    }
}
