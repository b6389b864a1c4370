namespace Dorrezo.Evlerio.ServerModule.Accounting.Properties
{
    /// <summary>
    /// Strongly typed resource class for the messages of the accounting server module (KVDT
    /// billing export and daily statistic rule checks).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.ServerModule.Accounting.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AccountingInProgress
        {
            get { return ResourceManager.GetString("AccountingInProgress", resourceCulture); }
        }

        internal static string DiagnosesMissing
        {
            get { return ResourceManager.GetString("DiagnosesMissing", resourceCulture); }
        }

        internal static string ErrorCryptetPath
        {
            get { return ResourceManager.GetString("ErrorCryptetPath", resourceCulture); }
        }

        internal static string InvalidAccountingConfiguration
        {
            get { return ResourceManager.GetString("InvalidAccountingConfiguration", resourceCulture); }
        }

        internal static string InvalidKvkMembershipFormat
        {
            get { return ResourceManager.GetString("InvalidKvkMembershipFormat", resourceCulture); }
        }

        internal static string InvalidKvkMembershipFormatWithPatient
        {
            get { return ResourceManager.GetString("InvalidKvkMembershipFormatWithPatient", resourceCulture); }
        }

        internal static string IvSchein_InvalidLeistung
        {
            get { return ResourceManager.GetString("IvSchein_InvalidLeistung", resourceCulture); }
        }

        internal static string LeistungMissing
        {
            get { return ResourceManager.GetString("LeistungMissing", resourceCulture); }
        }

        internal static string NoScheineFound
        {
            get { return ResourceManager.GetString("NoScheineFound", resourceCulture); }
        }

        internal static string RuleCheckNoLeistungen
        {
            get { return ResourceManager.GetString("RuleCheckNoLeistungen", resourceCulture); }
        }

        internal static string UndoAccountingError
        {
            get { return ResourceManager.GetString("UndoAccountingError", resourceCulture); }
        }

        internal static string UnknownError
        {
            get { return ResourceManager.GetString("UnknownError", resourceCulture); }
        }
    }
}
