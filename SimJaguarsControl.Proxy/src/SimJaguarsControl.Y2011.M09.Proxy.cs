/*
 * Exposes the SimJaguarsControl proxy's operations through a combined operations port, and defines
 * a MapMode enumeration, both under the same contract namespace.
 */
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using System.Xml.Serialization;
using W3C.Soap;
namespace SimJaguarsControl.Proxy
{
    public class CombinedOperationsPort : DssCombinedOperationsPort
    {
        public SimJaguarsControlOperations SimJaguarsControlOperations;
        public CombinedOperationsPort()
        {
            // Created before the metadata below, because that metadata refers to this instance.
            this.SimJaguarsControlOperations = new SimJaguarsControlOperations();
            DssOperationsPortMetadata[] ops = new DssOperationsPortMetadata[1];
            // The one-element array holds the metadata for the single operations port, pairing it
            // with the contract namespace and its port name.
            ops[0] = new DssOperationsPortMetadata( this.SimJaguarsControlOperations, "http://robotics.example/simjaguarscontrol/2011/09/simjaguarscontrol.html", "SimJaguarsControlOperations", "");
            this.Initialize( ops);
        }
    }
}


namespace SimJaguarsControl.Proxy
{
	
	
    ///<summary>
    ///MapMode enumeration.
    ///</summary>
    [XmlRoot(ElementName="MapMode", Namespace="http://robotics.example/simjaguarscontrol/2011/09/simjaguarscontrol.html")]
    [DataContract(Namespace="http://robotics.example/simjaguarscontrol/2011/09/simjaguarscontrol.html")]
    public enum MapMode
    {

        /// <summary>
        /// Explicit values fix the integer behind each name: Overwrite is 0 and Counting is 1.
        /// </summary>
        Overwrite = 0,

        Counting = 1,
    }
}
