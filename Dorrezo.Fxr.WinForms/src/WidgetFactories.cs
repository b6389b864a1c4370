using System;
using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.WinForms
{
    /// <summary>
    /// The widget factories of the Windows Forms widget set, one per model element type; a part's
    /// factory asks here for the factory of each element it holds.
    /// </summary>
    internal static partial class WidgetFactories
    {
        private static readonly Dictionary<Type, IWidgetFactory> _Factories = new Dictionary<Type, IWidgetFactory>();

        static WidgetFactories()
        {
            Add(new PartWidgetFactory());
            Add(new CheckBoxWidgetFactory());
            Add(new RadioButtonWidgetFactory());
            Add(new StaticWidgetFactory<Button, Elements.Button>());
            Add(new StaticWidgetFactory<ComboBox, Elements.ComboBox>());
            Add(new StaticWidgetFactory<ListBox, Elements.ListBox>());
            Add(new StaticWidgetFactory<Label, Elements.Label>());
            Add(new StaticWidgetFactory<TextBox, Elements.TextBox>());
            AddInfragisticsWidgets();
            Add(new StaticWidgetFactory<DataGrid, Elements.DataGrid>());
            Add(new StaticWidgetFactory<Link, Elements.Link>());
            Add(new StaticWidgetFactory<Barcode, Elements.Barcode>());
            Add(new StaticWidgetFactory<MedicationSelector, Elements.MedicationSelector>());
            Add(new StaticWidgetFactory<CodesystemTreeSelector, Elements.CodesystemTreeSelector>());
            Add(new StaticWidgetFactory<InfoProvider, Elements.InfoProvider>());
        }

        /// <summary>
        /// Registers the widgets on Infragistics editors (date picker, grid combo box, diagnoses
        /// selector); see WidgetFactories.Infragistics.cs.
        /// </summary>
        static partial void AddInfragisticsWidgets();

        private static void Add(IWidgetFactory factory)
        {
            _Factories[factory.TargetedModelType] = factory;
        }

        /// <summary>
        /// Gets the factory for the element's type, or null when the widget set has none.
        /// </summary>
        public static IWidgetFactory GetFactory(Component modelElement)
        {
            Guard.ArgumentNotNull(modelElement, nameof(modelElement));

            _Factories.TryGetValue(modelElement.GetType(), out var factory);
            return factory;
        }
    }
}
