/*
 * Produces a class definition as source text.
 */
namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public interface ICodeBuilder
    {
        string CreateClassDefinition();
    }
}
