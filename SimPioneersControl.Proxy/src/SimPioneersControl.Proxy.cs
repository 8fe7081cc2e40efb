/*
 * Client-side message types for a DSS service: enums carried in its state and messages, a port set
 * whose helper methods build and post each request, a Contract class that asks a constructor
 * service to start the service, and a combined port that registers the operations port. Each
 * helper creates a request body when none is given and wraps it in its operation message. It posts
 * that message to the port set itself and returns the message's response port, where the caller
 * later receives the reply or a Fault. The same namespace string is written out in every
 * attribute, in Contract.Identifier and in the port metadata, so changing it means changing every
 * copy by hand.
 */
namespace SimPioneersControl.Proxy
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using W3C.Soap;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.DsspHttp;
    using Microsoft.Dss.Services.Constructor;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Microsoft.Dss.ServiceModel.DsspServiceBase;


    /// <summary>
    /// Members get implicit values counting from zero in declaration order, so WakeUp is 0 and
    /// Unknown, the last member, is 35. An unset ActiveBehavior field therefore reads as WakeUp,
    /// not Unknown, and inserting or reordering members shifts the number of every later member.
    /// </summary>
    [XmlRoot(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html", ElementName = "ActiveBehavior")]
    [DataContract(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html")]
    public enum ActiveBehavior
    {
        WakeUp,
        
        Resume,
        
        Wait,
        
        HandleCollision,
        
        AvoidPast,
        
        Locate,
        
        DriveTowards,
        
        SafeWander,
        
        Seek,
        
        PathPlanning,
        
        Aggregate,
        
        UCLine,
        
        UCColumn,
        
        UCDiamond,
        
        UCWedge,
        
        HoldFormation,
        
        Lost,
        
        Flock,
        
        Disperse,
        
        FieldCover,
        
        WallFollow,
        
        Escape,
        
        Report,
        
        Track,
        
        Inspect,
        
        Victim,
        
        Threat,
        
        Kin,
        
        GiveAid,
        
        Aid_Transport,
        
        Aid_DisplayInfo,
        
        Aid_ExtinguishFire,
        
        Aid_AlertHumans,
        
        Impatient,
        
        Acquiescent,
        
        Unknown,
    }

    /// <summary>
    /// Unknown is declared first here, so it is value 0 and the default for an unset field, unlike
    /// ActiveBehavior where Unknown comes last.
    /// </summary>
    [DataContract(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html")]
    [XmlRoot(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html", ElementName = "GlobalStatus")]
    public enum GlobalStatus
    {
        Unknown,
        
        Busy,
        
        Idle,
        
        Helping,
    }

    /// <summary>
    /// Overwrite is value 0, so a MapMode that was never assigned behaves as Overwrite.
    /// </summary>
    [DataContract(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html")]
    [XmlRoot(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html", ElementName = "MapMode")]
    public enum MapMode
    {
        Overwrite,
        
        Counting,
    }

    /// <summary>
    /// Idle is value 0 and therefore the default; the later states are numbered 1 to 7 in
    /// declaration order.
    /// </summary>
    [DataContract(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html")]
    [XmlRoot(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html", ElementName = "OperationsState")]
    public enum OperationsState
    {
        Idle,
        
        Wandering,
        
        Aggregated,
        
        Forming,
        
        FlockingReady,
        
        Dispersed,
        
        FieldCoverReady,
        
        WallFollowing,
    }

    /// <summary>
    /// Unknown is value 0, so an unassigned Role reads as Unknown, the same pattern as Task and
    /// TaskStatus below.
    /// </summary>
    [XmlRoot(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html", ElementName = "Role")]
    [DataContract(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html")]
    public enum Role
    {
        Unknown,
        
        FireBrigade,
        
        AmbulanceTeam,
        
        PoliceForce,
        
        Rescuer,
        
        Trapped,
    }

    /// <summary>
    /// Unknown is value 0 and the default; the three named tasks follow as 1, 2 and 3.
    /// </summary>
    [DataContract(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html")]
    [XmlRoot(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html", ElementName = "Task")]
    public enum Task
    {
        Unknown,
        
        Explore_Map,
        
        Recognize_Identify,
        
        Support_Relief,
    }

    /// <summary>
    /// Unknown is value 0 and the default, matching GlobalStatus, Role and Task.
    /// </summary>
    [XmlRoot(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html", ElementName = "TaskStatus")]
    [DataContract(Namespace = "http://swarm.example/2010/07/simpioneerscontrol.html")]
    public enum TaskStatus
    {
        Unknown,
        
        Halted,
        
        InProcess,
        
        NeedHelp,
    }
    
    /// <summary>
    /// The port set accepts six message types, and each helper overload comes in two forms. One
    /// form returns the typed response port. The other returns a Choice and also hands the posted
    /// message back through an out parameter, so the caller keeps a reference to it.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class SimPioneersControlOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, HttpGet, Subscribe>
    {
        
        /// <summary>
        /// Create SimPioneersControlOperations object
        /// </summary>
        public SimPioneersControlOperations ()
        {
        }
        
        /// <summary>
        /// DsspDefaultLookup Operation
        /// </summary>
        /// <remarks>
        /// Request object for Default Lookup operation
        /// </remarks>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup()
        {
            // The parameterless form always sends a newly constructed request body with no fields
            // set by the caller.
            LookupRequestType body = new LookupRequestType();
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            // Posting routes the message by its type; the reply is delivered asynchronously to
            // op.ResponsePort, which the caller must receive on.
            this.Post(op);
            return op.ResponsePort;
        }
        
        /// <summary>
        /// The returned port set converts to a Choice, so a caller can arbitrate between the
        /// LookupResponse and Fault branches while still holding the posted message through
        /// operation.
        /// </summary>
        public virtual Choice DsspDefaultLookup(out DsspDefaultLookup operation)
        {
            LookupRequestType body = new LookupRequestType();
            operation = new DsspDefaultLookup(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup(LookupRequestType body)
        {
            // A null body is replaced with a default one, so passing null behaves exactly like the
            // parameterless overload.
            if (body == null)
            {
                body = new LookupRequestType();
            }
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            this.Post(op);
            return op.ResponsePort;
        }
        
        public virtual Choice DsspDefaultLookup(LookupRequestType body, out DsspDefaultLookup operation)
        {
            if (body == null)
            {
                body = new LookupRequestType();
            }
            operation = new DsspDefaultLookup(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// DsspDefaultDrop Operation
        /// </summary>
        /// <remarks>
        ///  Request object for Default Drop operation
        /// </remarks>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop()
        {
            // Drop asks the service to shut down; the empty request body carries no options.
            DropRequestType body = new DropRequestType();
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            this.Post(op);
            return op.ResponsePort;
        }
        
        public virtual Choice DsspDefaultDrop(out DsspDefaultDrop operation)
        {
            DropRequestType body = new DropRequestType();
            operation = new DsspDefaultDrop(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// The same null fallback applies here, giving the same message as DsspDefaultDrop().
        /// </summary>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop(DropRequestType body)
        {
            if (body == null)
            {
                body = new DropRequestType();
            }
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            this.Post(op);
            return op.ResponsePort;
        }
        
        public virtual Choice DsspDefaultDrop(DropRequestType body, out DsspDefaultDrop operation)
        {
            if (body == null)
            {
                body = new DropRequestType();
            }
            operation = new DsspDefaultDrop(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// Get Operation
        /// </summary>
        public virtual PortSet<State, Fault> Get()
        {
            // Get's reply is the service's State object or a Fault.
            GetRequestType body = new GetRequestType();
            Get op = new Get(body);
            this.Post(op);
            return op.ResponsePort;
        }
        
        public virtual Choice Get(out Get operation)
        {
            GetRequestType body = new GetRequestType();
            operation = new Get(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        public virtual PortSet<State, Fault> Get(GetRequestType body)
        {
            if (body == null)
            {
                body = new GetRequestType();
            }
            Get op = new Get(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice Get(GetRequestType body, out Get operation)
        {
            if (body == null)
            {
                body = new GetRequestType();
            }
            operation = new Get(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// Replace Operation
        /// </summary>
        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace()
        {
            // Without an argument, Replace sends a newly constructed State, so the service's state
            // is swapped for whatever defaults the State constructor gives.
            State body = new State();
            Replace op = new Replace(body);
            this.Post(op);
            return op.ResponsePort;
        }
        
        public virtual Choice Replace(out Replace operation)
        {
            State body = new State();
            operation = new Replace(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace(State body)
        {
            // A null body also falls back to a fresh State, which has the same effect as calling
            // Replace() with no argument.
            if (body == null)
            {
                body = new State();
            }
            Replace op = new Replace(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice Replace(State body, out Replace operation)
        {
            if (body == null)
            {
                body = new State();
            }
            operation = new Replace(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// HttpGet Operation
        /// </summary>
        public virtual PortSet<HttpResponseType, Fault> HttpGet()
        {
            // Lets code request the HTTP GET response, an HttpResponseType, through the port
            // rather than over HTTP.
            HttpGetRequestType body = new HttpGetRequestType();
            HttpGet op = new HttpGet(body);
            this.Post(op);
            return op.ResponsePort;
        }
        
        public virtual Choice HttpGet(out HttpGet operation)
        {
            HttpGetRequestType body = new HttpGetRequestType();
            operation = new HttpGet(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        public virtual PortSet<HttpResponseType, Fault> HttpGet(HttpGetRequestType body)
        {
            if (body == null)
            {
                body = new HttpGetRequestType();
            }
            HttpGet op = new HttpGet(body);
            this.Post(op);
            return op.ResponsePort;
        }
        
        public virtual Choice HttpGet(HttpGetRequestType body, out HttpGet operation)
        {
            if (body == null)
            {
                body = new HttpGetRequestType();
            }
            operation = new HttpGet(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// Subscribe Operation
        /// </summary>
        /// <param name="notificationPort">
        /// Receiver to which endpoints that are subscribed should send notification messages
        /// </param>
        /// <param name="types">
        /// Types to filter, set of strings describing the elements to filter for subscriptions
        /// </param>
        public virtual PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort, params System.Type[] types)
        {
            SubscribeRequestType body = new SubscribeRequestType();
            Subscribe op = new Subscribe(body);
            // The notification port is set on the message, not on the body; notifications for this
            // subscription are posted there.
            op.NotificationPort = notificationPort;
            // With no types listed, params supplies an empty array, not null, so TypeFilter
            // becomes an empty array; only an explicit null leaves TypeFilter as the body
            // constructor set it.
            if (types != null)
            {
                body.TypeFilter = new string[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    // Each Type becomes its filter string at the same index, so two types produce
                    // a two-element TypeFilter.
                    body.TypeFilter[i] = DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            this.Post(op);
            return op.ResponsePort;
        }
        
        public virtual Choice Subscribe(IPort notificationPort, out Subscribe operation, params System.Type[] types)
        {
            SubscribeRequestType body = new SubscribeRequestType();
            operation = new Subscribe(body);
            operation.NotificationPort = notificationPort;
            if (types != null)
            {
                body.TypeFilter = new string[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    body.TypeFilter[i] = DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// Subscribe Operation
        /// </summary>
        public virtual PortSet<SubscribeResponseType, Fault> Subscribe(SubscribeRequestType body, IPort notificationPort, params System.Type[] types)
        {
            if (body == null)
            {
                body = new SubscribeRequestType();
            }
            Subscribe op = new Subscribe(body);
            op.NotificationPort = notificationPort;
            // For a caller-supplied body, any TypeFilter it already holds is overwritten whenever
            // types is non-null. This includes the empty array that params passes when no types
            // are listed.
            if (types != null)
            {
                body.TypeFilter = new string[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    body.TypeFilter[i] = DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            this.Post(op);
            return op.ResponsePort;
        }
        
        public virtual Choice Subscribe(SubscribeRequestType body, IPort notificationPort, out Subscribe operation , params System.Type[] types)
        {
            if (body == null)
            {
                body = new SubscribeRequestType();
            }
            operation = new Subscribe(body);
            operation.NotificationPort = notificationPort;
            if (types != null)
            {
                body.TypeFilter = new string[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    body.TypeFilter[i] = DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            this.Post(operation);
            return operation.ResponsePort;
        }
   }
    
    /// <summary>
    /// SimPioneersControl Contract class
    /// </summary>
    [Description("SimPioneersControl service is the simulated version of a PioneerControl service, intending to serve as the base for simulation tests before going towards real implementations. The main difference resides in that here the control is for 3 pioneer robots, while in PioneerControl is only for one robot (multiple instances for multiple robots). Entities and evironment are all created within C# according to MSRDS Samples.")]
    [DisplayName("SimPioneersControl")]
    [XmlType(IncludeInSchema=false)]
    public class Contract
    {

        /// <summary>
        /// Used as the contract id in ServiceInfoType when the service is created, and equal to the
        /// namespace literal repeated in the attributes and in CombinedOperationsPort.
        /// </summary>
        public const string Identifier = "http://swarm.example/2010/07/simpioneerscontrol.html";
        
        /// <summary>
        /// Builds a ServiceInfoType for this contract and the given service string, posts a Create
        /// message to the constructor port and returns the response port at once; the
        /// CreateResponse or a Fault arrives there later.
        /// </summary>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, string service, params PartnerType[] partners)
        {
            DsspResponsePort<CreateResponse> responsePort = new DsspResponsePort<CreateResponse>();
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, service);
            // Calling without partners gives an empty array, which yields an empty PartnerList;
            // only an explicit null leaves PartnerList as the ServiceInfoType constructor set it.
            if (partners != null)
            {
                // The array is copied into a new list, so later changes to the caller's array do
                // not alter the request.
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            }
            Create create = new Create(serviceInfo, responsePort);
            constructorServicePort.Post(create);
            return responsePort;
        }

        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, params PartnerType[] partners)
        {
            DsspResponsePort<CreateResponse> responsePort = new DsspResponsePort<CreateResponse>();
            // Same as the overload above, but passes null as the service string.
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, null);
            if (partners != null)
            {
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            }
            Create create = new Create(serviceInfo, responsePort);
            constructorServicePort.Post(create);
            return responsePort;
        }
    }
    
    /// <summary>
    /// SimPioneersControl Operations Port
    /// </summary>
    /// <remarks>
    /// Port used to send messages to SimPioneersControl service
    /// </remarks>
    public class CombinedOperationsPort : DssCombinedOperationsPort
    {
        
        /// <summary>
        /// The field initializer runs before the constructor body, so the port set already exists
        /// when the metadata below refers to it.
        /// </summary>
        public SimPioneersControlOperations SimPioneersControlOperations = new SimPioneersControlOperations();
        
        public CombinedOperationsPort()
        {
            // Only one operations port is registered; adding another port set would need a larger
            // array and its own entry.
            DssOperationsPortMetadata[] operationsPorts = new DssOperationsPortMetadata[1];
            // Links the port set to the contract namespace and the name
            // SimPioneersControlOperations; the namespace is a literal here rather than
            // Contract.Identifier.
            operationsPorts[0] = new DssOperationsPortMetadata(this.SimPioneersControlOperations, "http://swarm.example/2010/07/simpioneerscontrol.html", "SimPioneersControlOperations", "");
            // Initialize runs only after the metadata array is filled, so the registered port has
            // a complete entry.
            this.Initialize(operationsPorts);
        }
    }
}
