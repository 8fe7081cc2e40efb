// Stand-in for the DSS node that DssHost runs: it loads the solution's assemblies, registers
// their transforms, creates the services a manifest lists with their partners and state,
// carries messages between services (converting proxy and service types through the
// registered transforms) and serves each service's state over HTTP on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;

namespace Microsoft.Dss.Hosting
{
    public class ServiceHost : IDisposable
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly List<Type> _serviceTypes = new List<Type>();
        static readonly HashSet<string> _loadedFolders = new HashSet<string>();

        readonly Dictionary<string, DsspServiceBase> _services = new Dictionary<string, DsspServiceBase>();
        readonly string _mountPoint;
        HttpListener _listener;

        /// <param name="mountPoint">The folder that /mountpoint/ paths resolve under.</param>
        /// <param name="httpPort">The port that service URIs name, and that Serve listens on.</param>
        public ServiceHost(string mountPoint, int httpPort)
        {
            _mountPoint = mountPoint;
            HttpPort = httpPort;
            LoadAssemblies(Path.GetDirectoryName(typeof(ServiceHost).Assembly.Location));
        }

        public int HttpPort { get; private set; }

        /// <summary>Loads the assemblies of a folder and runs the static constructor of each transforms class.</summary>
        static void LoadAssemblies(string folder)
        {
            lock (_serviceTypes)
            {
                if (!_loadedFolders.Add(folder)) return;
                List<string> files = new List<string>(Directory.GetFiles(folder, "*.dll"));
                files.AddRange(Directory.GetFiles(folder, "*.exe"));
                foreach (string file in files)
                {
                    string name = Path.GetFileName(file);
                    if (name.StartsWith("xunit") || name.StartsWith("testhost") || name.StartsWith("Microsoft.")) continue;
                    Type[] types;
                    try { types = Assembly.LoadFrom(file).GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    catch (Exception) { continue; }
                    foreach (Type type in types)
                    {
                        if (type == null || type.IsAbstract) continue;
                        if (typeof(TransformBase).IsAssignableFrom(type)) RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                        if (typeof(DsspServiceBase).IsAssignableFrom(type) && type.IsDefined(typeof(ContractAttribute), true)) _serviceTypes.Add(type);
                    }
                }
            }
        }

        internal static string LocalName(string name)
        {
            if (name == null) return null;
            int colon = name.LastIndexOf(':');
            return colon < 0 ? name : name.Substring(colon + 1);
        }

        /// <summary>The path of a service URI (http://host:port/path, dssp.tcp://..., or a bare path).</summary>
        internal static string PathOf(string uri)
        {
            Uri parsed;
            // Scheme, host and port are dropped here, so every URI resolves to a service on this
            // one node. In DSS, the authority part names the node that hosts the service.
            string path = Uri.TryCreate(uri, UriKind.Absolute, out parsed) && parsed.Scheme != "file" ? parsed.AbsolutePath : uri;
            if (!path.StartsWith("/")) path = "/" + path;
            return path.TrimEnd('/').ToLowerInvariant();
        }

        internal string UriOf(string path) { return "http://localhost:" + HttpPort + path; }

        internal string MapPath(string uri)
        {
            Uri parsed;
            string path = (Uri.TryCreate(uri, UriKind.Absolute, out parsed) && parsed.Scheme != "file" ? parsed.AbsolutePath : uri).TrimStart('/');
            if (path.StartsWith("mountpoint/", StringComparison.OrdinalIgnoreCase)) path = path.Substring("mountpoint/".Length);
            return Path.Combine(_mountPoint, path);
        }

        public DsspServiceBase Find(string uri)
        {
            lock (_services)
            {
                DsspServiceBase service;
                return _services.TryGetValue(PathOf(uri), out service) ? service : null;
            }
        }

        public IEnumerable<DsspServiceBase> Services { get { lock (_services) return new List<DsspServiceBase>(_services.Values); } }

        internal void Remove(DsspServiceBase service)
        {
            lock (_services) _services.Remove(service.ServicePath);
        }

        DsspServiceBase FindByContract(string contract)
        {
            foreach (DsspServiceBase service in Services)
                if (service.Contract == contract) return service;
            return null;
        }

        /// <summary>Creates and starts every service that the manifest lists, in its order.</summary>
        public void RunManifest(string manifestFile)
        {
            XmlDocument manifest = new XmlDocument();
            manifest.Load(manifestFile);
            foreach (XmlElement record in manifest.GetElementsByTagName("ServiceRecordType", "*"))
            {
                List<PartnerType> partners = new List<PartnerType>();
                foreach (XmlElement partner in record.GetElementsByTagName("Partner", "*"))
                    partners.Add(new PartnerType(Child(partner, "Name"), Child(partner, "Contract"), Child(partner, "Service")));
                CreateService(Child(record, "Contract"), Child(record, "Service"), partners);
            }
        }

        static string Child(XmlElement element, string name)
        {
            foreach (XmlNode node in element.ChildNodes)
                if (node.LocalName == name) return node.InnerText.Trim();
            return null;
        }

        /// <summary>Creates the service of a contract with its partners and initial state, then starts it.</summary>
        public DsspServiceBase CreateService(string contract, string service, List<PartnerType> partners)
        {
            Type type = _serviceTypes.Find(delegate(Type t)
            {
                return ((ContractAttribute)t.GetCustomAttributes(typeof(ContractAttribute), true)[0]).Identifier == contract;
            });
            if (type == null) throw new InvalidOperationException("No service implements the contract " + contract);

            DsspServiceCreationPort creation = new DsspServiceCreationPort();
            creation.Host = this;
            lock (_services)
            {
                string path = service != null ? PathOf(service) : null;
                if (path == null)
                {
                    ServicePortAttribute port = null;
                    for (Type t = type; t != null && port == null; t = t.BaseType)
                        foreach (FieldInfo field in t.GetFields(Members | BindingFlags.DeclaredOnly))
                            if (field.IsDefined(typeof(ServicePortAttribute), true))
                                port = (ServicePortAttribute)Attribute.GetCustomAttribute(field, typeof(ServicePortAttribute));
                    path = PathOf(port != null && port.Path != null ? port.Path : type.Name);
                    string unique = path;
                    for (int n = 1; _services.ContainsKey(unique); n++) unique = path + n;
                    path = unique;
                }
                creation.Path = path;
            }
            DsspServiceBase instance = (DsspServiceBase)Activator.CreateInstance(type, Members, null, new object[] { creation }, null);
            lock (_services) _services[creation.Path] = instance;

            LoadInitialState(instance);
            foreach (PartnerType partner in partners ?? new List<PartnerType>())
            {
                if (partner.Service == null && partner.Contract != null)
                {
                    DsspServiceBase existing = FindByContract(partner.Contract) ?? CreateService(partner.Contract, null, null);
                    partner.Service = UriOf(existing.ServicePath);
                }
                creation.Partners.Add(partner);
            }
            FillPartners(instance, creation);

            Console.WriteLine("Service started: " + UriOf(creation.Path) + " (" + contract + ")");
            typeof(DsspServiceBase).GetMethod("Start", Members).Invoke(instance, null);
            return instance;
        }

        void LoadInitialState(DsspServiceBase service)
        {
            FieldInfo partner = service.FieldWith(typeof(InitialStatePartnerAttribute));
            FieldInfo state = service.FieldWith(typeof(ServiceStateAttribute));
            if (partner == null || state == null) return;
            InitialStatePartnerAttribute attribute = (InitialStatePartnerAttribute)Attribute.GetCustomAttribute(partner, typeof(InitialStatePartnerAttribute));
            string file = MapPath(attribute.ServiceUri);
            if (!File.Exists(file)) return;
            try
            {
                using (StreamReader reader = new StreamReader(file))
                    state.SetValue(service, StateXml.Serializer(state.FieldType).Deserialize(reader));
            }
            catch (Exception e)
            {
                Console.WriteLine("Could not read the initial state " + file + ": " + e.Message);
            }
        }

        /// <summary>Points each [Partner] port at its service: named in the manifest, existing, or created.</summary>
        void FillPartners(DsspServiceBase service, DsspServiceCreationPort creation)
        {
            for (Type type = service.GetType(); type != typeof(DsspServiceBase); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(Members | BindingFlags.DeclaredOnly))
                {
                    PartnerAttribute attribute = (PartnerAttribute)Attribute.GetCustomAttribute(field, typeof(PartnerAttribute));
                    if (attribute == null || !typeof(IPort).IsAssignableFrom(field.FieldType)) continue;
                    PartnerType partner = service.FindPartner(attribute.Name);
                    if (partner == null)
                    {
                        DsspServiceBase target = attribute.CreationPolicy == PartnerCreationPolicy.CreateAlways ? null : FindByContract(attribute.Contract);
                        if (target == null && attribute.CreationPolicy != PartnerCreationPolicy.UseExisting)
                            target = CreateService(attribute.Contract, null, null);
                        if (target == null)
                        {
                            Console.WriteLine("Partner " + attribute.Name + " of " + creation.Path + " not found (" + attribute.Contract + ")");
                            continue;
                        }
                        partner = new PartnerType(attribute.Name, attribute.Contract, UriOf(target.ServicePath));
                        creation.Partners.Add(partner);
                    }
                    MethodInfo forwarder = typeof(ServiceHost).GetMethod("Forwarder").MakeGenericMethod(field.FieldType);
                    field.SetValue(service, forwarder.Invoke(this, new object[] { partner.Service }));
                }
            }
        }

        /// <summary>A port whose operations reach the service at the URI, converted to its own types.</summary>
        public T Forwarder<T>(string uri) where T : IPort, new()
        {
            T port = new T();
            string path = PathOf(uri);
            PortSet portSet = port as PortSet;
            IEnumerable<IPort> ports = portSet != null ? portSet.AllPorts : new IPort[] { port };
            foreach (IPort p in ports)
            {
                IPortReceive receive = (IPortReceive)p;
                Arbiter.Activate(receive.InlineReceiver(true, delegate(object item) { Forward(item, path); }));
            }
            return port;
        }

        void Forward(object message, string path)
        {
            DsspOperation operation = message as DsspOperation;
            DsspServiceBase target = Find(path);
            if (target == null || target.MainPort == null)
            {
                if (operation != null) operation.ResponsePortSet.TryPostUnknownType(Fault.FromException(new InvalidOperationException("No service at " + path)));
                return;
            }
            if (operation == null)
            {
                target.MainPort.PostUnknownType(message);
                return;
            }
            Subscriptions.Register(operation);
            Post(target.MainPort, operation);
        }

        /// <summary>
        /// Posts an operation to a port set: as it is where a port takes its type, else as the
        /// port's operation of the same name, with body and response converted.
        /// </summary>
        internal static bool Post(PortSet portSet, DsspOperation operation)
        {
            foreach (IPort port in portSet.AllPorts)
            {
                if (((IPortReceive)port).ItemType == operation.GetType())
                {
                    port.PostUnknownType(operation);
                    return true;
                }
            }
            foreach (IPort port in portSet.AllPorts)
            {
                Type type = ((IPortReceive)port).ItemType;
                if (type.Name != operation.GetType().Name || !typeof(DsspOperation).IsAssignableFrom(type)) continue;
                DsspOperation converted = (DsspOperation)Activator.CreateInstance(type);
                converted.BodyObject = TransformBase.Convert(operation.BodyObject, type.GetProperty("Body").PropertyType);
                Relay(converted.ResponsePortSet, operation.ResponsePortSet);
                port.PostUnknownType(converted);
                return true;
            }
            return false;
        }

        /// <summary>Carries the first response on one port set over to the other, converted.</summary>
        static void Relay(PortSet from, PortSet to)
        {
            if (from == null || to == null) return;
            List<ReceiverTask> branches = new List<ReceiverTask>();
            foreach (IPort port in from.AllPorts)
            {
                branches.Add(((IPortReceive)port).InlineReceiver(false, delegate(object response)
                {
                    foreach (IPort target in to.AllPorts)
                    {
                        Type type = ((IPortReceive)target).ItemType;
                        if (TransformBase.CanConvert(response, type) && (type.IsInstanceOfType(response) || !(response is Fault)))
                        {
                            try
                            {
                                target.PostUnknownType(TransformBase.Convert(response, type));
                                return;
                            }
                            catch (InvalidCastException) { }
                        }
                    }
                    Console.Error.WriteLine("No port takes the response " + response.GetType().FullName);
                }));
            }
            Arbiter.Activate(new Choice(branches.ToArray()));
        }

        /// <summary>Serves GET of a service path as the XML of its HttpGet (or Get) response.</summary>
        public void Serve()
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://127.0.0.1:" + HttpPort + "/");
            _listener.Start();
            Thread thread = new Thread(delegate()
            {
                while (_listener != null && _listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = _listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                object body = HttpGetState(context.Request.Url.AbsolutePath);
                MemoryStream xml = new MemoryStream();
                if (body != null) StateXml.Serializer(body.GetType()).Serialize(xml, body);
                response.StatusCode = body == null ? 404 : body is Fault ? 500 : 200;
                response.ContentType = "text/xml";
                response.OutputStream.Write(xml.GetBuffer(), 0, (int)xml.Length);
                response.Close();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("HTTP " + context.Request.Url + ": " + e.Message);
                try { response.Abort(); } catch (Exception) { }
            }
        }

        /// <summary>What a GET of the path answers: the service's state, a fault, or null for no service.</summary>
        public object HttpGetState(string path)
        {
            DsspServiceBase service = Find(path);
            if (service == null || service.MainPort == null) return null;
            DsspOperation operation = null;
            foreach (IPort port in service.MainPort.AllPorts)
                if (((IPortReceive)port).ItemType == typeof(HttpGet)) operation = new HttpGet(new HttpGetRequestType());
            if (operation == null)
                foreach (IPort port in service.MainPort.AllPorts)
                    if (((IPortReceive)port).ItemType.Name == "Get") operation = (DsspOperation)Activator.CreateInstance(((IPortReceive)port).ItemType);
            if (operation == null) return null;
            object answer = null;
            ManualResetEvent answered = new ManualResetEvent(false);
            List<ReceiverTask> branches = new List<ReceiverTask>();
            foreach (IPort port in operation.ResponsePortSet.AllPorts)
                branches.Add(((IPortReceive)port).InlineReceiver(false, delegate(object item) { answer = item; answered.Set(); }));
            Arbiter.Activate(new Choice(branches.ToArray()));
            service.MainPort.PostUnknownType(operation);
            if (!answered.WaitOne(10000)) return Fault.FromException(new TimeoutException("No answer from " + path));
            HttpResponseType http = answer as HttpResponseType;
            return http != null ? http.Body : answer;
        }

        /// <summary>Stops every service and the HTTP listener.</summary>
        public void Dispose()
        {
            if (_listener != null)
            {
                HttpListener listener = _listener;
                _listener = null;
                listener.Close();
            }
            foreach (DsspServiceBase service in Services) service.Stop();
            lock (_services) _services.Clear();
            Microsoft.Robotics.Simulation.Engine.SimulationEngine.Reset();
        }
    }

    /// <summary>The notification port of each subscriber, known by its Subscriber URI.</summary>
    internal static class Subscriptions
    {
        static readonly Dictionary<string, IPort> _ports = new Dictionary<string, IPort>();

        internal static void Register(DsspOperation operation)
        {
            SubscribeRequestType body = operation.BodyObject as SubscribeRequestType;
            PropertyInfo notification = operation.GetType().GetProperty("NotificationPort");
            if (body == null || notification == null) return;
            IPort port = notification.GetValue(operation, null) as IPort;
            if (port == null) return;
            lock (_ports)
            {
                if (body.Subscriber == null) body.Subscriber = "dssp.tcp://localhost/subscriber/" + Guid.NewGuid();
                _ports[body.Subscriber] = port;
            }
        }

        /// <summary>Hands the notification to the subscriber's port, as that port's operation of the same name.</summary>
        internal static void Notify(string subscriber, DsspOperation notification)
        {
            IPort port;
            lock (_ports)
                if (subscriber == null || !_ports.TryGetValue(subscriber, out port)) return;
            PortSet portSet = port as PortSet;
            if (portSet != null)
            {
                if (!ServiceHost.Post(portSet, notification))
                    Console.Error.WriteLine("The subscriber's port takes no " + notification.GetType().Name);
                return;
            }
            Type type = ((IPortReceive)port).ItemType;
            if (!type.IsInstanceOfType(notification) && type.Name == notification.GetType().Name)
            {
                DsspOperation converted = (DsspOperation)Activator.CreateInstance(type);
                converted.BodyObject = TransformBase.Convert(notification.BodyObject, type.GetProperty("Body").PropertyType);
                port.PostUnknownType(converted);
            }
            else port.TryPostUnknownType(notification);
        }
    }

    /// <summary>XML serializers for states, leaving out what XML can't hold (images, ports).</summary>
    public static class StateXml
    {
        static readonly Dictionary<Type, XmlSerializer> _serializers = new Dictionary<Type, XmlSerializer>();

        public static XmlSerializer Serializer(Type type)
        {
            lock (_serializers)
            {
                XmlSerializer serializer;
                if (!_serializers.TryGetValue(type, out serializer))
                {
                    XmlAttributeOverrides overrides = new XmlAttributeOverrides();
                    Ignore(type, overrides, new HashSet<Type>());
                    serializer = new XmlSerializer(type, overrides);
                    _serializers[type] = serializer;
                }
                return serializer;
            }
        }

        static bool Unserializable(Type type)
        {
            return typeof(Image).IsAssignableFrom(type) || typeof(IPort).IsAssignableFrom(type)
                || typeof(Delegate).IsAssignableFrom(type) || type.IsInterface || type == typeof(object);
        }

        static void Ignore(Type type, XmlAttributeOverrides overrides, HashSet<Type> seen)
        {
            if (type == null || type.IsPrimitive || type == typeof(string) || !seen.Add(type)) return;
            if (type.IsArray) { Ignore(type.GetElementType(), overrides, seen); return; }
            if (type.IsGenericType)
                foreach (Type argument in type.GetGenericArguments()) Ignore(argument, overrides, seen);
            if (type.Namespace != null && type.Namespace.StartsWith("System")) return;
            foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                Type memberType = member is PropertyInfo ? ((PropertyInfo)member).PropertyType : member is FieldInfo ? ((FieldInfo)member).FieldType : null;
                if (memberType == null) continue;
                if (Unserializable(memberType) || (memberType.IsArray && Unserializable(memberType.GetElementType())))
                    overrides.Add(type, member.Name, new XmlAttributes { XmlIgnore = true });
                else Ignore(memberType, overrides, seen);
            }
            Ignore(type.BaseType, overrides, seen);
        }
    }
}
