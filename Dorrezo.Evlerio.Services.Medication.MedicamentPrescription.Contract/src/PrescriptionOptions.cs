using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    [Serializable]
    public sealed class  PrescriptionOptions
    {
        #region Properties 

        public bool ShowAutIdemQuestion { get; set; }

        #endregion

        #region constructors
        public PrescriptionOptions()
        {
        }
        
        #endregion
        /// <summary>
        /// Lets the lookup fill this instance in place from persistence; a null lookup throws
        /// before anything is changed.
        /// </summary>
        public void BindTo(IPrescriptionOptionsLookup lookup)
        {
            if (lookup == null)
            {
                throw new ArgumentNullException("lookup");
            }
            lookup.Load(this);
        }

        /// <summary>
        /// Factory method to create PrescriptionOptions with stadard settings
        /// </summary>
        public static PrescriptionOptions CreateDefault()
        {
           // The default asks the aut idem question, unlike a plain constructed instance where the
           // flag is false.
           return new PrescriptionOptions
                {
                    ShowAutIdemQuestion = true
                };

        }

        /// <summary>
        /// comparison of the properties of both objects see also GetHashCode
        /// </summary>
        public override bool Equals(object obj)
        {
            PrescriptionOptions p = obj as PrescriptionOptions;
            // Equal when the other object is PrescriptionOptions with the same
            // ShowAutIdemQuestion; any new property must be added here and to GetHashCode
            // together.
            if ((p == null)||(!p.ShowAutIdemQuestion==ShowAutIdemQuestion))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
       /// <summary>
       /// all properties of the class define the hash code, see also Equals
       /// </summary>
        public override int GetHashCode()
        {
            // Must use exactly the properties Equals compares so equal instances hash alike.
            return ShowAutIdemQuestion.GetHashCode();
        }

    }
}
