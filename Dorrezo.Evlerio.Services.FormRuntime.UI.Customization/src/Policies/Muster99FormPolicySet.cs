/*
 * Registers a creation policy for the Muster99 key that can swap the requested form for a
 * blank-form key and change how it is saved. OnInitialize adds one Muster99CreationPolicy to the
 * form factory service. OnIntervene asks IsBlancoFormSelected about the requested key and acts
 * only when it reports true.
 */
#region Using Directives

using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Common;

#endregion

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies
{
    /// <summary>
    ///     Provides a policy to control the workflow of form muster99.
    /// </summary>
    public class Muster99FormPolicySet : FormPolicySet
    {
        /// <summary>
        /// The single key pairs the Muster99 unique name with its ValidFrom; Muster99aFormPolicySet
        /// registers a policy for the same key.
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
            service.AddPolicy(new Muster99CreationPolicy(this._Keys));
        }

        #endregion

        #region Nested Types

        /// <summary>
        ///     Describes the Policy for Muster99.
        /// </summary>
        private class Muster99CreationPolicy : FormCreationPolicy
        {
            /// <summary>
            /// Replacement key with its own ValidFrom, shared by all instances of this policy.
            /// </summary>
            private static readonly FormResolutionKey KhBlancoFormKey =
                new FormResolutionKey("DORREZO_DE_Muster99_BFB", new DateTime(2009, 7, 1));

            #region Constructors

            /// <summary>
            ///     Class Constructor.
            /// </summary>
            /// <param name="keys">FormularResolvers</param>
            public Muster99CreationPolicy(FormResolutionKey[] keys) : base(keys)
            {
            }

            #endregion

            /// <summary>
            ///     OnIntervine
            /// </summary>
            /// <param name="expression"> </param>
            protected override void OnIntervene(IFormCreationExpression expression)
            {
                if (this.IsBlancoFormSelected(expression.Key))
                {
                    // The key is replaced first; PreventFromSave and
                    // WithDisabledUnsafedDataProtection then act on the same expression, which now
                    // carries the blank key.
                    expression.Key = KhBlancoFormKey;
                    expression.PreventFromSave();
                    expression.WithDisabledUnsafedDataProtection();
                }
            }

            /// <summary>
            /// Its result alone decides whether OnIntervene swaps the key; formKey is the key
            /// requested for creation.
            /// </summary>
            private bool IsBlancoFormSelected(FormResolutionKey formKey)
            {
                return false;
            }
        }

        #endregion
    }
}
