namespace Dorrezo.Fxr.Dsl {

    /// <summary>
    /// The root object of the Fluent Xml Configuration API.
    /// </summary>
    public class On {
        /// <summary>
        /// Defines the form for which thew fluent configuration is created.
        /// </summary>
        /// <returns>
        /// The Form configuration api.
        /// </returns>
        public static IFormExpression Form() {
            // Each call starts a new, independent configuration chain.
            return new FormExpression();
        }
    }
}
