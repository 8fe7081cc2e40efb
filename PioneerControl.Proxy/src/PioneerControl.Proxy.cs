/*
 * Defines the client-side data contract for the PioneerControl service: six enums describing
 * behavior state, active behavior, role, task, task status and global status, all serialized under
 * one contract namespace. The Contract class holds that namespace string and two helpers that
 * build a ServiceInfoType for it, attach any partners, and post a Create message to a constructor
 * port. CombinedOperationsPort wraps a single PioneerControlOperations port and registers it under
 * the same identifier.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;
using submgr = Microsoft.Dss.Services.SubscriptionManager;


namespace PioneerControl.Proxy
{
    /// <summary>
    /// Members carry no explicit values, so Unknown is 0 and is what an unset field of this type
    /// holds; inserting a member shifts the numeric value of every member after it, which applies
    /// equally to the other enums here.
    /// </summary>
    [DataContract(Namespace = Contract.Identifier)]
    [XmlRoot(Namespace = Contract.Identifier, ElementName = "BehaviorState")]
    public enum BehaviorState
    {
        Unknown,
        AdjustHeading,
        FreeForwards,
        Disperse,
        WallFollow,
        Approach,
        Pursue,
        RoadFollow,
        Homing,
        EnterOpenSpace,
        AvoidCollision,
        Ready
    }

    [DataContract(Namespace = Contract.Identifier)]
    [XmlRoot(Namespace = Contract.Identifier, ElementName = "ActiveBehavior")]
    public enum ActiveBehavior
    {
        Unknown,
        WakeUp,
        Wait,
        Transport,
        Lost,
        Locate,
        DriveTowardsX,
        HandleCollision,
        AvoidRobot,
        AvoidObstacle,
        SafeWander,
        Homing,
        WallFollow,
        Disperse,
        Aggregate,
        Forage,
        Flock,
        Impatient,
        Acquiescent,
        Report,
        LowBattery,
        InspectX,
        VictimDetected,
        ThreatDetected,
        RFIDDetected,
        Escape,
        TrackX,
        AvoidPast,
        UnitCenterLine,
        UnitCenterColumn,
        UnitCenterWedge,
        UnitCenterDiamond,
        HoldFormation
    }

    [DataContract(Namespace = Contract.Identifier)]
    [XmlRoot(Namespace = Contract.Identifier, ElementName = "Role")]
    public enum Role
    {
        Unknown,
        FireBrigade,
        AmbulanceTeam,
        PoliceForce,
        Malfunction,
        Rescuer,
        Trapped,
        Normal
    }

    [DataContract(Namespace = Contract.Identifier)]
    [XmlRoot(Namespace = Contract.Identifier, ElementName = "Task")]
    public enum Task
    {
        Unknown,
        EM,
        RI,
        SR
    }

    [DataContract(Namespace = Contract.Identifier)]
    [XmlRoot(Namespace = Contract.Identifier, ElementName = "TaskStatus")]
    public enum TaskStatus
    {
        Unknown,
        Halted,
        InProcess,
        NeedHelp
    }

    [DataContract(Namespace = Contract.Identifier)]
    [XmlRoot(Namespace = Contract.Identifier, ElementName = "GlobalStatus")]
    public enum GlobalStatus
    {
        Unknown,
        Busy,
        Idle,
        Helping
    }

    [XmlType(IncludeInSchema = false)]
    [DisplayName("PioneerControl")]
    [Description("PioneerControl service is a behavior-based setup for controlling a MobilcalraRen Pioneer 3DX or 3AT")]
    public class Contract
    {
        /// <summary>
        /// This one string is the XML and data-contract namespace of every enum, the contract
        /// passed to ServiceInfoType in both CreateService overloads, and the contract in the port
        /// metadata of CombinedOperationsPort, so they all change together.
        /// </summary>
        public const String Identifier = "http://contracts.example/2010/07/pioneercontrol.html";

        #region Public static methods to create and drop instances of the service
        /// <summary>
        /// Creates an instance with the specified service name and list of partner contracts.
        /// Contract.CreateService(constructorServicePort, serviceName, new partnerType("partner uri", optional "partner service uri hint"));
        /// </summary>
        /// <param name="constructorServicePort">ConstructorPort instance</param>
        /// <param name="service">Service name to create with</param>
        /// <param name="partners">optional list of partners</param>
        /// <returns>A port set that returns the create response on success or fault on creation failure</returns>
        public static Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<CreateResponse> CreateService(
            Microsoft.Dss.Services.Constructor.ConstructorPort constructorServicePort,
            string service,
            params Microsoft.Dss.ServiceModel.Dssp.PartnerType[] partners)
        {
            // The response port is created here and handed both to the Create message and back to
            // the caller, who waits on it for a CreateResponse or a Fault; this method itself
            // never waits.
            DsspResponsePort<CreateResponse> response = new DsspResponsePort<CreateResponse>();
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, service);
            // With params, a call such as CreateService(port, "name") passes an empty array rather
            // than null, so an empty partner list is still assigned; only an explicit null
            // argument skips this and leaves PartnerList as the ServiceInfoType constructor set
            // it.
            if( partners != null )
            {
                // The list is built from the array's elements, so later changes to the list's
                // contents do not alter the caller's array.
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            }

            Microsoft.Dss.Services.Constructor.Create create = new Microsoft.Dss.Services.Constructor.Create(serviceInfo, response);
            // Posting only queues the request; the outcome reaches the caller through the returned
            // port, not through this method.
            constructorServicePort.Post(create);
            return response;
        }

        /// <summary>
        /// Creates and instance with a list of partner contracts.
        /// Contract.CreateService(constructorServicePort, "optional service uri hint for main contract",
        ///    new partnerType("partner uri", optional "partner service uri hint"));
        /// </summary>
        /// <param name="constructorServicePort">ConstructorPort instance</param>
        /// <param name="partners">optional list of partners</param>
        /// <returns>A port set that returns the create response on success or fault on creation failure</returns>
        public static DsspResponsePort<CreateResponse> CreateService(
            Microsoft.Dss.Services.Constructor.ConstructorPort constructorServicePort,
            params Microsoft.Dss.ServiceModel.Dssp.PartnerType[] partners)
        {
            DsspResponsePort<CreateResponse> response = new DsspResponsePort<CreateResponse>();
            // Unlike the overload above, no service name is given, so only the contract and
            // partners describe the instance to create.
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier,null);
            if( partners != null )
            {
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            }

            Microsoft.Dss.Services.Constructor.Create create = new Microsoft.Dss.Services.Constructor.Create(serviceInfo, response);
            constructorServicePort.Post(create);
            return response;
        }
        #endregion
    }
    public class CombinedOperationsPort : DssCombinedOperationsPort
    {
        /// <summary>
        /// Public field set once in the constructor; callers post the service's operations through
        /// it.
        /// </summary>
        public PioneerControlOperations PioneerControlOperations;

        public CombinedOperationsPort()
        {
            PioneerControlOperations = new PioneerControlOperations();
            // The metadata array has exactly one entry because this combined port holds a single
            // operations port, registered with the contract identifier and the name
            // "PioneerControlOperations".
            Initialize(new DssOperationsPortMetadata[1] {
            new DssOperationsPortMetadata(this.PioneerControlOperations, Contract.Identifier,"PioneerControlOperations","") });
        }
    }

}
