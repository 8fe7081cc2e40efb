using System;
using System.ComponentModel;
using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using pioneer = PioneerControl.Proxy;

namespace  HighLevelControl
{

    /// <summary>
    /// Serialized state of the service. Only the public properties carry the data attributes, so
    /// the private fields below cross the wire through their accessors.
    /// </summary>
    [DataContract]
    public class State
    {
        /// <summary>
        /// Holds the whole Replace message rather than only its body, and stays null until the
        /// first one is stored.
        /// </summary>
        private pioneer.Replace _pioneerstatereplace;
        private pioneer.Replace _pioneerstatereplace2;
        /// <summary>
        /// Both counters start at 0 and have no upper bound. Past int.MaxValue an unchecked
        /// increment wraps to a negative number.
        /// </summary>
        private int PC1count;
        private int PC2count;

        [Description("Variable for counting the iterations received from remote 1")]
        [DataMember]
        public int PC1iterations
        {
            // Plain pass-through with no validation, so any value, negative included, is kept as
            // given.
            get { return (PC1count); }
            set { PC1count = value; }
        }

        [Description("Variable for counting the iterations received from remote 1")]
        [DataMember]
        public int PC2iterations
        {
            get { return PC2count; }
            set { PC2count = value; }
        }
        


        /// <summary>
        /// The last known state of the PC1 in a replace message.
        /// </summary>
        [Description("The last known state of the Pioneer 1 in a replace message.")]
        [DataMemberConstructor]
        public PioneerControl.Proxy.Replace PioneerStateReplace
        {
            // Returns the stored message itself rather than a copy, so a caller that changes it
            // changes the service state.
            get { return _pioneerstatereplace; }
            set { _pioneerstatereplace = value; }
        }

        /// <summary>
        /// The last known state of the PC2 in a replace message.
        /// </summary>
        [Description("The last known state of the Pioneer 2 in a replace message.")]
        [DataMemberConstructor]
        public PioneerControl.Proxy.Replace PioneerStateReplace2
        {
            get { return _pioneerstatereplace2; }
            set { _pioneerstatereplace2 = value; }
        }
    
        
    
    }


    /// <summary>
    /// Contract class
    /// </summary>
    public sealed class Contract
    {
        /// <summary>
        /// Service contract
        /// </summary>
        [DataMember]
        public const string Identifier = "http://robots.example/2010/07/highlevelcontrol.html";
    }

    /// <summary>
    /// PortSet 
    /// </summary>
    [ServicePort()]
    public class HighLevelControlOperations :
        PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, 
                pioneer.Replace, Subscribe, 
                LocalUpdate, LocalReplace>
    {
    }

    /// <summary>
    /// HighLevelControl Get operation
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<State, Fault>>
    {
    }

    /// <summary>
    /// HighLevelControl Subscribe operation
    /// </summary>
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }

    /// <summary>
    /// HighLevelControl LocalUpdate operation
    /// </summary>
    public class LocalUpdate : Update<State,
        PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    /// <summary>
    /// HighLevelControl LocalReplace operation
    /// </summary>
    public class LocalReplace : Replace<State,
        PortSet<DefaultReplaceResponseType, Fault>>
    {
    }
    

}
