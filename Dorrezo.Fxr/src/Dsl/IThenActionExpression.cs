namespace Dorrezo.Fxr.Dsl
{
    /// <summary>
    /// The actions after Then(); Else() opens the other branch of the same condition.
    /// </summary>
    public interface IThenActionExpression : IActionExpression<IThenActionExpression>, IElseExpression
    {
    }
}
