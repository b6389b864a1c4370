namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    /// <summary>
    /// The texts and the ribbon image of the statistics module, read from SR.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SR
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Medication.MedicationStatistics.SR", typeof(SR).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string AtcView_Caption
        {
            get { return ResourceManager.GetString("AtcView_Caption", Culture); }
        }

        internal static string CommandButton_OpenStatistics_Caption
        {
            get { return ResourceManager.GetString("CommandButton_OpenStatistics_Caption", Culture); }
        }

        internal static string ExpensivePackagesView_Caption
        {
            get { return ResourceManager.GetString("ExpensivePackagesView_Caption", Culture); }
        }

        internal static string ExpensivePackagesView_Costs_Caption
        {
            get { return ResourceManager.GetString("ExpensivePackagesView_Costs_Caption", Culture); }
        }

        internal static string ExpensivePackagesView_Name_Caption
        {
            get { return ResourceManager.GetString("ExpensivePackagesView_Name_Caption", Culture); }
        }

        internal static string ExpensivePackagesView_PCN_Caption
        {
            get { return ResourceManager.GetString("ExpensivePackagesView_PCN_Caption", Culture); }
        }

        internal static string ExpensivePackagesView_PackageAmount_Caption
        {
            get { return ResourceManager.GetString("ExpensivePackagesView_PackageAmount_Caption", Culture); }
        }

        internal static string ExpensivePackagesView_PatientPayment_Caption
        {
            get { return ResourceManager.GetString("ExpensivePackagesView_PatientPayment_Caption", Culture); }
        }

        internal static string ExpensivePackagesView_Price_Caption
        {
            get { return ResourceManager.GetString("ExpensivePackagesView_Price_Caption", Culture); }
        }

        internal static string ExpensivePackagesView_Size_Caption
        {
            get { return ResourceManager.GetString("ExpensivePackagesView_Size_Caption", Culture); }
        }

        internal static string ExpensivePatientsView_Caption
        {
            get { return ResourceManager.GetString("ExpensivePatientsView_Caption", Culture); }
        }

        internal static string ExpensivePatientsView_City_Caption
        {
            get { return ResourceManager.GetString("ExpensivePatientsView_City_Caption", Culture); }
        }

        internal static string ExpensivePatientsView_Costs_Caption
        {
            get { return ResourceManager.GetString("ExpensivePatientsView_Costs_Caption", Culture); }
        }

        internal static string ExpensivePatientsView_DateOfBirth_Caption
        {
            get { return ResourceManager.GetString("ExpensivePatientsView_DateOfBirth_Caption", Culture); }
        }

        internal static string ExpensivePatientsView_FirstName_Caption
        {
            get { return ResourceManager.GetString("ExpensivePatientsView_FirstName_Caption", Culture); }
        }

        internal static string ExpensivePatientsView_Name_Caption
        {
            get { return ResourceManager.GetString("ExpensivePatientsView_Name_Caption", Culture); }
        }

        internal static string ExpensivePatientsView_PatientNumber_Caption
        {
            get { return ResourceManager.GetString("ExpensivePatientsView_PatientNumber_Caption", Culture); }
        }

        internal static string ExpensivePatientsView_Street_Caption
        {
            get { return ResourceManager.GetString("ExpensivePatientsView_Street_Caption", Culture); }
        }

        internal static string ExpensivePatientsView_ZIP_Caption
        {
            get { return ResourceManager.GetString("ExpensivePatientsView_ZIP_Caption", Culture); }
        }

        internal static string Free
        {
            get { return ResourceManager.GetString("Free", Culture); }
        }

        internal static string FrequentPackagesView_Amount_Caption
        {
            get { return ResourceManager.GetString("FrequentPackagesView_Amount_Caption", Culture); }
        }

        internal static string FrequentPackagesView_Caption
        {
            get { return ResourceManager.GetString("FrequentPackagesView_Caption", Culture); }
        }

        internal static string FrequentPackagesView_Name_Caption
        {
            get { return ResourceManager.GetString("FrequentPackagesView_Name_Caption", Culture); }
        }

        internal static string FrequentPackagesView_PCN_Caption
        {
            get { return ResourceManager.GetString("FrequentPackagesView_PCN_Caption", Culture); }
        }

        internal static string FrequentPackagesView_PackageAmount_Caption
        {
            get { return ResourceManager.GetString("FrequentPackagesView_PackageAmount_Caption", Culture); }
        }

        internal static string FrequentPackagesView_PatientPayment_Caption
        {
            get { return ResourceManager.GetString("FrequentPackagesView_PatientPayment_Caption", Culture); }
        }

        internal static string FrequentPackagesView_Price_Caption
        {
            get { return ResourceManager.GetString("FrequentPackagesView_Price_Caption", Culture); }
        }

        internal static string FrequentPackagesView_Size_Caption
        {
            get { return ResourceManager.GetString("FrequentPackagesView_Size_Caption", Culture); }
        }

        internal static string Rebated
        {
            get { return ResourceManager.GetString("Rebated", Culture); }
        }

        internal static string Settings_AllCareProviders
        {
            get { return ResourceManager.GetString("Settings_AllCareProviders", Culture); }
        }

        internal static string StatisticsDocument_Caption
        {
            get { return ResourceManager.GetString("StatisticsDocument_Caption", Culture); }
        }

        internal static string SummaryView_Caption
        {
            get { return ResourceManager.GetString("SummaryView_Caption", Culture); }
        }

        internal static global::System.Drawing.Bitmap medication_statisitics_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("medication_statisitics_16", Culture); }
        }
    }
}
