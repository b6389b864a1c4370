/*
 * Keeps one static, process-wide list of open persistence-enabled forms so callers can ask whether
 * any form is still open. AddForm and RemoveForm both look a form up by InstanceId before changing
 * the list, and HasForms reports whether the list holds anything.
 */
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr.Elements.ModelBuilder;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers
{
    public static class OpenFormCounter
    {
        public static void AddForm(Dorrezo.Fxr.Elements.PersistenceEnabledForm<ReferenceRecord, DocumentModelBuilder> form)
        {
            // Duplicates are judged by InstanceId, so a second form object carrying an id that is
            // already listed is not added.
            var existingForm = _OpenFormList.Exists(p => p.InstanceId.Equals(form.InstanceId));
            if (!existingForm)
                _OpenFormList.Add(form);
        }

        public static void RemoveForm(Dorrezo.Fxr.Elements.PersistenceEnabledForm<ReferenceRecord, DocumentModelBuilder> form)
        {
            // List.Remove is only reached when some listed form has the same InstanceId; for an
            // unlisted form the call does nothing.
            var existingForm = _OpenFormList.Exists(p => p.InstanceId.Equals(form.InstanceId));
            if (existingForm)
                _OpenFormList.Remove(form);
        }

        public static bool HasForms
        {
            get
            {
                return _OpenFormList.Count > 0;
            }
        }
        /// <summary>
        /// Static, so every caller shares this one list for the life of the process.
        /// </summary>
        static List<Dorrezo.Fxr.Elements.PersistenceEnabledForm<ReferenceRecord, DocumentModelBuilder>> _OpenFormList = new List<Dorrezo.Fxr.Elements.PersistenceEnabledForm<ReferenceRecord, DocumentModelBuilder>>();

    }
}
