namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    /// <summary>
    /// This namespace contains the code and resources related to the Personal Health Record (aka phr) sections of the patient folder.
    /// </summary>
    public class NamespaceDoc
    {
        /// <summary>
        /// The private constructor prevents instances; the class only hosts the namespace summary.
        /// </summary>
        private NamespaceDoc()
        {
        }
    }
}
