/*
 * Contract for a view that lists binding categories and the bindings of the selected one, and can
 * clear the bindings or everything.
 */
using System.Collections.Generic;

namespace Dorrezo.FormDesigner.FormElements.Binding.Design
{
    public interface IBindingEditorView
    {
        void LoadBindings(IEnumerable<IBinding> bindings);

        void LoadCategories(IList<string> categories);

        void UnloadAll();

        void UnloadBindings();

        bool HasLoadedBindings { get; }

        string SelectedCategory { get; }
    }
}
