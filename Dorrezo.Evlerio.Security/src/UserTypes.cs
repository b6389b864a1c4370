/*
 * Values are explicit up to DORREZOAdmin at -65536, and later members count up from it, so
 * WebService is -65530.
 */
namespace Dorrezo.Evlerio.Security
{
    using System.Xml.Serialization;

    public enum UserTypes
    {
        UnDefined = 0,
        User = 1,
        Administrator = 255,
        DORREZOAdmin = -65536,
        InternalAutomatic,
        System,
        Dummy,
        Hotline,
        EPrescriptionReader,
        WebService,
    }
}
