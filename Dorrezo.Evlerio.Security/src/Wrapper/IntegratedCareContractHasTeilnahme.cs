/*
 * A serializable property bag pairing a key and a care contract with whether a participation
 * declaration exists and the kind of participation.
 */
using System;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable()]
    public class IntegratedCareContractHasTeilnahme
    {
        /// <summary>
        /// Leaves Key and CareContract null, the flag false and TypeOfParticipation at the enum's
        /// default value.
        /// </summary>
        public IntegratedCareContractHasTeilnahme() { }


        string mKey;
        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }


        string mCAreContract;
        public string CareContract
        {
            get { return mCAreContract; }
            set { mCAreContract = value; }
        }


        bool mHasTeilnahmeerklaerung;
        public bool HasTeilnahmeerklaerung
        {
            get { return mHasTeilnahmeerklaerung; }
            set { mHasTeilnahmeerklaerung = value; }
        }


        ParticipationType mTypeOfParticipation;
        public ParticipationType TypeOfParticipation
        {
            get { return mTypeOfParticipation; }
            set { mTypeOfParticipation = value; }
        }

    }

}
