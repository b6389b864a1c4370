using System;

namespace Dorrezo.Fxr.Dsl
{
    /// <summary>
    /// The intermediate expression which forwards the work done to their underlying API builder,
    /// by implementing a common interface.
    /// </summary>
    [Serializable]
    public class AndOrExpression : IAndOrExpression, IThenExpression
    {
        /// <summary>
        /// The API builder we are forwarding the request to.
        /// </summary>
        private readonly IAndOrExpression _Builder;

        /// <summary>
        /// Initializes a new instance of an AndOrExpression.
        /// </summary>
        /// <param name="builder">
        /// The API builder we are forwarding the request to.
        /// </param>
        public AndOrExpression(IFormConfigurationBuilder builder)
        {
            // A thin pass-through: And, Or and Then all delegate to this builder, so the rule
            // state lives there.
            _Builder = builder;
        }

        #region IAndOrExpression Members

        /// <summary>
        /// Gets a value that indicates that the coming condition must satisfy to the previous condition expression.
        /// </summary>
        /// <returns>
        /// The condition expression.
        /// </returns>
        public IConditionExpression And() 
        {
            // And and Or both return a fresh condition expression; how conditions combine is
            // decided by the builder.
            return _Builder.And();
        }

        /// <summary>
        /// Gets the condition expression which will be connected to the previous condition expression.
        /// </summary>
        /// <returns>
        /// The condition expression.
        /// </returns>
        public IConditionExpression Or() 
        {
            return _Builder.Or();
        }

        /// <summary>
        /// Gets an intermediate expression which allows you to establish
        /// actions which should be occur once the condition is met.
        /// </summary>
        /// <returns>The action expression. </returns>
        public IThenActionExpression Then() 
        {
            return _Builder.Then();
        }
        #endregion
    }
}
