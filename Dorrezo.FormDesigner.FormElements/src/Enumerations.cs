/*
 * Declares the form element type choices and the form type choices.
 */
namespace Dorrezo.FormDesigner.FormElements
{
    public enum FormElementTypes
    {
        Mock,
        DesignTime,
        Runtime
    }

    public enum FormType
    {
        Kasse,
        BG,
        Misc,
        Custom
    }
}
