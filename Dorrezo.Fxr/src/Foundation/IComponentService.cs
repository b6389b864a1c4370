/*
 * Holds a single settable Component that callers may read or replace.
 */
namespace Dorrezo.Fxr.Foundation
{
    public interface IComponentService
    {
        Component Component { get; set; }
    }
}
