/*
 * Registers a creation policy for blank forms that queries the printing settings when the
 * requested form key appears as an original in the static _MatchingKeys list. OnInitialize adds
 * one BlankoFormularCreationPolicy, built from the empty _Keys array, to the form factory service.
 * Each intervention passes the request's key to GetMatchingKey, a linear search over pairs of
 * original and blank-form keys.
 */
#region Using Directives

using System.Collections.Generic;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Fxr;

#endregion

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies
{
    /// <summary>
    ///     StartUp Policy für Blankoformulare
    /// </summary>
    public class BlankoFormularPolicySet : FormPolicySet
    {
        #region Fields

        /// <summary>
        ///     Beinhaltet alle übersteuerbaren Schlüssel
        /// </summary>
        private readonly FormResolutionKey[] _Keys = new FormResolutionKey[] {};

        /// <summary>
        ///     Verweist auf die Liste der zur ResolutionKey gehörenden Blankoformulare
        /// </summary>
        private static readonly List<MatchingResolutionKeys> _MatchingKeys = new List
            <MatchingResolutionKeys>();

        #endregion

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
            // The empty _Keys array is passed unchanged to the policy's base constructor.
            service.AddPolicy(new BlankoFormularCreationPolicy(this._Keys));
        }

        #endregion

        #region Nested Types

        /// <summary>
        ///     Klasse für die Formularverknüpfung
        /// </summary>
        private sealed class MatchingResolutionKeys
        {
            #region Constructors

            /// <summary>
            /// Pairs an original form key with its blank-form counterpart; both properties stay
            /// settable after construction.
            /// </summary>
            public MatchingResolutionKeys(FormResolutionKey original, FormResolutionKey blanko)
            {
                this.Original = original;
                this.Blanko = blanko;
            }

            #endregion

            #region Properties

            /// <summary>
            ///     Originalformularschlüssel
            /// </summary>
            public FormResolutionKey Original { get; set; }

            /// <summary>
            ///     Blankoformularschlüssel
            /// </summary>
            public FormResolutionKey Blanko { get; set; }

            #endregion
        }

        /// <summary>
        ///     Policy für Blankoformular
        /// </summary>
        private class BlankoFormularCreationPolicy : FormCreationPolicy
        {
            #region Constructors

            /// <summary>
            ///     Policymodul für Blankoformulare.
            /// </summary>
            /// <param name="keys">Enthält die Schlüssel zum Abfragen der Interventionsvoraussetzungen im Formularrepository</param>
            public BlankoFormularCreationPolicy(FormResolutionKey[] keys)
                : base(keys)
            {
            }

            #endregion

            /// <summary>
            ///     Intervention für Blankoformular
            /// </summary>
            /// <param name="expression">FormCreationExpression</param>
            protected override void OnIntervene(IFormCreationExpression expression)
            {
                // A match only gates the printing-settings query; the request's own key, not the
                // blank key found, is what gets passed on.
                if (this.GetMatchingKey(expression.Key) != null)
                {
                    // Looks up the form settings by the requested key's unique name and ValidFrom.
                    ServiceManager.GetService<IPrintingSettingsService>().GetFormSettingsByFormUniqueName(expression.Key.UniqueName, expression.Key.ValidFrom);
                }
            }

            /// <summary>
            ///     Ermittelt die Schlüsselverknüpfung
            /// </summary>
            /// <param name="key">FormResolutionKey</param>
            /// <returns>FormResolutionKey</returns>
            private FormResolutionKey GetMatchingKey(FormResolutionKey key)
            {
                // Null is returned when nothing matches, including when _MatchingKeys is empty.
                FormResolutionKey result = null;

                foreach (MatchingResolutionKeys matchingResolution in _MatchingKeys)
                {
                    // A match needs the unique name (ordinal, case-sensitive string Equals) and
                    // the exact ValidFrom value to agree; key must not be null while the list has
                    // entries, since its UniqueName is read.
                    if (matchingResolution.Original.UniqueName.Equals(key.UniqueName))
                    {
                        if (matchingResolution.Original.ValidFrom.Equals(key.ValidFrom))
                        {
                            result = matchingResolution.Blanko;
                            // The first matching entry wins, so a later entry for the same
                            // original is never returned.
                            break;
                        }
                    }
                }
                return result;
            }
        }

        #endregion
    }
}
