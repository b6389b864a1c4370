using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Dal
{
    /// <summary>
    /// XML form of the values the data layer stores in one column (Schein fields, diagnosis
    /// lists): the XmlSerializer round trip of ContainerTools, typed. Null is stored as an empty
    /// string and an empty column reads back as null.
    /// </summary>
    internal static class ObjSerializer<T>
    {
        internal static string SerializeObjectToXml(T value)
        {
            return ContainerTools.SerializeObjectToXml<T>(value);
        }

        internal static T DeserializeObjectFromXml(string xml)
        {
            return ContainerTools.DeserializeObjectFromXml<T>(xml);
        }
    }
}
