using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace Dorrezo.Common.XmlRpc
{
    /// <summary>
    /// Endpoint behaviour that makes a WCF client channel (on a WebHttpBinding) speak XML-RPC: each
    /// call is posted as a methodCall named by the operation's Action, with its arguments as
    /// params, and the methodResponse's value becomes the return value. Structs map to
    /// [DataContract] classes by their [DataMember] names; int, boolean, double, string,
    /// dateTime.iso8601, base64, arrays and string dictionaries are supported. A fault becomes a
    /// <see cref="XmlRpcFaultException"/>.
    /// </summary>
    public class XmlRpcEndpointBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            foreach (OperationDescription operation in endpoint.Contract.Operations)
            {
                ClientOperation clientOperation = clientRuntime.Operations[operation.Name];
                clientOperation.SerializeRequest = true;
                clientOperation.DeserializeReply = true;
                clientOperation.Formatter = new XmlRpcClientFormatter(operation);
            }
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            throw new NotSupportedException("XML-RPC is only used on the client side.");
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }

    /// <summary>An XML-RPC fault returned by the server.</summary>
    [Serializable]
    public class XmlRpcFaultException : Exception
    {
        public XmlRpcFaultException(int faultCode, string faultString)
            : base(faultString)
        {
            FaultCode = faultCode;
        }

        public int FaultCode { get; private set; }
    }

    internal class XmlRpcClientFormatter : IClientMessageFormatter
    {
        private readonly string _MethodName;
        private readonly Type _ReturnType;

        public XmlRpcClientFormatter(OperationDescription operation)
        {
            _MethodName = operation.Messages[0].Action;
            MethodInfo method = operation.SyncMethod ?? operation.TaskMethod;
            _ReturnType = method == null ? typeof(void) : method.ReturnType;
        }

        public Message SerializeRequest(MessageVersion messageVersion, object[] parameters)
        {
            var document = new XmlDocument();
            XmlElement call = document.CreateElement("methodCall");
            document.AppendChild(call);
            XmlElement name = document.CreateElement("methodName");
            name.InnerText = _MethodName;
            call.AppendChild(name);
            XmlElement parms = document.CreateElement("params");
            call.AppendChild(parms);
            foreach (object parameter in parameters)
            {
                XmlElement param = document.CreateElement("param");
                param.AppendChild(XmlRpcValue.Write(document, parameter));
                parms.AppendChild(param);
            }

            Message message = Message.CreateMessage(messageVersion, _MethodName, new XmlNodeReader(document.DocumentElement));
            var http = new HttpRequestMessageProperty { Method = "POST" };
            http.Headers["Content-Type"] = "text/xml";
            message.Properties[HttpRequestMessageProperty.Name] = http;
            message.Properties["WebBodyFormatMessageProperty"] = new WebBodyFormatMessageProperty(WebContentFormat.Xml);
            return message;
        }

        public object DeserializeReply(Message message, object[] parameters)
        {
            var document = new XmlDocument();
            document.XmlResolver = null;
            using (XmlDictionaryReader reader = message.GetReaderAtBodyContents())
            {
                document.Load(reader);
            }

            XmlElement response = document.DocumentElement;
            XmlElement fault = response["fault"];
            if (fault != null)
            {
                var values = (Dictionary<string, object>)XmlRpcValue.Read(fault["value"], typeof(Dictionary<string, object>));
                object code;
                object text;
                values.TryGetValue("faultCode", out code);
                values.TryGetValue("faultString", out text);
                throw new XmlRpcFaultException(code == null ? 0 : Convert.ToInt32(code, CultureInfo.InvariantCulture), Convert.ToString(text, CultureInfo.InvariantCulture));
            }

            if (_ReturnType == typeof(void))
            {
                return null;
            }
            XmlElement parms = response["params"];
            XmlElement param = parms == null ? null : parms["param"];
            return param == null ? null : XmlRpcValue.Read(param["value"], _ReturnType);
        }
    }

    /// <summary>Writes and reads XML-RPC value elements.</summary>
    internal static class XmlRpcValue
    {
        private const string DateFormat = "yyyyMMdd'T'HH':'mm':'ss";

        public static XmlElement Write(XmlDocument document, object value)
        {
            XmlElement result = document.CreateElement("value");
            if (value == null)
            {
                result.AppendChild(document.CreateElement("nil"));
            }
            else if (value is int || value is short || value is byte || value is Enum)
            {
                Append(document, result, "int", System.Convert.ToInt32(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            }
            else if (value is bool)
            {
                Append(document, result, "boolean", (bool)value ? "1" : "0");
            }
            else if (value is double || value is float || value is decimal)
            {
                Append(document, result, "double", System.Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture));
            }
            else if (value is string)
            {
                Append(document, result, "string", (string)value);
            }
            else if (value is DateTime)
            {
                Append(document, result, "dateTime.iso8601", ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture));
            }
            else if (value is byte[])
            {
                Append(document, result, "base64", System.Convert.ToBase64String((byte[])value));
            }
            else if (value is IDictionary)
            {
                XmlElement structElement = document.CreateElement("struct");
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    structElement.AppendChild(Member(document, System.Convert.ToString(entry.Key, CultureInfo.InvariantCulture), entry.Value));
                }
                result.AppendChild(structElement);
            }
            else if (value is IEnumerable)
            {
                XmlElement array = document.CreateElement("array");
                XmlElement data = document.CreateElement("data");
                foreach (object item in (IEnumerable)value)
                {
                    data.AppendChild(Write(document, item));
                }
                array.AppendChild(data);
                result.AppendChild(array);
            }
            else
            {
                XmlElement structElement = document.CreateElement("struct");
                foreach (KeyValuePair<string, MemberInfo> member in DataMembers(value.GetType()))
                {
                    structElement.AppendChild(Member(document, member.Key, GetValue(member.Value, value)));
                }
                result.AppendChild(structElement);
            }
            return result;
        }

        public static object Read(XmlElement valueElement, Type type)
        {
            if (valueElement == null)
            {
                return null;
            }
            XmlElement typed = null;
            foreach (XmlNode child in valueElement.ChildNodes)
            {
                if (child is XmlElement)
                {
                    typed = (XmlElement)child;
                    break;
                }
            }
            // A value without a type element is a string.
            string kind = typed == null ? "string" : typed.LocalName;
            string text = typed == null ? valueElement.InnerText : typed.InnerText;
            Type target = Nullable.GetUnderlyingType(type) ?? type;

            switch (kind)
            {
                case "nil":
                    return null;
                case "i4":
                case "int":
                    return ConvertTo(int.Parse(text.Trim(), CultureInfo.InvariantCulture), target);
                case "boolean":
                    return ConvertTo(text.Trim() == "1", target);
                case "double":
                    return ConvertTo(double.Parse(text.Trim(), CultureInfo.InvariantCulture), target);
                case "dateTime.iso8601":
                    return ConvertTo(DateTime.ParseExact(text.Trim(), DateFormat, CultureInfo.InvariantCulture), target);
                case "base64":
                    return ConvertTo(System.Convert.FromBase64String(text.Trim()), target);
                case "array":
                    return ReadArray(typed, target);
                case "struct":
                    return ReadStruct(typed, target);
                default:
                    return ConvertTo(text, target);
            }
        }

        private static object ReadArray(XmlElement array, Type target)
        {
            Type itemType = target.IsArray ? target.GetElementType()
                : target.IsGenericType ? target.GetGenericArguments()[0] : typeof(object);
            var items = new List<object>();
            XmlElement data = array["data"];
            if (data != null)
            {
                foreach (XmlNode node in data.ChildNodes)
                {
                    if (node is XmlElement && node.LocalName == "value")
                    {
                        items.Add(Read((XmlElement)node, itemType));
                    }
                }
            }
            Array result = Array.CreateInstance(itemType, items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                result.SetValue(items[i], i);
            }
            if (target.IsArray || target == typeof(object))
            {
                return result;
            }
            var list = (IList)Activator.CreateInstance(target);
            foreach (object item in result)
            {
                list.Add(item);
            }
            return list;
        }

        private static object ReadStruct(XmlElement structElement, Type target)
        {
            var members = new List<KeyValuePair<string, XmlElement>>();
            foreach (XmlNode node in structElement.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == "member")
                {
                    XmlElement name = node["name"];
                    members.Add(new KeyValuePair<string, XmlElement>(name == null ? string.Empty : name.InnerText, node["value"]));
                }
            }

            if (typeof(IDictionary).IsAssignableFrom(target) || target == typeof(object))
            {
                Type dictionaryType = target == typeof(object) || target.IsInterface ? typeof(Dictionary<string, object>) : target;
                var dictionary = (IDictionary)Activator.CreateInstance(dictionaryType);
                Type valueType = dictionaryType.IsGenericType ? dictionaryType.GetGenericArguments()[1] : typeof(object);
                foreach (KeyValuePair<string, XmlElement> member in members)
                {
                    dictionary[member.Key] = Read(member.Value, valueType);
                }
                return dictionary;
            }

            object result = Activator.CreateInstance(target);
            Dictionary<string, MemberInfo> dataMembers = DataMembers(target);
            foreach (KeyValuePair<string, XmlElement> member in members)
            {
                MemberInfo info;
                if (dataMembers.TryGetValue(member.Key, out info))
                {
                    Type memberType = info is PropertyInfo ? ((PropertyInfo)info).PropertyType : ((FieldInfo)info).FieldType;
                    object value = Read(member.Value, memberType);
                    if (info is PropertyInfo)
                    {
                        ((PropertyInfo)info).SetValue(result, value, null);
                    }
                    else
                    {
                        ((FieldInfo)info).SetValue(result, value);
                    }
                }
            }
            return result;
        }

        private static object ConvertTo(object value, Type target)
        {
            if (target == typeof(object) || target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                return Enum.ToObject(target, value);
            }
            return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        /// <summary>The members of a [DataContract] type by their data member names (else its public properties).</summary>
        private static Dictionary<string, MemberInfo> DataMembers(Type type)
        {
            var result = new Dictionary<string, MemberInfo>();
            bool isContract = type.IsDefined(typeof(DataContractAttribute), true);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (MemberInfo member in type.GetMembers(flags))
            {
                if (!(member is PropertyInfo) && !(member is FieldInfo))
                {
                    continue;
                }
                var dataMember = (DataMemberAttribute)Attribute.GetCustomAttribute(member, typeof(DataMemberAttribute));
                if (dataMember != null)
                {
                    result[string.IsNullOrEmpty(dataMember.Name) ? member.Name : dataMember.Name] = member;
                }
                else if (!isContract && member is PropertyInfo && ((PropertyInfo)member).GetGetMethod() != null && ((PropertyInfo)member).CanWrite)
                {
                    result[member.Name] = member;
                }
            }
            return result;
        }

        private static object GetValue(MemberInfo member, object instance)
        {
            return member is PropertyInfo ? ((PropertyInfo)member).GetValue(instance, null) : ((FieldInfo)member).GetValue(instance);
        }

        private static XmlElement Member(XmlDocument document, string name, object value)
        {
            XmlElement member = document.CreateElement("member");
            XmlElement nameElement = document.CreateElement("name");
            nameElement.InnerText = name;
            member.AppendChild(nameElement);
            member.AppendChild(Write(document, value));
            return member;
        }

        private static void Append(XmlDocument document, XmlElement parent, string name, string text)
        {
            XmlElement element = document.CreateElement(name);
            element.InnerText = text;
            parent.AppendChild(element);
        }
    }
}
