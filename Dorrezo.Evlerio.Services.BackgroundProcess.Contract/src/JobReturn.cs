/*
 * Carries a value as XML text in Data with its type name in ReturnType; Deserialize rebuilds the
 * object by resolving ReturnType through Type.GetType and reading Data with an XmlSerializer for
 * that type.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.BackgroundProcess.Contract
{
    [Serializable]
    public class JobReturn
    {
        private string _ReturnType;
        private string _Data;

        public string ReturnType
        {
            get { return _ReturnType; }
            set { _ReturnType = value; }
        }
        public string Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        public object Deserialize()
        {
            XmlSerializer ser = new XmlSerializer(Type.GetType(ReturnType));
            StringReader sr = new StringReader(Data);
            return ser.Deserialize(sr);
        }
    }
}
