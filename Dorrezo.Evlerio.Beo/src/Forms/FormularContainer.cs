using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Forms
{
    [Serializable]
    public partial class FormularContainer : Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail
    {
        public string ClassName { get; set; }
        /// <summary>A deep copy: edits of the copy do not reach this formular.</summary>
        public FormularContainer Clone() { return Dorrezo.Evlerio.Beo.Common.ContainerTools.CloneObjectBin<FormularContainer>(this); }
        public System.DateTime CreationDate { get; set; }
        public System.DateTime? EgkExportDate { get; set; }
        public string FormularInstanceDescription { get; set; }
        public long? FormularInstanceID { get; set; }
        public string FormularInstanceName { get; set; }
        public Dorrezo.Evlerio.Beo.Forms.FormularSheet[] FormularSheets { get; set; }
        public Dorrezo.Evlerio.Beo.Forms.FormularSize FormularSize { get; set; }
        public long FormularTemplateID { get; set; }
        public string FormularTemplateName { get; set; }
        public object FormularType { get; set; }
        public bool FulfilsVaendg { get; set; }
        /// <summary>
        /// The elements of every page of every sheet, front page before back page, each followed
        /// by the elements inside it (the data layer finds a child element by its template id and
        /// gives it its print settings through this list).
        /// </summary>
        public Dorrezo.Evlerio.Beo.Forms.FormularElement[] GetAllElements()
        {
            List<FormularElement> elements = new List<FormularElement>();
            foreach (FormularPage page in GetPages())
                AddWithChildren(page.Elements, elements);
            return elements.ToArray();
        }
        private static void AddWithChildren(List<FormularElement> source, List<FormularElement> elements)
        {
            if (source == null) return;
            foreach (FormularElement element in source)
            {
                elements.Add(element);
                if (element != null) AddWithChildren(element.ChildElements, elements);
            }
        }
        /// <summary>The element made from the given template element; null when there is none.</summary>
        public Dorrezo.Evlerio.Beo.Forms.FormularElement GetElementByTemplateID(long templateElementId)
        {
            foreach (FormularElement element in GetAllElements())
                if (element != null && element.FormularTemplateElementID == templateElementId) return element;
            return null;
        }
        /// <summary>The page made from the given template page; null when there is none.</summary>
        public Dorrezo.Evlerio.Beo.Forms.FormularPage GetPageByTemplateID(long templatePageId)
        {
            foreach (FormularPage page in GetPages())
                if (page.FormularTemplatePageID == templatePageId) return page;
            return null;
        }
        /// <summary>The pages of all sheets in sheet order, each sheet's front page before its back page.</summary>
        public Dorrezo.Evlerio.Beo.Forms.FormularPage[] GetPages()
        {
            List<FormularPage> pages = new List<FormularPage>();
            if (FormularSheets != null)
                foreach (FormularSheet sheet in FormularSheets)
                {
                    if (sheet == null) continue;
                    if (sheet.FrontPage != null) pages.Add(sheet.FrontPage);
                    if (sheet.BackPage != null) pages.Add(sheet.BackPage);
                }
            return pages.ToArray();
        }
        /// <summary>The sheet made from the given template sheet; null when there is none.</summary>
        public Dorrezo.Evlerio.Beo.Forms.FormularSheet GetSheetByTemplateID(long templateSheetId)
        {
            if (FormularSheets != null)
                foreach (FormularSheet sheet in FormularSheets)
                    if (sheet != null && sheet.FormularTemplateSheetID == templateSheetId) return sheet;
            return null;
        }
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
