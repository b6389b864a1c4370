namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        /// <summary>
        /// Collection-level policy host. It combines the IFormPolicy check and intervention steps
        /// over every added policy, and Contains lets callers avoid duplicate registration.
        /// </summary>
        public interface IFormFactoryServicePolicy {

                /// <summary>
                /// Adds a <see cref="FormInterventionPolicy"/> to the service.
                /// </summary>
                /// <param name="policy">The policy to add.</param>
                void Add(IFormPolicy policy);

                /// <summary>
                /// Returns whether the given policy has already been added to the FormServicePolicy.
                /// </summary>
                /// <param name="policy">The policy to check for.</param>
                /// <returns>True if given policy has already been added to FormServicePolicy, false otherwise.</returns>
                bool Contains(IFormPolicy policy);

                /// <summary>
                /// Returns whether the given form is intervening by the belonging policy or not.
                /// </summary>
                /// <param name="expression">The expression of a form to create or to open.</param>
                /// <returns>True if form is an intervening form, false otherwise.</returns>
                bool IsIntervening(IFormExpression expression);

                /// <summary>
                /// Applies an intervention on the belonging policy.
                /// </summary>
                /// <param name="expression">The expression of a form to create or to open.</param>
                void Intervene(IFormExpression expression);
        }
}
