/*
 * Implicitly numbered kinds: CostCenter is 0, CareProvider 1, Invoice 2, User 3.
 */
namespace Dorrezo.Evlerio.Security
{
    using System.Xml.Serialization;

    public enum DocumentTextType
    {
        
        CostCenter,
        
        CareProvider,

        Invoice,

        User,
    }
}
