using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Forms
{
    [Serializable]
    public partial class FormularContainer
    {
        public string ClassName { get; set; }
        public Dorrezo.Evlerio.Beo.Forms.FormularContainer Clone() { throw new NotImplementedException(); }
        public System.DateTime CreationDate { get; set; }
        public System.DateTime EgkExportDate { get; set; }
        public string FormularInstanceDescription { get; set; }
        public long? FormularInstanceID { get; set; }
        public string FormularInstanceName { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Forms.FormularSheet> FormularSheets { get; set; }
        public Dorrezo.Evlerio.Beo.Forms.FormularSize FormularSize { get; set; }
        public long FormularTemplateID { get; set; }
        public string FormularTemplateName { get; set; }
        public object FormularType { get; set; }
        public bool FulfilsVaendg { get; set; }
        public Dorrezo.Evlerio.Beo.Forms.FormularElement[] GetAllElements() { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Beo.Forms.FormularElement GetElementByTemplateID(long p0) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Beo.Forms.FormularPage GetPageByTemplateID(long p0) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Beo.Forms.FormularPage[] GetPages() { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Beo.Forms.FormularSheet GetSheetByTemplateID() { throw new NotImplementedException(); }
        public bool IsAnyPrescription { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsEPrescription { get; set; }
        public bool IsOriginal { get; set; }
        public System.DateTime ModificationDate { get; set; }
        public long OriginalFormularInstanceID { get; set; }
        public long PatientID { get; set; }
        public System.DateTime PrintDate { get; set; }
        public Dorrezo.Evlerio.Beo.Forms.FormularPrintSettings PrintSettings { get; set; }
        public Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType { get; set; }
        public string ToPatientRecordString() { throw new NotImplementedException(); }
    }
}
