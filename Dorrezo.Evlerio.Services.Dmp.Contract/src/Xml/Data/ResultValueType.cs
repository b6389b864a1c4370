/*
 * Kind of a result value. None is 0 and is therefore the default.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data
{
    public enum ResultValueType
    {
        None,
        Text,
        Value,
        Date
    }
}
