/*
 * Client-side counterpart of the SimJaguars service's operations. A caller builds a Subscribe or
 * UpdateSuccessMsg message, posts it to this port set, and receives the reply on that message's
 * own response port. The Get, Replace, Subscribe and UpdateSuccessMsg classes only bind a request
 * body type to a response port type through their generic bases. Replace is also what reaches a
 * subscriber's notification port, carrying the whole SimJaguarsState.
 */
namespace SimJaguars.Proxy
{
    using W3C.Soap;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.ServiceModel.Dssp;
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Identifier holds the same string as the service-side Contract.Identifier; keep the two
    /// equal.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Contract
    {
        /// <summary>
        /// The namespace of every type of this proxy.
        /// </summary>
        public const String Identifier = "http://robots.example/simjaguars/2011/09/simjaguars.html";
    }

    /// <summary>
    /// SimJaguars main operations port: notifications come back on a port of this type too.
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class SimJaguarsOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, Subscribe, UpdateSuccessMsg>
    {
        public SimJaguarsOperations()
            : base()
        {
        }

        /// <summary>
        /// Subscribes the notification port to the service's Replace notifications.
        /// </summary>
        public virtual PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort, params System.Type[] types)
        {
            SubscribeRequestType request = new SubscribeRequestType();
            Subscribe op = new Subscribe(request);
            op.NotificationPort = notificationPort;
            // A null types array leaves TypeFilter unset, so no filter is sent. Otherwise each
            // given type becomes one filter entry, in the same order.
            if (types != null)
            {
                request.TypeFilter = new string[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    request.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            // Posting returns at once; the caller waits on the returned port for either a
            // SubscribeResponseType or a Fault.
            this.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Sets the side speeds of the robot the request names.
        /// </summary>
        public virtual PortSet<DefaultReplaceResponseType, Fault> UpdateSuccessMsg(UpdateSuccessMsgRequest body)
        {
            // A null body becomes a default request with robotID 0, which the service's
            // UpdateSuccessMsgHandler answers with a Fault because it accepts only IDs 1 to 3.
            if (body == null)
                body = new UpdateSuccessMsgRequest();
            UpdateSuccessMsg op = new UpdateSuccessMsg(body);
            this.Post(op);
            return op.ResponsePort;
        }
    }

    public class Get : Get<GetRequestType, PortSet<SimJaguarsState, Fault>>
    {
        public Get()
        {
        }

        public Get(GetRequestType body)
            : base(body)
        {
        }
    }

    public class Replace : Replace<SimJaguarsState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public Replace()
        {
        }

        public Replace(SimJaguarsState body)
            : base(body)
        {
        }
    }

    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public Subscribe()
        {
        }

        public Subscribe(SubscribeRequestType body)
            : base(body)
        {
        }
    }

    public class UpdateSuccessMsg : Update<UpdateSuccessMsgRequest, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public UpdateSuccessMsg()
        {
        }

        public UpdateSuccessMsg(UpdateSuccessMsgRequest body)
            : base(body)
        {
        }
    }
}
