using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    /// <summary>
    /// A country of the address catalogue.
    /// </summary>
    [Serializable]
    public class Country
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
