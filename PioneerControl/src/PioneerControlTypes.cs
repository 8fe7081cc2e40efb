/*
 * Declares the messages of the PioneerControl service: its contract identifier, the operations
 * port set that accepts them, two request bodies, and one message class per operation. Each
 * message class pairs a body type with a response port that carries either a reply or a Fault, so
 * a handler answers by posting one of the two. The sensor update messages wrap proxy states from
 * the laser, bumper, drive and core services. Incoming sensor data therefore reaches the service
 * through the same port as Get, Replace and Subscribe.
 */
using System;
using System.ComponentModel;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;
using arcos = Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy;
using bumper = Microsoft.Robotics.Services.ContactSensor.Proxy;
using drive = Microsoft.Robotics.Services.Drive.Proxy;
using sicklrf = Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;


namespace PioneerControl
{
    /// <summary>
    /// PioneerControl Contract
    /// </summary>
    public sealed class Contract
    {
        /// <summary>
        /// The contract is known by this string, so anything that refers to the old value no longer
        /// matches after a change.
        /// </summary>
        public const string Identifier = "http://contracts.example/2010/07/pioneercontrol.html";
    }

    /// <summary>
    /// PioneerControl Main Operations Port
    /// </summary>
    public class PioneerControlOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, Update, BumperUpdate, BumpersUpdate, DriveUpdate, CoreUpdate, LaserRangeFinderUpdate, LaserRangeFinderResetUpdate, WatchDogUpdate, HttpGet, Subscribe, UpdateSuccessMsg>
    {
    }

    /// <summary>
    /// WatchDogUpdate
    /// </summary>
    [DataContract]
    public class WatchDogUpdateRequest
    {
        /// <summary>
        /// Holds DateTime's default value until set, because the parameterless constructor leaves
        /// it untouched.
        /// </summary>
        private DateTime _timeStamp;

        [DataMember]
        [Description("Indicates the time of the reading (in ms).")]
        public DateTime TimeStamp
        {
            get { return this._timeStamp; }
            set { this._timeStamp = value; }
        }

        /// <summary>
        /// The public parameterless constructor lets the data contract serializer create the body
        /// before it fills in the members.
        /// </summary>
        public WatchDogUpdateRequest()
        {
        }

        public WatchDogUpdateRequest(DateTime timeStamp)
        {
            this._timeStamp = timeStamp;
        }
    }

    /// <summary>
    /// UpdateSuccessMsg
    /// </summary>
    [DataContract]
    public class UpdateSuccessMsgRequest
    {
        /// <summary>
        /// Stays null unless the sender sets it.
        /// </summary>
        private string _member;

        [DataMember]
        public string Member
        {
            get { return this._member; }
            set { this._member = value; }
        }
    }

    /// <summary>
    /// The response port receives either the service State or a Fault.
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<State, Fault>>
    {
        public Get() { }
        public Get(GetRequestType body) : base(body) { }
    }

    /// <summary>
    /// The body is a whole State; the reply is a default replace response or a Fault.
    /// </summary>
    public class Replace : Replace<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public Replace() { }
        public Replace(State body) : base(body) { }
    }

    public class Update : Update<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public Update() { }
        public Update(State body) : base(body) { }
    }

    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public Subscribe() { }
        public Subscribe(SubscribeRequestType body) : base(body) { }
    }

    /// <summary>
    /// Unlike the sensor updates below, this update replies with the replace response type rather
    /// than the update response type.
    /// </summary>
    public class UpdateSuccessMsg : Update<UpdateSuccessMsgRequest, PortSet<DefaultReplaceResponseType, Fault>>
    {
        public UpdateSuccessMsg() { }
        public UpdateSuccessMsg(UpdateSuccessMsgRequest body) : base(body) { }
    }

    /// <summary>
    /// The body carries only a timestamp; the reply is the default update response or a Fault.
    /// </summary>
    public class WatchDogUpdate : Update<WatchDogUpdateRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public WatchDogUpdate() { }
        public WatchDogUpdate(WatchDogUpdateRequest body) : base(body) { }
    }

    [Description("Provides the most recent laser scan.")]
    public class LaserRangeFinderUpdate : Update<sicklrf.State, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public LaserRangeFinderUpdate() { }
        public LaserRangeFinderUpdate(sicklrf.State body) : base(body) { }
    }

    /// <summary>
    /// Carries the laser proxy's reset body instead of a scan.
    /// </summary>
    [Description("Tells of a laser reset.")]
    public class LaserRangeFinderResetUpdate : Update<sicklrf.ResetType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public LaserRangeFinderResetUpdate() { }
        public LaserRangeFinderResetUpdate(sicklrf.ResetType body) : base(body) { }
    }

    [Description("Provides the state of all the bumpers.")]
    public class BumpersUpdate : Update<bumper.ContactSensorArrayState, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public BumpersUpdate() { }
        public BumpersUpdate(bumper.ContactSensorArrayState body) : base(body) { }
    }

    /// <summary>
    /// Carries one contact sensor, whereas BumpersUpdate carries the whole array.
    /// </summary>
    [Description("Provides the state of one bumper.")]
    public class BumperUpdate : Update<bumper.ContactSensor, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public BumperUpdate() { }
        public BumperUpdate(bumper.ContactSensor body) : base(body) { }
    }

    [Description("Provides an update to the drive's state.")]
    public class DriveUpdate : Update<drive.DriveDifferentialTwoWheelState, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public DriveUpdate() { }
        public DriveUpdate(drive.DriveDifferentialTwoWheelState body) : base(body) { }
    }

    [Description("Provides an update to the core's state.")]
    public class CoreUpdate : Update<arcos.ArcosCoreState, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public CoreUpdate() { }
        public CoreUpdate(arcos.ArcosCoreState body) : base(body) { }
    }
}
