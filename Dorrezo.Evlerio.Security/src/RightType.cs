/*
 * Serializable choice of two values, where Allow is 0 and Deny is 1.
 */
namespace Dorrezo.Evlerio.Security
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    public enum RightType
    {
        
        Allow,
        
        Deny,
    }
}
