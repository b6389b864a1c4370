namespace Dorrezo.Fxr.Dsl
{
    /// <summary>
    /// The actions after Else(); When() starts the next condition.
    /// </summary>
    public interface IElseActionExpression : IActionExpression<IElseActionExpression>, IWhenExpression
    {
    }
}
