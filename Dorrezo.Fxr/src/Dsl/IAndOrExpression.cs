/*
 * Step after a condition: join another condition with And or Or, or go on to Then.
 */
namespace Dorrezo.Fxr.Dsl
{
    public interface IAndOrExpression : IThenExpression
    {
        IConditionExpression And();
        IConditionExpression Or();
    }
}
