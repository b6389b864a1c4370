// Stand-in for WSE 3.0 (Microsoft.Web.Services3): hosts [WebService] classes outside IIS. Each
// port gets an HTTP listener; a request to /Name goes to the class registered as urn:Name, its
// body element picks the [WebMethod], and XmlSerializer reads the parameters and writes the
// result (document/literal, wrapped) or a SOAP 1.1 fault.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3.Messaging
{
    /// <summary>The services this process serves, by address.</summary>
    public static class SoapReceivers
    {
        private static readonly Dictionary<int, SoapListener> _Listeners = new Dictionary<int, SoapListener>();

        /// <summary>
        /// Serves the [WebService] class <paramref name="type"/> at <paramref name="endpoint"/>:
        /// <c>urn:Name</c> via <c>soap.tcp://host:port/</c> listens on host:port and takes
        /// requests for /Name. A new instance of the class serves each call.
        /// </summary>
        public static void Add(EndpointReference endpoint, Type type)
        {
            if (endpoint == null)
                throw new ArgumentNullException("endpoint");
            if (type == null)
                throw new ArgumentNullException("type");
            ServiceType service = new ServiceType(type);
            Uri transport = endpoint.TransportUri;
            lock (_Listeners)
            {
                SoapListener listener;
                if (!_Listeners.TryGetValue(transport.Port, out listener))
                {
                    listener = new SoapListener(transport);
                    _Listeners.Add(transport.Port, listener);
                }
                listener.Add(endpoint.ServiceName, service);
            }
        }

        /// <summary>Stops serving every service.</summary>
        public static void Clear()
        {
            lock (_Listeners)
            {
                foreach (SoapListener listener in _Listeners.Values)
                    listener.Stop();
                _Listeners.Clear();
            }
        }
    }

    /// <summary>Takes the HTTP requests of one port and answers each on a pool thread.</summary>
    internal sealed class SoapListener
    {
        private readonly HttpListener _Listener = new HttpListener();
        private readonly Dictionary<string, ServiceType> _Services = new Dictionary<string, ServiceType>(StringComparer.OrdinalIgnoreCase);

        public SoapListener(Uri transport)
        {
            string host = transport.Host;
            _Listener.Prefixes.Add(string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/", transport.Scheme, host, transport.Port));
            // The loopback address answers to both of its names.
            if (host == "127.0.0.1" || string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase))
                _Listener.Prefixes.Add(string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/", transport.Scheme, host == "127.0.0.1" ? "localhost" : "127.0.0.1", transport.Port));
            _Listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Name = "SoapReceivers " + transport.Authority;
            thread.Start();
        }

        public void Add(string name, ServiceType service)
        {
            lock (_Services)
            {
                _Services[name] = service;
            }
        }

        public void Stop()
        {
            _Listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _Listener.GetContext();
                }
                catch (Exception)
                {
                    if (!_Listener.IsListening)
                        return;
                    continue;
                }
                ThreadPool.QueueUserWorkItem(Answer, context);
            }
        }

        private void Answer(object state)
        {
            HttpListenerContext context = (HttpListenerContext)state;
            byte[] answer;
            try
            {
                string name = context.Request.Url.AbsolutePath.Trim('/');
                ServiceType service;
                lock (_Services)
                {
                    _Services.TryGetValue(name, out service);
                }
                if (service == null)
                    throw new SoapException("No service is registered at " + context.Request.Url.AbsolutePath + ".", SoapException.ClientFaultCode);
                SoapEnvelope request = new SoapEnvelope();
                request.Load(context.Request.InputStream);
                answer = service.Process(request);
                context.Response.StatusCode = 200;
            }
            catch (Exception e)
            {
                answer = Fault(e);
                context.Response.StatusCode = 500;
            }
            try
            {
                context.Response.ContentType = "text/xml; charset=utf-8";
                // The connection closes with the answer: the listener drops a kept-alive connection
                // after 15 idle seconds, and a call the client sends on it then is reset.
                context.Response.KeepAlive = false;
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
            catch (Exception e)
            {
                // The caller has gone; nobody is left to tell.
                Trace.TraceWarning("SoapReceivers: the answer could not be sent: " + e.Message);
            }
        }

        /// <summary>
        /// A SOAP 1.1 fault. Faults about the headers (SoapHeaderException) carry no detail, all
        /// others do, so the caller can tell them apart.
        /// </summary>
        internal static byte[] Fault(Exception e)
        {
            SoapException soap = e as SoapException;
            XmlQualifiedName code = soap == null || soap.Code == null || soap.Code.IsEmpty ? SoapException.ServerFaultCode : soap.Code;
            return ServiceType.WriteEnvelope(writer =>
            {
                writer.WriteStartElement("soap", "Fault", SoapEnvelope.Namespace);
                writer.WriteStartElement("faultcode", string.Empty);
                if (code.Namespace.Length == 0)
                {
                    writer.WriteString(code.Name);
                }
                else if (code.Namespace == SoapEnvelope.Namespace)
                {
                    writer.WriteString("soap:" + code.Name);
                }
                else
                {
                    writer.WriteAttributeString("xmlns", "q0", null, code.Namespace);
                    writer.WriteString("q0:" + code.Name);
                }
                writer.WriteEndElement();
                writer.WriteElementString("faultstring", string.Empty, e.Message);
                if (soap != null && !string.IsNullOrEmpty(soap.Actor))
                    writer.WriteElementString("faultactor", string.Empty, soap.Actor);
                if (!(e is SoapHeaderException))
                {
                    writer.WriteStartElement("detail", string.Empty);
                    if (soap != null && soap.Detail != null)
                    {
                        foreach (XmlNode node in soap.Detail.ChildNodes)
                            node.WriteTo(writer);
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            });
        }
    }

    /// <summary>A [WebService] class: its policy and its web methods by request element.</summary>
    internal sealed class ServiceType
    {
        private readonly Type _Type;
        private readonly string _PolicyName;
        private readonly Dictionary<string, Operation> _Operations = new Dictionary<string, Operation>(StringComparer.Ordinal);

        public ServiceType(Type type)
        {
            if (type.GetConstructor(Type.EmptyTypes) == null)
                throw new ArgumentException(type.FullName + " has no public constructor without parameters.", "type");
            _Type = type;
            PolicyAttribute policy = (PolicyAttribute)Attribute.GetCustomAttribute(type, typeof(PolicyAttribute));
            _PolicyName = policy == null ? null : policy.Name;

            List<string> serviceNamespaces = Namespaces(type);
            WebServiceAttribute service = (WebServiceAttribute)Attribute.GetCustomAttribute(type, typeof(WebServiceAttribute));
            serviceNamespaces.Insert(0, service == null ? WebServiceAttribute.DefaultNamespace : service.Namespace);

            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                if (Attribute.IsDefined(method, typeof(WebMethodAttribute)))
                    AddOperations(method, method, serviceNamespaces);
            }
            // Methods whose [WebMethod] stands on the interface they implement.
            foreach (Type contract in type.GetInterfaces())
            {
                InterfaceMapping map = type.GetInterfaceMap(contract);
                List<string> contractNamespaces = Namespaces(contract);
                contractNamespaces.AddRange(serviceNamespaces);
                for (int i = 0; i < map.InterfaceMethods.Length; i++)
                {
                    if (Attribute.IsDefined(map.InterfaceMethods[i], typeof(WebMethodAttribute)) && !Attribute.IsDefined(map.TargetMethods[i], typeof(WebMethodAttribute)))
                        AddOperations(map.TargetMethods[i], map.InterfaceMethods[i], contractNamespaces);
                }
            }
        }

        private static List<string> Namespaces(Type type)
        {
            List<string> namespaces = new List<string>();
            foreach (WebServiceBindingAttribute binding in type.GetCustomAttributes(typeof(WebServiceBindingAttribute), true))
            {
                if (!string.IsNullOrEmpty(binding.Namespace))
                    namespaces.Add(binding.Namespace);
            }
            return namespaces;
        }

        private void AddOperations(MethodInfo method, MethodInfo declaration, List<string> namespaces)
        {
            SoapDocumentMethodAttribute soap =
                (SoapDocumentMethodAttribute)Attribute.GetCustomAttribute(method, typeof(SoapDocumentMethodAttribute))
                ?? (SoapDocumentMethodAttribute)Attribute.GetCustomAttribute(declaration, typeof(SoapDocumentMethodAttribute));
            if (soap != null && !string.IsNullOrEmpty(soap.RequestNamespace))
                namespaces = new List<string> { soap.RequestNamespace };
            foreach (string ns in namespaces)
            {
                Operation operation = new Operation(_Type, method, declaration, soap, ns);
                string key = operation.RequestNamespace + " " + operation.RequestName;
                if (!_Operations.ContainsKey(key))
                    _Operations.Add(key, operation);
            }
        }

        /// <summary>Checks the request against the policy, calls the web method and returns the answer.</summary>
        public byte[] Process(SoapEnvelope request)
        {
            if (_PolicyName != null)
            {
                foreach (PolicyAssertion assertion in Policy.Find(_PolicyName).Assertions)
                {
                    SoapFilter filter = assertion.CreateServiceInputFilter();
                    if (filter != null)
                        filter.ProcessMessage(request);
                }
            }

            XmlElement call = null;
            if (request.Body != null)
            {
                foreach (XmlNode node in request.Body.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        call = (XmlElement)node;
                        break;
                    }
                }
            }
            if (call == null)
                throw new SoapException("The request has no body.", SoapException.ClientFaultCode);
            Operation operation;
            if (!_Operations.TryGetValue(call.NamespaceURI + " " + call.LocalName, out operation))
                throw new SoapException(string.Format(CultureInfo.InvariantCulture, "{0} has no web method for the request element {{{1}}}{2}.",
                    _Type.Name, call.NamespaceURI, call.LocalName), SoapException.ClientFaultCode);

            object[] arguments = operation.ReadRequest(call);
            object service = Activator.CreateInstance(_Type);
            SoapContext previousContext = RequestSoapContext.Current;
            IPrincipal previousPrincipal = Thread.CurrentPrincipal;
            object result;
            try
            {
                RequestSoapContext.Current = request.Context;
                if (request.Context.IdentityToken != null && request.Context.IdentityToken.Principal != null)
                    Thread.CurrentPrincipal = request.Context.IdentityToken.Principal;
                result = operation.Method.Invoke(service, arguments);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            finally
            {
                RequestSoapContext.Current = previousContext;
                Thread.CurrentPrincipal = previousPrincipal;
                IDisposable disposable = service as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            return WriteEnvelope(writer => operation.WriteResponse(writer, result, arguments));
        }

        internal static byte[] WriteEnvelope(Action<XmlWriter> writeBody)
        {
            MemoryStream stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("soap", "Envelope", SoapEnvelope.Namespace);
                writer.WriteAttributeString("xmlns", "xsi", null, XmlSchema.InstanceNamespace);
                writer.WriteAttributeString("xmlns", "xsd", null, XmlSchema.Namespace);
                writer.WriteStartElement("soap", "Body", SoapEnvelope.Namespace);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            return stream.ToArray();
        }
    }

    /// <summary>One web method in one request namespace, with the serializers of its messages.</summary>
    internal sealed class Operation
    {
        private readonly Type _Service;
        private readonly MethodInfo _Declaration;
        private readonly string _ResponseName;
        private readonly string _ResponseNamespace;
        private readonly string _ResultName;
        private XmlSerializer _Request;
        private XmlSerializer _Response;

        public Operation(Type service, MethodInfo method, MethodInfo declaration, SoapDocumentMethodAttribute soap, string ns)
        {
            _Service = service;
            Method = method;
            _Declaration = declaration;
            WebMethodAttribute webMethod = (WebMethodAttribute)Attribute.GetCustomAttribute(declaration, typeof(WebMethodAttribute));
            string messageName = string.IsNullOrEmpty(webMethod.MessageName) ? method.Name : webMethod.MessageName;
            RequestName = soap != null && !string.IsNullOrEmpty(soap.RequestElementName) ? soap.RequestElementName : messageName;
            RequestNamespace = ns;
            _ResponseName = soap != null && !string.IsNullOrEmpty(soap.ResponseElementName) ? soap.ResponseElementName : messageName + "Response";
            _ResponseNamespace = soap != null && !string.IsNullOrEmpty(soap.ResponseNamespace) ? soap.ResponseNamespace : ns;
            _ResultName = messageName + "Result";
        }

        public MethodInfo Method { get; private set; }

        public string RequestName { get; private set; }

        public string RequestNamespace { get; private set; }

        public object[] ReadRequest(XmlElement call)
        {
            CreateSerializers();
            // Read from the call's text with the namespaces declared around it: through an
            // XmlNodeReader Mono's serializer does not resolve an xsi:type of the request namespace.
            XmlDocument own = new XmlDocument();
            XmlElement copy = (XmlElement)own.ImportNode(call, true);
            for (XmlNode outer = call.ParentNode; outer is XmlElement; outer = outer.ParentNode)
            {
                foreach (XmlAttribute declaration in outer.Attributes)
                {
                    if (declaration.NamespaceURI == "http://www.w3.org/2000/xmlns/" && !copy.HasAttribute(declaration.Name))
                        copy.Attributes.Append((XmlAttribute)own.ImportNode(declaration, true));
                }
            }
            object[] read = (object[])_Request.Deserialize(XmlReader.Create(new StringReader(copy.OuterXml)));

            // The request holds the in and ref parameters; an out parameter starts as its default.
            ParameterInfo[] parameters = Method.GetParameters();
            object[] arguments = new object[parameters.Length];
            for (int i = 0, j = 0; i < parameters.Length; i++)
            {
                if (!parameters[i].IsOut)
                    arguments[i] = read[j++];
                else if (parameters[i].ParameterType.GetElementType().IsValueType)
                    arguments[i] = Activator.CreateInstance(parameters[i].ParameterType.GetElementType());
            }
            return arguments;
        }

        /// <summary>The response holds the result, then the ref and out parameters as the method left them.</summary>
        public void WriteResponse(XmlWriter writer, object result, object[] arguments)
        {
            CreateSerializers();
            List<object> values = new List<object>();
            if (Method.ReturnType != typeof(void))
                values.Add(result);
            ParameterInfo[] parameters = Method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].ParameterType.IsByRef)
                    values.Add(arguments[i]);
            }
            _Response.Serialize(writer, values.ToArray());
        }

        private void CreateSerializers()
        {
            lock (this)
            {
                if (_Request != null)
                    return;
                ParameterInfo[] parameters = Method.GetParameters();
                ParameterInfo[] declared = _Declaration.GetParameters();
                List<XmlReflectionMember> inputs = new List<XmlReflectionMember>();
                List<XmlReflectionMember> outputs = new List<XmlReflectionMember>();
                if (Method.ReturnType != typeof(void))
                    outputs.Add(Member(_ResultName, Method.ReturnType, Method.ReturnParameter, _Declaration.ReturnParameter));
                for (int i = 0; i < parameters.Length; i++)
                {
                    Type type = parameters[i].ParameterType.IsByRef ? parameters[i].ParameterType.GetElementType() : parameters[i].ParameterType;
                    if (!parameters[i].IsOut)
                        inputs.Add(Member(parameters[i].Name, type, parameters[i], declared[i]));
                    if (parameters[i].ParameterType.IsByRef)
                        outputs.Add(Member(parameters[i].Name, type, parameters[i], declared[i]));
                }

                // One serializer a message: Mono refuses two mappings that share a type in one call.
                XmlSerializer[] serializers = new XmlSerializer[]
                {
                    Serializer(RequestName, RequestNamespace, inputs.ToArray()),
                    Serializer(_ResponseName, _ResponseNamespace, outputs.ToArray()),
                };
                serializers[0].UnknownElement += (sender, e) => Trace.TraceWarning(string.Format(CultureInfo.InvariantCulture,
                    "SoapReceivers: {0}.{1} has no parameter for the request element {2}.", _Service.Name, Method.Name, e.Element.Name));
                _Response = serializers[1];
                _Request = serializers[0];
            }
        }

        private XmlSerializer Serializer(string elementName, string ns, XmlReflectionMember[] members)
        {
            // Types default to the request namespace, as the clients map them (an xsi:type names it).
            XmlReflectionImporter importer = new XmlReflectionImporter(ns);
            importer.IncludeTypes(_Service);
            importer.IncludeTypes(Method);
            if (_Declaration != Method)
                importer.IncludeTypes(_Declaration);
            return XmlSerializer.FromMappings(new XmlMapping[] { importer.ImportMembersMapping(elementName, ns, members, true) })[0];
        }

        /// <summary>A parameter or result, with the XML attributes of the implementation or else of the declaration.</summary>
        private static XmlReflectionMember Member(string name, Type type, ParameterInfo own, ParameterInfo declared)
        {
            ParameterInfo source = HasXmlAttributes(own) || !HasXmlAttributes(declared) ? own : declared;
            return new XmlReflectionMember { MemberName = name, MemberType = type, XmlAttributes = new XmlAttributes(source) };
        }

        private static bool HasXmlAttributes(ParameterInfo parameter)
        {
            foreach (object attribute in parameter.GetCustomAttributes(false))
            {
                if (attribute.GetType().Namespace == typeof(XmlElementAttribute).Namespace)
                    return true;
            }
            return false;
        }
    }
}
