/*
 * Offers End, which returns to the top-level form expression stage.
 */
namespace Dorrezo.Fxr.Dsl
{
    public interface IEndExpression
    {
        IFormExpression End();
    }
}
