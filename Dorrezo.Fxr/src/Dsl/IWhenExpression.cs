/*
 * Offers When, which opens a condition expression in the DSL chain.
 */
namespace Dorrezo.Fxr.Dsl
{
    public interface IWhenExpression
    {
        IConditionExpression When();
    }
}
