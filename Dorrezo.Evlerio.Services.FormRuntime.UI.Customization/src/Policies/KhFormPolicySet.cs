#region Using Directives

using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

#endregion

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies
{
    /// <summary>
    ///     StartUp Policy für Krankenhauseinweisungsscheine
    /// </summary>
    public class KhFormPolicySet : FormPolicySet
    {
        #region Methods

        /// <summary>
        /// Registers a policy for the Muster02 hospital admission forms.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            this.RegisterPolicies(formService);
        }

        /// <summary>
        /// Both revisions are listed, since the policy only sees the keys it was constructed with.
        /// </summary>
        private readonly FormResolutionKey[] _Keys = new[]
        {
            FormularDefinitions.Muster02, 
            FormularDefinitions.Muster02Rev1
        };

        /// <summary>
        ///     Formularpolicy's werden gestartet
        /// </summary>
        /// <param name="service">FormularFactoryService, FormularRepositoryService</param>
        private void RegisterPolicies(IFormFactoryService service)
        {
            // The policy's OnIntervene is empty, so registering it leaves creation of these forms
            // unchanged.
            service.AddPolicy(new KhCreationPolicy(this._Keys));
        }

        #endregion

        #region Nested Types

        /// <summary>
        ///     Policy for KH_Formulare
        /// </summary>
        private class KhCreationPolicy : FormCreationPolicy
        {
            #region Constructors

            /// <summary>
            ///     Policymodul für KH-Formulare.
            /// </summary>
            /// <param name="keys">Enthält die Schlüssel zum Abfragen der Interventionsvoraussetzungen im Formularrepository</param>
            public KhCreationPolicy(FormResolutionKey[] keys) : base(keys)
            {
            }

            #endregion

            /// <summary>
            ///     Intervention für KH-Formulare
            /// </summary>
            /// <param name="expression">FormCreationExpression</param>
            protected override void OnIntervene(IFormCreationExpression expression)
            {
            }
        }

        #endregion
    }
}
