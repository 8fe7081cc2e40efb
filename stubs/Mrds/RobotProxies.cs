// Stand-in for the proxies of the generic robot contracts (drive, laser range finder, contact
// sensors, webcam) and of the Pioneer's core (Arcos) contract: the types, operations and port
// helpers the solution calls, shared by the callers and by the stand-in robot services of
// PioneerRobot.cs. The subscribe operation of each port is the plain DSSP Subscribe.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Serializer;
using Microsoft.Robotics.Services.Motor.Proxy;
using W3C.Soap;

namespace Microsoft.Robotics.Services.Drive.Proxy
{
    public static class Contract
    {
        public const string Identifier = "http://contracts.example/robot/2006/05/drive.html";
    }

    public enum DriveStage { InitialRequest, Started, Completed, Canceled }

    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class DriveDifferentialTwoWheelState : IDssSerializable, ICloneable
    {
        [DataMember] public DateTime TimeStamp { get; set; }
        [DataMember] public WheeledMotorState LeftWheel { get; set; }
        [DataMember] public WheeledMotorState RightWheel { get; set; }
        /// <summary>In m.</summary>
        [DataMember] public double DistanceBetweenWheels { get; set; }
        [DataMember] public bool IsEnabled { get; set; }
        [DataMember] public DriveStage DriveDistanceStage { get; set; }
        [DataMember] public DriveStage RotateDegreesStage { get; set; }
        [DataMember] public int DriveState { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            DriveDifferentialTwoWheelState to = (DriveDifferentialTwoWheelState)target;
            to.TimeStamp = TimeStamp;
            to.LeftWheel = LeftWheel == null ? null : (WheeledMotorState)LeftWheel.Clone();
            to.RightWheel = RightWheel == null ? null : (WheeledMotorState)RightWheel.Clone();
            to.DistanceBetweenWheels = DistanceBetweenWheels;
            to.IsEnabled = IsEnabled;
            to.DriveDistanceStage = DriveDistanceStage;
            to.RotateDegreesStage = RotateDegreesStage;
            to.DriveState = DriveState;
        }

        public virtual object Clone() { DriveDifferentialTwoWheelState clone = new DriveDifferentialTwoWheelState(); CopyTo(clone); return clone; }

        public virtual void Serialize(BinaryWriter writer)
        {
            BinarySerializationHelper.SerializeDateTime(TimeStamp, writer);
            (LeftWheel ?? new WheeledMotorState()).Serialize(writer);
            (RightWheel ?? new WheeledMotorState()).Serialize(writer);
            writer.Write(DistanceBetweenWheels);
            writer.Write(IsEnabled);
            writer.Write((int)DriveDistanceStage);
            writer.Write((int)RotateDegreesStage);
            writer.Write(DriveState);
        }

        public virtual object Deserialize(BinaryReader reader)
        {
            TimeStamp = BinarySerializationHelper.DeserializeDateTime(reader);
            LeftWheel = (WheeledMotorState)new WheeledMotorState().Deserialize(reader);
            RightWheel = (WheeledMotorState)new WheeledMotorState().Deserialize(reader);
            DistanceBetweenWheels = reader.ReadDouble();
            IsEnabled = reader.ReadBoolean();
            DriveDistanceStage = (DriveStage)reader.ReadInt32();
            RotateDegreesStage = (DriveStage)reader.ReadInt32();
            DriveState = reader.ReadInt32();
            return this;
        }
    }

    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class SetDriveSpeedRequest
    {
        /// <summary>In m/s.</summary>
        [DataMember] public double LeftWheelSpeed { get; set; }
        [DataMember] public double RightWheelSpeed { get; set; }
    }

    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class EnableDriveRequest
    {
        [DataMember] public bool Enable { get; set; }
    }

    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class RotateDegreesRequest
    {
        /// <summary>Counter-clockwise positive.</summary>
        [DataMember] public double Degrees { get; set; }
        [DataMember] public double Power { get; set; }
        [DataMember] public DriveStage RotateDegreesStage { get; set; }
        /// <summary>Degrees turned when the request ended.</summary>
        [DataMember] public double CompletionResult { get; set; }
    }

    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class DriveDistanceRequest
    {
        /// <summary>In m, forward positive.</summary>
        [DataMember] public double Distance { get; set; }
        [DataMember] public double Power { get; set; }
        [DataMember] public DriveStage DriveDistanceStage { get; set; }
        /// <summary>Distance driven (m) when the request ended.</summary>
        [DataMember] public double CompletionResult { get; set; }
    }

    public class Update : Update<DriveDifferentialTwoWheelState, PortSet<DefaultUpdateResponseType, Fault>>
    {
    }

    public class SetDriveSpeed : Update<SetDriveSpeedRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public SetDriveSpeed(SetDriveSpeedRequest body) : base(body) { }
    }

    public class EnableDrive : Update<EnableDriveRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public EnableDrive(EnableDriveRequest body) : base(body) { }
    }

    public class RotateDegrees : Update<RotateDegreesRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public RotateDegrees() { }
        public RotateDegrees(RotateDegreesRequest body) : base(body) { }
        public int TimeoutMs { get; set; }
    }

    public class DriveDistance : Update<DriveDistanceRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        public DriveDistance() { }
        public DriveDistance(DriveDistanceRequest body) : base(body) { }
    }

    /// <summary>
    /// The operations here lack Get and AllStop, which the port of the generic differential drive
    /// contract also carries, so callers can post neither of them to this port set.
    /// </summary>
    public class DriveOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, HttpGet, Update, EnableDrive, SetDriveSpeed, RotateDegrees, DriveDistance,
        Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>>
    {
        public PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort, params Type[] types)
        {
            return RobotPorts.Subscribe(this, notificationPort, types);
        }

        public PortSet<DefaultUpdateResponseType, Fault> SetDriveSpeed(SetDriveSpeedRequest body)
        {
            SetDriveSpeed op = new SetDriveSpeed(body);
            Post(op);
            return op.ResponsePort;
        }

        public PortSet<DefaultUpdateResponseType, Fault> EnableDrive(EnableDriveRequest body)
        {
            EnableDrive op = new EnableDrive(body);
            Post(op);
            return op.ResponsePort;
        }

        public PortSet<DefaultUpdateResponseType, Fault> EnableDrive(bool enable)
        {
            EnableDriveRequest body = new EnableDriveRequest();
            body.Enable = enable;
            return EnableDrive(body);
        }

        public PortSet<DefaultUpdateResponseType, Fault> RotateDegrees(RotateDegreesRequest body)
        {
            RotateDegrees op = new RotateDegrees(body);
            Post(op);
            return op.ResponsePort;
        }

        public PortSet<DefaultUpdateResponseType, Fault> DriveDistance(DriveDistanceRequest body)
        {
            DriveDistance op = new DriveDistance(body);
            Post(op);
            return op.ResponsePort;
        }
    }
}

namespace Microsoft.Robotics.Services.Sensors.SickLRF.Proxy
{
    public static class Contract
    {
        public const string Identifier = "http://contracts.example/robot/2006/06/sicklrf.html";
    }

    public enum Units { Millimeters }

    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class State : IDssSerializable, ICloneable
    {
        /// <summary>One reading per ray, right to left; the middle one is straight ahead.</summary>
        [DataMember] public int[] DistanceMeasurements { get; set; }
        /// <summary>In degrees.</summary>
        [DataMember] public int AngularRange { get; set; }
        /// <summary>In degrees.</summary>
        [DataMember] public double AngularResolution { get; set; }
        [DataMember] public Units Units { get; set; }
        [DataMember] public DateTime TimeStamp { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            State to = (State)target;
            to.DistanceMeasurements = DistanceMeasurements == null ? null : (int[])DistanceMeasurements.Clone();
            to.AngularRange = AngularRange;
            to.AngularResolution = AngularResolution;
            to.Units = Units;
            to.TimeStamp = TimeStamp;
        }

        public virtual object Clone() { State clone = new State(); CopyTo(clone); return clone; }

        public virtual void Serialize(BinaryWriter writer)
        {
            int[] readings = DistanceMeasurements ?? new int[0];
            writer.Write(readings.Length);
            foreach (int reading in readings) writer.Write(reading);
            writer.Write(AngularRange);
            writer.Write(AngularResolution);
            writer.Write((int)Units);
            BinarySerializationHelper.SerializeDateTime(TimeStamp, writer);
        }

        public virtual object Deserialize(BinaryReader reader)
        {
            DistanceMeasurements = new int[reader.ReadInt32()];
            for (int i = 0; i < DistanceMeasurements.Length; i++) DistanceMeasurements[i] = reader.ReadInt32();
            AngularRange = reader.ReadInt32();
            AngularResolution = reader.ReadDouble();
            Units = (Units)reader.ReadInt32();
            TimeStamp = BinarySerializationHelper.DeserializeDateTime(reader);
            return this;
        }
    }

    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class ResetType { }

    public class Replace : Replace<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    public class Reset : Submit<ResetType, PortSet<DefaultSubmitResponseType, Fault>>
    {
    }

    /// <summary>Replace is type argument #3, so P3 is the port of the scans.</summary>
    public class SickLRFOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, HttpGet, Replace, Reset,
        Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>>
    {
        public PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort, params Type[] types)
        {
            return RobotPorts.Subscribe(this, notificationPort, types);
        }
    }
}

namespace Microsoft.Robotics.Services.ContactSensor.Proxy
{
    public static class Contract
    {
        public const string Identifier = "http://contracts.example/robot/2006/06/contactsensor.html";
    }

    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class ContactSensor
    {
        public ContactSensor() { }
        public ContactSensor(int hardwareIdentifier, string name)
        {
            HardwareIdentifier = hardwareIdentifier;
            Name = name;
        }
        [DataMember] public int HardwareIdentifier { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public bool Pressed { get; set; }
        [DataMember] public DateTime TimeStamp { get; set; }
    }

    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class ContactSensorArrayState
    {
        [DataMember] public List<ContactSensor> Sensors { get; set; }
    }

    public class Replace : Replace<ContactSensorArrayState, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    public class Update : Update<ContactSensor, PortSet<DefaultUpdateResponseType, Fault>>
    {
    }

    public class ContactSensorArrayOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, HttpGet, Replace, Update,
        Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>>
    {
        public PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort, params Type[] types)
        {
            return RobotPorts.Subscribe(this, notificationPort, types);
        }
    }
}

namespace Microsoft.Robotics.Services.WebCam.Proxy
{
    public static class Contract
    {
        public const string Identifier = "http://contracts.example/robot/2006/05/webcam.html";
    }

    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class QueryFrameRequest { }

    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class QueryFrameResponse : IDssSerializable, ICloneable
    {
        [DataMember] public DateTime TimeStamp { get; set; }
        [DataMember] public Size Size { get; set; }
        /// <summary>24 bits per pixel, row after row.</summary>
        [DataMember] public byte[] Frame { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            QueryFrameResponse to = (QueryFrameResponse)target;
            to.TimeStamp = TimeStamp;
            to.Size = Size;
            to.Frame = Frame == null ? null : (byte[])Frame.Clone();
        }

        public virtual object Clone() { QueryFrameResponse clone = new QueryFrameResponse(); CopyTo(clone); return clone; }

        public virtual void Serialize(BinaryWriter writer)
        {
            BinarySerializationHelper.SerializeDateTime(TimeStamp, writer);
            writer.Write(Size.Width);
            writer.Write(Size.Height);
            byte[] frame = Frame ?? new byte[0];
            writer.Write(frame.Length);
            writer.Write(frame);
        }

        public virtual object Deserialize(BinaryReader reader)
        {
            TimeStamp = BinarySerializationHelper.DeserializeDateTime(reader);
            Size = new Size(reader.ReadInt32(), reader.ReadInt32());
            Frame = reader.ReadBytes(reader.ReadInt32());
            return this;
        }
    }

    public class QueryFrame : Submit<QueryFrameRequest, PortSet<QueryFrameResponse, Fault>>
    {
        public QueryFrame(QueryFrameRequest body) : base(body) { }
    }

    public class WebCamOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, HttpGet, QueryFrame>
    {
        public PortSet<QueryFrameResponse, Fault> QueryFrame()
        {
            QueryFrame op = new QueryFrame(new QueryFrameRequest());
            Post(op);
            return op.ResponsePort;
        }
    }
}

namespace Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy
{
    public static class Contract
    {
        public const string Identifier = "http://contracts.example/robot/2006/06/arcos.html";
    }

    /// <summary>What the robot's bumpers and motors report: one value at a time.</summary>
    public enum StallAndBumpers
    {
        None,
        FrontMiddleBump,
        BackLeftBump,
        BackLeftMiddleBump,
        BackMiddleBump,
        BackRightMiddleBump,
        BackRightBump,
        BackLeftStall,
        BackRightStall
    }

    /// <summary>The robot's last status report.</summary>
    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class ArcosCoreInformation
    {
        /// <summary>Position in mm.</summary>
        [DataMember] public int XPos { get; set; }
        [DataMember] public int YPos { get; set; }
        /// <summary>Heading in degrees, counter-clockwise, -180..180.</summary>
        [DataMember] public int ThPos { get; set; }
        /// <summary>In tenths of a volt.</summary>
        [DataMember] public int Battery { get; set; }
        [DataMember] public bool Moving { get; set; }
        [DataMember] public StallAndBumpers StallAndBumpers { get; set; }
        /// <summary>Wheel speeds in mm/s.</summary>
        [DataMember] public int RVel { get; set; }
        [DataMember] public int LVel { get; set; }
    }

    [DataContract]
    [XmlType(Namespace = Contract.Identifier)]
    public class ArcosCoreState : IDssSerializable, ICloneable
    {
        [DataMember] public ArcosCoreInformation Information { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            ArcosCoreState to = (ArcosCoreState)target;
            ArcosCoreInformation from = Information;
            to.Information = from == null ? null : new ArcosCoreInformation
            {
                XPos = from.XPos, YPos = from.YPos, ThPos = from.ThPos, Battery = from.Battery,
                Moving = from.Moving, StallAndBumpers = from.StallAndBumpers, RVel = from.RVel, LVel = from.LVel
            };
        }

        public virtual object Clone() { ArcosCoreState clone = new ArcosCoreState(); CopyTo(clone); return clone; }

        public virtual void Serialize(BinaryWriter writer) { BinarySerializationHelper.SerializeAsXml(writer, Information); }

        public virtual object Deserialize(BinaryReader reader)
        {
            Information = (ArcosCoreInformation)BinarySerializationHelper.DeserializeXml(reader, typeof(ArcosCoreInformation));
            return this;
        }
    }

    public class Replace : Replace<ArcosCoreState, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    public class ArcosCoreOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, HttpGet, Replace,
        Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>>
    {
        public PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort, params Type[] types)
        {
            return RobotPorts.Subscribe(this, notificationPort, types);
        }
    }
}

namespace Microsoft.Robotics.Services
{
    /// <summary>The subscribe helper that the robot ports share.</summary>
    internal static class RobotPorts
    {
        internal static PortSet<SubscribeResponseType, Fault> Subscribe(PortSet port, IPort notificationPort, Type[] types)
        {
            SubscribeRequestType request = new SubscribeRequestType();
            if (types != null && types.Length > 0)
                request.TypeFilter = Array.ConvertAll(types, Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription);
            Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>> op = new Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>(request);
            op.NotificationPort = notificationPort;
            port.PostUnknownType(op);
            return op.ResponsePort;
        }
    }
}
