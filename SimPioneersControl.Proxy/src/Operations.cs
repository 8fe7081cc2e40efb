/*
 * Defines the Get, Replace and Subscribe operation messages of the service proxy. Each binds a
 * request body type to a response port set that carries either the reply or a SOAP Fault. Each
 * class only forwards its constructors to the generic DSSP base, which holds the body and the
 * response port. IncludeInSchema=false keeps these types out of the generated XML schema.
 */
namespace SimPioneersControl.Proxy
{
    using System.Xml.Serialization;
    using W3C.Soap;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.ServiceModel.Dssp;

    /// <summary>
    /// Get Operation
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Get : Microsoft.Dss.ServiceModel.Dssp.Get<GetRequestType, PortSet<State, Fault>>
    {
        
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the message.
        /// </summary>
        public Get()
        {
        }
        
        public Get(GetRequestType body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// With an explicit response port, the caller chooses where the State or Fault reply is
        /// posted.
        /// </summary>
        public Get(GetRequestType body, PortSet<State, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Replace Operation
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Replace : Microsoft.Dss.ServiceModel.Dssp.Replace<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
        
        public Replace()
        {
        }
        
        /// <summary>
        /// The body is the complete new State that replaces the service's state.
        /// </summary>
        public Replace(State body) : 
                base(body)
        {
        }
        
        public Replace(State body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// Subscribe Operation
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Subscribe : Microsoft.Dss.ServiceModel.Dssp.Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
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
}
