using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// Angaben der Überweisung (Muster 6) für die Anforderung eines Vermittlungscodes.
    /// </summary>
    public class Muster6AdditionalProperties
    {
        public Muster6Dringlichkeit Dringlichkeit { get; set; }
        public List<string> FachGebiete { get; set; }
        public List<string> FachRichtungen { get; set; }
        public List<string> FachGruppen { get; set; }
        public List<string> ZusatzQualifikationen { get; set; }
    }
}
