/*
 * Declares the JaguarControl service contract: its identifier, its operations port and request
 * classes, its state tree and the enums that state uses. Get answers with a whole
 * JaguarControlState; Replace and Update each carry a whole JaguarControlState and answer with
 * DefaultReplaceResponseType; WatchDogUpdate carries only a timestamp and answers with
 * DefaultUpdateResponseType; each response port can also receive a Fault. JaguarControlState holds
 * one Robot, which groups Coordination, Sensors, Physics (with its Waypoints and Points), Map and
 * VFH. Every property is a plain get/set over a private field with no checks, so references start
 * null, numbers zero, bools false and enums at their first member. A separate Port carries window
 * messages, whose only command is Close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Robotics.PhysicalModel;
using W3C.Soap;

using dssphttp = Microsoft.Dss.Core.DsspHttp;

namespace JaguarControl
{
    /// <summary>
    /// JaguarControl Contract class
    /// </summary>
    public sealed class Contract
    {
        /// <summary>
        /// The Dss service contract
        /// </summary>
        [DataMember]
        public const string Identifier = "http://robotics.example/2011/08/jaguarcontrol.html";
    }

    /// <summary>
    /// JaguarControl Main Operations Port
    /// </summary>
    [ServicePort]
    public class JaguarControlOperations : PortSet<
        DsspDefaultLookup,
        DsspDefaultDrop,
        Get,
        Replace,
        Update,
        WatchDogUpdate,
        dssphttp.HttpGet,
        Subscribe>
    { }

    /// <summary>
    /// Default Get Operation
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<JaguarControlState, Fault>>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Get() { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Get(GetRequestType body) : base(body) { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Get(GetRequestType body, PortSet<JaguarControlState, Fault> responsePort) : base(body, responsePort) { }
    }

    /// <summary>
    /// Default Replace Operation
    /// </summary>
    public class Replace : Replace<JaguarControlState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Replace() { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Replace(JaguarControlState body) : base(body) { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Replace(JaguarControlState body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    /// <summary>
    /// Update Operation
    /// </summary>
    public class Update : Update<JaguarControlState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Update() { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Update(JaguarControlState body) : base(body) { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Update(JaguarControlState body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    /// <summary>
    /// Provides an update to the watchdog state.
    /// </summary>
    [Description("Provides an update to the watchdog state.")]
    public class WatchDogUpdate : Update<WatchDogUpdateRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WatchDogUpdate() { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public WatchDogUpdate(WatchDogUpdateRequest body) : base(body) { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public WatchDogUpdate(WatchDogUpdateRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    /// <summary>
    /// Default Subscribe Operation
    /// </summary>
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Subscribe() { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Subscribe(SubscribeRequestType body) : base(body) { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Subscribe(SubscribeRequestType body, PortSet<SubscribeResponseType, Fault> responsePort) : base(body, responsePort) { }
    }

    /// <summary>
    /// Service state: the robot this service controls
    /// </summary>
    [DataContract]
    public class JaguarControlState
    {
        /// <summary>
        /// JaguarControlState has no constructor, so a new state holds no Robot until one is
        /// assigned; code that reads Jaguar.Coordination or Jaguar.Pose must check for null first
        /// or it throws a NullReferenceException.
        /// </summary>
        private Robot _Jaguar;

        /// <summary>
        /// Only members marked [DataMember] are part of the serialized contract, so this one
        /// attribute is what lets the robot travel inside Get, Replace and Update messages.
        /// </summary>
        [DataMember]
        public Robot Jaguar
        {
            get { return _Jaguar; }
            set { _Jaguar = value; }
        }
    }

    /// <summary>
    /// Robot
    /// </summary>
    [DataContract]
    public class Robot
    {
        /// <summary>
        /// None of the five sub-objects is created here, so a Robot made with new Robot() carries
        /// only nulls; the whole tree has to be built by whoever fills the state before any nested
        /// field is read or written.
        /// </summary>
        private Coordination _Coordination;
        private Sensors _Sensors;
        private Physics _Pose;
        private Map _MAP;
        private VFH _VFH;

        /// <summary>
        /// Coordination, Sensors, Pose, MAP and VFH are independent references, so replacing one
        /// leaves the others untouched, and two Robots can share a sub-object if the same instance
        /// is assigned to both.
        /// </summary>
        [DataMember]
        public Coordination Coordination
        {
            get { return _Coordination; }
            set { _Coordination = value; }
        }

        [DataMember]
        public Sensors Sensors
        {
            get { return _Sensors; }
            set { _Sensors = value; }
        }

        [DataMember]
        public Physics Pose
        {
            get { return _Pose; }
            set { _Pose = value; }
        }

        [DataMember]
        [Description("The objects related to simultaneous localization and mapping")]
        public Map MAP
        {
            get { return _MAP; }
            set { _MAP = value; }
        }

        [DataMember]
        [Description("The objects related to VFH")]
        public VFH VFH
        {
            get { return _VFH; }
            set { _VFH = value; }
        }
    }

    /// <summary>
    /// Coordination
    /// </summary>
    [DataContract]
    public class Coordination
    {
        /// <summary>
        /// Each enum field starts at its first member: Task and TaskStatus at Unknown (0), Status
        /// and Role at Unknown (0), Behavior at WakeUp (0) and FSMstate at Idle (0), so an
        /// untouched Coordination already reads as a valid, idle robot.
        /// </summary>
        private Task _Task;
        private TaskStatus _TaskStatus;
        private GlobalStatus _Status;
        private Role _Role;
        private bool _OCU_Override;
        /// <summary>
        /// An ID that was never set reads as 0, so 0 cannot tell an unassigned robot from one given
        /// the ID 0.
        /// </summary>
        private int _ID;
        private ActiveBehavior _Behavior;
        private OperationsState _FSMstate;
        /// <summary>
        /// BehaviorCount and TaskCount are plain ints that nothing in this class raises or resets;
        /// they keep whatever the last writer stored, e.g. 0 on a new Coordination.
        /// </summary>
        private int _BehaviorCount;
        private int _TaskCount;
        /// <summary>
        /// DriveInProcess, InGoal and IsDocked all start false, so a fresh state reports no pending
        /// drive, no goal reached and no formation position held.
        /// </summary>
        private bool _DriveInProcess;
        private bool _InGoal;
        private bool _IsDocked;
        /// <summary>
        /// Vector2 comes from Microsoft.Robotics.PhysicalModel, imported above; unlike the other
        /// Coordination members this property carries no Description attribute.
        /// </summary>
        private Vector2 _ID2Pose;

        [DataMember]
        [Description("Contains enum value for the current active task")]
        public Task Task
        {
            get { return _Task; }
            set { _Task = value; }
        }

        [DataMember]
        [Description("Contains enum value for the current active task's status")]
        public TaskStatus TaskStatus
        {
            get { return _TaskStatus; }
            set { _TaskStatus = value; }
        }

        [DataMember]
        [Description("Contains enum value for the current global/overall robot status")]
        public GlobalStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        [DataMember]
        [Description("Contains enum value for the current active role")]
        public Role Role
        {
            get { return _Role; }
            set { _Role = value; }
        }

        [DataMember]
        [Description("For System element communications in a JAUS-like architecture")]
        public bool OCU_Override
        {
            get { return _OCU_Override; }
            set { _OCU_Override = value; }
        }

        [DataMember]
        [Description("For identyfying the robot from robot peers")]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember]
        [Description("Contains enum value for the current active robot behavior")]
        public ActiveBehavior Behavior
        {
            get { return _Behavior; }
            set { _Behavior = value; }
        }

        [DataMember]
        [Description("Contains enum value for the current active robot fsm state")]
        public OperationsState FSMstate
        {
            get { return _FSMstate; }
            set { _FSMstate = value; }
        }

        [DataMember]
        [Description("For measuring the constant steps using the same active behavior")]
        public int BehaviorCount
        {
            get { return _BehaviorCount; }
            set { _BehaviorCount = value; }
        }

        [DataMember]
        [Description("For measuring the constant steps using the same active task")]
        public int TaskCount
        {
            get { return _TaskCount; }
            set { _TaskCount = value; }
        }

        [DataMember]
        [Description("For determining if the drive is pending a turning or translating operation")]
        public bool DriveInProcess
        {
            get { return _DriveInProcess; }
            set { _DriveInProcess = value; }
        }

        [DataMember]
        [Description("For determining if going towards a location has been achieved")]
        public bool InGoal
        {
            get { return _InGoal; }
            set { _InGoal = value; }
        }

        [DataMember]
        [Description("For determining if the robot is in formation required position")]
        public bool IsDocked
        {
            get { return _IsDocked; }
            set { _IsDocked = value; }
        }

        [DataMember]
        public Vector2 ID2Pose
        {
            get { return _ID2Pose; }
            set { _ID2Pose = value; }
        }
    }

    /// <summary>
    /// Sensors
    /// </summary>
    [DataContract]
    public class Sensors
    {
        /// <summary>
        /// Neither the image nor the laser array is allocated here, so both stay null until a
        /// reading is stored; readers must test for null, and for a zero-length array before
        /// indexing LaserData.
        /// </summary>
        private Image _CameraData;
        /// <summary>
        /// The laser readings are whole numbers; the array length is whatever the writer supplies,
        /// since nothing here fixes or checks it.
        /// </summary>
        private int[] _LaserData;
        /// <summary>
        /// StuckDetect and TempDetect start false, so a Sensors that was never filled reports
        /// neither condition.
        /// </summary>
        private bool _StuckDetect;
        private bool _TempDetect;
        /// <summary>
        /// BatteryVoltage defaults to 0.0, which cannot be told apart from a real reading of zero
        /// volts.
        /// </summary>
        private double _BatteryVoltage;

        [DataMember]
        public Image CameraData
        {
            get { return _CameraData; }
            set { _CameraData = value; }
        }

        [DataMember]
        public int[] LaserData
        {
            get { return _LaserData; }
            set { _LaserData = value; }
        }

        [DataMember]
        public bool StuckDetect
        {
            get { return _StuckDetect; }
            set { _StuckDetect = value; }
        }

        [DataMember]
        public bool TempDetect
        {
            get { return _TempDetect; }
            set { _TempDetect = value; }
        }

        [DataMember]
        public double BatteryVoltage
        {
            get { return _BatteryVoltage; }
            set { _BatteryVoltage = value; }
        }
    }

    /// <summary>
    /// Physics
    /// </summary>
    [DataContract]
    public class Physics
    {
        /// <summary>
        /// Waypoints is a reference that starts null, unlike the numeric pose fields which start at
        /// 0.0; the path history exists only once a Waypoints object is assigned.
        /// </summary>
        private Waypoints _Waypoints;
        /// <summary>
        /// Speed, LeftSpeed and RightSpeed are three separate fields; setting one does not
        /// recompute the others, so a writer that changes the wheel speeds has to update Speed
        /// itself if the three are meant to agree.
        /// </summary>
        private double _Speed;
        private double _LeftSpeed;
        private double _RightSpeed;
        /// <summary>
        /// Heading and the three pose coordinates are stored exactly as written, with no wrapping
        /// or range check on the heading.
        /// </summary>
        private double _Heading;
        private double _X_pose;
        private double _Y_pose;
        private double _Z_pose;
        /// <summary>
        /// OrientationVector and Target use Vector3 from Microsoft.Robotics.PhysicalModel and are
        /// held alongside, not derived from, Heading and X_pose/Y_pose/Z_pose.
        /// </summary>
        private Vector3 _OrientationVector;
        private Vector3 _Target;

        [DataMember]
        [Description("For determining the traversed path and having a count of the times passed over it")]
        public Waypoints Waypoints
        {
            get { return _Waypoints; }
            set { _Waypoints = value; }
        }

        [DataMember]
        public double Speed
        {
            get { return _Speed; }
            set { _Speed = value; }
        }

        [DataMember]
        public double LeftSpeed
        {
            get { return _LeftSpeed; }
            set { _LeftSpeed = value; }
        }

        [DataMember]
        public double RightSpeed
        {
            get { return _RightSpeed; }
            set { _RightSpeed = value; }
        }

        [DataMember]
        public double Heading
        {
            get { return _Heading; }
            set { _Heading = value; }
        }

        [DataMember]
        public double X_pose
        {
            get { return _X_pose; }
            set { _X_pose = value; }
        }

        [DataMember]
        public double Y_pose
        {
            get { return _Y_pose; }
            set { _Y_pose = value; }
        }

        [DataMember]
        public double Z_pose
        {
            get { return _Z_pose; }
            set { _Z_pose = value; }
        }

        [DataMember]
        public Vector3 OrientationVector
        {
            get { return _OrientationVector; }
            set { _OrientationVector = value; }
        }

        [DataMember]
        public Vector3 Target
        {
            get { return _Target; }
            set { _Target = value; }
        }
    }

    /// <summary>
    /// Waypoints
    /// </summary>
    [DataContract]
    public class Waypoints
    {
        /// <summary>
        /// LastTime starts at DateTime.MinValue and Points starts null, so a new Waypoints has no
        /// list to add to until one is assigned.
        /// </summary>
        private DateTime _LastTime;
        private List<Points> _Points;
        /// <summary>
        /// Both System and Microsoft.Ccr.Core are imported, so the full name keeps Tuple bound to
        /// the CCR type where System also declares a Tuple; the pair holds a bool and an int.
        /// </summary>
        private Microsoft.Ccr.Core.Tuple<bool, int> _LastPoint;

        [DataMember]
        public DateTime LastTime
        {
            get { return _LastTime; }
            set { _LastTime = value; }
        }

        /// <summary>
        /// A List, so entries keep the order they were added in and the same X, Z pair can appear
        /// more than once unless the writer prevents it.
        /// </summary>
        [DataMember]
        public List<Points> Points
        {
            get { return _Points; }
            set { _Points = value; }
        }

        [DataMember]
        public Microsoft.Ccr.Core.Tuple<bool, int> LastPoint
        {
            get { return _LastPoint; }
            set { _LastPoint = value; }
        }
    }

    /// <summary>
    /// Points
    /// </summary>
    [DataContract]
    public class Points
    {
        /// <summary>
        /// X and Z are ints, so a pose such as X_pose = 2.7 has to be converted before it is stored
        /// here; there is no Y, so a point describes only the X-Z plane.
        /// </summary>
        private int _X;
        private int _Z;
        /// <summary>
        /// Steps starts at 0 on a new point and is changed only by whoever holds the Points object.
        /// </summary>
        private int _Steps;

        [DataMember]
        public int X
        {
            get { return _X; }
            set { _X = value; }
        }

        [DataMember]
        public int Z
        {
            get { return _Z; }
            set { _Z = value; }
        }

        [DataMember]
        public int Steps
        {
            get { return _Steps; }
            set { _Steps = value; }
        }
    }

    /// <summary>
    /// Map
    /// </summary>
    [DataContract]
    public class Map
    {
        /// <summary>
        /// Width, height, resolution and maximum range are all 0.0 on a new Map, so code that sizes
        /// a grid from them gets an empty grid until they are set.
        /// </summary>
        private double _MapWidth;
        private double _MapHeight;
        private double _MapResolution;
        private double _MapMaxRange;
        /// <summary>
        /// DrawMap starts false, so a Map that was never configured asks for no drawing.
        /// </summary>
        private bool _DrawMap;
        private MapMode _DrawingMode;

        [DataMember]
        public double MapWidth
        {
            get { return _MapWidth; }
            set { _MapWidth = value; }
        }

        [DataMember]
        public double MapHeight
        {
            get { return _MapHeight; }
            set { _MapHeight = value; }
        }

        [DataMember]
        public double MapResolution
        {
            get { return _MapResolution; }
            set { _MapResolution = value; }
        }

        [DataMember]
        public double MapMaxRange
        {
            get { return _MapMaxRange; }
            set { _MapMaxRange = value; }
        }

        [DataMember]
        public bool DrawMap
        {
            get { return _DrawMap; }
            set { _DrawMap = value; }
        }

        [DataMember]
        public MapMode DrawingMode
        {
            get { return _DrawingMode; }
            set { _DrawingMode = value; }
        }
    }

    /// <summary>
    /// VFH
    /// </summary>
    [DataContract]
    public class VFH
    {
        /// <summary>
        /// DrawVFH starts false, and Thresh and Min4Candid start at 0, until a writer sets them.
        /// </summary>
        private bool _DrawVFH;
        private int _Thresh;
        private int _Min4Candid;

        [DataMember]
        public bool DrawVFH
        {
            get { return _DrawVFH; }
            set { _DrawVFH = value; }
        }

        [DataMember]
        public int Thresh
        {
            get { return _Thresh; }
            set { _Thresh = value; }
        }

        [DataMember]
        public int Min4Candid
        {
            get { return _Min4Candid; }
            set { _Min4Candid = value; }
        }
    }

    /// <summary>
    /// WatchDogUpdateRequest
    /// </summary>
    [DataContract]
    public class WatchDogUpdateRequest
    {
        /// <summary>
        /// The only payload of WatchDogUpdate; if never set it is DateTime.MinValue, which is
        /// earlier than any real time.
        /// </summary>
        private DateTime _TimeStamp;

        [DataMember]
        [Description("Indicates the time of the reading (in ms).")]
        public DateTime TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }
    }

    /// <summary>
    /// Flags
    /// </summary>
    [DataContract]
    public class Flags
    {
        /// <summary>
        /// Forty request and status flags, one private bool each, all false on a new Flags; each is
        /// exposed through its own [DataMember] property with no link between them, so setting one
        /// flag never clears another.
        /// </summary>
        private bool _WakeUpRequest;
        private bool _ResumeRequest;
        private bool _WaitRequest;
        private bool _HandleCollisionRequest;
        private bool _WaypointsOverload;
        private bool _LocateRequest;
        private bool _DriveTowardsRequest;
        private bool _SafeWanderRequest;
        private bool _SeekRequest;
        private bool _PathPlanRequest;
        private bool _EnoughMap;
        private bool _AggregateRequest;
        private bool _LineFormRequest;
        private bool _ColumnFormRequest;
        private bool _DiamondFormRequest;
        private bool _WedgeFormRequest;
        private bool _HoldFormationRequest;
        private bool _LostRequest;
        private bool _FlockRequest;
        private bool _FlockIsReady;
        private bool _DisperseRequest;
        private bool _FieldCoverRequest;
        private bool _FieldCoverIsReady;
        private bool _WallFollowRequest;
        private bool _InsideRoom;
        private bool _InLocalMinima;
        private bool _EscapeRequest;
        private bool _ReportRequest;
        private bool _TrackRequest;
        private bool _InspectRequest;
        /// <summary>
        /// VictimDetected and ThreatDetected are stored like the request flags, as plain bools that
        /// stay set until a writer clears them.
        /// </summary>
        private bool _VictimDetected;
        private bool _ThreatDetected;
        private bool _KinHelpRequest;
        private bool _GiveAidRequest;
        private bool _AidTransportRequest;
        private bool _AidDisplayInfoRequest;
        private bool _AidExtinguishFireRequest;
        private bool _AidAlertHumansRequest;
        private bool _AcquiescentRequest;
        /// <summary>
        /// SysError is the last flag; like the others it is a single bool, so it records that an
        /// error was set but not which one.
        /// </summary>
        private bool _SysError;

        [DataMember]
        public bool WakeUpRequest
        {
            get { return _WakeUpRequest; }
            set { _WakeUpRequest = value; }
        }

        [DataMember]
        public bool ResumeRequest
        {
            get { return _ResumeRequest; }
            set { _ResumeRequest = value; }
        }

        [DataMember]
        public bool WaitRequest
        {
            get { return _WaitRequest; }
            set { _WaitRequest = value; }
        }

        [DataMember]
        public bool HandleCollisionRequest
        {
            get { return _HandleCollisionRequest; }
            set { _HandleCollisionRequest = value; }
        }

        [DataMember]
        public bool WaypointsOverload
        {
            get { return _WaypointsOverload; }
            set { _WaypointsOverload = value; }
        }

        [DataMember]
        public bool LocateRequest
        {
            get { return _LocateRequest; }
            set { _LocateRequest = value; }
        }

        [DataMember]
        public bool DriveTowardsRequest
        {
            get { return _DriveTowardsRequest; }
            set { _DriveTowardsRequest = value; }
        }

        [DataMember]
        public bool SafeWanderRequest
        {
            get { return _SafeWanderRequest; }
            set { _SafeWanderRequest = value; }
        }

        [DataMember]
        public bool SeekRequest
        {
            get { return _SeekRequest; }
            set { _SeekRequest = value; }
        }

        [DataMember]
        public bool PathPlanRequest
        {
            get { return _PathPlanRequest; }
            set { _PathPlanRequest = value; }
        }

        [DataMember]
        public bool EnoughMap
        {
            get { return _EnoughMap; }
            set { _EnoughMap = value; }
        }

        [DataMember]
        public bool AggregateRequest
        {
            get { return _AggregateRequest; }
            set { _AggregateRequest = value; }
        }

        [DataMember]
        public bool LineFormRequest
        {
            get { return _LineFormRequest; }
            set { _LineFormRequest = value; }
        }

        [DataMember]
        public bool ColumnFormRequest
        {
            get { return _ColumnFormRequest; }
            set { _ColumnFormRequest = value; }
        }

        [DataMember]
        public bool DiamondFormRequest
        {
            get { return _DiamondFormRequest; }
            set { _DiamondFormRequest = value; }
        }

        [DataMember]
        public bool WedgeFormRequest
        {
            get { return _WedgeFormRequest; }
            set { _WedgeFormRequest = value; }
        }

        [DataMember]
        public bool HoldFormationRequest
        {
            get { return _HoldFormationRequest; }
            set { _HoldFormationRequest = value; }
        }

        [DataMember]
        public bool LostRequest
        {
            get { return _LostRequest; }
            set { _LostRequest = value; }
        }

        [DataMember]
        public bool FlockRequest
        {
            get { return _FlockRequest; }
            set { _FlockRequest = value; }
        }

        [DataMember]
        public bool FlockIsReady
        {
            get { return _FlockIsReady; }
            set { _FlockIsReady = value; }
        }

        [DataMember]
        public bool DisperseRequest
        {
            get { return _DisperseRequest; }
            set { _DisperseRequest = value; }
        }

        [DataMember]
        public bool FieldCoverRequest
        {
            get { return _FieldCoverRequest; }
            set { _FieldCoverRequest = value; }
        }

        [DataMember]
        public bool FieldCoverIsReady
        {
            get { return _FieldCoverIsReady; }
            set { _FieldCoverIsReady = value; }
        }

        [DataMember]
        public bool WallFollowRequest
        {
            get { return _WallFollowRequest; }
            set { _WallFollowRequest = value; }
        }

        [DataMember]
        public bool InsideRoom
        {
            get { return _InsideRoom; }
            set { _InsideRoom = value; }
        }

        [DataMember]
        public bool InLocalMinima
        {
            get { return _InLocalMinima; }
            set { _InLocalMinima = value; }
        }

        [DataMember]
        public bool EscapeRequest
        {
            get { return _EscapeRequest; }
            set { _EscapeRequest = value; }
        }

        [DataMember]
        public bool ReportRequest
        {
            get { return _ReportRequest; }
            set { _ReportRequest = value; }
        }

        [DataMember]
        public bool TrackRequest
        {
            get { return _TrackRequest; }
            set { _TrackRequest = value; }
        }

        [DataMember]
        public bool InspectRequest
        {
            get { return _InspectRequest; }
            set { _InspectRequest = value; }
        }

        [DataMember]
        public bool VictimDetected
        {
            get { return _VictimDetected; }
            set { _VictimDetected = value; }
        }

        [DataMember]
        public bool ThreatDetected
        {
            get { return _ThreatDetected; }
            set { _ThreatDetected = value; }
        }

        [DataMember]
        public bool KinHelpRequest
        {
            get { return _KinHelpRequest; }
            set { _KinHelpRequest = value; }
        }

        [DataMember]
        public bool GiveAidRequest
        {
            get { return _GiveAidRequest; }
            set { _GiveAidRequest = value; }
        }

        [DataMember]
        public bool AidTransportRequest
        {
            get { return _AidTransportRequest; }
            set { _AidTransportRequest = value; }
        }

        [DataMember]
        public bool AidDisplayInfoRequest
        {
            get { return _AidDisplayInfoRequest; }
            set { _AidDisplayInfoRequest = value; }
        }

        [DataMember]
        public bool AidExtinguishFireRequest
        {
            get { return _AidExtinguishFireRequest; }
            set { _AidExtinguishFireRequest = value; }
        }

        [DataMember]
        public bool AidAlertHumansRequest
        {
            get { return _AidAlertHumansRequest; }
            set { _AidAlertHumansRequest = value; }
        }

        [DataMember]
        public bool AcquiescentRequest
        {
            get { return _AcquiescentRequest; }
            set { _AcquiescentRequest = value; }
        }

        [DataMember]
        public bool SysError
        {
            get { return _SysError; }
            set { _SysError = value; }
        }
    }

    /// <summary>
    /// Idle is first, so an unset state reads as Idle.
    /// </summary>
    [DataContract]
    public enum OperationsState
    {
        /// <summary>
        /// Members take the values 0 to 7 in the order listed, e.g. Wandering is 1 and
        /// WallFollowing is 7; inserting a member above another renumbers everything after it,
        /// which changes any value kept or compared as a number.
        /// </summary>
        Idle,
        Wandering,
        Aggregated,
        Forming,
        FlockingReady,
        Dispersed,
        FieldCoverReady,
        WallFollowing
    }

    /// <summary>
    /// Unknown is first, so a role that was never assigned defaults to it.
    /// </summary>
    [DataContract]
    public enum Role
    {
        /// <summary>
        /// Values run from Unknown = 0 to Trapped = 5 in the order listed.
        /// </summary>
        Unknown,
        FireBrigade,
        AmbulanceTeam,
        PoliceForce,
        Rescuer,
        Trapped
    }

    /// <summary>
    /// Unknown is first, so a task that was never assigned defaults to it.
    /// </summary>
    [DataContract]
    public enum Task
    {
        /// <summary>
        /// Explore_Map is 1, Recognize_Identify 2 and Support_Relief 3, counted from Unknown = 0.
        /// </summary>
        Unknown,
        Explore_Map,
        Recognize_Identify,
        Support_Relief
    }

    /// <summary>
    /// Unknown is first, so a status that was never set defaults to it.
    /// </summary>
    [DataContract]
    public enum TaskStatus
    {
        /// <summary>
        /// Halted is 1, InProcess 2 and NeedHelp 3; a status that was never set stays Unknown
        /// rather than Halted.
        /// </summary>
        Unknown,
        Halted,
        InProcess,
        NeedHelp
    }

    /// <summary>
    /// Unknown is first, so a status that was never set defaults to it.
    /// </summary>
    [DataContract]
    public enum GlobalStatus
    {
        Unknown,
        Busy,
        /// <summary>
        /// GlobalStatus.Idle is 2 and belongs to a different enum from OperationsState.Idle, which
        /// is 0; the two cannot be compared or assigned to each other without a cast.
        /// </summary>
        Idle,
        Helping
    }

    /// <summary>
    /// WakeUp is first, so a behavior that was never set reads as WakeUp; Unknown is the last value.
    /// </summary>
    [DataContract]
    public enum ActiveBehavior
    {
        /// <summary>
        /// Thirty-six members numbered 0 to 35 in the order listed, e.g. SafeWander is 7 and
        /// WallFollow is 20; Unknown sits at 35, so an unset behavior reads as WakeUp, not Unknown.
        /// </summary>
        WakeUp,
        Resume,
        Wait,
        HandleCollision,
        AvoidPast,
        Locate,
        DriveTowards,
        SafeWander,
        Seek,
        PathPlanning,
        Aggregate,
        UCLine,
        UCColumn,
        UCDiamond,
        UCWedge,
        HoldFormation,
        Lost,
        Flock,
        Disperse,
        FieldCover,
        WallFollow,
        Escape,
        Report,
        Track,
        Inspect,
        Victim,
        Threat,
        Kin,
        GiveAid,
        Aid_Transport,
        Aid_DisplayInfo,
        Aid_ExtinguishFire,
        Aid_AlertHumans,
        /// <summary>
        /// Impatient and Acquiescent follow the Aid_ members, so adding a behavior before them
        /// shifts their numbers and Unknown's as well.
        /// </summary>
        Impatient,
        Acquiescent,
        Unknown
    }

    /// <summary>
    /// Carries messages from the main window to the service
    /// </summary>
    public class FromWinformsEvents : Port<FromWinformMsg>
    {
    }

    /// <summary>
    /// A message from the main window
    /// </summary>
    public class FromWinformMsg
    {
        /// <summary>
        /// Close is the only member and has the value 0.
        /// </summary>
        public enum MsgEnum
        {
            Close
        }

        /// <summary>
        /// Assigned only by the constructor and exposed without a setter, so a message's command
        /// cannot change once it has been created and posted.
        /// </summary>
        private MsgEnum _command;

        public MsgEnum Command
        {
            get { return _command; }
        }

        /// <summary>
        /// There is no parameterless constructor, so every message must be created with an explicit
        /// command.
        /// </summary>
        public FromWinformMsg(MsgEnum command)
        {
            _command = command;
        }
    }
}
