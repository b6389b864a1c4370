using System;
using System.Diagnostics;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// An ATC code of the drug classification with its level and, for the cached hierarchy, its
    /// parent. The S3C alternatives also carry colour, "me too", priority and rebate marks.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("ATCCode-> Code: {Code}, Name: {Name}, Level: {Level}")]
    public class ATCCode
    {
        public ATCCode()
        {
        }

        public ATCCode(string code, string name)
            : this()
        {
            Code = code;
            Name = name;
        }

        public ATCCode(string code, string name, int level)
            : this(code, name)
        {
            Level = level;
        }

        public string Code { get; set; }

        public string Name { get; set; }

        public int Level { get; set; }

        /// <summary>
        /// The code one level up, or null at the top.
        /// </summary>
        public ATCCode Parent { get; set; }

        public string Color { get; set; }

        public bool MeToo { get; set; }

        public int Priority { get; set; }

        public bool Rebated { get; set; }

        /// <summary>
        /// This code if it has the given level, else the nearest parent that has it; null when none
        /// has.
        /// </summary>
        public ATCCode GetByLevel(int level)
        {
            if (Level == level)
            {
                return this;
            }
            return Parent == null ? null : Parent.GetByLevel(level);
        }

        /// <summary>
        /// Field-by-field copy; the parent is shared, not copied.
        /// </summary>
        public ATCCode Clone()
        {
            return new ATCCode(Code, Name, Level)
            {
                Parent = Parent,
                Color = Color,
                MeToo = MeToo,
                Priority = Priority,
                Rebated = Rebated
            };
        }
    }
}
