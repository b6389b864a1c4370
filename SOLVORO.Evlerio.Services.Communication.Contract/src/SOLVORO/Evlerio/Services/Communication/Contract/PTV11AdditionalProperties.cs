namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// Angaben des Formulars PTV 11 für die Anforderung eines Vermittlungscodes.
    /// </summary>
    public class PTV11AdditionalProperties
    {
        public PTV11ArtDerBehandlung Behandlungsart { get; set; }
        public PTV11EmpfohleneVerfahren Verfahren { get; set; }
    }
}
