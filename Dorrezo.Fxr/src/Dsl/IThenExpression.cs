/*
 * Offers Then, which moves from a condition to its action stage.
 */
namespace Dorrezo.Fxr.Dsl
{
    public interface IThenExpression
    {
        IThenActionExpression Then();
    }
}
