namespace Dorrezo.Fxr.Dsl {

    /// <summary>
    /// Defines the then expression which takes us in the Condition + ActionIf + ActionElse chain.
    /// </summary>
    [System.Serializable]
    public class ThenActionExpression : ActionExpression<IThenActionExpression>, IThenActionExpression {
        /// <summary>
        /// The same builder is passed to the base class and kept here, so Else continues the chain
        /// on that builder.
        /// </summary>
        public ThenActionExpression(IFormConfigurationBuilder builder)
            : base(builder) {
            _Builder = builder;
        }

        /// <see cref="IThenActionExpression.Else"/>
        public IElseActionExpression Else() {
            // The else branch comes from the shared builder rather than from this expression.
            return _Builder.Else();
        }

        private readonly IThenActionExpression _Builder;
    }
}
