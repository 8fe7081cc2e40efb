/*
 * Defines the data record and message types for a robot-control service built on the DSS runtime.
 * State holds the robot's status: sensor snapshots, drive and pose values, counters and
 * enum-valued behaviour and task fields. State can be copied, cloned and written to or read from a
 * binary stream. CopyTo gives the target fresh nested sub-states, Clone is a new State filled by
 * CopyTo, and Serialize and Deserialize must walk the fields in the same fixed order. The
 * remaining classes pair a body type with a DSSP verb (Replace, Update, Get, Subscribe) and with
 * the reply types that can be posted back on the response port.
 */
namespace PioneerControl.Proxy
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using W3C.Soap;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Microsoft.Dss.Services.Serializer;
    using System.IO;
    
    
    /// <summary>
    /// PioneerControl State
    /// </summary>
    [DataContract(Namespace="http://contracts.example/2010/07/pioneercontrol.html")]
    [XmlRoot(Namespace="http://contracts.example/2010/07/pioneercontrol.html", ElementName="State")]
    public class State : IDssSerializable, ICloneable
    {
        
        /// <summary>
        /// Optional text that may be null, so Serialize writes a presence byte before it and
        /// Deserialize calls ReadString only when that byte is nonzero.
        /// </summary>
        private string _RemoteCommand;
        
        private bool _DriveInProcess;
        
        /// <summary>
        /// Nested laser snapshot; CopyTo fills a new instance through the nested type's own CopyTo,
        /// so the target never receives this same reference.
        /// </summary>
        private Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State _LaserState;
        
        private bool _BumperState;
        
        private int _ID;
        
        /// <summary>
        /// Nested core snapshot, handled like _LaserState: deep-copied into a fresh instance and
        /// guarded by a presence byte in the binary stream.
        /// </summary>
        private Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.ArcosCoreState _CoreState;
        
        /// <summary>
        /// Copied by plain assignment and written as its Int32 value, so unlike the reference-typed
        /// neighbours it has no presence byte.
        /// </summary>
        private Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.StallAndBumpers _StallBumpers;
        
        /// <summary>
        /// Nested drive snapshot with the same null handling as the other nested states: copied
        /// only when non-null and preceded by a presence byte when serialized.
        /// </summary>
        private Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState _DriveState;
        
        /// <summary>
        /// Plain counter with no range check; any Int32, including negatives, passes through CopyTo
        /// and the binary stream unchanged.
        /// </summary>
        private int _BehaviorCount;
        
        private int _TaskCount;
        
        private int _Battery;
        
        /// <summary>
        /// The six enum-typed fields starting here are each written as an Int32 and turned back
        /// into their enum with Enum.ToObject, so their declared order in Serialize fixes their
        /// positions in the stream.
        /// </summary>
        private BehaviorState _BehaviorState;
        
        private ActiveBehavior _ActiveBehavior;
        
        private Role _Role;
        
        private GlobalStatus _GlobalStatus;
        
        private TaskStatus _TaskStatus;
        
        private Task _Task;
        
        /// <summary>
        /// Stored exactly as assigned; no wrapping or unit conversion of the angle happens in this
        /// class, and Serialize writes the eight-byte double as is.
        /// </summary>
        private double _NewHeading;
        
        private double _Heading;
        
        private double _Xpos;
        
        private double _Ypos;
        
        /// <summary>
        /// A double, while the two wheel values below are ints, so each side of the stream carries
        /// a different width: eight bytes here, four bytes for each wheel value.
        /// </summary>
        private double _Velocity;
        
        private int _RVelocity;
        
        private int _LVelocity;
        
        private bool _IsMoving;
        
        private bool _DriveIsEnabled;
        
        /// <summary>
        /// Left at default(DateTime), which is DateTime.MinValue, until something assigns it; the
        /// binary form comes from BinarySerializationHelper rather than a direct writer call.
        /// </summary>
        private DateTime _MostRecentLaser;
        
        private bool _InGoal;
        
        /// <summary>
        /// The last member Serialize writes and Deserialize reads, so anything added after it must
        /// be appended in both methods at the same point.
        /// </summary>
        private Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse _WebcamData;
        
        /// <summary>
        /// Leaves every field at its default: reference members null, numbers zero, flags false.
        /// Clone relies on this, because CopyTo only replaces nested states that are non-null in
        /// the source.
        /// </summary>
        public State()
        {
        }
        
        /// <summary>
        /// Accepts null without complaint; null is encoded as a single zero byte rather than as an
        /// empty string.
        /// </summary>
        [DataMember(Order=-1)]
        [Description("Defined for communication tests.")]
        public string RemoteCommand
        {
            get
            {
                return this._RemoteCommand;
            }
            set
            {
                this._RemoteCommand = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("For determining if the drive is pending a turning or translating operation")]
        public bool DriveInProcess
        {
            get
            {
                return this._DriveInProcess;
            }
            set
            {
                this._DriveInProcess = value;
            }
        }
        
        [DataMember(Order=-1)]
        public Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State LaserState
        {
            get
            {
                return this._LaserState;
            }
            set
            {
                this._LaserState = value;
            }
        }
        
        [DataMember(Order=-1)]
        public bool BumperState
        {
            get
            {
                return this._BumperState;
            }
            set
            {
                this._BumperState = value;
            }
        }
        
        /// <summary>
        /// Stored and copied like any other field; nothing in this class keeps the value fixed once
        /// it has been set.
        /// </summary>
        [DataMember(Order=-1)]
        [Description("Defined for identifying from other robots; it is constant defined in Start().")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("The last known state of the core.")]
        public Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.ArcosCoreState CoreState
        {
            get
            {
                return this._CoreState;
            }
            set
            {
                this._CoreState = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies a given flag for Stall and Bumpers perceptions.")]
        public Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.StallAndBumpers StallBumpers
        {
            get
            {
                return this._StallBumpers;
            }
            set
            {
                this._StallBumpers = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("The last known state of the drive.")]
        public Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState DriveState
        {
            get
            {
                return this._DriveState;
            }
            set
            {
                this._DriveState = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the time steps using the same behavior.")]
        public int BehaviorCount
        {
            get
            {
                return this._BehaviorCount;
            }
            set
            {
                this._BehaviorCount = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the time steps within the same task.")]
        public int TaskCount
        {
            get
            {
                return this._TaskCount;
            }
            set
            {
                this._TaskCount = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the current battery level.")]
        public int Battery
        {
            get
            {
                return this._Battery;
            }
            set
            {
                this._Battery = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the active behavior state of the robot.")]
        public BehaviorState BehaviorState
        {
            get
            {
                return this._BehaviorState;
            }
            set
            {
                this._BehaviorState = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the active behavior of the robot.")]
        public ActiveBehavior ActiveBehavior
        {
            get
            {
                return this._ActiveBehavior;
            }
            set
            {
                this._ActiveBehavior = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the active role of the robot.")]
        public Role Role
        {
            get
            {
                return this._Role;
            }
            set
            {
                this._Role = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the status of the robot.")]
        public GlobalStatus GlobalStatus
        {
            get
            {
                return this._GlobalStatus;
            }
            set
            {
                this._GlobalStatus = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the task's status being developed by the robot.")]
        public TaskStatus TaskStatus
        {
            get
            {
                return this._TaskStatus;
            }
            set
            {
                this._TaskStatus = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the task being addressed the robot.")]
        public Task Task
        {
            get
            {
                return this._Task;
            }
            set
            {
                this._Task = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the new heading set for the drive.")]
        public double NewHeading
        {
            get
            {
                return this._NewHeading;
            }
            set
            {
                this._NewHeading = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the current heading of the robot.")]
        public double Heading
        {
            get
            {
                return this._Heading;
            }
            set
            {
                this._Heading = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the X coordinate from robot's position")]
        public double Xpos
        {
            get
            {
                return this._Xpos;
            }
            set
            {
                this._Xpos = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the Y coordinate from robot's position")]
        public double Ypos
        {
            get
            {
                return this._Ypos;
            }
            set
            {
                this._Ypos = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the velocity set for the drive.")]
        public double Velocity
        {
            get
            {
                return this._Velocity;
            }
            set
            {
                this._Velocity = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the right wheel velocity set for the drive.")]
        public int RVelocity
        {
            get
            {
                return this._RVelocity;
            }
            set
            {
                this._RVelocity = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the right wheel velocity set for the drive.")]
        public int LVelocity
        {
            get
            {
                return this._LVelocity;
            }
            set
            {
                this._LVelocity = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies if the robot is moving")]
        public bool IsMoving
        {
            get
            {
                return this._IsMoving;
            }
            set
            {
                this._IsMoving = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies if the robot is moving")]
        public bool DriveIsEnabled
        {
            get
            {
                return this._DriveIsEnabled;
            }
            set
            {
                this._DriveIsEnabled = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies the time of the most recent laser reading.")]
        public DateTime MostRecentLaser
        {
            get
            {
                return this._MostRecentLaser;
            }
            set
            {
                this._MostRecentLaser = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Identifies if the robot is in a given homing goal")]
        public bool InGoal
        {
            get
            {
                return this._InGoal;
            }
            set
            {
                this._InGoal = value;
            }
        }
        
        /// <summary>
        /// Unlike most members here it carries no Description attribute, but it takes part in
        /// CopyTo, Serialize and Deserialize like the other nested states.
        /// </summary>
        [DataMember(Order=-1)]
        public Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse WebcamData
        {
            get
            {
                return this._WebcamData;
            }
            set
            {
                this._WebcamData = value;
            }
        }
        
        /// <summary>
        /// Copy to method-copies current structure to target
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The cast throws InvalidCastException if target is not a State, and the first
            // assignment throws if target is null, before any field has been written.
            State typedTarget = ((State)(target));
            // Strings cannot be changed in place, so sharing the reference does not tie the two
            // objects together the way sharing a nested state would.
            typedTarget._RemoteCommand = _RemoteCommand;
            typedTarget._DriveInProcess = _DriveInProcess;
            // When the source's laser state is null this branch is skipped and the target keeps
            // whatever laser state it already had; a fresh target therefore stays null.
            if ((_LaserState != null))
            {
                // A new instance is created so that later changes to either State's laser data do
                // not show through in the other.
                Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State tempLaserState = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
                ((IDssSerializable)(_LaserState)).CopyTo(((IDssSerializable)(tempLaserState)));
                typedTarget._LaserState = tempLaserState;
            }
            typedTarget._BumperState = _BumperState;
            typedTarget._ID = _ID;
            if ((_CoreState != null))
            {
                Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.ArcosCoreState tempCoreState = new Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.ArcosCoreState();
                ((IDssSerializable)(_CoreState)).CopyTo(((IDssSerializable)(tempCoreState)));
                typedTarget._CoreState = tempCoreState;
            }
            // Assigned directly because it is a value, not a reference; the same holds for the
            // counters, enums, doubles, flags and the timestamp below.
            typedTarget._StallBumpers = _StallBumpers;
            if ((_DriveState != null))
            {
                Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState tempDriveState = new Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState();
                ((IDssSerializable)(_DriveState)).CopyTo(((IDssSerializable)(tempDriveState)));
                typedTarget._DriveState = tempDriveState;
            }
            typedTarget._BehaviorCount = _BehaviorCount;
            typedTarget._TaskCount = _TaskCount;
            typedTarget._Battery = _Battery;
            typedTarget._BehaviorState = _BehaviorState;
            typedTarget._ActiveBehavior = _ActiveBehavior;
            typedTarget._Role = _Role;
            typedTarget._GlobalStatus = _GlobalStatus;
            typedTarget._TaskStatus = _TaskStatus;
            typedTarget._Task = _Task;
            typedTarget._NewHeading = _NewHeading;
            typedTarget._Heading = _Heading;
            typedTarget._Xpos = _Xpos;
            typedTarget._Ypos = _Ypos;
            typedTarget._Velocity = _Velocity;
            typedTarget._RVelocity = _RVelocity;
            typedTarget._LVelocity = _LVelocity;
            typedTarget._IsMoving = _IsMoving;
            typedTarget._DriveIsEnabled = _DriveIsEnabled;
            typedTarget._MostRecentLaser = _MostRecentLaser;
            typedTarget._InGoal = _InGoal;
            // Same pattern as the other nested states: copy into a new instance only when the
            // source holds one.
            if ((_WebcamData != null))
            {
                Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse tempWebcamData = new Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse();
                ((IDssSerializable)(_WebcamData)).CopyTo(((IDssSerializable)(tempWebcamData)));
                typedTarget._WebcamData = tempWebcamData;
            }
        }
        
        /// <summary>
        /// Clone method-Clones current instance
        /// </summary>
        public virtual object Clone()
        {
            // The new State starts with null nested states, so any member that is null in this
            // instance is also null in the clone rather than left over from an earlier object.
            State cloneInstance = new State();
            this.CopyTo(cloneInstance);
            return cloneInstance;
        }
        
        /// <summary>
        /// Serialize method-Implements custom serialization for managed proxy
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Presence byte pattern: for example a null command writes the single byte 0 and
            // nothing else, while "go" writes 1 followed by the length-prefixed string that
            // BinaryWriter.Write(string) produces. Deserialize reads the same byte to decide
            // whether to read a string.
            if ((this._RemoteCommand == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._RemoteCommand);
            }
            // A bool takes one byte in BinaryWriter's format, so true is written as 1 and false as
            // 0.
            writer.Write(this._DriveInProcess);
            if ((_LaserState == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._LaserState)).Serialize(writer);
            }
            writer.Write(this._BumperState);
            // BinaryWriter writes an Int32 as four little-endian bytes, so an ID of 3 becomes 03
            // 00 00 00.
            writer.Write(this._ID);
            if ((_CoreState == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._CoreState)).Serialize(writer);
            }
            // The enum is cast to int and written in four bytes; Deserialize casts the Int32 back
            // at the matching position.
            writer.Write(((int)(_StallBumpers)));
            if ((_DriveState == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._DriveState)).Serialize(writer);
            }
            writer.Write(this._BehaviorCount);
            writer.Write(this._TaskCount);
            writer.Write(this._Battery);
            // Each enum is written by its underlying numeric value, not its name, so renaming a
            // member does not change the stream, but reordering or renumbering members does.
            writer.Write(((int)(this._BehaviorState)));
            writer.Write(((int)(this._ActiveBehavior)));
            writer.Write(((int)(this._Role)));
            writer.Write(((int)(this._GlobalStatus)));
            writer.Write(((int)(this._TaskStatus)));
            writer.Write(((int)(this._Task)));
            // Each double takes eight bytes; the five doubles from here to _Velocity are followed
            // by the two Int32 wheel values, and Deserialize reads them with the same widths in
            // the same order.
            writer.Write(this._NewHeading);
            writer.Write(this._Heading);
            writer.Write(this._Xpos);
            writer.Write(this._Ypos);
            writer.Write(this._Velocity);
            writer.Write(this._RVelocity);
            writer.Write(this._LVelocity);
            writer.Write(this._IsMoving);
            writer.Write(this._DriveIsEnabled);
            // Uses the helper rather than a direct write, and Deserialize calls the matching
            // helper at the same point so the bytes after it stay aligned.
            BinarySerializationHelper.SerializeDateTime(this._MostRecentLaser, writer);
            writer.Write(this._InGoal);
            // The final presence byte and, when present, the webcam data end the State's part of
            // the stream.
            if ((_WebcamData == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._WebcamData)).Serialize(writer);
            }
        }
        
        /// <summary>
        /// Deserialization method-Implements custom deserialization for managed proxy
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // Every read must mirror Serialize exactly, since the stream has no field names or
            // tags. Skipping or reordering one read would shift every later value onto the wrong
            // bytes.
            if ((reader.ReadByte() != 0))
            {
                _RemoteCommand = reader.ReadString();
            }
            // A flag byte is read for each bool; BinaryReader.ReadBoolean returns true for any
            // nonzero byte.
            this._DriveInProcess = reader.ReadBoolean();
            if ((reader.ReadByte() != 0))
            {
                // A new nested instance reads its own section of the stream, so the outer reader
                // stays aligned only if the nested Deserialize consumes exactly what the nested
                // Serialize wrote.
                _LaserState = ((Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State)(((IDssSerializable)(new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State())).Deserialize(reader)));
            }
            this._BumperState = reader.ReadBoolean();
            this._ID = reader.ReadInt32();
            if ((reader.ReadByte() != 0))
            {
                _CoreState = ((Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.ArcosCoreState)(((IDssSerializable)(new Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.ArcosCoreState())).Deserialize(reader)));
            }
            // The raw Int32 is cast straight to the enum type without checking that the number
            // names a defined member.
            this._StallBumpers = ((Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.StallAndBumpers)(reader.ReadInt32()));
            if ((reader.ReadByte() != 0))
            {
                _DriveState = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(((IDssSerializable)(new Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState())).Deserialize(reader)));
            }
            this._BehaviorCount = reader.ReadInt32();
            this._TaskCount = reader.ReadInt32();
            this._Battery = reader.ReadInt32();
            // Enum.ToObject does not reject numbers that have no named member; an unknown Int32
            // such as 99 becomes an enum value of 99 instead of raising an error.
            _BehaviorState = ((BehaviorState)(System.Enum.ToObject(typeof(BehaviorState), reader.ReadInt32())));
            _ActiveBehavior = ((ActiveBehavior)(System.Enum.ToObject(typeof(ActiveBehavior), reader.ReadInt32())));
            _Role = ((Role)(System.Enum.ToObject(typeof(Role), reader.ReadInt32())));
            _GlobalStatus = ((GlobalStatus)(System.Enum.ToObject(typeof(GlobalStatus), reader.ReadInt32())));
            _TaskStatus = ((TaskStatus)(System.Enum.ToObject(typeof(TaskStatus), reader.ReadInt32())));
            _Task = ((Task)(System.Enum.ToObject(typeof(Task), reader.ReadInt32())));
            this._NewHeading = reader.ReadDouble();
            this._Heading = reader.ReadDouble();
            this._Xpos = reader.ReadDouble();
            this._Ypos = reader.ReadDouble();
            this._Velocity = reader.ReadDouble();
            this._RVelocity = reader.ReadInt32();
            this._LVelocity = reader.ReadInt32();
            this._IsMoving = reader.ReadBoolean();
            this._DriveIsEnabled = reader.ReadBoolean();
            // Reads what SerializeDateTime wrote at the matching position between _DriveIsEnabled
            // and _InGoal.
            _MostRecentLaser = BinarySerializationHelper.DeserializeDateTime(reader);
            this._InGoal = reader.ReadBoolean();
            // When this byte is zero the webcam field is not assigned, so it keeps its prior
            // value; on a freshly constructed State that is null.
            if ((reader.ReadByte() != 0))
            {
                _WebcamData = ((Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse)(((IDssSerializable)(new Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse())).Deserialize(reader)));
            }
            // The existing instance is filled in place and returned, so callers can chain a new
            // object with Deserialize and cast the result.
            return this;
        }
    }
    
    /// <summary>
    /// WatchDogUpdate
    /// </summary>
    [DataContract(Namespace="http://contracts.example/2010/07/pioneercontrol.html")]
    [XmlRoot(Namespace="http://contracts.example/2010/07/pioneercontrol.html", ElementName="WatchDogUpdateRequest")]
    public class WatchDogUpdateRequest : IDssSerializable, ICloneable
    {
        
        /// <summary>
        /// The only field of the watchdog request; the whole message is this one DateTime.
        /// </summary>
        private DateTime _TimeStamp;
        
        public WatchDogUpdateRequest()
        {
        }
        
        [DataMember(Order=-1)]
        [Description("Indicates the time of the reading (in ms).")]
        public DateTime TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                this._TimeStamp = value;
            }
        }
        
        /// <summary>
        /// Copy to method-copies current structure to target
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // Same cast rules as State.CopyTo: a target of another type throws
            // InvalidCastException. DateTime is a value, so the copy is complete after one
            // assignment.
            WatchDogUpdateRequest typedTarget = ((WatchDogUpdateRequest)(target));
            typedTarget._TimeStamp = _TimeStamp;
        }
        
        /// <summary>
        /// Clone method-Clones current instance
        /// </summary>
        public virtual object Clone()
        {
            WatchDogUpdateRequest cloneInstance = new WatchDogUpdateRequest();
            this.CopyTo(cloneInstance);
            return cloneInstance;
        }
        
        /// <summary>
        /// Serialize method-Implements custom serialization for managed proxy
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // The stream for this message is just the helper's encoding of the timestamp, with no
            // presence byte because DateTime cannot be null.
            BinarySerializationHelper.SerializeDateTime(this._TimeStamp, writer);
        }
        
        /// <summary>
        /// Deserialization method-Implements custom deserialization for managed proxy
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // Mirrors Serialize by reading only the timestamp, then returns this same instance.
            _TimeStamp = BinarySerializationHelper.DeserializeDateTime(reader);
            return this;
        }
    }
    
    /// <summary>
    /// UpdateSuccessMsg
    /// </summary>
    [DataContract(Namespace="http://contracts.example/2010/07/pioneercontrol.html")]
    [XmlRoot(Namespace="http://contracts.example/2010/07/pioneercontrol.html", ElementName="UpdateSuccessMsgRequest")]
    public class UpdateSuccessMsgRequest : IDssSerializable, ICloneable
    {
        
        /// <summary>
        /// Optional string; a null value is kept distinct from an empty one by the presence byte
        /// Serialize writes.
        /// </summary>
        private string _Member;
        
        public UpdateSuccessMsgRequest()
        {
        }
        
        [DataMember(Order=-1)]
        public string Member
        {
            get
            {
                return this._Member;
            }
            set
            {
                this._Member = value;
            }
        }
        
        /// <summary>
        /// Copy to method-copies current structure to target
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            UpdateSuccessMsgRequest typedTarget = ((UpdateSuccessMsgRequest)(target));
            typedTarget._Member = _Member;
        }
        
        /// <summary>
        /// Clone method-Clones current instance
        /// </summary>
        public virtual object Clone()
        {
            UpdateSuccessMsgRequest cloneInstance = new UpdateSuccessMsgRequest();
            this.CopyTo(cloneInstance);
            return cloneInstance;
        }
        
        /// <summary>
        /// Serialize method-Implements custom serialization for managed proxy
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Writes 0 alone for null, or 1 followed by the length-prefixed string, using the same
            // pattern as State's _RemoteCommand.
            if ((this._Member == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._Member);
            }
        }
        
        /// <summary>
        /// Deserialization method-Implements custom deserialization for managed proxy
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            // A zero flag leaves _Member untouched, so on a new request it remains null.
            if ((reader.ReadByte() != 0))
            {
                _Member = reader.ReadString();
            }
            return this;
        }
    }

    /// <summary>
    /// _Replace Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    public class Replace : Microsoft.Dss.ServiceModel.Dssp.Replace<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
        
        public Replace()
        {
        }
        
        /// <summary>
        /// The body is a complete State, so a Replace hands over every field at once rather than
        /// selected ones.
        /// </summary>
        public Replace(State body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// The supplied port is where the handler posts either a DefaultReplaceResponseType on
        /// success or a Fault.
        /// </summary>
        public Replace(State body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// _Update Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    public class Update : Microsoft.Dss.ServiceModel.Dssp.Update<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
        
        public Update()
        {
        }
        
        /// <summary>
        /// Takes the same State body and the same reply types as Replace; only the DSSP verb
        /// differs between the two.
        /// </summary>
        public Update(State body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// Replies arrive on the supplied port as DefaultReplaceResponseType or Fault, not
        /// DefaultUpdateResponseType as with the sensor updates below.
        /// </summary>
        public Update(State body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// _ CoreUpdate Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    [Description("Provides an update to the core\'s state.")]
    public class CoreUpdate : Microsoft.Dss.ServiceModel.Dssp.Update<Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.ArcosCoreState, PortSet<DefaultUpdateResponseType, Fault>>
    {
        
        public CoreUpdate()
        {
        }
        
        /// <summary>
        /// The body has the same type as State.CoreState, so a handler can store it directly in
        /// that member.
        /// </summary>
        public CoreUpdate(Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.ArcosCoreState body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// Success is reported as DefaultUpdateResponseType, failure as a Fault on the same port.
        /// </summary>
        public CoreUpdate(Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.ArcosCoreState body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }

    /// <summary>
    /// _ UpdateSuccessMsg Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    public class UpdateSuccessMsg : Microsoft.Dss.ServiceModel.Dssp.Update<UpdateSuccessMsgRequest, PortSet<DefaultReplaceResponseType, Fault>>
    {
        
        public UpdateSuccessMsg()
        {
        }
        
        /// <summary>
        /// The body is an UpdateSuccessMsgRequest holding one optional string.
        /// </summary>
        public UpdateSuccessMsg(UpdateSuccessMsgRequest body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// Although it is an Update, its port carries DefaultReplaceResponseType on success,
        /// matching Replace and Update rather than the sensor updates.
        /// </summary>
        public UpdateSuccessMsg(UpdateSuccessMsgRequest body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }

    /// <summary>
    /// _ Get Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    public class Get : Microsoft.Dss.ServiceModel.Dssp.Get<GetRequestType, PortSet<State, Fault>>
    {
        
        public Get()
        {
        }
        
        /// <summary>
        /// The request body is the standard GetRequestType; the answer is a whole State.
        /// </summary>
        public Get(GetRequestType body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// The port receives either a State or a Fault, so a caller must be ready to handle both
        /// outcomes.
        /// </summary>
        public Get(GetRequestType body, PortSet<State, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// _ Subscribe Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    public class Subscribe : Microsoft.Dss.ServiceModel.Dssp.Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        
        public Subscribe()
        {
        }
        
        /// <summary>
        /// Uses the standard subscription request and response types with no service-specific body.
        /// </summary>
        public Subscribe(SubscribeRequestType body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// A SubscribeResponseType arrives on the port when the subscription succeeds, otherwise a
        /// Fault.
        /// </summary>
        public Subscribe(SubscribeRequestType body, PortSet<SubscribeResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// _ BumperUpdate Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    [Description("Provides the state of one bumper.")]
    public class BumperUpdate : Microsoft.Dss.ServiceModel.Dssp.Update<Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensor, PortSet<DefaultUpdateResponseType, Fault>>
    {
        
        public BumperUpdate()
        {
        }
        
        /// <summary>
        /// Carries a single ContactSensor, in contrast to BumpersUpdate, which carries the whole
        /// array state.
        /// </summary>
        public BumperUpdate(Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensor body) : 
                base(body)
        {
        }
        
        public BumperUpdate(Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensor body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// _ BumpersUpdate Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    [Description("Provides the state of all the bumpers.")]
    public class BumpersUpdate : Microsoft.Dss.ServiceModel.Dssp.Update<Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensorArrayState, PortSet<DefaultUpdateResponseType, Fault>>
    {
        
        public BumpersUpdate()
        {
        }
        
        /// <summary>
        /// The body is a ContactSensorArrayState holding all the sensors in one message.
        /// </summary>
        public BumpersUpdate(Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensorArrayState body) : 
                base(body)
        {
        }
        
        public BumpersUpdate(Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensorArrayState body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// _ DriveUpdate Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    [Description("Provides an update to the drive\'s state.")]
    public class DriveUpdate : Microsoft.Dss.ServiceModel.Dssp.Update<Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState, PortSet<DefaultUpdateResponseType, Fault>>
    {
        
        public DriveUpdate()
        {
        }
        
        /// <summary>
        /// The body has the same type as State.DriveState, letting a handler assign it to that
        /// member.
        /// </summary>
        public DriveUpdate(Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState body) : 
                base(body)
        {
        }
        
        public DriveUpdate(Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// _ LaserRangeFinderUpdate Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    [Description("Provides the most recent laser scan.")]
    public class LaserRangeFinderUpdate : Microsoft.Dss.ServiceModel.Dssp.Update<Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State, PortSet<DefaultUpdateResponseType, Fault>>
    {
        
        public LaserRangeFinderUpdate()
        {
        }
        
        /// <summary>
        /// The body has the same type as State.LaserState, one laser scan state per message.
        /// </summary>
        public LaserRangeFinderUpdate(Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State body) : 
                base(body)
        {
        }
        
        public LaserRangeFinderUpdate(Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// _ LaserRangeFinderResetUpdate Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    [Description("Tells of a laser reset.")]
    public class LaserRangeFinderResetUpdate : Microsoft.Dss.ServiceModel.Dssp.Update<Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.ResetType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        
        public LaserRangeFinderResetUpdate()
        {
        }
        
        /// <summary>
        /// The body is the laser's ResetType rather than a scan, so this message reports a reset
        /// but carries no range data.
        /// </summary>
        public LaserRangeFinderResetUpdate(Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.ResetType body) : 
                base(body)
        {
        }
        
        public LaserRangeFinderResetUpdate(Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.ResetType body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
    
    /// <summary>
    /// _ WatchDogUpdate Class
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
    public class WatchDogUpdate : Microsoft.Dss.ServiceModel.Dssp.Update<WatchDogUpdateRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        
        public WatchDogUpdate()
        {
        }
        
        /// <summary>
        /// The body is a WatchDogUpdateRequest whose only content is its timestamp.
        /// </summary>
        public WatchDogUpdate(WatchDogUpdateRequest body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// Replies come back on the supplied port as DefaultUpdateResponseType or Fault.
        /// </summary>
        public WatchDogUpdate(WatchDogUpdateRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
}
