/*
 * Offers Else, which leads to the action stage for the other outcome.
 */
namespace Dorrezo.Fxr.Dsl
{
    public interface IElseExpression
    {
        IElseActionExpression Else();
    }
}
