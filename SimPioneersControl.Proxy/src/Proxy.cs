/*
 * Defines the serializable state records for a robot controller: a Robot record that holds status
 * enums, counters and flags together with nested Waypoints, Sensors and Physics records, plus the
 * Points entries that Waypoints holds in a list. Each of the five classes keeps its data in
 * private fields behind plain properties and provides the same four operations: CopyTo, Clone (a
 * new instance filled by CopyTo), and a Serialize/Deserialize pair that writes and reads the
 * fields in one fixed binary order. Nested records are copied and encoded by calling their own
 * CopyTo and Serialize, so a call on Robot passes down into every non-null child. Reference fields
 * that may be null are preceded in the stream by a 0/1 presence byte, and each Deserialize must
 * consume exactly the bytes its Serialize produced, in the same order, or every later field is
 * read from the wrong position.
 */
namespace SimPioneersControl.Proxy
{
    using Microsoft.Dss.Core.Transforms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.DsspHttp;
    using System.IO;
    using Microsoft.Dss.ServiceModel.Dssp;
    using W3C.Soap;

    #region http://schemas.example/2010/07/simpioneerscontrol.html


    /// <summary>
    /// Aggregate state for one robot. Enum, int, string and bool fields are stored inline, while
    /// DriveState, Waypoints, Sensors, Pose and Flags are nested records that may be null and are
    /// copied and encoded through their own methods. All five classes here carry the same
    /// DataContract and XmlRoot namespace, which ties them to one contract schema.
    /// </summary>
    [DataContract(Namespace="http://schemas.example/2010/07/simpioneerscontrol.html")]
    [System.Xml.Serialization.XmlRoot(ElementName="Robot", Namespace="http://schemas.example/2010/07/simpioneerscontrol.html")]
    public class Robot : IDssSerializable, ICloneable
    {
        
        /// <summary>
        /// _Task
        /// </summary>
        private Task _Task;
        
        /// <summary>
        /// Task
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"Contains enum value for the current active task")]
        public Task Task
        {
            get
            {
                return _Task;
            }
            set
            {
                // Setters store the value as given with no validation; an enum property accepts
                // any value of its enum type, named or not.
                _Task = value;
            }
        }
        
        /// <summary>
        /// _TaskStatus
        /// </summary>
        private TaskStatus _TaskStatus;
        
        /// <summary>
        /// Task Status
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"Contains enum value for the current active task's status")]
        public TaskStatus TaskStatus
        {
            get
            {
                return _TaskStatus;
            }
            set
            {
                _TaskStatus = value;
            }
        }
        
        /// <summary>
        /// _GlobalStatus
        /// </summary>
        private GlobalStatus _GlobalStatus;
        
        /// <summary>
        /// GlobalStatus
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"Contains enum value for the current global/overall robot status")]
        public GlobalStatus GlobalStatus
        {
            get
            {
                return _GlobalStatus;
            }
            set
            {
                _GlobalStatus = value;
            }
        }
        
        /// <summary>
        /// _Role
        /// </summary>
        private Role _Role;
        
        /// <summary>
        /// Role
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"Contains enum value for the current active role")]
        public Role Role
        {
            get
            {
                return _Role;
            }
            set
            {
                _Role = value;
            }
        }
        
        /// <summary>
        /// _HighLvl_Command
        /// </summary>
        private string _HighLvl_Command;
        
        /// <summary>
        /// HighLvl_Command
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"For System element communications in a JAUS-like architecture")]
        public string HighLvl_Command
        {
            get
            {
                return _HighLvl_Command;
            }
            set
            {
                // Null is a legal value here: Serialize encodes it as a single 0 presence byte
                // with no string after it.
                _HighLvl_Command = value;
            }
        }
        
        /// <summary>
        /// _ID
        /// </summary>
        private int _ID;
        
        /// <summary>
        /// ID
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"For identyfying the robot")]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        
        /// <summary>
        /// _Behavior
        /// </summary>
        private ActiveBehavior _Behavior;
        
        /// <summary>
        /// Behavior
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"Contains enum value for the current active robot behavior")]
        public ActiveBehavior Behavior
        {
            get
            {
                return _Behavior;
            }
            set
            {
                _Behavior = value;
            }
        }
        
        /// <summary>
        /// _FSMstate
        /// </summary>
        private OperationsState _FSMstate;
        
        /// <summary>
        /// FSMstate
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"Contains enum value for the current active robot fsm state")]
        public OperationsState FSMstate
        {
            get
            {
                return _FSMstate;
            }
            set
            {
                _FSMstate = value;
            }
        }
        
        /// <summary>
        /// _Behavior_Count
        /// </summary>
        private int _Behavior_Count;
        
        /// <summary>
        /// Behavior_Count
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"For measuring the constant steps using the same active behavior")]
        public int Behavior_Count
        {
            get
            {
                return _Behavior_Count;
            }
            set
            {
                // The counters are plain ints with no bounds, and nothing in these classes
                // increments or resets them.
                _Behavior_Count = value;
            }
        }
        
        /// <summary>
        /// _Task_Count
        /// </summary>
        private int _Task_Count;
        
        /// <summary>
        /// Task_Count
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"For measuring the constant steps using the same active task")]
        public int Task_Count
        {
            get
            {
                return _Task_Count;
            }
            set
            {
                _Task_Count = value;
            }
        }
        
        /// <summary>
        /// _DriveState
        /// </summary>
        private Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState _DriveState;
        
        /// <summary>
        /// Drive state
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"For determining the drive status: basically is moving, enabled or stopped")]
        public Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState DriveState
        {
            get
            {
                // Returns the held reference itself, so changes made through it alter this record;
                // Clone gives an independent top-level copy.
                return _DriveState;
            }
            set
            {
                _DriveState = value;
            }
        }
        
        /// <summary>
        /// _DriveInProcess
        /// </summary>
        private bool _DriveInProcess;
        
        /// <summary>
        /// DriveInProcess
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"For determining if the drive is pending a turning or translating operation")]
        public bool DriveInProcess
        {
            get
            {
                return _DriveInProcess;
            }
            set
            {
                _DriveInProcess = value;
            }
        }
        
        /// <summary>
        /// _InGoal
        /// </summary>
        private bool _InGoal;
        
        /// <summary>
        /// InGoal
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"For determining if going towards a location has been achieved")]
        public bool InGoal
        {
            get
            {
                return _InGoal;
            }
            set
            {
                _InGoal = value;
            }
        }
        
        /// <summary>
        /// _IsDocked
        /// </summary>
        private bool _IsDocked;
        
        /// <summary>
        /// IsDocked
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"For determining if the robot is in formation required position")]
        public bool IsDocked
        {
            get
            {
                return _IsDocked;
            }
            set
            {
                _IsDocked = value;
            }
        }
        
        /// <summary>
        /// _Waypoints
        /// </summary>
        private Waypoints _Waypoints;
        
        /// <summary>
        /// Waypoints
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"For determining the traversed path and having a count of the times passed over it")]
        public Waypoints Waypoints
        {
            get
            {
                return _Waypoints;
            }
            set
            {
                _Waypoints = value;
            }
        }
        
        /// <summary>
        /// _Sensors
        /// </summary>
        private Sensors _Sensors;
        
        /// <summary>
        /// Sensors
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"For allocating the webcam last frame")]
        public Sensors Sensors
        {
            get
            {
                return _Sensors;
            }
            set
            {
                _Sensors = value;
            }
        }
        
        /// <summary>
        /// _Pose
        /// </summary>
        private Physics _Pose;
        
        /// <summary>
        /// Pose
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"This includes orientation, position and velocity")]
        public Physics Pose
        {
            get
            {
                return _Pose;
            }
            set
            {
                _Pose = value;
            }
        }
        
        /// <summary>
        /// _Flags
        /// </summary>
        private Flags _Flags;
        
        /// <summary>
        /// Flags
        /// </summary>
        [DataMember(Order=-1)]
        [Description(@"This contains all the flags for triggering behaviors")]
        public Flags Flags
        {
            get
            {
                return _Flags;
            }
            // The caller's reference is stored as is; CopyTo later copies it into a new Flags only
            // when it is non-null.
            set
            {
                _Flags = value;
            }
        }
        
        /// <summary>
        /// Robot ()
        /// </summary>
        public Robot()
        {
        }
        
        /// <summary>
        /// Robot (CopyTo)
        /// </summary>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // The cast throws InvalidCastException if target is not a Robot; a null target passes
            // the cast and then throws NullReferenceException on the first field assignment.
            SimPioneersControl.Proxy.Robot targetTyped = ((SimPioneersControl.Proxy.Robot)(target));
            // Enum, int, bool and string fields are copied by assignment. The string instance is
            // shared, which is enough because a string cannot be changed in place.
            targetTyped._Task = this._Task;
            targetTyped._TaskStatus = this._TaskStatus;
            targetTyped._GlobalStatus = this._GlobalStatus;
            targetTyped._Role = this._Role;
            targetTyped._HighLvl_Command = this._HighLvl_Command;
            targetTyped._ID = this._ID;
            targetTyped._Behavior = this._Behavior;
            targetTyped._FSMstate = this._FSMstate;
            targetTyped._Behavior_Count = this._Behavior_Count;
            targetTyped._Task_Count = this._Task_Count;
            // Each nested record is copied into a newly constructed instance through its own
            // CopyTo, so the target gets a fresh top-level object rather than this object's
            // reference. When the source field is null the branch is skipped and the target's
            // existing value is left as it was, not cleared, so a reused target keeps its old
            // nested record.
            if ((this._DriveState != null))
            {
                Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState tmpDriveState = new Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState();
                ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(this._DriveState)).CopyTo(tmpDriveState);
                targetTyped._DriveState = tmpDriveState;
            }
            targetTyped._DriveInProcess = this._DriveInProcess;
            targetTyped._InGoal = this._InGoal;
            targetTyped._IsDocked = this._IsDocked;
            if ((this._Waypoints != null))
            {
                // Waypoints.CopyTo copies the point list element by element but assigns LastPoint
                // by reference, so the copied Waypoints shares that tuple with this one.
                SimPioneersControl.Proxy.Waypoints tmpWaypoints = new SimPioneersControl.Proxy.Waypoints();
                ((SimPioneersControl.Proxy.Waypoints)(this._Waypoints)).CopyTo(tmpWaypoints);
                targetTyped._Waypoints = tmpWaypoints;
            }
            if ((this._Sensors != null))
            {
                // Sensors.CopyTo gives the copy its own Bitmap through Bitmap.Clone and new frame
                // and laser records through their CopyTo.
                SimPioneersControl.Proxy.Sensors tmpSensors = new SimPioneersControl.Proxy.Sensors();
                ((SimPioneersControl.Proxy.Sensors)(this._Sensors)).CopyTo(tmpSensors);
                targetTyped._Sensors = tmpSensors;
            }
            if ((this._Pose != null))
            {
                // Physics.CopyTo assigns every one of its fields directly, including the vectors
                // and the quaternion.
                SimPioneersControl.Proxy.Physics tmpPose = new SimPioneersControl.Proxy.Physics();
                ((SimPioneersControl.Proxy.Physics)(this._Pose)).CopyTo(tmpPose);
                targetTyped._Pose = tmpPose;
            }
            if ((this._Flags != null))
            {
                SimPioneersControl.Proxy.Flags tmpFlags = new SimPioneersControl.Proxy.Flags();
                ((SimPioneersControl.Proxy.Flags)(this._Flags)).CopyTo(tmpFlags);
                targetTyped._Flags = tmpFlags;
            }
        }
        
        /// <summary>
        /// Robot (Clone)
        /// </summary>
        public virtual object Clone()
        {
            // A freshly constructed Robot has every nested field null, so the branches CopyTo
            // skips leave them null, and the clone has nulls exactly where the source does.
            SimPioneersControl.Proxy.Robot retObject = new SimPioneersControl.Proxy.Robot();
            this.CopyTo(retObject);
            return retObject;
        }
        
        /// <summary>
        /// Robot (Serialize)
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Each enum is written as its Int32 value, 4 bytes each, so the record starts with 16
            // bytes holding Task, TaskStatus, GlobalStatus and Role in that order.
            writer.Write(((int)(this._Task)));
            writer.Write(((int)(this._TaskStatus)));
            writer.Write(((int)(this._GlobalStatus)));
            writer.Write(((int)(this._Role)));
            // A presence byte comes before the string: 0 means null and nothing follows, 1 means
            // BinaryWriter's length-prefixed UTF-8 form follows. For example "GO" becomes 01, then
            // the length 02, then the two character bytes.
            if ((this._HighLvl_Command == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._HighLvl_Command);
            }
            // ID and the two counters are written as raw Int32 values with no marker, so they are
            // always present in the stream.
            writer.Write(this._ID);
            writer.Write(((int)(this._Behavior)));
            writer.Write(((int)(this._FSMstate)));
            writer.Write(this._Behavior_Count);
            writer.Write(this._Task_Count);
            // Nested records use the same 0/1 presence byte. When it is 1, the child's own
            // Serialize writes its bytes immediately after, and Deserialize relies on that child
            // reading back exactly what it wrote.
            if ((this._DriveState == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._DriveState.Serialize(writer);
            }
            // BinaryWriter writes each bool as a single byte.
            writer.Write(this._DriveInProcess);
            writer.Write(this._InGoal);
            writer.Write(this._IsDocked);
            if ((this._Waypoints == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._Waypoints.Serialize(writer);
            }
            if ((this._Sensors == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._Sensors.Serialize(writer);
            }
            if ((this._Pose == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._Pose.Serialize(writer);
            }
            // Flags is the last item in the Robot encoding; anything added after it must also be
            // read last in Deserialize.
            if ((this._Flags == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._Flags.Serialize(writer);
            }
        }
        
        /// <summary>
        /// Robot (Deserialize)
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Fields are read in exactly the order Serialize wrote them; any reordering, insertion
            // or removal in one method must be mirrored in the other. Each Int32 is cast straight
            // to its enum with no range check, so an unknown number becomes an enum value with no
            // named member.
            this._Task = ((SimPioneersControl.Proxy.Task)(reader.ReadInt32()));
            this._TaskStatus = ((SimPioneersControl.Proxy.TaskStatus)(reader.ReadInt32()));
            this._GlobalStatus = ((SimPioneersControl.Proxy.GlobalStatus)(reader.ReadInt32()));
            this._Role = ((SimPioneersControl.Proxy.Role)(reader.ReadInt32()));
            // When the presence byte is 0 the field is not assigned at all, so deserializing into
            // an object that already holds a command leaves the old command in place instead of
            // setting it to null. The nested records below behave the same way.
            if ((reader.ReadByte() != 0))
            {
                this._HighLvl_Command = reader.ReadString();
            }
            this._ID = reader.ReadInt32();
            this._Behavior = ((SimPioneersControl.Proxy.ActiveBehavior)(reader.ReadInt32()));
            this._FSMstate = ((SimPioneersControl.Proxy.OperationsState)(reader.ReadInt32()));
            this._Behavior_Count = reader.ReadInt32();
            this._Task_Count = reader.ReadInt32();
            if ((reader.ReadByte() != 0))
            {
                Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState tmpPropValue = new Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState();
                // A new DriveState is filled by its own Deserialize from the current reader
                // position, and the field takes the object that call returns.
                this._DriveState = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(((Microsoft.Dss.Core.IDssSerializable)(tmpPropValue)).Deserialize(reader)));
            }
            this._DriveInProcess = reader.ReadBoolean();
            this._InGoal = reader.ReadBoolean();
            this._IsDocked = reader.ReadBoolean();
            if ((reader.ReadByte() != 0))
            {
                SimPioneersControl.Proxy.Waypoints tmpPropValue0 = new SimPioneersControl.Proxy.Waypoints();
                // Waypoints.Deserialize reads LastTime, the framed point list and the optional
                // LastPoint from here on.
                this._Waypoints = ((SimPioneersControl.Proxy.Waypoints)(((Microsoft.Dss.Core.IDssSerializable)(tmpPropValue0)).Deserialize(reader)));
            }
            if ((reader.ReadByte() != 0))
            {
                SimPioneersControl.Proxy.Sensors tmpPropValue1 = new SimPioneersControl.Proxy.Sensors();
                this._Sensors = ((SimPioneersControl.Proxy.Sensors)(((Microsoft.Dss.Core.IDssSerializable)(tmpPropValue1)).Deserialize(reader)));
            }
            if ((reader.ReadByte() != 0))
            {
                SimPioneersControl.Proxy.Physics tmpPropValue2 = new SimPioneersControl.Proxy.Physics();
                // Physics.Deserialize reads a fixed layout with no presence bytes inside it, so
                // only this outer byte decides whether a Pose follows.
                this._Pose = ((SimPioneersControl.Proxy.Physics)(((Microsoft.Dss.Core.IDssSerializable)(tmpPropValue2)).Deserialize(reader)));
            }
            if ((reader.ReadByte() != 0))
            {
                SimPioneersControl.Proxy.Flags tmpPropValue3 = new SimPioneersControl.Proxy.Flags();
                this._Flags = ((SimPioneersControl.Proxy.Flags)(((Microsoft.Dss.Core.IDssSerializable)(tmpPropValue3)).Deserialize(reader)));
            }
            // Returns this same instance, filled in place, rather than a new object.
            return this;
        }
    }

    /// <summary>
    /// Path record made of a timestamp, an ordered list of Points and a LastPoint pair. CopyTo
    /// copies the points element by element, while LastTime is copied as a value and LastPoint is
    /// shared by reference.
    /// </summary>
    [DataContract(Namespace="http://schemas.example/2010/07/simpioneerscontrol.html")]
    [System.Xml.Serialization.XmlRoot(ElementName="Waypoints", Namespace="http://schemas.example/2010/07/simpioneerscontrol.html")]
    public class Waypoints : IDssSerializable, System.ICloneable
    {
        
        /// <summary>
        /// _LastTime
        /// </summary>
        private System.DateTime _LastTime;
        
        /// <summary>
        /// LastTime
        /// </summary>
        [DataMember(Order=-1)]
        public System.DateTime LastTime
        {
            get
            {
                return _LastTime;
            }
            set
            {
                _LastTime = value;
            }
        }
        
        /// <summary>
        /// _Points
        /// </summary>
        private List<SimPioneersControl.Proxy.Points> _Points;
        
        /// <summary>
        /// Points
        /// </summary>
        [DataMember(Order=-1)]
        public System.Collections.Generic.List<SimPioneersControl.Proxy.Points> Points
        {
            get
            {
                // Returns the live list, so adding or removing through it changes this record
                // directly.
                return _Points;
            }
            set
            {
                _Points = value;
            }
        }
        
        /// <summary>
        /// _LastPoint
        /// </summary>
        private Microsoft.Ccr.Core.Tuple<bool,int> _LastPoint;
        
        /// <summary>
        /// LastPoint
        /// </summary>
        [DataMember(Order=-1)]
        public Microsoft.Ccr.Core.Tuple<bool, int> LastPoint
        {
            get
            {
                return _LastPoint;
            }
            set
            {
                _LastPoint = value;
            }
        }
        
        /// <summary>
        /// Waypoints ()
        /// </summary>
        public Waypoints()
        {
        }
        
        /// <summary>
        /// Waypoints (CopyTo)
        /// </summary>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            // Follows the same cast rules as the other CopyTo methods: a target of another type
            // throws InvalidCastException.
            SimPioneersControl.Proxy.Waypoints targetTyped = ((SimPioneersControl.Proxy.Waypoints)(target));
            targetTyped._LastTime = this._LastTime;
            // The target gets a new list of the same length. Each non-null element becomes a fresh
            // Points filled through CopyTo, and each null element stays null at the same index, so
            // indexes match the source. A null source list leaves the target's list untouched.
            if ((this._Points != null))
            {
                int arrayCountRes = this._Points.Count;
                List<SimPioneersControl.Proxy.Points> tmpPoints = new List<SimPioneersControl.Proxy.Points>(arrayCountRes);
                for (int i = 0; (i < arrayCountRes); i = (i + 1))
                {
                    SimPioneersControl.Proxy.Points tmpObject = null;
                    if ((this._Points[i] != null))
                    {
                        SimPioneersControl.Proxy.Points tmpPropValue = new SimPioneersControl.Proxy.Points();
                        ((SimPioneersControl.Proxy.Points)(this._Points[i])).CopyTo(tmpPropValue);
                        tmpObject = tmpPropValue;
                    }
                    else
                    {
                        tmpObject = null;
                    }
                    tmpPoints.Add(tmpObject);
                }
                targetTyped._Points = tmpPoints;
            }
            // LastPoint is assigned by reference, so after the copy the source and the target
            // share one Tuple instance.
            targetTyped._LastPoint = this._LastPoint;
        }
        
        /// <summary>
        /// Waypoints (Clone)
        /// </summary>
        public virtual object Clone()
        {
            // A new Waypoints starts with a null list and a null LastPoint, so nulls in the source
            // carry over to the clone.
            SimPioneersControl.Proxy.Waypoints retObject = new SimPioneersControl.Proxy.Waypoints();
            this.CopyTo(retObject);
            return retObject;
        }
        
        /// <summary>
        /// Waypoints (Serialize)
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // LastTime has no presence byte. The DSS helper writes the DateTime, and Deserialize
            // must read it back first with DeserializeDateTime.
            Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeDateTime(this._LastTime, writer);
            // The list is framed as a presence byte, an Int32 count, and then one presence byte
            // per element, followed by that element's 12 bytes when it is present. For example, a
            // list holding a point, a null and a point takes 1 + 4 + (1 + 12) + 1 + (1 + 12) = 32
            // bytes.
            if ((this._Points == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._Points.Count);
                for (int i = 0; (i < this._Points.Count); i = (i + 1))
                {
                    if ((this._Points[i] == null))
                    {
                        writer.Write(((byte)(0)));
                    }
                    else
                    {
                        writer.Write(((byte)(1)));
                        this._Points[i].Serialize(writer);
                    }
                }
            }
            if ((this._LastPoint == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                // After its presence byte, LastPoint is written through the DSS helper's XML path
                // rather than a Serialize method; Deserialize reads it back with DeserializeXml
                // using the same Tuple<bool,int> type.
                Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this._LastPoint);
            }
        }
        
        /// <summary>
        /// Waypoints (Deserialize)
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            this._LastTime = Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeDateTime(reader);
            if ((reader.ReadByte() != 0))
            {
                // The count read here is used as the new list's capacity and as the loop bound. A
                // negative count from a damaged stream makes the List constructor throw
                // ArgumentOutOfRangeException.
                int arrayPropLength = reader.ReadInt32();
                this._Points = new List<SimPioneersControl.Proxy.Points>(arrayPropLength);
                for (int i0 = 0; (i0 < arrayPropLength); i0 = (i0 + 1))
                {
                    // A null placeholder is appended first so that index i0 exists. It is then
                    // overwritten with the decoded Points, or set to null when that element's
                    // presence byte is 0.
                    this._Points.Add(default(SimPioneersControl.Proxy.Points));
                    if ((reader.ReadByte() != 0))
                    {
                        SimPioneersControl.Proxy.Points tmpPropValue = new SimPioneersControl.Proxy.Points();
                        this._Points[i0] = ((SimPioneersControl.Proxy.Points)(((Microsoft.Dss.Core.IDssSerializable)(tmpPropValue)).Deserialize(reader)));
                    }
                    else
                    {
                        this._Points[i0] = null;
                    }
                }
            }
            if ((reader.ReadByte() != 0))
            {
                // The helper returns object, which is cast back to Tuple<bool,int>; a 0 presence
                // byte leaves LastPoint unassigned.
                this._LastPoint = ((Microsoft.Ccr.Core.Tuple<bool,int>)(Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(Microsoft.Ccr.Core.Tuple<bool, int>))));
            }
            return this;
        }
    }

    /// <summary>
    /// Grid entry with integer X and Z coordinates and a Steps count. All three are plain ints, so
    /// copying is by value and the binary form is always exactly 12 bytes.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName="Points", Namespace="http://schemas.example/2010/07/simpioneerscontrol.html")]
    [DataContract(Namespace="http://schemas.example/2010/07/simpioneerscontrol.html")]
    public class Points : IDssSerializable, System.ICloneable
    {
        
        /// <summary>
        /// _X
        /// </summary>
        private int _X;
        
        /// <summary>
        /// X
        /// </summary>
        [DataMember(Order=-1)]
        public int X
        {
            get
            {
                return _X;
            }
            set
            {
                _X = value;
            }
        }
        
        /// <summary>
        /// _Z
        /// </summary>
        private int _Z;
        
        /// <summary>
        /// Z
        /// </summary>
        [DataMember(Order=-1)]
        public int Z
        {
            get
            {
                return _Z;
            }
            set
            {
                _Z = value;
            }
        }
        
        /// <summary>
        /// _Steps
        /// </summary>
        private int _Steps;
        
        /// <summary>
        /// Steps
        /// </summary>
        [DataMember(Order=-1)]
        public int Steps
        {
            get
            {
                return _Steps;
            }
            set
            {
                _Steps = value;
            }
        }
        
        /// <summary>
        /// Points ()
        /// </summary>
        public Points()
        {
        }
        
        /// <summary>
        /// Points (CopyTo)
        /// </summary>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            SimPioneersControl.Proxy.Points targetTyped = ((SimPioneersControl.Proxy.Points)(target));
            // All three fields are value copies, so the target shares nothing with this object
            // after the call.
            targetTyped._X = this._X;
            targetTyped._Z = this._Z;
            targetTyped._Steps = this._Steps;
        }
        
        /// <summary>
        /// Points (Clone)
        /// </summary>
        public virtual object Clone()
        {
            SimPioneersControl.Proxy.Points retObject = new SimPioneersControl.Proxy.Points();
            this.CopyTo(retObject);
            return retObject;
        }
        
        /// <summary>
        /// Points (Serialize)
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Written as three Int32 values in the order X, Z, Steps with no presence marker;
            // Deserialize must read them back in that same order.
            writer.Write(this._X);
            writer.Write(this._Z);
            writer.Write(this._Steps);
        }
        
        /// <summary>
        /// Points (Deserialize)
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            this._X = reader.ReadInt32();
            this._Z = reader.ReadInt32();
            this._Steps = reader.ReadInt32();
            // Returns this instance, filled in place.
            return this;
        }
    }

    /// <summary>
    /// Sensor snapshot made of a webcam frame response, a bitmap, a laser range finder state and a
    /// bumper flag. The three reference fields are optional and each gets a presence byte in the
    /// binary form; BumperPressed is always written last.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName="Sensors", Namespace="http://schemas.example/2010/07/simpioneerscontrol.html")]
    [DataContract(Namespace="http://schemas.example/2010/07/simpioneerscontrol.html")]
    public class Sensors : IDssSerializable, System.ICloneable
    {
        
        /// <summary>
        /// _WebcamData
        /// </summary>
        private Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse _WebcamData;
        
        /// <summary>
        /// WebcamData
        /// </summary>
        [DataMember(Order=-1)]
        public Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse WebcamData
        {
            get
            {
                return _WebcamData;
            }
            set
            {
                _WebcamData = value;
            }
        }
        
        /// <summary>
        /// _WebcamBitmap
        /// </summary>
        private System.Drawing.Bitmap _WebcamBitmap;
        
        /// <summary>
        /// WebcamBitmap
        /// </summary>
        [DataMember(Order=-1)]
        public System.Drawing.Bitmap WebcamBitmap
        {
            get
            {
                return _WebcamBitmap;
            }
            set
            {
                // The Bitmap is stored as given, so disposing or changing it elsewhere affects
                // this record; only CopyTo makes a separate image.
                _WebcamBitmap = value;
            }
        }
        
        /// <summary>
        /// _LRF
        /// </summary>
        private Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State _LRF;
        
        /// <summary>
        /// LRF
        /// </summary>
        [DataMember(Order=-1)]
        public Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State LRF
        {
            get
            {
                return _LRF;
            }
            set
            {
                _LRF = value;
            }
        }
        
        /// <summary>
        /// _BumperPressed
        /// </summary>
        private bool _BumperPressed;
        
        /// <summary>
        /// BumperPressed
        /// </summary>
        [DataMember(Order=-1)]
        public bool BumperPressed
        {
            get
            {
                return _BumperPressed;
            }
            set
            {
                _BumperPressed = value;
            }
        }
        
        /// <summary>
        /// Sensors ()
        /// </summary>
        public Sensors()
        {
        }
        
        /// <summary>
        /// Sensors (CopyTo)
        /// </summary>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            SimPioneersControl.Proxy.Sensors targetTyped = ((SimPioneersControl.Proxy.Sensors)(target));
            // WebcamData and LRF are copied into new instances through their own CopyTo. A null
            // source field leaves the target's field as it was.
            if ((this._WebcamData != null))
            {
                Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse tmpWebcamData = new Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse();
                ((Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse)(this._WebcamData)).CopyTo(tmpWebcamData);
                targetTyped._WebcamData = tmpWebcamData;
            }
            if ((this._WebcamBitmap != null))
            {
                // Bitmap.Clone duplicates the image, so the target holds its own Bitmap object
                // rather than a shared reference.
                targetTyped._WebcamBitmap = ((System.Drawing.Bitmap)(((System.Drawing.Bitmap)(this._WebcamBitmap)).Clone()));
            }
            if ((this._LRF != null))
            {
                Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State tmpLRF = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
                ((Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State)(this._LRF)).CopyTo(tmpLRF);
                targetTyped._LRF = tmpLRF;
            }
            targetTyped._BumperPressed = this._BumperPressed;
        }
        
        /// <summary>
        /// Sensors (Clone)
        /// </summary>
        public virtual object Clone()
        {
            SimPioneersControl.Proxy.Sensors retObject = new SimPioneersControl.Proxy.Sensors();
            this.CopyTo(retObject);
            return retObject;
        }
        
        /// <summary>
        /// Sensors (Serialize)
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            if ((this._WebcamData == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._WebcamData.Serialize(writer);
            }
            if ((this._WebcamBitmap == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                // After its presence byte, the bitmap is written through the DSS helper's XML
                // serialization; Deserialize reads it back with DeserializeXml using
                // typeof(Bitmap).
                Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this._WebcamBitmap);
            }
            if ((this._LRF == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._LRF.Serialize(writer);
            }
            // BumperPressed is the final single byte of the Sensors encoding.
            writer.Write(this._BumperPressed);
        }
        
        /// <summary>
        /// Sensors (Deserialize)
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Each presence byte is read even when it is 0, which keeps the reader aligned for the
            // next field; a 0 leaves that field unassigned.
            if ((reader.ReadByte() != 0))
            {
                Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse tmpPropValue = new Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse();
                this._WebcamData = ((Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse)(((Microsoft.Dss.Core.IDssSerializable)(tmpPropValue)).Deserialize(reader)));
            }
            if ((reader.ReadByte() != 0))
            {
                this._WebcamBitmap = ((System.Drawing.Bitmap)(Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(System.Drawing.Bitmap))));
            }
            if ((reader.ReadByte() != 0))
            {
                Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State tmpPropValue0 = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
                // The laser state is decoded into a new instance by its own Deserialize, and the
                // field takes the returned object.
                this._LRF = ((Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State)(((Microsoft.Dss.Core.IDssSerializable)(tmpPropValue0)).Deserialize(reader)));
            }
            this._BumperPressed = reader.ReadBoolean();
            // Returns this instance, filled in place.
            return this;
        }
    }

    /// <summary>
    /// Pose record holding speed, heading, planar X and Z positions and mass as doubles, plus
    /// position and velocity Vector3s, an orientation Quaternion and a Vector2. No field has a
    /// presence byte, so the encoding has a fixed layout that always contains every field.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName="Physics", Namespace="http://schemas.example/2010/07/simpioneerscontrol.html")]
    [DataContract(Namespace="http://schemas.example/2010/07/simpioneerscontrol.html")]
    public class Physics : IDssSerializable, System.ICloneable
    {
        
        /// <summary>
        /// _Speed
        /// </summary>
        private double _Speed;
        
        /// <summary>
        /// Speed
        /// </summary>
        [DataMember(Order=-1)]
        public double Speed
        {
            get
            {
                return _Speed;
            }
            set
            {
                _Speed = value;
            }
        }
        
        /// <summary>
        /// _Heading
        /// </summary>
        private double _Heading;
        
        /// <summary>
        /// Heading
        /// </summary>
        [DataMember(Order=-1)]
        public double Heading
        {
            get
            {
                return _Heading;
            }
            set
            {
                _Heading = value;
            }
        }
        
        /// <summary>
        /// _X_pose
        /// </summary>
        private double _X_pose;
        
        /// <summary>
        /// Position
        /// </summary>
        [DataMember(Order=-1)]
        public double X_pose
        {
            get
            {
                return _X_pose;
            }
            set
            {
                _X_pose = value;
            }
        }
        
        /// <summary>
        /// _Z_pose
        /// </summary>
        private double _Z_pose;
        
        /// <summary>
        /// Position
        /// </summary>
        [DataMember(Order=-1)]
        public double Z_pose
        {
            get
            {
                return _Z_pose;
            }
            set
            {
                _Z_pose = value;
            }
        }
        
        /// <summary>
        /// _PositionVector
        /// </summary>
        private Microsoft.Robotics.PhysicalModel.Proxy.Vector3 _PositionVector;
        
        /// <summary>
        /// Position Vector
        /// </summary>
        [DataMember(Order=-1)]
        public Microsoft.Robotics.PhysicalModel.Proxy.Vector3 PositionVector
        {
            get
            {
                return _PositionVector;
            }
            set
            {
                _PositionVector = value;
            }
        }
        
        /// <summary>
        /// _VelocityVector
        /// </summary>
        private Microsoft.Robotics.PhysicalModel.Proxy.Vector3 _VelocityVector;
        
        /// <summary>
        /// Velocity Vector
        /// </summary>
        [DataMember(Order=-1)]
        public Microsoft.Robotics.PhysicalModel.Proxy.Vector3 VelocityVector
        {
            get
            {
                return _VelocityVector;
            }
            set
            {
                _VelocityVector = value;
            }
        }
        
        /// <summary>
        /// _OrientationVector
        /// </summary>
        private Microsoft.Robotics.PhysicalModel.Proxy.Quaternion _OrientationVector;
        
        /// <summary>
        /// Orientation Vector
        /// </summary>
        [DataMember(Order=-1)]
        public Microsoft.Robotics.PhysicalModel.Proxy.Quaternion OrientationVector
        {
            get
            {
                return _OrientationVector;
            }
            set
            {
                _OrientationVector = value;
            }
        }
        
        /// <summary>
        /// _Mass
        /// </summary>
        private double _Mass;
        
        /// <summary>
        /// Mass
        /// </summary>
        [DataMember(Order=-1)]
        public double Mass
        {
            get
            {
                return _Mass;
            }
            set
            {
                _Mass = value;
            }
        }
        
        /// <summary>
        /// _ID2Pose
        /// </summary>
        private Microsoft.Robotics.PhysicalModel.Proxy.Vector2 _ID2Pose;
        
        /// <summary>
        /// ID2 Pose
        /// </summary>
        [DataMember(Order=-1)]
        public Microsoft.Robotics.PhysicalModel.Proxy.Vector2 ID2Pose
        {
            get
            {
                return _ID2Pose;
            }
            set
            {
                _ID2Pose = value;
            }
        }
        
        /// <summary>
        /// Physics ()
        /// </summary>
        public Physics()
        {
        }
        
        /// <summary>
        /// Physics (CopyTo)
        /// </summary>
        public virtual void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            SimPioneersControl.Proxy.Physics targetTyped = ((SimPioneersControl.Proxy.Physics)(target));
            // Every field, including the vectors and the quaternion, is copied by plain assignment
            // with no nested CopyTo call.
            targetTyped._Speed = this._Speed;
            targetTyped._Heading = this._Heading;
            targetTyped._X_pose = this._X_pose;
            targetTyped._Z_pose = this._Z_pose;
            targetTyped._PositionVector = this._PositionVector;
            targetTyped._VelocityVector = this._VelocityVector;
            targetTyped._OrientationVector = this._OrientationVector;
            targetTyped._Mass = this._Mass;
            targetTyped._ID2Pose = this._ID2Pose;
        }
        
        /// <summary>
        /// Physics (Clone)
        /// </summary>
        public virtual object Clone()
        {
            SimPioneersControl.Proxy.Physics retObject = new SimPioneersControl.Proxy.Physics();
            this.CopyTo(retObject);
            return retObject;
        }
        
        /// <summary>
        /// Physics (Serialize)
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Each double takes 8 bytes, so Speed, Heading, X_pose and Z_pose fill the first 32
            // bytes of the Physics encoding.
            writer.Write(this._Speed);
            writer.Write(this._Heading);
            writer.Write(this._X_pose);
            writer.Write(this._Z_pose);
            ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(this._PositionVector)).Serialize(writer);
            ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(this._VelocityVector)).Serialize(writer);
            ((Microsoft.Robotics.PhysicalModel.Proxy.Quaternion)(this._OrientationVector)).Serialize(writer);
            // Mass is written between the orientation and ID2Pose rather than next to the other
            // doubles. Deserialize reads it at the same point, so the two methods must change
            // together.
            writer.Write(this._Mass);
            ((Microsoft.Robotics.PhysicalModel.Proxy.Vector2)(this._ID2Pose)).Serialize(writer);
        }
        
        /// <summary>
        /// Physics (Deserialize)
        /// </summary>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            this._Speed = reader.ReadDouble();
            this._Heading = reader.ReadDouble();
            this._X_pose = reader.ReadDouble();
            this._Z_pose = reader.ReadDouble();
            // Each vector is decoded into a newly constructed instance through the
            // IDssSerializable interface, and the field takes the object Deserialize returns. No
            // presence byte is read, which matches Serialize writing all four values
            // unconditionally.
            Microsoft.Robotics.PhysicalModel.Proxy.Vector3 tmpSpecificPropValue = new Microsoft.Robotics.PhysicalModel.Proxy.Vector3();
            this._PositionVector = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(((Microsoft.Dss.Core.IDssSerializable)(tmpSpecificPropValue)).Deserialize(reader)));
            Microsoft.Robotics.PhysicalModel.Proxy.Vector3 tmpSpecificPropValue0 = new Microsoft.Robotics.PhysicalModel.Proxy.Vector3();
            this._VelocityVector = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(((Microsoft.Dss.Core.IDssSerializable)(tmpSpecificPropValue0)).Deserialize(reader)));
            Microsoft.Robotics.PhysicalModel.Proxy.Quaternion tmpSpecificPropValue1 = new Microsoft.Robotics.PhysicalModel.Proxy.Quaternion();
            this._OrientationVector = ((Microsoft.Robotics.PhysicalModel.Proxy.Quaternion)(((Microsoft.Dss.Core.IDssSerializable)(tmpSpecificPropValue1)).Deserialize(reader)));
            this._Mass = reader.ReadDouble();
            Microsoft.Robotics.PhysicalModel.Proxy.Vector2 tmpSpecificPropValue2 = new Microsoft.Robotics.PhysicalModel.Proxy.Vector2();
            this._ID2Pose = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector2)(((Microsoft.Dss.Core.IDssSerializable)(tmpSpecificPropValue2)).Deserialize(reader)));
            // Returns this instance, filled in place.
            return this;
        }
    }

    #endregion
}
