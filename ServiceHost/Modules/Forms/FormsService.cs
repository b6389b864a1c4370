using System;
using System.Web.Services;
using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Forms;
using Dorrezo.Evlerio.Services.Legacy.Contract.Forms;

namespace Dorrezo.Evlerio.ServerModule.Forms
{
    /// <summary>
    /// Form templates, their instances (a patient's filled-in forms) and print jobs (067's
    /// FormularService through 083's proxy), over 103's FormularDatabaseAccess. Each call runs
    /// in one transaction, which the data layer requires for its writes.
    /// </summary>
    [WebService(Name = "Forms", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class FormsService : IFormsService
    {
        public FormularContainer CreateFormularInstanceFromTemplateName(string formularTemplateName, long patientID)
        {
            return Call(da => da.CreateFormularInstanceFromTemplateName(formularTemplateName, patientID));
        }

        public FormularContainer CreateFormularInstanceFromTemplateName(string formularTemplateName, long patientID, bool fullContentRequired, bool backgroundImageRequired, bool printSettingsRequired)
        {
            return Call(da => da.CreateFormularInstanceFromTemplateName(formularTemplateName, patientID, fullContentRequired, backgroundImageRequired, printSettingsRequired));
        }

        public FormularContainer GetFormularInstanceFromID(long formularInstanceID)
        {
            return Call(da => da.GetFormularInstanceFromID(formularInstanceID));
        }

        public FormularContainer GetFormularInstanceFromID(long formularInstanceID, bool fullContentRequired, bool templateDataRequired, bool backgroundImageRequired, bool printSettingsRequired)
        {
            return Call(da => da.GetFormularInstanceFromID(formularInstanceID, fullContentRequired, templateDataRequired, backgroundImageRequired, printSettingsRequired));
        }

        public PatientRecordEntry SaveFormularInstanceHistoric(PatientRecordEntry entry)
        {
            return Call(da => da.SaveFormularInstanceHistoric(entry));
        }

        public void DeleteFormularInstance(long formularInstanceID)
        {
            Call(da => { da.DeleteFormularInstance(formularInstanceID); return 0; });
        }

        public FormularPrintJob GetFormularPrintJobFromID(long formularPrintJobID)
        {
            return Call(da => da.GetFormularPrintJobFromID(formularPrintJobID));
        }

        public FormularElementMappingRule[] GetFormularTemplateElementMappings(long sourceFormularTemplateID, long destinationFormularTemplateID)
        {
            return Call(da => da.GetFormularTemplateElementMappings(sourceFormularTemplateID, destinationFormularTemplateID).ToArray());
        }

        public long SaveFormularInstancePrintJob(FormularPrintJob printJob)
        {
            return Call(da => da.SaveFormularInstancePrintJob(printJob));
        }

        public void UpdateFormularInstancePrintJob(FormularPrintJob printJob)
        {
            Call(da => { da.UpdateFormularInstancePrintJob(printJob); return 0; });
        }

        public void UpdateFormularTemplate(FormularContainer formularTemplate, bool deep)
        {
            Call(da => { da.UpdateFormularTemplate(formularTemplate, deep); return 0; });
        }

        public void CreateFormularTemplateElementMappingsByNames(long sourceFormularTemplateID, long destinationFormularTemplateID)
        {
            Call(da => { da.CreateFormularTemplateElementMappingsByNames(sourceFormularTemplateID, destinationFormularTemplateID); return 0; });
        }

        public bool DeleteFormularInstancePrintJob(long formInstancePrintJobID)
        {
            return Call(da => da.DeleteFormularInstancePrintJob(formInstancePrintJobID));
        }

        public void RemoveUnusedFormTemplates()
        {
            Call(da => { da.RemoveUnusedFormTemplates(); return 0; });
        }

        public long SaveFormularTemplate(FormularTemplateDefiniton formularTemplateDef)
        {
            return Call(da => da.SaveFormularTemplate(formularTemplateDef));
        }

        public void UpdateFormularInstance(FormularContainer formularInstanceData, bool deep)
        {
            Call(da => { da.UpdateFormularInstance(formularInstanceData, deep); return 0; });
        }

        public void Dispose()
        {
        }

        private static T Call<T>(Func<FormularDatabaseAccess, T> job)
        {
            return ServiceCall.Run(db => job(new FormularDatabaseAccess(db)));
        }
    }
}
