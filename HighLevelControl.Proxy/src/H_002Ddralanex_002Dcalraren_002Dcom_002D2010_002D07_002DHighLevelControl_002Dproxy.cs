/*
 * Defines the client-side messaging surface of the HighLevelControl service: a two-counter State,
 * the DSSP operation messages that carry it, a port set with one helper per operation, the
 * contract identifier with service-creation helpers, and a combined port that registers the
 * operations. Each helper builds a request body, wraps it in an operation, posts it to the port
 * set and hands back that operation's response port, so the caller waits there for a reply or a
 * Fault. State travels either as XML through its data-contract members or as binary through
 * Serialize and Deserialize. Both binary methods rely on the same field order.
 */
using System;
using System.Collections.Generic;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Ccr.Core;
using System.ComponentModel;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Constructor;
using W3C.Soap;

namespace HighLevelControl.Proxy
{
    /// <summary>
    /// HighLevelControl Contract State
    /// </summary>
    [Microsoft.Dss.Core.Attributes.DataContract(Namespace = "http://calraren.dralanex/2010/07/highlevelcontrol.html")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://calraren.dralanex/2010/07/highlevelcontrol.html", ElementName = "State")]
    public class State : IDssSerializable, ICloneable
    {
        
        ///<summary>
        ///<para>
        ///cdescription: Variable for counting the iterations received from remote 1
        ///</para>
        ///</summary>
        private int _PC1iterations = 0;
        
        ///<summary>
        ///<para>
        ///cdescription: Variable for counting the iterations received from remote 1
        ///</para>
        ///</summary>
        private int _PC2iterations = 0;
        
        public State()
        {
        }
        
        /// <summary>
        /// Reads and writes the first counter directly with no checks, so any int, including
        /// negative values, is accepted and carried in the XML form.
        /// </summary>
        [System.ComponentModel.Description(@"Variable for counting the iterations received from remote 1")]
        [DataMember(Order = -1)]
        public int PC1iterations
        {
            get
            {
                return _PC1iterations;
            }
            set
            {
                this._PC1iterations = value;
            }
        }
        
        /// <summary>
        /// Works the same way as PC1iterations, but for the second counter. The two counters are
        /// independent, and neither setter affects the other.
        /// </summary>
        [System.ComponentModel.Description(@"Variable for counting the iterations received from remote 1")]
        [DataMember(Order = -1)]
        public int PC2iterations
        {
            get
            {
                return _PC2iterations;
            }
            set
            {
                this._PC2iterations = value;
            }
        }
        
        /// <summary>
        /// Copies both counters field by field into an existing instance. Clone uses this for its
        /// copy, so a new field added to State must be copied here as well.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The target is cast without a type test, so passing an IDssSerializable that is not a
            // State throws InvalidCastException before any field is written.
            State newTarget = ((State)(target));
            newTarget._PC1iterations = this._PC1iterations;
            newTarget._PC2iterations = this._PC2iterations;
        }
        
        /// <summary>
        /// Builds a fresh State and fills it through CopyTo, so the copy has its own two int values
        /// and later changes to either object do not affect the other.
        /// </summary>
        public virtual object Clone()
        {
            State newTarget = new State();
            this.CopyTo(newTarget);
            return newTarget;
        }
        
        /// <summary>
        /// Writes the two counters as consecutive 32-bit ints, PC1 first and then PC2, for 8 bytes
        /// in total. Deserialize reads them back in the same order, so the two methods must change
        /// together.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(_PC1iterations);
            writer.Write(_PC2iterations);
        }
        
        /// <summary>
        /// Overwrites this instance's counters from the stream in the order Serialize wrote them
        /// and returns the same object rather than a new one. A stream shorter than 8 bytes makes
        /// ReadInt32 throw part way through, and PC1 may already have been changed by then.
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            this._PC1iterations = reader.ReadInt32();
            this._PC2iterations = reader.ReadInt32();
            return this;
        }
    }
    
    #region OPERATIONS
    
    /// <summary>
    /// Request for the whole State. Success arrives on the response port as a State, and failure as
    /// a Fault.
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema = false)]
    public class Get : Get<GetRequestType, PortSet<State, Fault>>
    {
        public Get()
        {
        }
        
        public Get(GetRequestType body) : 
                base(body)
        {
        }
        
        public Get(GetRequestType body, PortSet<State, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Subscription request. Its response port yields a SubscribeResponseType or a Fault, and
    /// notifications go to whatever NotificationPort the caller assigns before posting.
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema = false)]
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public Subscribe()
        {
        }
        
        public Subscribe(SubscribeRequestType body) : 
                base(body)
        {
        }
        
        public Subscribe(SubscribeRequestType body, PortSet<SubscribeResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Update operation that carries a full State body and answers with the default replace
    /// response type or a Fault.
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema = false)]
    public class LocalUpdate : Update<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public LocalUpdate()
        {
        }
        
        public LocalUpdate(State body) : 
                base(body)
        {
        }
        
        public LocalUpdate(State body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Replace operation with the same body and response types as LocalUpdate. Only the DSSP verb
    /// it derives from tells the two apart.
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema = false)]
    public class LocalReplace : Replace<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public LocalReplace()
        {
        }
        
        public LocalReplace(State body) : 
                base(body)
        {
        }
        
        public LocalReplace(State body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Port set that accepts these seven message types. Its Replace slot is typed to the
    /// PioneerControl proxy's Replace, so the Replace helpers below send PioneerControl State
    /// bodies rather than this file's State.
    /// </summary>
    [System.Xml.Serialization.XmlType(IncludeInSchema = false)]
    public class HighLevelControlOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, PioneerControl.Proxy.Replace, Subscribe, LocalUpdate, LocalReplace>
    {
        
        public HighLevelControlOperations()
        {
        }

                /// <summary>
                /// Posts a lookup with a default request and returns the response port to wait on
                /// for a LookupResponse or Fault.
                /// </summary>
                public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup()
        {
            LookupRequestType body = new LookupRequestType();
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Overloads that return a Choice also hand out the posted operation through the out
        /// parameter, so the caller keeps a reference to the exact message that was sent along with
        /// its reply port.
        /// </summary>
        public virtual Choice DsspDefaultLookup(
            out DsspDefaultLookup operation)
        {
            LookupRequestType body = new LookupRequestType();
            operation = new DsspDefaultLookup(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// A null body is replaced by a default LookupRequestType, so callers can pass null instead
        /// of building one. The other body-taking helpers follow the same rule.
        /// </summary>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup(LookupRequestType body)
        {
            if ((body == null))
            {
                body = new LookupRequestType();
            }
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice DsspDefaultLookup(LookupRequestType body, out  DsspDefaultLookup operation)
        {
            if ((body == null))
            {
                body = new LookupRequestType();
            }
            operation = new DsspDefaultLookup(body);
            this.Post(operation);
            return operation.ResponsePort;
        }

                /// <summary>
                /// Posts a drop request with a default body. The reply arrives as a
                /// DefaultDropResponseType or a Fault on the returned port.
                /// </summary>
                public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop()
        {
            DropRequestType body = new DropRequestType();
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice DsspDefaultDrop(
            out DsspDefaultDrop operation)
        {
            DropRequestType body = new DropRequestType();
            operation = new DsspDefaultDrop(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop(DropRequestType body)
        {
            if ((body == null))
            {
                body = new DropRequestType();
            }
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice DsspDefaultDrop(DropRequestType body, out  DsspDefaultDrop operation)
        {
            if ((body == null))
            {
                body = new DropRequestType();
            }
            operation = new DsspDefaultDrop(body);
            this.Post(operation);
            return operation.ResponsePort;
        }

                /// <summary>
                /// Asks for the current State. The Get, Get(out) and Get(body) overloads all post a
                /// Get message, and they differ only in how the body is supplied and what is
                /// returned.
                /// </summary>
                public virtual PortSet<State, Fault> Get()
        {
            GetRequestType body = new GetRequestType();
            Get op = new Get(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice Get(
            out Get operation)
        {
            GetRequestType body = new GetRequestType();
            operation = new Get(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        public virtual PortSet<State, Fault> Get(GetRequestType body)
        {
            if ((body == null))
            {
                body = new GetRequestType();
            }
            Get op = new Get(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice Get(GetRequestType body, out  Get operation)
        {
            if ((body == null))
            {
                body = new GetRequestType();
            }
            operation = new Get(body);
            this.Post(operation);
            return operation.ResponsePort;
        }

                /// <summary>
                /// Posts the PioneerControl proxy's Replace with a newly constructed PioneerControl
                /// State, so the message carries whatever that type's constructor sets.
                /// </summary>
                public virtual PortSet<DefaultReplaceResponseType, Fault> Replace()
        {
            PioneerControl.Proxy.State body = new PioneerControl.Proxy.State();
            PioneerControl.Proxy.Replace op = new PioneerControl.Proxy.Replace(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice Replace(
            out PioneerControl.Proxy. Replace operation)
        {
            PioneerControl.Proxy.State body = new PioneerControl.Proxy.State();
            operation = new PioneerControl.Proxy.Replace(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// Sends the caller's PioneerControl State as given, or a default one if null is passed,
        /// wrapped in the PioneerControl Replace message.
        /// </summary>
        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace(PioneerControl.Proxy.State body)
        {
            if ((body == null))
            {
                body = new PioneerControl.Proxy.State();
            }
            PioneerControl.Proxy.Replace op = new PioneerControl.Proxy.Replace(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice Replace(PioneerControl.Proxy.State body, out  PioneerControl.Proxy. Replace operation)
        {
            if ((body == null))
            {
                body = new PioneerControl.Proxy.State();
            }
            operation = new PioneerControl.Proxy.Replace(body);
            this.Post(operation);
            return operation.ResponsePort;
        }

                /// <summary>
                /// Subscribes notificationPort to this service and can restrict notifications to
                /// the given message types. Each type is turned into a filter string by
                /// DsspServiceBase.GetTypeFilterDescription at the same index, so typeof(A),
                /// typeof(B) produces a TypeFilter of length 2.
                /// </summary>
                public virtual PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort, params Type[] types)
        {
            SubscribeRequestType body = new SubscribeRequestType();
            Subscribe op = new Subscribe(body);
            op.NotificationPort = notificationPort;
            // When the params argument is left out, the language passes an empty array rather than
            // null. This branch then sets TypeFilter to a zero-length array, and the filter is
            // left untouched only when null is passed explicitly.
            if ((types != null))
            {
                body.TypeFilter = new string[types.Length];
                for (int i = 0; (i < types.Length); i = (i + 1))
                {
                    body.TypeFilter[i] = DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Same subscription steps as the overload above, but the posted Subscribe message is also
        /// returned through the out parameter.
        /// </summary>
        public virtual Choice Subscribe(IPort notificationPort, 
            out Subscribe operation, params Type[] types)
        {
            SubscribeRequestType body = new SubscribeRequestType();
            operation = new Subscribe(body);
            operation.NotificationPort = notificationPort;
            if ((types != null))
            {
                body.TypeFilter = new string[types.Length];
                for (int i = 0; (i < types.Length); i = (i + 1))
                {
                    body.TypeFilter[i] = DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// Overloads that take a body still overwrite its TypeFilter whenever types is not null,
        /// which includes the empty array from an omitted params list. Any filter already set on
        /// the caller's body is therefore replaced.
        /// </summary>
        public virtual PortSet<SubscribeResponseType, Fault> Subscribe(SubscribeRequestType body, IPort notificationPort, params Type[] types)
        {
            if ((body == null))
            {
                body = new SubscribeRequestType();
            }
            Subscribe op = new Subscribe(body);
            op.NotificationPort = notificationPort;
            if ((types != null))
            {
                body.TypeFilter = new string[types.Length];
                for (int i = 0; (i < types.Length); i = (i + 1))
                {
                    body.TypeFilter[i] = DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice Subscribe(SubscribeRequestType body, IPort notificationPort, 
            out  Subscribe operation, params Type[] types)
        {
            if ((body == null))
            {
                body = new SubscribeRequestType();
            }
            operation = new Subscribe(body);
            operation.NotificationPort = notificationPort;
            if ((types != null))
            {
                body.TypeFilter = new string[types.Length];
                for (int i = 0; (i < types.Length); i = (i + 1))
                {
                    body.TypeFilter[i] = DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            this.Post(operation);
            return operation.ResponsePort;
        }
                /// <summary>
                /// Posts a LocalUpdate with a default State, in which both counters are 0. To send
                /// real counter values, use the overload that takes a body.
                /// </summary>
                public virtual PortSet<DefaultReplaceResponseType, Fault> LocalUpdate()
        {
            State body = new State();
            LocalUpdate op = new LocalUpdate(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice LocalUpdate(
            out LocalUpdate operation)
        {
            State body = new State();
            operation = new LocalUpdate(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// Sends the given State by reference inside the message, or a default State if null is
        /// passed. Changing the object after posting changes what the receiver may read.
        /// </summary>
        public virtual PortSet<DefaultReplaceResponseType, Fault> LocalUpdate(State body)
        {
            if ((body == null))
            {
                body = new State();
            }
            LocalUpdate op = new LocalUpdate(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice LocalUpdate(State body, out  LocalUpdate operation)
        {
            if ((body == null))
            {
                body = new State();
            }
            operation = new LocalUpdate(body);
            this.Post(operation);
            return operation.ResponsePort;
        }

                /// <summary>
                /// Posts a LocalReplace with a default State, so both counters are 0. The
                /// body-taking overloads below apply the same null rule as LocalUpdate.
                /// </summary>
                public virtual PortSet<DefaultReplaceResponseType, Fault> LocalReplace()
        {
            State body = new State();
            LocalReplace op = new LocalReplace(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice LocalReplace(
            out LocalReplace operation)
        {
            State body = new State();
            operation = new LocalReplace(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        public virtual PortSet<DefaultReplaceResponseType, Fault> LocalReplace(State body)
        {
            if ((body == null))
            {
                body = new State();
            }
            LocalReplace op = new LocalReplace(body);
            this.Post(op);
            return op.ResponsePort;
        }

        public virtual Choice LocalReplace(State body, out  LocalReplace operation)
        {
            if ((body == null))
            {
                body = new State();
            }
            operation = new LocalReplace(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
    }
    
    #endregion
    
    
    #region CONTRACT
    
        /// <summary>
        /// HighLevelControl Contract
        /// </summary>
        [DisplayName("HighLevelControl")]
        [Description("HighLevelControl service is a System element in which subscriptions to N Subsystems can be done in order for multi-robot coordination at higher level.")]
        [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
        public class Contract
        {
            /// <summary>
            /// Service Namespace
            /// </summary>
            public const String Identifier = "http://calraren.dralanex/2010/07/highlevelcontrol.html";
        
            /// <summary>
            /// HighLevelControl Create Service
            /// </summary>
            public static DsspResponsePort<CreateResponse> CreateService(
                    ConstructorPort constructorServicePort, String service, params PartnerType[] partners) 
            {
                // Returned to the caller and also placed inside the Create message, so the
                // constructor service's reply lands on the port the caller is holding.
                DsspResponsePort<CreateResponse> response = new DsspResponsePort<CreateResponse>();
            
                // Identifies the service to start by this contract's identifier plus the caller's
                // service string.
                ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, service);
                // An explicit null leaves PartnerList unset. Calling with no partners at all
                // passes an empty params array, which sets an empty list instead.
                if (partners != null) 
                {
                    serviceInfo.PartnerList = new List<PartnerType>(partners);
                }
                               
                Create create = new Create(serviceInfo, response);
                constructorServicePort.Post(create);
                return response;
            }
        
            public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort 
                    constructorServicePort, params PartnerType[] partners) 
            {
                DsspResponsePort<CreateResponse> response = new DsspResponsePort<CreateResponse>();
            
                // This overload passes null as the second ServiceInfoType argument, which is the
                // only difference from the overload above.
                ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, null);
                if (partners != null) 
                {
                    serviceInfo.PartnerList = new List<PartnerType>(partners);
                }

                Create create = new Create(serviceInfo, response);
                constructorServicePort.Post(create);
                return response;
            }
        }
    #endregion
    
    #region COMBINED_PORT

    /// <summary>
    /// Exposes this contract's operations through the shared combined-port base so they can be
    /// addressed by contract identifier.
    /// </summary>
    public class CombinedOperationsPort : DssCombinedOperationsPort
    {
        public CombinedOperationsPort()
        {
            // The operations port has to exist before Initialize runs, because the metadata built
            // on the next line refers to it.
            this.HighLevelControlOperations = new HighLevelControlOperations();
            // Registers the operations port under Contract.Identifier and the name
            // "HighLevelControlOperations", which is how the base class matches this port to the
            // contract.
            Initialize(new DssOperationsPortMetadata(
                    this.HighLevelControlOperations,
                    Contract.Identifier,
                    "HighLevelControlOperations"));
        }
        
        /// <summary>
        /// A public field set once by the constructor. Reassigning it afterwards does not update
        /// the metadata that Initialize registered.
        /// </summary>
        public HighLevelControlOperations HighLevelControlOperations;
    }
    
    #endregion
}
