namespace Dorrezo.Fxr.Dsl
{
    /// <summary>
    /// The builder behind every expression of the fluent DSL: each expression object forwards its
    /// step to the builder under the interface of that step.
    /// </summary>
    public interface IFormConfigurationBuilder : IFormExpression, IConditionExpression, IAndOrExpression,
        IThenActionExpression, IElseActionExpression
    {
    }
}
