/*
 * Registers a creation policy for the Muster99 key, as Muster99FormPolicySet also does, that can
 * replace the requested form with the Muster99 blank-form key. OnInitialize adds one
 * Muster99aCreationPolicy. OnIntervene consults IsBlancoFormSelected, and only when it reports
 * true does it change the key and the save behaviour of the expression.
 */
#region

using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

#endregion

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies
{
    /// <summary>
    ///     Provides a policy to control the workflow of form muster99a.
    /// </summary>
    public class Muster99aFormPolicySet : FormPolicySet
    {
        /// <summary>
        /// Same unique name and ValidFrom as the key in Muster99FormPolicySet, so both policies are
        /// registered for that form.
        /// </summary>
        private readonly FormResolutionKey[] _Keys = new[]
        {
            new FormResolutionKey("DORREZO_DE_Muster99", new DateTime(2009, 1, 1))
        };

        #region Methods

        protected override void OnInitialize(IFormFactoryService formService)
        {
            this.RegisterPolicies(formService);
        }

        /// <summary>
        ///     Formularpolicy's werden gestartet
        /// </summary>
        /// <param name="service">FormularFactoryService, FormularRepositoryService</param>
        private void RegisterPolicies(IFormFactoryService service)
        {
            service.AddPolicy(new Muster99aCreationPolicy(this._Keys));
        }

        #endregion

        #region Nested Types

        /// <summary>
        ///     Describes the Policy for Muster99a.
        /// </summary>
        private class Muster99aCreationPolicy : FormCreationPolicy
        {
            /// <summary>
            /// Static, so every instance of the policy swaps to this one blank-form key.
            /// </summary>
            private static readonly FormResolutionKey KhBlancoFormKey =
                new FormResolutionKey("DORREZO_DE_Muster99_BFB", new DateTime(2009, 7, 1));

            #region Constructors

            /// <summary>
            ///     Class Constructor.
            /// </summary>
            /// <param name="keys">FormularResolvers</param>
            public Muster99aCreationPolicy(FormResolutionKey[] keys) : base(keys)
            {
            }

            #endregion

            /// <summary>
            ///     OnIntervine
            /// </summary>
            /// <param name="expression"> </param>
            protected override void OnIntervene(IFormCreationExpression expression)
            {
                // With a false result the expression is left exactly as requested.
                if (this.IsBlancoFormSelected(expression.Key))
                {
                    expression.Key = KhBlancoFormKey;
                    // Runs after the key swap and so applies to the blank form; together with the
                    // next call it changes how the created form is kept, not which form is chosen.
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
