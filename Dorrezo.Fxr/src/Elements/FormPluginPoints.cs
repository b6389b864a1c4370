/*
 * Names eleven form-level plugin points, numbered 0 to 10 in the order written, so inserting one
 * shifts every later value.
 */
namespace Dorrezo.Fxr.Elements
{
    public enum FormPluginPoints
    {
        PageChanged,
        Loaded,
        Validating,
        BeforeSaving,
        Saving,
        Saved,
        Aborted,
        Disposing,
        Printing,
        BeforeAborting,
        BeforeTearDown
    }
}
