namespace Dorrezo.Fxr.WinForms
{
    internal static partial class WidgetFactories
    {
        static partial void AddInfragisticsWidgets()
        {
            Add(new StaticWidgetFactory<DateTimePicker, Elements.DateTimePicker>());
            Add(new StaticWidgetFactory<GridComboBox, Elements.GridComboBox>());
            Add(new StaticWidgetFactory<DiagnosesSelector, Elements.DiagnosesSelector>());
        }
    }
}
