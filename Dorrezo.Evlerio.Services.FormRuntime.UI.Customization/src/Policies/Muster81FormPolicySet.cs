/*
 * Lets the user pick a language before a Muster 81 form is created and switches the form key to
 * that language variant. OnInitialize registers one Muster81FormCreationPolicy for Muster81Rev1,
 * whose OnIntervene shows the Muster81LanguageSelection dialog and builds the new key from the
 * chosen language.
 */
#region Using Directives

using System.Windows.Forms;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs;
using Dorrezo.Fxr;

#endregion

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies
{
    /// <summary>
    ///     StartUp Policy für Muster 81
    /// </summary>
    public class Muster81FormPolicySet : FormPolicySet
    {
        /// <summary>
        ///     Beinhaltet alle übersteuerbaren Schlüssel
        /// </summary>
        private readonly FormResolutionKey[] _Keys = new[]
        {
            FormularDefinitions.Muster81Rev1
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
            service.AddPolicy(new Muster81FormCreationPolicy(this._Keys));
        }

        #endregion

        #region Nested Types

        private class Muster81FormCreationPolicy : FormCreationPolicy
        {
            #region Constructors

            /// <summary>
            ///     Policymodul für Muster 81.
            /// </summary>
            /// <param name="keys">Enthält die Schlüssel zum Abfragen der Interventionsvoraussetzungen im Formularrepository</param>
            public Muster81FormCreationPolicy(FormResolutionKey[] keys): base(keys)
            {
            }

            #endregion

            /// <summary>
            ///     Intervention for Muter 81
            /// </summary>
            /// <param name="expression">FormCreationExpression</param>
            protected override void OnIntervene(IFormCreationExpression expression)
            {
                // The using statement covers the following if, so the dialog is disposed only
                // after its Language has been read; any result other than OK leaves the key
                // unchanged.
                using (Muster81LanguageSelection frmMuster81 = new Muster81LanguageSelection())
                if (frmMuster81.ShowDialog() == DialogResult.OK)
                {
                    // The new unique name is Muster81Rev1's name without its last two characters,
                    // followed by Language, paired with Rev1's ValidFrom. A name of length n keeps
                    // characters 0 to n-3, and a name shorter than two characters would make
                    // Substring throw. The result is built from Rev1 whatever key was requested.
                    expression.Key = new FormResolutionKey(
                        (FormularDefinitions.Muster81Rev1.UniqueName.Substring(0, FormularDefinitions.Muster81Rev1.UniqueName.Length - 2) + frmMuster81.Language), FormularDefinitions.Muster81Rev1.ValidFrom);
                }
            }
        }

        #endregion
    }
}
