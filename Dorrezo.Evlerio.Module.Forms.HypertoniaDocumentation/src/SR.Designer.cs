namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation
{
    /// <summary>
    /// Strongly typed resource class for looking up localized strings and images.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class SR
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal SR()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation.SR", typeof(SR).Assembly);
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AnamneseControl_FormerSmoker
        {
            get { return ResourceManager.GetString("AnamneseControl_FormerSmoker", resourceCulture); }
        }

        internal static string AnamneseControl_NonSmoker
        {
            get { return ResourceManager.GetString("AnamneseControl_NonSmoker", resourceCulture); }
        }

        internal static string AnamneseControl_Smoker
        {
            get { return ResourceManager.GetString("AnamneseControl_Smoker", resourceCulture); }
        }

        internal static string AnamneseControl_SmokerUndefined
        {
            get { return ResourceManager.GetString("AnamneseControl_SmokerUndefined", resourceCulture); }
        }

        internal static string CurrentFindings_AgeBounds
        {
            get { return ResourceManager.GetString("CurrentFindings_AgeBounds", resourceCulture); }
        }

        internal static string CurrentFindings_DiastolicBounds
        {
            get { return ResourceManager.GetString("CurrentFindings_DiastolicBounds", resourceCulture); }
        }

        internal static string CurrentFindings_GlucoseBounds
        {
            get { return ResourceManager.GetString("CurrentFindings_GlucoseBounds", resourceCulture); }
        }

        internal static string CurrentFindings_HdlBounds
        {
            get { return ResourceManager.GetString("CurrentFindings_HdlBounds", resourceCulture); }
        }

        internal static string CurrentFindings_LdlBounds
        {
            get { return ResourceManager.GetString("CurrentFindings_LdlBounds", resourceCulture); }
        }

        internal static string CurrentFindings_SizeBounds
        {
            get { return ResourceManager.GetString("CurrentFindings_SizeBounds", resourceCulture); }
        }

        internal static string CurrentFindings_SystolicBounds
        {
            get { return ResourceManager.GetString("CurrentFindings_SystolicBounds", resourceCulture); }
        }

        internal static string CurrentFindings_TriglycerideBoundsException
        {
            get { return ResourceManager.GetString("CurrentFindings_TriglycerideBoundsException", resourceCulture); }
        }

        internal static string CurrentFindings_WeightBounds
        {
            get { return ResourceManager.GetString("CurrentFindings_WeightBounds", resourceCulture); }
        }

        internal static string Error
        {
            get { return ResourceManager.GetString("Error", resourceCulture); }
        }

        internal static string EventsAndMedicationControl_AmbulantTreatment_12M
        {
            get { return ResourceManager.GetString("EventsAndMedicationControl_AmbulantTreatment_12M", resourceCulture); }
        }

        internal static string EventsAndMedicationControl_AmbulantTreatment_SinceLastDoc
        {
            get { return ResourceManager.GetString("EventsAndMedicationControl_AmbulantTreatment_SinceLastDoc", resourceCulture); }
        }

        internal static string EventsAndMedicationControl_MedCosts_12M
        {
            get { return ResourceManager.GetString("EventsAndMedicationControl_MedCosts_12M", resourceCulture); }
        }

        internal static string EventsAndMedicationControl_MedCosts_SinceLastDoc
        {
            get { return ResourceManager.GetString("EventsAndMedicationControl_MedCosts_SinceLastDoc", resourceCulture); }
        }

        internal static string EventsAndMedicationControl_StationaryTreatment_12M
        {
            get { return ResourceManager.GetString("EventsAndMedicationControl_StationaryTreatment_12M", resourceCulture); }
        }

        internal static string EventsAndMedicationControl_StationaryTreatment_SinceLastDoc
        {
            get { return ResourceManager.GetString("EventsAndMedicationControl_StationaryTreatment_SinceLastDoc", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Form_Hypertonie_64
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Form_Hypertonie_64", resourceCulture); }
        }

        internal static System.Drawing.Bitmap formular_big
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("formular_big", resourceCulture); }
        }

        internal static string Gallery_Hypertonia_Text
        {
            get { return ResourceManager.GetString("Gallery_Hypertonia_Text", resourceCulture); }
        }

        internal static string GenderDef_Female
        {
            get { return ResourceManager.GetString("GenderDef_Female", resourceCulture); }
        }

        internal static string GenderDef_Male
        {
            get { return ResourceManager.GetString("GenderDef_Male", resourceCulture); }
        }

        internal static string GeneralDataControl_FollowUpDocumentation
        {
            get { return ResourceManager.GetString("GeneralDataControl_FollowUpDocumentation", resourceCulture); }
        }

        internal static string GeneralDataControl_InitialDocumentation
        {
            get { return ResourceManager.GetString("GeneralDataControl_InitialDocumentation", resourceCulture); }
        }

        internal static string HypertoniaLazeLoader_TypeCastException
        {
            get { return ResourceManager.GetString("HypertoniaLazeLoader_TypeCastException", resourceCulture); }
        }

        internal static string HypertoniaService_CloseDescLong
        {
            get { return ResourceManager.GetString("HypertoniaService_CloseDescLong", resourceCulture); }
        }

        internal static string HypertoniaService_CloseDescShort
        {
            get { return ResourceManager.GetString("HypertoniaService_CloseDescShort", resourceCulture); }
        }

        internal static string HypertoniaService_CmdCategory
        {
            get { return ResourceManager.GetString("HypertoniaService_CmdCategory", resourceCulture); }
        }

        internal static string HypertoniaService_DocumentationFromDate
        {
            get { return ResourceManager.GetString("HypertoniaService_DocumentationFromDate", resourceCulture); }
        }

        internal static string HypertoniaService_NewDocDescLong
        {
            get { return ResourceManager.GetString("HypertoniaService_NewDocDescLong", resourceCulture); }
        }

        internal static string HypertoniaService_NewDocDescShort
        {
            get { return ResourceManager.GetString("HypertoniaService_NewDocDescShort", resourceCulture); }
        }

        internal static string HypertoniaService_NewDocumentation
        {
            get { return ResourceManager.GetString("HypertoniaService_NewDocumentation", resourceCulture); }
        }

        internal static string HypertoniaService_NoCareProvider
        {
            get { return ResourceManager.GetString("HypertoniaService_NoCareProvider", resourceCulture); }
        }

        internal static string HypertoniaService_PrintDescLong
        {
            get { return ResourceManager.GetString("HypertoniaService_PrintDescLong", resourceCulture); }
        }

        internal static string HypertoniaService_PrintDescShort
        {
            get { return ResourceManager.GetString("HypertoniaService_PrintDescShort", resourceCulture); }
        }

        internal static string HypertoniaService_SaveDescLong
        {
            get { return ResourceManager.GetString("HypertoniaService_SaveDescLong", resourceCulture); }
        }

        internal static string HypertoniaService_SaveDescShort
        {
            get { return ResourceManager.GetString("HypertoniaService_SaveDescShort", resourceCulture); }
        }

        internal static string HypertoniaService_ZoomFitDescLong
        {
            get { return ResourceManager.GetString("HypertoniaService_ZoomFitDescLong", resourceCulture); }
        }

        internal static string HypertoniaService_ZoomFitDescShort
        {
            get { return ResourceManager.GetString("HypertoniaService_ZoomFitDescShort", resourceCulture); }
        }

        internal static string HypertoniaService_ZoomInDescLong
        {
            get { return ResourceManager.GetString("HypertoniaService_ZoomInDescLong", resourceCulture); }
        }

        internal static string HypertoniaService_ZoomInDescShort
        {
            get { return ResourceManager.GetString("HypertoniaService_ZoomInDescShort", resourceCulture); }
        }

        internal static string HypertoniaService_ZoomOutDescLong
        {
            get { return ResourceManager.GetString("HypertoniaService_ZoomOutDescLong", resourceCulture); }
        }

        internal static string HypertoniaService_ZoomOutDescShort
        {
            get { return ResourceManager.GetString("HypertoniaService_ZoomOutDescShort", resourceCulture); }
        }

        internal static string HypertoniaService_ZoomRestoreDescLong
        {
            get { return ResourceManager.GetString("HypertoniaService_ZoomRestoreDescLong", resourceCulture); }
        }

        internal static string HypertoniaService_ZoomRestoreDescShort
        {
            get { return ResourceManager.GetString("HypertoniaService_ZoomRestoreDescShort", resourceCulture); }
        }

        internal static string HypertoniaView_NoPrintersInstalled
        {
            get { return ResourceManager.GetString("HypertoniaView_NoPrintersInstalled", resourceCulture); }
        }
    }
}
