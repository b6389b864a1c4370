/*
 * Holds the editable data of a group, whose Name is checked by ConstraintAttribute.Validate
 * against its non-null and 60-character rules.
 */
using System;
using System.Data;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Groupdatastructure
    /// </summary>
    [Serializable]
    public struct GroupData
    {
        /// <summary>
        /// The Name of the group
        /// </summary>
        [Constraint(NonNull = true, MaxChars = 60)]
        public String Name;
        
        /// <summary>
        /// Default-Parameters
        /// </summary>
        public static GroupData Default
        {
            get
            {
                return new GroupData();
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Both parameters are ignored; only the attribute constraints are checked.
        /// </summary>
        internal void Validate(Group data, Organisation parent)
        {
            ConstraintAttribute.Validate(this);
        }
    }
}
