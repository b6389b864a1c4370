/*
 * Concrete document kinds: a search document (0) or a patient document (1).
 */
namespace Dorrezo.Evlerio.Client.Common
{
    public enum ConcreteDocumentType : int
    {
        SearchDocument = 0,
        PatientDocument = 1
    }
}
