/*
 * Registers a creation policy for the referral form key that can replace it with its blank-form
 * counterpart. OnInitialize adds one ReferralCreationPolicy to the form factory service.
 * OnIntervene swaps the key, calls PreventFromSave and calls WithDisabledUnsafedDataProtection
 * when IsBlancoFormSelected reports true for the requested key.
 */
#region Using Directives

using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

#endregion

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies
{
    /// <summary>
    ///     StartUp Policy für Überweisungsscheine
    /// </summary>
    public class ReferralFormPolicySet : FormPolicySet
    {
        #region Methods

        protected override void OnInitialize(IFormFactoryService formService)
        {
            this.RegisterPolicies(formService);
        }

        /// <summary>
        /// One key with the form's unique name and ValidFrom, passed unchanged to the policy's base
        /// constructor.
        /// </summary>
        private readonly FormResolutionKey[] _Keys = new[]
        {
            new FormResolutionKey("DORREZO_DE_Ueberweisungs_Abrechnungsschein", new DateTime(2008, 7, 1))
        };

        /// <summary>
        ///     Formularpolicy's werden gestartet
        /// </summary>
        /// <param name="service">FormularFactoryService, FormularRepositoryService</param>
        private void RegisterPolicies(IFormFactoryService service)
        {
            service.AddPolicy(new ReferralCreationPolicy(this._Keys));
        }

        #endregion

        #region Nested Types

        /// <summary>
        ///     Policy for Referral Forms
        /// </summary>
        private class ReferralCreationPolicy : FormCreationPolicy
        {
            /// <summary>
            /// The blank variant differs from the original key in both unique name and ValidFrom,
            /// so the swap replaces both parts of the key.
            /// </summary>
            private static readonly FormResolutionKey ReferralBlancoFormKey =
                new FormResolutionKey("DORREZO_DE_Ueberweisungs_Abrechnungsschein_BFB", new DateTime(2009, 7, 1));

            #region Constructors

            /// <summary>
            ///     Policymodul für Blankoformulare.
            /// </summary>
            /// <param name="keys">Enthält die Schlüssel zum Abfragen der Interventionsvoraussetzungen im Formularrepository</param>
            public ReferralCreationPolicy(FormResolutionKey[] keys) : base(keys)
            {
            }

            #endregion

            /// <summary>
            ///     Intervention für Blankoformular
            /// </summary>
            /// <param name="expression">FormCreationExpression</param>
            protected override void OnIntervene(IFormCreationExpression expression)
            {
                // Nothing changes on the expression unless IsBlancoFormSelected returns true.
                if (this.IsBlancoFormSelected(expression.Key))
                {
                    // The swap comes first; the two calls that follow adjust the same expression,
                    // which now carries the blank key.
                    expression.Key = ReferralBlancoFormKey;
                    expression.PreventFromSave();
                    expression.WithDisabledUnsafedDataProtection();
                }
            }

            /// <summary>
            ///     CheckBlancoForm
            /// </summary>
            /// <param name="formKey"></param>
            private bool IsBlancoFormSelected(FormResolutionKey formKey)
            {
                return false;
            }
        }

        #endregion
    }
}
