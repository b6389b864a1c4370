/*
 * Value record for one dunning level of an owner party; Validate demands a State of at least 0, a
 * non-empty Description and PeriodDays of at least 1.
 */
using System;

namespace Dorrezo.Evlerio.Security
{
    [Serializable()]
    public struct DunningStateData
    {
        public Int64 DunningStateID;
        public Int64 OwnerPartyID;
        public Int32 State;
        public string Description;
        public Int32 PeriodDays;
        public double Charge;

        /// <summary>
        /// Fails Validate as it stands, since Description is null and PeriodDays is 0.
        /// </summary>
        public static DunningStateData Default
        {
            get { return new DunningStateData(); }
        }

        public override string ToString()
        {
            return this.DunningStateID.ToString();
        }

        internal void Validate()
        {
            if (this.State < 0) throw new ValidationException("State darf nicht kleiner null sein");
            if (String.IsNullOrEmpty(this.Description)) throw new ValidationException("Beschreibung darf nicht leer sein");
            if (this.PeriodDays < 1) throw new ValidationException("Anzahl Tage darf nicht kleiner eins sein");
        }
    }
}
