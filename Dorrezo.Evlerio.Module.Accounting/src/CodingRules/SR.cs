/*
 * Gives typed access to the string resources of the coding-rules views, with each static property
 * looking up one key through a shared ResourceManager. The manager is created on first use from
 * the embedded resource named after this class. Every lookup passes the Culture override, which
 * stays null unless a caller sets it. The coding-rules subview uses these texts for its grid
 * captions, Schein short names, status filter entries and severity labels.
 */
namespace Dorrezo.Evlerio.Module.Accounting.CodingRules
{
    /// <summary>
    /// Marks the class as produced by the strongly typed resource builder, so hand edits are lost
    /// when the resource file is regenerated.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal class SR
    {
        /// <summary>
        /// Created lazily by ResourceManager and then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default, in which case GetString uses the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Only the static members are used; the constructor does nothing.
        /// </summary>
        internal SR()
        {
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The first access creates the manager, and later accesses return the same
                // instance.
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource name in this assembly.
                    // Lookups for other cultures fall back through satellite assemblies to the
                    // neutral resources.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Accounting.CodingRules.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                // Setting this changes the language of every property in this class at once, for
                // all callers.
                resourceCulture = value;
            }
        }

        internal static string Advice
        {
            get
            {
                // GetString returns null when the key is found neither for the culture nor for any
                // fallback, so callers can receive null.
                return ResourceManager.GetString("Advice", resourceCulture);
            }
        }
        /// <summary>
        /// First entry of the status filter list and its default selection.
        /// </summary>
        internal static string All
        {
            get
            {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        internal static string AmbulanteBehandlung_Short
        {
            get
            {
                return ResourceManager.GetString("AmbulanteBehandlung_Short", resourceCulture);
            }
        }
        internal static string BelegaerztlicheBehandlung_Short
        {
            get
            {
                return ResourceManager.GetString("BelegaerztlicheBehandlung_Short", resourceCulture);
            }
        }
        internal static string BGSchein_Short
        {
            get
            {
                return ResourceManager.GetString("BGSchein_Short", resourceCulture);
            }
        }
        /// <summary>
        /// Caption of the Fehler column, which is filled from the first additional info of each
        /// message.
        /// </summary>
        internal static string CodingRule
        {
            get
            {
                return ResourceManager.GetString("CodingRule", resourceCulture);
            }
        }
        internal static string CodingRuleTitle
        {
            get
            {
                return ResourceManager.GetString("CodingRuleTitle", resourceCulture);
            }
        }
        internal static string CommunicationSchein_Short
        {
            get
            {
                return ResourceManager.GetString("CommunicationSchein_Short", resourceCulture);
            }
        }
        /// <summary>
        /// Error, Warning and Advice serve both as status filter entries and as severity labels in
        /// the grid rows, so the filter value sent to the service is this localized text.
        /// </summary>
        internal static string Error
        {
            get
            {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        internal static string GetCodingRuleMessage
        {
            get
            {
                return ResourceManager.GetString("GetCodingRuleMessage", resourceCulture);
            }
        }
        /// <summary>
        /// Used as the short name for IvSchein Scheine.
        /// </summary>
        internal static string HzvSchein
        {
            get
            {
                return ResourceManager.GetString("HzvSchein", resourceCulture);
            }
        }
        internal static string IGelSchein_Short
        {
            get
            {
                return ResourceManager.GetString("IGelSchein_Short", resourceCulture);
            }
        }
        /// <summary>
        /// Caption of the last grid column, which takes the remaining width.
        /// </summary>
        internal static string Korrektur
        {
            get
            {
                return ResourceManager.GetString("Korrektur", resourceCulture);
            }
        }
        /// <summary>
        /// Shared by Kostenerstattung and DmpKostenerstattung Scheine.
        /// </summary>
        internal static string Kostenerstattung_Short
        {
            get
            {
                return ResourceManager.GetString("Kostenerstattung_Short", resourceCulture);
            }
        }
        internal static string Notfall_Short
        {
            get
            {
                return ResourceManager.GetString("Notfall_Short", resourceCulture);
            }
        }
        internal static string PatientFirstName
        {
            get
            {
                return ResourceManager.GetString("PatientFirstName", resourceCulture);
            }
        }
        internal static string PatientName
        {
            get
            {
                return ResourceManager.GetString("PatientName", resourceCulture);
            }
        }
        internal static string PatientNumber
        {
            get
            {
                return ResourceManager.GetString("PatientNumber", resourceCulture);
            }
        }
        internal static string PrivatSchein_Short
        {
            get
            {
                return ResourceManager.GetString("PrivatSchein_Short", resourceCulture);
            }
        }
        internal static string Schein
        {
            get
            {
                return ResourceManager.GetString("Schein", resourceCulture);
            }
        }
        /// <summary>
        /// Caption of the Status column.
        /// </summary>
        internal static string State
        {
            get
            {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        internal static string Ueberweisung_Short
        {
            get
            {
                return ResourceManager.GetString("Ueberweisung_Short", resourceCulture);
            }
        }
        internal static string Warning
        {
            get
            {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
    }
}
