// Stand-in for the DSS (Decentralized Software Services) types that the services and their
// generated proxies and transforms use: attributes, DSSP operations, faults, serialization
// helpers, transforms and the subscription manager. Written from the callers in this solution.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace W3C.Soap
{
    /// <summary>A SOAP fault: the reason an operation failed.</summary>
    public class Fault
    {
        /// <summary>
        /// Reason is a single string in this stub. The W3C.Soap.Fault of DSS holds Reason as an
        /// array of ReasonText entries, beside a fault code and a detail.
        /// </summary>
        public string Reason { get; set; }

        [XmlIgnore]
        public Exception Exception { get; set; }

        public static Fault FromException(Exception exception)
        {
            return new Fault { Reason = exception.Message, Exception = exception };
        }

        public Exception ToException()
        {
            return Exception ?? new Exception(Reason);
        }

        public override string ToString() { return "Fault: " + Reason; }
    }
}

namespace Microsoft.Dss.Core.Attributes
{
    /// <summary>Converts a value to the matching type on the other side (proxy or service).</summary>
    public delegate object Transform(object source);

    public enum PartnerCreationPolicy { UseExisting, UseExistingOrCreate, CreateAlways }

    public enum ServiceHandlerBehavior { Exclusive, Concurrent, Teardown }

    [AttributeUsage(AttributeTargets.Class)]
    public class ContractAttribute : Attribute
    {
        public ContractAttribute(string identifier) { Identifier = identifier; }
        public string Identifier { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class DataContractAttribute : Attribute
    {
        public string Namespace { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DataMemberAttribute : Attribute
    {
        public int Order { get; set; }
        public bool IsRequired { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DataMemberConstructorAttribute : Attribute
    {
        public int Order { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class InitialStatePartnerAttribute : Attribute
    {
        public bool Optional { get; set; }
        public string ServiceUri { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class PartnerAttribute : Attribute
    {
        public PartnerAttribute(string name) { Name = name; }
        public string Name { get; private set; }
        public string Contract { get; set; }
        public PartnerCreationPolicy CreationPolicy { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class ServiceHandlerAttribute : Attribute
    {
        public ServiceHandlerAttribute() : this(ServiceHandlerBehavior.Exclusive) { }
        public ServiceHandlerAttribute(ServiceHandlerBehavior behavior) { Behavior = behavior; }
        public ServiceHandlerBehavior Behavior { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class ServicePortAttribute : Attribute
    {
        public ServicePortAttribute() { }
        public ServicePortAttribute(string path) { Path = path; }
        public string Path { get; private set; }
        public bool AllowMultipleInstances { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ServiceStateAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SubscriptionManagerPartnerAttribute : Attribute { }
}

namespace Microsoft.Dss.Core
{
    public interface IDssSerializable
    {
        void CopyTo(IDssSerializable target);
        object Clone();
        void Serialize(BinaryWriter writer);
        object Deserialize(BinaryReader reader);
    }

    public class DssOperationsPortMetadata
    {
        public DssOperationsPortMetadata(IPort port, string contract, string name) : this(port, contract, name, null) { }
        public DssOperationsPortMetadata(IPort port, string contract, string name, string prefix)
        {
            Port = port;
            Contract = contract;
            Name = name;
        }
        public IPort Port { get; private set; }
        public string Contract { get; private set; }
        public string Name { get; private set; }
    }

    /// <summary>Groups the operation ports of a contract.</summary>
    public class DssCombinedOperationsPort
    {
        protected DssOperationsPortMetadata[] Metadata;

        protected void Initialize(params DssOperationsPortMetadata[] metadata) { Metadata = metadata; }
    }
}

namespace Microsoft.Dss.Core.Transforms
{
    /// <summary>
    /// Holds the transforms between a service's types and its proxy's types. Each Transforms class
    /// of the solution registers its own from its static constructor.
    /// </summary>
    public class TransformBase
    {
        static readonly Dictionary<Type, Transform> _transforms = new Dictionary<Type, Transform>();

        public static void AddProxyTransform(Type source, Transform transform) { Add(source, transform); }

        public static void AddSourceTransform(Type source, Transform transform) { Add(source, transform); }

        static void Add(Type source, Transform transform)
        {
            lock (_transforms) _transforms[source] = transform;
        }

        /// <summary>The value as the target type: itself when it fits, else through its transform.</summary>
        internal static object Convert(object value, Type target)
        {
            if (value == null || target.IsInstanceOfType(value)) return value;
            Transform transform;
            lock (_transforms) _transforms.TryGetValue(value.GetType(), out transform);
            if (transform != null)
            {
                object result = transform(value);
                if (target.IsInstanceOfType(result)) return result;
            }
            throw new InvalidCastException("No transform from " + value.GetType().FullName + " to " + target.FullName);
        }

        internal static bool CanConvert(object value, Type target)
        {
            if (value == null || target.IsInstanceOfType(value)) return true;
            lock (_transforms) return _transforms.ContainsKey(value.GetType());
        }
    }
}

namespace Microsoft.Dss.Core.DsspHttp
{
    public class HttpGetRequestType { }

    public class HttpResponseType
    {
        public HttpResponseType(object body) : this(HttpStatusCode.OK, body) { }
        public HttpResponseType(HttpStatusCode statusCode, object body)
        {
            StatusCode = statusCode;
            Body = body;
        }
        public HttpStatusCode StatusCode { get; set; }
        public object Body { get; set; }
    }

    public class HttpGet : DsspOperation<HttpGetRequestType, PortSet<HttpResponseType, Fault>>
    {
        public HttpGet(HttpGetRequestType body) : base(body) { }
    }
}

namespace Microsoft.Dss.ServiceModel.Dssp
{
    /// <summary>What every DSSP operation has: a body and a response port.</summary>
    public abstract class DsspOperation
    {
        internal abstract object BodyObject { get; set; }
        internal abstract PortSet ResponsePortSet { get; }
    }

    public class DsspOperation<TBody, TResponse> : DsspOperation where TResponse : PortSet, new()
    {
        public DsspOperation() : this(DefaultBody(), new TResponse()) { }
        public DsspOperation(TBody body) : this(body, new TResponse()) { }
        public DsspOperation(TBody body, TResponse responsePort)
        {
            Body = body;
            ResponsePort = responsePort;
        }

        public TBody Body { get; set; }
        public TResponse ResponsePort { get; set; }

        internal override object BodyObject { get { return Body; } set { Body = (TBody)value; } }
        internal override PortSet ResponsePortSet { get { return ResponsePort; } }

        static TBody DefaultBody()
        {
            Type type = typeof(TBody);
            if (type.IsAbstract || type.IsInterface || type.GetConstructor(Type.EmptyTypes) == null) return default(TBody);
            return (TBody)Activator.CreateInstance(type);
        }
    }

    public class Get<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : PortSet, new()
    {
        public Get() { }
        public Get(TBody body) : base(body) { }
        public Get(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class Replace<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : PortSet, new()
    {
        public Replace() { }
        public Replace(TBody body) : base(body) { }
        public Replace(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class Update<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : PortSet, new()
    {
        public Update() { }
        public Update(TBody body) : base(body) { }
        public Update(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class Submit<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : PortSet, new()
    {
        public Submit() { }
        public Submit(TBody body) : base(body) { }
    }

    public class Subscribe<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : PortSet, new()
    {
        IPort _notificationPort;

        public Subscribe() { }
        public Subscribe(TBody body) : base(body) { }
        public Subscribe(TBody body, TResponse responsePort) : base(body, responsePort) { }

        /// <summary>Where notifications go; the subscription is known by the body's Subscriber.</summary>
        public IPort NotificationPort
        {
            get { return _notificationPort; }
            // Setting this port registers the subscription at once in this stub. In DSS, a
            // subscription takes effect only when the target service handles the Subscribe message
            // sent to it.
            set
            {
                _notificationPort = value;
                Subscriptions.Register(this);
            }
        }
    }

    public class DefaultDropResponseType { }
    public class DefaultReplaceResponseType { public static readonly DefaultReplaceResponseType Instance = new DefaultReplaceResponseType(); }
    public class DefaultUpdateResponseType { public static readonly DefaultUpdateResponseType Instance = new DefaultUpdateResponseType(); }
    public class DefaultSubmitResponseType { public static readonly DefaultSubmitResponseType Instance = new DefaultSubmitResponseType(); }
    public class GetRequestType { public static readonly GetRequestType Instance = new GetRequestType(); }
    public class DropRequestType { }
    public class LookupRequestType { }
    public class LookupResponse
    {
        public string Contract { get; set; }
        public string Service { get; set; }
    }
    public class CreateResponse { }
    public class SubscribeResponseType { }

    public class SubscribeRequestType
    {
        public string Subscriber { get; set; }
        public string[] TypeFilter { get; set; }
    }

    public class DsspResponsePort<T> : PortSet<T, Fault> { }

    public class DsspDefaultLookup : DsspOperation<LookupRequestType, PortSet<LookupResponse, Fault>>
    {
        public DsspDefaultLookup(LookupRequestType body) : base(body) { }
    }

    public class DsspDefaultDrop : DsspOperation<DropRequestType, PortSet<DefaultDropResponseType, Fault>>
    {
        public DsspDefaultDrop(DropRequestType body) : base(body) { }
    }

    public class PartnerType
    {
        public PartnerType(string name, string contract, string service)
        {
            Name = name;
            Contract = contract;
            Service = service;
        }
        public string Name { get; set; }
        public string Contract { get; set; }
        public string Service { get; set; }
    }

    public class ServiceInfoType
    {
        public ServiceInfoType() { PartnerList = new List<PartnerType>(); }
        public ServiceInfoType(string contract, string service) : this()
        {
            Contract = contract;
            Service = service;
        }
        public string Contract { get; set; }
        public string Service { get; set; }
        public List<PartnerType> PartnerList { get; set; }
    }

    /// <summary>What the host hands a service it creates: where it lives and who its partners are.</summary>
    public class DsspServiceCreationPort
    {
        internal ServiceHost Host;
        internal string Path;
        internal List<PartnerType> Partners = new List<PartnerType>();
    }
}

namespace Microsoft.Dss.Services.Constructor
{
    public class Create : DsspOperation<ServiceInfoType, DsspResponsePort<CreateResponse>>
    {
        public Create(ServiceInfoType body, DsspResponsePort<CreateResponse> responsePort) : base(body, responsePort) { }
    }

    public class ConstructorPort : Port<Create> { }
}

namespace Microsoft.Dss.Services.SubscriptionManager
{
    /// <summary>A service's list of subscribers, each known by its Subscriber URI.</summary>
    public class SubscriptionManagerPort
    {
        /// <summary>
        /// A plain list of requests stands in for the subscription manager here. In DSS,
        /// SubscriptionManagerPort is a port set whose operations are posted to a separate
        /// subscription manager service.
        /// </summary>
        internal readonly List<SubscribeRequestType> Subscribers = new List<SubscribeRequestType>();
    }
}

namespace Microsoft.Dss.Services.Serializer
{
    public static class BinarySerializationHelper
    {
        public static void SerializeDateTime(DateTime value, BinaryWriter writer)
        {
            writer.Write(value.ToBinary());
        }

        public static DateTime DeserializeDateTime(BinaryReader reader)
        {
            return DateTime.FromBinary(reader.ReadInt64());
        }

        /// <summary>Writes the value as XML (an image as PNG), with a flag for null.</summary>
        public static void SerializeAsXml(BinaryWriter writer, object value)
        {
            writer.Write(value != null);
            if (value == null) return;
            Image image = value as Image;
            if (image != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat.Png);
                    writer.Write(stream.ToArray().Length);
                    writer.Write(stream.ToArray());
                }
                return;
            }
            using (StringWriter text = new StringWriter())
            {
                StateXml.Serializer(value.GetType()).Serialize(text, value);
                writer.Write(text.ToString());
            }
        }

        public static object DeserializeXml(BinaryReader reader, Type type)
        {
            if (!reader.ReadBoolean()) return null;
            if (typeof(Image).IsAssignableFrom(type))
            {
                byte[] bytes = reader.ReadBytes(reader.ReadInt32());
                return new Bitmap(new MemoryStream(bytes));
            }
            using (StringReader text = new StringReader(reader.ReadString()))
                return StateXml.Serializer(type).Deserialize(text);
        }
    }
}
