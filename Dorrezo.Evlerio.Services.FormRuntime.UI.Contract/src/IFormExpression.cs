namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        /// <summary>
        /// Common base of creation and load expressions. It is the type that policies receive, so a
        /// policy sees only the key unless it casts to a narrower expression.
        /// </summary>
        public interface IFormExpression {

                /// <summary>
                /// The unique form resolution key of the form to load or create.
                /// </summary>
                Dorrezo.Fxr.FormResolutionKey Key { get; set; }

                /// <summary>
                /// Converts the expression into its form configuration it bases on. WARNING: This might poison it for later amendments when used to e.g. custom API.
                /// </summary>
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                Dorrezo.Evlerio.Services.FormRuntime.UI.Common.FormConfiguration ToConfig();
        }
}
