/*
 * Link kinds with fixed numbers; Undefined is 0, the value of an unset field.
 */
namespace Dorrezo.Fxr.Elements
{
    public enum LinkActionType
    {
        Undefined = 0,
        URL = 1,
        InternalLink = 2,
        Email = 3
    }
}
