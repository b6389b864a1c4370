namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        /// <summary>
        /// A policy runs in two steps: IsIntervening decides, and Intervene acts. Intervene assumes
        /// IsIntervening already returned true for the same expression, so calling it unchecked
        /// gives undefined behaviour.
        /// </summary>
        public interface IFormPolicy {

                /// <summary>
                /// Indicates wether a given expression to create or load a form is intervened by the belonging policy or not.
                /// </summary>
                /// <param name="expression">The expression to create or load a form containing all needed information.</param>
                /// <returns>True, if the form needs intervention, false otherwise.</returns>
                bool IsIntervening(IFormExpression expression);

                /// <summary>
                /// Intervens the given expression to manage the correct behaviour. ATTENTION: The caller MUST ensure to check whether the form needs an intervention, before he calls this method or behaviour may be as expected.
                /// </summary>
                /// <param name="expression">The expression to create or load a form containing all needed information.</param>
                void Intervene(IFormExpression expression);
        }
}
