using System;

namespace Dorrezo.Evlerio.Beo.Appointments
{
    /// <summary>
    /// A resource an appointment is booked on: a waiting room or a person, by its id.
    /// </summary>
    [Serializable]
    public class Ressource
    {
        public Ressource()
        {
        }

        public Ressource(long ressourceID, RessourceTypeEnum type)
        {
            RessourceID = ressourceID;
            Type = type;
        }

        public long RessourceID { get; set; }

        public RessourceTypeEnum Type { get; set; }
    }
}
