/*
 * During build-up, copies stored custom autocomplete entries onto each text box in the document
 * whose Id has an entry. During tear-down, it collects each text box's removed entries by Id and
 * passes them back to the service. Both phases get IAutoCompleteCustomEntriesService from the
 * builder context and walk the components downward with an Interaction.
 */
using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Foundation.ModelBuilder;
using Dorrezo.Fxr.Interaction;

namespace Dorrezo.Fxr.Elements.ModelBuilder {

    public sealed class AutoCompleteEntriesInsertionStrategy : DocumentBuilderStrategy {

        protected override Document OnBuildUp(IModelBuilderContext<Document> context, Document existing) {

            IAutoCompleteCustomEntriesService customautocompleteservice = context.GetService<IAutoCompleteCustomEntriesService>(true);
            FormResolutionKey formKey = new FormResolutionKey(existing.UniqueName, existing.ValidFrom);
            // The form key is built from the document's UniqueName and ValidFrom and is assigned
            // before GetEntries is called.
            customautocompleteservice.FormKey = formKey;

            Interaction<Component> interaction = new Interaction<Component>(existing);

            Dictionary<string, AutoCompleteEntries> entries = customautocompleteservice.GetEntries();

            // A null dictionary skips the walk entirely, and text boxes whose Id has no entry are
            // left unchanged.
            if (entries.IsNotNull()) {
                interaction.ForEachMatch(DirectionKind.Down, Filters.TextBox, delegate(Component component) {
	                AutoCompleteEntries customautocompleteentries;
                    TextBox textBox = component as TextBox;
                    if (entries.TryGetValue(textBox.Id, out customautocompleteentries)) {
                        textBox.AutoComplete.AddCustomEntries(customautocompleteentries.CustomEntries);
                    }
                });
            }

            return existing;
        }

        protected override Document OnTearDown(IModelBuilderContext<Document> context, Document existing) {

            IAutoCompleteCustomEntriesService customautocompleteservice = context.GetService<IAutoCompleteCustomEntriesService>(true);
            Interaction<Component> interaction = new Interaction<Component>(existing);

            Dictionary<string, List<string>> removingEntries = new Dictionary<string, List<string>>();

            interaction.ForEachMatch(DirectionKind.Down, Filters.TextBox, delegate(Component component) {
                TextBox textBox = component as TextBox;
                // Dictionary.Add throws ArgumentException if two text boxes share an Id.
                removingEntries.Add(textBox.Id, textBox.AutoComplete.GetRemovedEntries());
            });

            customautocompleteservice.RemoveEntries(removingEntries);
            customautocompleteservice = null;

            return existing;
        }
    }
}
