// Stand-in for the DSS service base class: binds a service's handlers to its main port,
// answers what no handler takes, and gives it logging, partners, forwarders, subscriptions,
// notifications and saved state through the host that created it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.SubscriptionManager;
using W3C.Soap;

namespace Microsoft.Dss.ServiceModel.DsspServiceBase
{
    public abstract class DsspServiceBase
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        readonly DsspServiceCreationPort _creation;
        readonly List<Interleave> _interleaves = new List<Interleave>();
        readonly WinFormsServicePort _winForms = new WinFormsServicePort();
        static readonly object Saving = new object();   // one state save at a time, whatever its file

        protected DsspServiceBase(DsspServiceCreationPort creationPort)
        {
            _creation = creationPort ?? new DsspServiceCreationPort();
        }

        internal ServiceHost Host { get { return _creation.Host; } }
        internal string ServicePath { get { return _creation.Path; } }
        internal List<PartnerType> Partners { get { return _creation.Partners; } }

        internal string Contract
        {
            get
            {
                object[] attributes = GetType().GetCustomAttributes(typeof(ContractAttribute), true);
                return attributes.Length > 0 ? ((ContractAttribute)attributes[0]).Identifier : null;
            }
        }

        internal FieldInfo FieldWith(Type attribute)
        {
            for (Type type = GetType(); type != null; type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(Members | BindingFlags.DeclaredOnly))
                    if (field.IsDefined(attribute, true)) return field;
            return null;
        }

        internal PortSet MainPort
        {
            get
            {
                FieldInfo field = FieldWith(typeof(ServicePortAttribute));
                return field == null ? null : field.GetValue(this) as PortSet;
            }
        }

        internal object State
        {
            get
            {
                FieldInfo field = FieldWith(typeof(ServiceStateAttribute));
                return field == null ? null : field.GetValue(this);
            }
        }

        public Interleave MainPortInterleave { get; private set; }

        public WinFormsServicePort WinFormsServicePort { get { return _winForms; } }

        /// <summary>
        /// Binds every [ServiceHandler] method to its operation's port in the main interleave, and
        /// answers Get, HttpGet, Lookup and Drop from the state where the service takes none itself.
        /// </summary>
        protected virtual void Start()
        {
            MainPortInterleave = new Interleave(new TeardownReceiverGroup(), new ExclusiveReceiverGroup(), new ConcurrentReceiverGroup());
            PortSet mainPort = MainPort;
            if (mainPort != null)
            {
                HashSet<Type> handled = new HashSet<Type>();
                for (Type type = GetType(); type != typeof(DsspServiceBase); type = type.BaseType)
                {
                    foreach (MethodInfo method in type.GetMethods(Members | BindingFlags.DeclaredOnly))
                    {
                        ServiceHandlerAttribute attribute = (ServiceHandlerAttribute)Attribute.GetCustomAttribute(method, typeof(ServiceHandlerAttribute));
                        ParameterInfo[] parameters = method.GetParameters();
                        if (attribute == null || parameters.Length != 1) continue;
                        IPortReceive port = PortFor(mainPort, parameters[0].ParameterType);
                        if (port == null) continue;
                        handled.Add(port.ItemType);
                        MethodInfo handler = method;
                        MainPortInterleave.Add(Bind(port, true, delegate(object op) { return Invoke(handler, op); }), KindOf(attribute.Behavior));
                    }
                }
                foreach (IPort port in mainPort.Ports)
                {
                    IPortReceive receive = (IPortReceive)port;
                    if (handled.Contains(receive.ItemType)) continue;
                    Type op = receive.ItemType;
                    ReceiverTask.Kind kind = ReceiverTask.Kind.Concurrent;
                    Handler<object> handler;
                    if (op == typeof(DsspDefaultLookup)) handler = delegate(object o) { DefaultLookupHandler((DsspDefaultLookup)o); };
                    else if (op == typeof(DsspDefaultDrop)) { handler = delegate(object o) { DefaultDropHandler((DsspDefaultDrop)o); }; kind = ReceiverTask.Kind.Teardown; }
                    else if (op == typeof(HttpGet)) handler = delegate(object o) { ((HttpGet)o).ResponsePort.Post(new HttpResponseType(State)); };
                    else if (op.Name == "Get" && typeof(DsspOperation).IsAssignableFrom(op)) handler = delegate(object o) { ((DsspOperation)o).ResponsePortSet.PostUnknownType(State); };
                    else continue;
                    ReceiverTask receiver = Bind(receive, true, delegate(object o) { handler(o); return null; });
                    receiver.IsDefault = true;
                    MainPortInterleave.Add(receiver, kind);
                }
            }
            Activate(MainPortInterleave);
        }

        static ReceiverTask.Kind KindOf(ServiceHandlerBehavior behavior)
        {
            if (behavior == ServiceHandlerBehavior.Concurrent) return ReceiverTask.Kind.Concurrent;
            if (behavior == ServiceHandlerBehavior.Teardown) return ReceiverTask.Kind.Teardown;
            return ReceiverTask.Kind.Exclusive;
        }

        static IPortReceive PortFor(PortSet portSet, Type itemType)
        {
            foreach (IPort port in portSet.Ports)
                if (((IPortReceive)port).ItemType == itemType) return (IPortReceive)port;
            return null;
        }

        static ReceiverTask Bind(IPortReceive port, bool persist, Func<object, IEnumerator<ITask>> handler)
        {
            MethodInfo make = typeof(DsspServiceBase).GetMethod("MakeReceiver", BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(port.ItemType);
            return (ReceiverTask)make.Invoke(null, new object[] { port, persist, handler });
        }

        static ReceiverTask MakeReceiver<T>(Port<T> port, bool persist, Func<object, IEnumerator<ITask>> handler)
        {
            return new Receiver<T>(persist, port, delegate(T item) { return handler(item); });
        }

        /// <summary>Calls a handler; what it throws goes back to the sender as a fault.</summary>
        IEnumerator<ITask> Invoke(MethodInfo handler, object operation)
        {
            try
            {
                return handler.Invoke(this, new object[] { operation }) as IEnumerator<ITask>;
            }
            catch (TargetInvocationException e)
            {
                LogError(e.InnerException);
                DsspOperation op = operation as DsspOperation;
                if (op != null && op.ResponsePortSet != null) op.ResponsePortSet.TryPostUnknownType(Fault.FromException(e.InnerException));
                return null;
            }
        }

        public void Activate(ITask task)
        {
            Interleave interleave = task as Interleave;
            if (interleave != null) lock (_interleaves) _interleaves.Add(interleave);
            Arbiter.Activate(task);
        }

        public void Activate<T>(params T[] tasks) where T : ITask
        {
            foreach (T task in tasks) Activate((ITask)task);
        }

        public void Spawn(Handler handler) { Dispatch.Run(delegate { handler(); }); }

        public void Spawn<T>(T parameter, Handler<T> handler) { Dispatch.Run(delegate { handler(parameter); }); }

        public void SpawnIterator(IteratorHandler handler) { Dispatch.Run(delegate { Dispatch.RunIterator(handler(), null); }); }

        public void SpawnIterator<T0>(T0 p0, IteratorHandler<T0> handler) { Dispatch.Run(delegate { Dispatch.RunIterator(handler(p0), null); }); }

        public void SpawnIterator<T0, T1>(T0 p0, T1 p1, IteratorHandler<T0, T1> handler) { Dispatch.Run(delegate { Dispatch.RunIterator(handler(p0, p1), null); }); }

        public void SpawnIterator<T0, T1, T2>(T0 p0, T1 p1, T2 p2, IteratorHandler<T0, T1, T2> handler) { Dispatch.Run(delegate { Dispatch.RunIterator(handler(p0, p1, p2), null); }); }

        void Log(string level, string message)
        {
            Console.WriteLine("[{0:HH:mm:ss}] {1} {2}: {3}", DateTime.Now, level, ServicePath ?? GetType().Name, message);
        }

        public void LogInfo(string message) { Log("Info", message); }
        public void LogError(string message) { Log("Error", message); }
        public void LogError(string message, Fault fault) { Log("Error", message + " (" + fault + ")"); }
        public void LogError(Exception exception) { Log("Error", exception.ToString()); }
        /// <summary>
        /// The category argument is dropped and only the message is written, whereas DSS logging
        /// keeps the category with the entry.
        /// </summary>
        public void LogError(XmlQualifiedName category, string message) { LogError(message); }
        public void LogError(XmlQualifiedName category, string message, Exception exception) { Log("Error", message + " (" + exception + ")"); }
        public void LogError(XmlQualifiedName category, string message, Fault fault) { LogError(message, fault); }

        public PartnerType FindPartner(string name)
        {
            foreach (PartnerType partner in Partners)
                if (ServiceHost.LocalName(partner.Name) == ServiceHost.LocalName(name)) return partner;
            return null;
        }

        public T ServiceForwarder<T>(string uri) where T : IPort, new()
        {
            return Host.Forwarder<T>(uri);
        }

        public static string GetTypeFilterDescription(Type type) { return type.Name; }

        /// <summary>Adds the subscriber and answers the subscribe request.</summary>
        public SuccessFailurePort SubscribeHelper(SubscriptionManagerPort submgr, SubscribeRequestType request, IPort responsePort)
        {
            SuccessFailurePort result = new SuccessFailurePort();
            lock (submgr.Subscribers)
            {
                submgr.Subscribers.RemoveAll(delegate(SubscribeRequestType s) { return s.Subscriber == request.Subscriber; });
                submgr.Subscribers.Add(request);
            }
            responsePort.PostUnknownType(new SubscribeResponseType());
            result.Post(SuccessResult.Instance);
            return result;
        }

        public void SendNotification<T>(SubscriptionManagerPort submgr, object body) where T : DsspOperation, new()
        {
            SubscribeRequestType[] subscribers;
            lock (submgr.Subscribers) subscribers = submgr.Subscribers.ToArray();
            foreach (SubscribeRequestType subscriber in subscribers) Notify<T>(subscriber, body);
        }

        public void SendNotificationToTarget<T>(string subscriber, SubscriptionManagerPort submgr, object body) where T : DsspOperation, new()
        {
            SubscribeRequestType[] subscribers;
            lock (submgr.Subscribers) subscribers = submgr.Subscribers.ToArray();
            foreach (SubscribeRequestType s in subscribers)
                if (s.Subscriber == subscriber) Notify<T>(s, body);
        }

        static void Notify<T>(SubscribeRequestType subscriber, object body) where T : DsspOperation, new()
        {
            if (subscriber.TypeFilter != null && subscriber.TypeFilter.Length > 0
                && Array.IndexOf(subscriber.TypeFilter, GetTypeFilterDescription(typeof(T))) < 0) return;
            T notification = new T();
            notification.BodyObject = body;
            Subscriptions.Notify(subscriber.Subscriber, notification);
        }

        /// <summary>Writes the state to the file its [InitialStatePartner] names.</summary>
        public PortSet<DefaultReplaceResponseType, Fault> SaveState(object state)
        {
            PortSet<DefaultReplaceResponseType, Fault> result = new PortSet<DefaultReplaceResponseType, Fault>();
            try
            {
                FieldInfo field = FieldWith(typeof(InitialStatePartnerAttribute));
                if (field == null) throw new InvalidOperationException("The service names no state file");
                InitialStatePartnerAttribute partner = (InitialStatePartnerAttribute)Attribute.GetCustomAttribute(field, typeof(InitialStatePartnerAttribute));
                string path = Host.MapPath(partner.ServiceUri);
                lock (Saving)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (StreamWriter writer = new StreamWriter(path))
                        StateXml.Serializer(state.GetType()).Serialize(writer, state);
                }
                result.Post(DefaultReplaceResponseType.Instance);
            }
            catch (Exception e)
            {
                result.Post(Fault.FromException(e));
            }
            return result;
        }

        public Port<DateTime> TimeoutPort(int milliseconds)
        {
            Port<DateTime> port = new Port<DateTime>();
            Timer timer = null;
            timer = new Timer(delegate { port.Post(DateTime.Now); timer.Dispose(); }, null, Timeout.Infinite, Timeout.Infinite);
            timer.Change(milliseconds, Timeout.Infinite);
            return port;
        }

        public void DefaultLookupHandler(DsspDefaultLookup lookup)
        {
            lookup.ResponsePort.Post(new LookupResponse { Contract = Contract, Service = Host == null ? ServicePath : Host.UriOf(ServicePath) });
        }

        /// <summary>Answers the drop, stops the service's receivers and removes it from its host.</summary>
        public void DefaultDropHandler(DsspDefaultDrop drop)
        {
            Stop();
            if (Host != null) Host.Remove(this);
            drop.ResponsePort.Post(new DefaultDropResponseType());
        }

        internal void Stop()
        {
            Interleave[] interleaves;
            lock (_interleaves) interleaves = _interleaves.ToArray();
            foreach (Interleave interleave in interleaves) interleave.Retire();
            _winForms.CloseForms();
        }
    }
}
