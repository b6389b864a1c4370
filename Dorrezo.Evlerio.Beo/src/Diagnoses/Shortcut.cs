using System;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    /// <summary>
    /// A user's shortcut for a diagnosis or a procedure (OPS).
    /// </summary>
    [Serializable]
    public class Shortcut
    {
        public Shortcut()
        {
        }

        public Shortcut(long shortcutId, string shortcutName, long userId, Diagnosis diagnosis, Dorrezo.Evlerio.Beo.Ops.Ops ops, bool isDiagnosis)
        {
            ShortcutId = shortcutId;
            ShortcutName = shortcutName;
            UserId = userId;
            Diagnosis = diagnosis;
            Ops = ops;
            IsDiagnosis = isDiagnosis;
        }

        public long ShortcutId { get; set; }

        public string ShortcutName { get; set; }

        public long UserId { get; set; }

        public Diagnosis Diagnosis { get; set; }

        public Dorrezo.Evlerio.Beo.Ops.Ops Ops { get; set; }

        public bool IsDiagnosis { get; set; }
    }
}
