/*
 * Document kinds, where Undefined is 0, Invoice 1 and Dunning 2.
 */
namespace Dorrezo.Evlerio.Security
{
    using System.Xml.Serialization;

    public enum TypeOfDocument
    {
        Undefined,

        Invoice,

        Dunning,
    }
}
