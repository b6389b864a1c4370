namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// A textbox element that shows several lines; it keeps every member of <see cref="ITextbox"/>.
    /// </summary>
    [ToolboxVisibility(true)]
    public interface IMultiLineTextbox : ITextbox
    {
    }
}
