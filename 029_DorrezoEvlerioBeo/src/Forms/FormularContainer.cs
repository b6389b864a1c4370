using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Forms
{
    [Serializable]
    public partial class FormularContainer : Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail
    {
        public string ClassName { get; set; }
        public Dorrezo.Evlerio.Beo.Forms.FormularContainer Clone() { throw new NotImplementedException(); }
        public System.DateTime CreationDate { get; set; }
        public System.DateTime? EgkExportDate { get; set; }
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
        public System.DateTime? ModificationDate { get; set; }
        public long? OriginalFormularInstanceID { get; set; }
        public long PatientID { get; set; }
        public System.DateTime? PrintDate { get; set; }
        public Dorrezo.Evlerio.Beo.Forms.FormularPrintSettings PrintSettings { get; set; }
        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType { get; set; }
        public override string ToPatientRecordString() { return FormularInstanceName; }
        /// <summary>The form instance's id; -1 while it is not saved.</summary>
        public override long IdDetail { get { return FormularInstanceID ?? -1; } set { FormularInstanceID = value; } }
        public override string ToPatientRecordStringShort() { return ToPatientRecordString(); }
        /// <summary>A form opens in the form runner, not from its record entry.</summary>
        public override void ShowAndEdit() { throw new NotSupportedException(); }
        public override Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail ParseText(string text) { throw new NotSupportedException(); }
        public override bool IsModified { get { return false; } }
        public override bool Editable { get { return !IsDeleted; } }
    }
}
