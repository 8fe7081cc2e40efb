using System;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;

namespace JaguarControl.Proxy
{
    /// <summary>
    /// JaguarControl main operations port: the operations the service takes, in its own order.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class JaguarControlOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, Update, WatchDogUpdate, HttpGet, Subscribe>
    {
        public JaguarControlOperations()
            : base()
        {
        }
    }
}
