/*
 * Picks a detail editor from the entry type's system entry type: both diagnosis kinds get the
 * diagnosis editor, and operations get the operations editor. Every other value falls back to the
 * simple-text editor.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Module.Patient.Phr.Dialogs;
using Dorrezo.Evlerio.Module.Patient.Diagnoses;
using Dorrezo.Evlerio.Security;


namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    public static class PhrEditorFactory
    {
        public static PhrDetailEditorBase CreateEntryEditor(PatientRecordEntry entry)
        {
            switch (entry.EntryType.SystemEntryType)
            {
                case SystemEntryType.Diagnoses:
                case SystemEntryType.Diagnoses_with_restrictions:
                    // The diagnosis editor also receives the entry's patient and the current
                    // user's ID.
                    return new PhrDetailEditorEditDiagnoses(entry, entry.PatientId, World.Instance.CurrentUser.ID);

                case SystemEntryType.Operation:
                    return new PhrDetailEditorEditOps(entry);
                    
            }

            return new PhrDetailEditorSimpleText(entry);
        }
    }
}
