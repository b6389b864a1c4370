namespace Dorrezo.Evlerio.Module.Communication
{
    /// <summary>
    /// The EHR system groups the backend's GetActiveEhrAccount takes; telematics is group 1, the
    /// number the module's other account look-ups pass.
    /// </summary>
    internal static class CommunicationSubSystem
    {
        public const int Telematic = 1;
    }
}
