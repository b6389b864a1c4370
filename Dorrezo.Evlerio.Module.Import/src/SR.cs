using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Dorrezo.Evlerio.Module.Import
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class SR
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static Bitmap BDTImportLog
        {
            get
            {
                return (Bitmap)SR.ResourceManager.GetObject("BDTImportLog", SR.resourceCulture);
            }
        }

        internal static string BDTLog
        {
            get
            {
                return SR.ResourceManager.GetString("BDTLog", SR.resourceCulture);
            }
        }

        internal static Bitmap folderopen1
        {
            get
            {
                return (Bitmap)SR.ResourceManager.GetObject("folderopen1", SR.resourceCulture);
            }
        }

        internal static string Import_AllPatients
        {
            get
            {
                return SR.ResourceManager.GetString("Import_AllPatients", SR.resourceCulture);
            }
        }

        internal static string Import_CheckCreationDate
        {
            get
            {
                return SR.ResourceManager.GetString("Import_CheckCreationDate", SR.resourceCulture);
            }
        }

        internal static string Import_CheckFileFormat
        {
            get
            {
                return SR.ResourceManager.GetString("Import_CheckFileFormat", SR.resourceCulture);
            }
        }

        internal static string Import_CheckStructure
        {
            get
            {
                return SR.ResourceManager.GetString("Import_CheckStructure", SR.resourceCulture);
            }
        }

        internal static string Import_CreationDateFailure
        {
            get
            {
                return SR.ResourceManager.GetString("Import_CreationDateFailure", SR.resourceCulture);
            }
        }

        internal static string Import_EmptyEntry
        {
            get
            {
                return SR.ResourceManager.GetString("Import_EmptyEntry", SR.resourceCulture);
            }
        }

        internal static string Import_FileDialogFilter
        {
            get
            {
                return SR.ResourceManager.GetString("Import_FileDialogFilter", SR.resourceCulture);
            }
        }

        internal static string Import_FileFormatFailure
        {
            get
            {
                return SR.ResourceManager.GetString("Import_FileFormatFailure", SR.resourceCulture);
            }
        }

        internal static string Import_FileOptionFailure
        {
            get
            {
                return SR.ResourceManager.GetString("Import_FileOptionFailure", SR.resourceCulture);
            }
        }

        internal static string Import_ImportPatients
        {
            get
            {
                return SR.ResourceManager.GetString("Import_ImportPatients", SR.resourceCulture);
            }
        }

        internal static string Import_Open
        {
            get
            {
                return SR.ResourceManager.GetString("Import_Open", SR.resourceCulture);
            }
        }

        internal static string Import_PossibleContractPatients
        {
            get
            {
                return SR.ResourceManager.GetString("Import_PossibleContractPatients", SR.resourceCulture);
            }
        }

        internal static string Import_StructureFailure
        {
            get
            {
                return SR.ResourceManager.GetString("Import_StructureFailure", SR.resourceCulture);
            }
        }

        internal static string Import_Successed
        {
            get
            {
                return SR.ResourceManager.GetString("Import_Successed", SR.resourceCulture);
            }
        }

        internal static Bitmap ImportADT_16
        {
            get
            {
                return (Bitmap)SR.ResourceManager.GetObject("ImportADT_16", SR.resourceCulture);
            }
        }

        internal static Bitmap ImportData_16
        {
            get
            {
                return (Bitmap)SR.ResourceManager.GetObject("ImportData_16", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_ActivatedPatients
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_ActivatedPatients", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_CareProviderCheck
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_CareProviderCheck", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_DataStructure
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_DataStructure", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_Header
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_Header", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_HeaderInfoBsnr
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_HeaderInfoBsnr", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_HeaderInfoContract
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_HeaderInfoContract", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_HeaderInfoWeldelorId
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_HeaderInfoWeldelorId", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_HeaderInfoLanr
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_HeaderInfoLanr", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_HeaderInfoQuarter
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_HeaderInfoQuarter", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_Info
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_Info", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_NoOne
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_NoOne", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_NotActivatedPatients
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_NotActivatedPatients", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_SaveFileSuccessfull
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_SaveFileSuccessfull", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_Successfull
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_Successfull", SR.resourceCulture);
            }
        }

        internal static string ParticipantImport_ValidationError
        {
            get
            {
                return SR.ResourceManager.GetString("ParticipantImport_ValidationError", SR.resourceCulture);
            }
        }

        internal static string RibbonBDTImportLog
        {
            get
            {
                return SR.ResourceManager.GetString("RibbonBDTImportLog", SR.resourceCulture);
            }
        }

        internal static string RibbonBDTImportLogTooltip
        {
            get
            {
                return SR.ResourceManager.GetString("RibbonBDTImportLogTooltip", SR.resourceCulture);
            }
        }

        internal static string RibbonCommunication
        {
            get
            {
                return SR.ResourceManager.GetString("RibbonCommunication", SR.resourceCulture);
            }
        }

        internal static string RibbonImport
        {
            get
            {
                return SR.ResourceManager.GetString("RibbonImport", SR.resourceCulture);
            }
        }

        internal static string RibbonParticipantImport
        {
            get
            {
                return SR.ResourceManager.GetString("RibbonParticipantImport", SR.resourceCulture);
            }
        }

        internal static string RibbonParticpantImportTooltip
        {
            get
            {
                return SR.ResourceManager.GetString("RibbonParticpantImportTooltip", SR.resourceCulture);
            }
        }

        internal static string RibbonPatientImport
        {
            get
            {
                return SR.ResourceManager.GetString("RibbonPatientImport", SR.resourceCulture);
            }
        }

        internal static string RibbonPatientImportTooltip
        {
            get
            {
                return SR.ResourceManager.GetString("RibbonPatientImportTooltip", SR.resourceCulture);
            }
        }

        internal static string Teilnehmerdaten
        {
            get
            {
                return SR.ResourceManager.GetString("Teilnehmerdaten", SR.resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (SR.resourceMan == null)
                {
                    SR.resourceMan = new ResourceManager("Dorrezo.Evlerio.Module.Import.SR", typeof(SR).Assembly);
                }
                return SR.resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return SR.resourceCulture;
            }
            set
            {
                SR.resourceCulture = value;
            }
        }

        internal SR()
        {
        }
    }
}
