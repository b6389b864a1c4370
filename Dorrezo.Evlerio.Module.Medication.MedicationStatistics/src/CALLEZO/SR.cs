using System.CodeDom.Compiler;
namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics.CALLEZO
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SR
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal SR()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Medication.MedicationStatistics.CALLEZO.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string AgioControl_Achieved
        {
            get
            {
                return ResourceManager.GetString("AgioControl_Achieved", resourceCulture);
            }
        }

        internal static string AgioControl_Max
        {
            get
            {
                return ResourceManager.GetString("AgioControl_Max", resourceCulture);
            }
        }

        internal static string AgioControl_Min
        {
            get
            {
                return ResourceManager.GetString("AgioControl_Min", resourceCulture);
            }
        }

        internal static string ColumnHeader_AmountExpensive
        {
            get
            {
                return ResourceManager.GetString("ColumnHeader_AmountExpensive", resourceCulture);
            }
        }

        internal static string ColumnHeader_AmountRebated
        {
            get
            {
                return ResourceManager.GetString("ColumnHeader_AmountRebated", resourceCulture);
            }
        }

        internal static string ColumnHeader_ATC
        {
            get
            {
                return ResourceManager.GetString("ColumnHeader_ATC", resourceCulture);
            }
        }

        internal static string ColumnHeader_PercentageBlue
        {
            get
            {
                return ResourceManager.GetString("ColumnHeader_PercentageBlue", resourceCulture);
            }
        }

        internal static string ColumnHeader_PercentageExpensive
        {
            get
            {
                return ResourceManager.GetString("ColumnHeader_PercentageExpensive", resourceCulture);
            }
        }

        internal static string ColumnHeader_PercentageRebated
        {
            get
            {
                return ResourceManager.GetString("ColumnHeader_PercentageRebated", resourceCulture);
            }
        }

        internal static string ColumnHeader_SumBlue
        {
            get
            {
                return ResourceManager.GetString("ColumnHeader_SumBlue", resourceCulture);
            }
        }

        internal static string ColumnHeader_SumColored
        {
            get
            {
                return ResourceManager.GetString("ColumnHeader_SumColored", resourceCulture);
            }
        }

        internal static string ColumnHeader_SumExpensive
        {
            get
            {
                return ResourceManager.GetString("ColumnHeader_SumExpensive", resourceCulture);
            }
        }

        internal static string ColumnHeader_SumRebated
        {
            get
            {
                return ResourceManager.GetString("ColumnHeader_SumRebated", resourceCulture);
            }
        }
    }
}
