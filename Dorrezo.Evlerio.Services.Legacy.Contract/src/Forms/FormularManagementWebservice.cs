using System.Web.Services.Protocols;
using System.Web.Services;
using System.ComponentModel;
using System.Xml.Serialization;
using System;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Forms
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Beo.Forms;
    [WebServiceBindingAttribute(Name = "FormsServiceBinding", Namespace = "http://p4m.example/p4m", ConformsTo = WsiProfiles.None, EmitConformanceClaims = true)]
    public interface IFormsService : System.IDisposable
    {
        [WebMethod()]
        Dorrezo.Evlerio.Beo.Forms.FormularContainer CreateFormularInstanceFromTemplateName(System.String formularTemplateName, System.Int64 patientID);

        [WebMethod(MessageName = "CreateFormularInstanceFromTemplateNameConfigurable")]
        Dorrezo.Evlerio.Beo.Forms.FormularContainer CreateFormularInstanceFromTemplateName(System.String formularTemplateName, System.Int64 patientID, System.Boolean fullContentRequired, System.Boolean backgroundImageRequired, System.Boolean printSettingsRequired);

        [WebMethod()]
        Dorrezo.Evlerio.Beo.Forms.FormularContainer GetFormularInstanceFromID(System.Int64 formularInstanceID);

        [WebMethod(MessageName = "GetFormularInstanceFromIDConfigurable")]
        Dorrezo.Evlerio.Beo.Forms.FormularContainer GetFormularInstanceFromID(System.Int64 formularInstanceID, System.Boolean fullContentRequired, System.Boolean templateDataRequired, System.Boolean backgroundImageRequired, System.Boolean printSettingsRequired);

        [WebMethod()]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry SaveFormularInstanceHistoric(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry);

        [WebMethod()]
        void DeleteFormularInstance(System.Int64 formularInstanceID);

        [WebMethod()]
        Dorrezo.Evlerio.Beo.Forms.FormularPrintJob GetFormularPrintJobFromID(System.Int64 formularPrintJobID);

        [WebMethod()]
        Dorrezo.Evlerio.Beo.Forms.FormularElementMappingRule[] GetFormularTemplateElementMappings(System.Int64 sourceFormularTemplateID, System.Int64 destinationFormularTemplateID);

        [WebMethod()]
        System.Int64 SaveFormularInstancePrintJob(Dorrezo.Evlerio.Beo.Forms.FormularPrintJob printJob);

        [WebMethod()]
        void UpdateFormularInstancePrintJob(Dorrezo.Evlerio.Beo.Forms.FormularPrintJob printJob);

        [WebMethod()]
        void UpdateFormularTemplate(Dorrezo.Evlerio.Beo.Forms.FormularContainer formularTemplate, System.Boolean deep);

        [WebMethod()]
        void CreateFormularTemplateElementMappingsByNames(System.Int64 sourceFormularTemplateID, System.Int64 destinationFormularTemplateID);

        [WebMethod()]
        System.Boolean DeleteFormularInstancePrintJob(System.Int64 formInstancePrintJobID);

        [WebMethod()]
        void RemoveUnusedFormTemplates();

        [WebMethod()]
        System.Int64 SaveFormularTemplate(Dorrezo.Evlerio.Beo.Forms.FormularTemplateDefiniton formularTemplateDef);

        [WebMethod()]
        void UpdateFormularInstance(Dorrezo.Evlerio.Beo.Forms.FormularContainer formularInstanceData, System.Boolean deep);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateFormularInstanceFromTemplateNameCompletedEventHandler(object sender, CreateFormularInstanceFromTemplateNameCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateFormularInstanceFromTemplateName1CompletedEventHandler(object sender, CreateFormularInstanceFromTemplateName1CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetFormularInstanceFromIDCompletedEventHandler(object sender, GetFormularInstanceFromIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetFormularInstanceFromID1CompletedEventHandler(object sender, GetFormularInstanceFromID1CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveFormularInstanceHistoricCompletedEventHandler(object sender, SaveFormularInstanceHistoricCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteFormularInstanceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetFormularPrintJobFromIDCompletedEventHandler(object sender, GetFormularPrintJobFromIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetFormularTemplateElementMappingsCompletedEventHandler(object sender, GetFormularTemplateElementMappingsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveFormularInstancePrintJobCompletedEventHandler(object sender, SaveFormularInstancePrintJobCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateFormularTemplateElementMappingsByNamesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteFormularInstancePrintJobCompletedEventHandler(object sender, DeleteFormularInstancePrintJobCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void RemoveUnusedFormTemplatesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
