using System;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;

namespace SimJaguarsControl.Proxy
{
    /// <summary>
    /// SimJaguarsControl main operations port: the operations the service takes, in its own order.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class SimJaguarsControlOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, HttpGet, Subscribe>
    {
        public SimJaguarsControlOperations()
            : base()
        {
        }
    }
}
