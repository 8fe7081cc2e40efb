/*
 * Defines the service contract, the operations its port accepts and the serializable state of a
 * multi-robot controller. Get and Replace both carry a State, which groups maze, map and VFH
 * objects with an array of Robot records. Each Robot keeps its own task, role, behavior, drive,
 * pose, sensor, waypoint and flag data. Robot's three reset methods each restore a separate group
 * of these fields, so callers can combine them as needed. The enums supply the values those fields
 * take, and their member order fixes their numeric values.
 */
using System;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;
using Microsoft.Ccr.Core;
using SimulationEngine = Microsoft.Robotics.Simulation.Engine;
using System.ComponentModel;
using Microsoft.Robotics.PhysicalModel;
using Microsoft.Robotics.Services.Drive.Proxy;

namespace SimPioneersControl
{
    /// <summary>
    /// SimPioneersControl Contract class
    /// </summary>
    public sealed class Contract
    {
        /// <summary>
        /// The Dss service contract
        /// </summary>
        [DataMember]
        public const string Identifier = "http://contracts.example/2010/07/simpioneerscontrol.html";
    }

    /// <summary>
    /// SimPioneersControl Main Operations Port
    /// </summary>
    [ServicePort]
    public class SimPioneersControlOperations : PortSet<
        DsspDefaultLookup,
        DsspDefaultDrop,
        Get,
        Replace,
        Microsoft.Dss.Core.DsspHttp.HttpGet,
        Subscribe>
    { }



    /// <summary>
    /// Default Get Operation
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<State, Fault>>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Get() { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Get(GetRequestType body) { Body = body; }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Get(GetRequestType body, PortSet<State, Fault> responsePort) : base(body, responsePort) { }
    }


    /// <summary>
    /// Default Replace Operation
    /// </summary>
    public class Replace : Replace<State, PortSet<DefaultReplaceResponseType, Fault>>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Replace() { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Replace(State body) { Body = body; }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Replace(State body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : base(body, responsePort) { }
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
        public Subscribe(SubscribeRequestType body) { Body = body; }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Subscribe(SubscribeRequestType body, PortSet<SubscribeResponseType, Fault> responsePort) : base(body, responsePort) { }
    }


    /// <summary>
    /// State is the body of Get responses and of Replace requests, so every property is marked
    /// DataMember to serialize. Each backing field starts with a fresh instance, so a newly built
    /// State has non-null Maze, Map and VFH objects.
    /// </summary>
    [DataContract]
    public class State
    {
        //Maze variables to show
        private Maze maze = new Maze();

        /// <summary>
        /// The setter accepts any value, including null, so the non-null guarantee holds only until
        /// something assigns this property.
        /// </summary>
        [DataMember]
        [Description("The objects related to building the maze")]
        public Maze Maze
        {
            get { return maze; }
            set { maze = value; }
        }

        //Mapping variables to show
        private Map map = new Map();

        [DataMember]
        [Description("The objects related to mapping")]
        public Map Map
        {
            get { return map; }
            set { map = value; }
        }

        private VFH vfh = new VFH();

        [DataMember]
        [Description("The objects related to VFH")]
        public VFH VFH
        {
            get { return vfh; }
            set { vfh = value; }
        }

        /// <summary>
        /// Holds sixteen entries, indexed 0 to 15, with components on a 0 to 255 scale rather than
        /// 0 to 1.
        /// </summary>
        public static readonly Vector3[] DefaultColors = new Vector3[] { 
            new Vector3(0.0f, 0.0f, 0.0f), // Black
            new Vector3(255.0f, 0.0f, 0.0f), // Red
            new Vector3(0.0f, 255.0f, 0.0f), // Green
            new Vector3(255.0f, 255.0f, 0.0f), // Yellow
            new Vector3(0.0f, 0.0f, 255.0f), // Blue
            new Vector3(255.0f, 0.0f, 255.0f), // Magenta
            new Vector3(0.0f, 255.0f, 255.0f), // Cyan
            new Vector3(255.0f, 255.0f, 255.0f), // White
            new Vector3(128.0f, 128.0f, 128.0f), // Gray
            new Vector3(128.0f, 0.0f, 0.0f), // Brick red
            new Vector3(0.0f, 128.0f, 0.0f), // Dark Green
            new Vector3(128.0f, 128.0f, 0.0f), // Olive
            new Vector3(0.0f, 0.0f, 128.0f), // Navy
            new Vector3(128.0f, 0.0f, 128.0f), // Purple
            new Vector3(0.0f, 128.0f, 128.0f), // Green-Blue Gray
            new Vector3(192.0f, 192.0f, 192.0f) // Light Gray
        };
        
        /// <summary>
        /// Creates robots only in slots 1 to 3 and leaves slot 0 null. Calling it again replaces
        /// those three robots with fresh ones, which discards their state.
        /// </summary>
        public void Initialize()
        {          
            for (int a = 1; a < p3dx.Length; a++)
                p3dx[a] = new Robot();
        }
   
        /// <summary>
        /// Holds four slots, all null until Initialize runs or the P3DX setter replaces the whole
        /// array.
        /// </summary>
        private Robot[] p3dx = new Robot[4];

        [DataMember]
        [Description("Vector of robotic entities containing all data members included in Robot class")]
        public Robot[] P3DX
        {
            get { return p3dx; }
            set { p3dx = value; }
        }
    }

    /// <summary>
    /// A new Robot starts exploring the map as a police force robot in SafeWander, with task status
    /// InProcess, global status Idle and FSM state Idle. Its counters start at zero and its drive,
    /// waypoint, sensor, pose and flag objects are freshly built.
    /// </summary>
    [DataContract]
    public class Robot
    {
        //Task variable 
        private Task _Task = Task.Explore_Map;

        [DataMember]
        [Description("Contains enum value for the current active task")]
        public Task Task
        {
            get { return _Task; }
            set { _Task = value; }
        }

        //Task status variable 
        private TaskStatus _TaskStatus = TaskStatus.InProcess;

        [DataMember]
        [Description("Contains enum value for the current active task's status")]
        public TaskStatus TaskStatus
        {
            get { return _TaskStatus; }
            set { _TaskStatus = value; }
        }

        //Global status variable: inprocess, idle
        private GlobalStatus _GlobalStatus = GlobalStatus.Idle;

        [DataMember]
        [Description("Contains enum value for the current global/overall robot status")]
        public GlobalStatus GlobalStatus
        {
            get { return _GlobalStatus; }
            set { _GlobalStatus = value; }
        }

        
        //Active Robot's Role variable
        private Role _Role = Role.PoliceForce;

        [DataMember]
        [Description("Contains enum value for the current active role")]
        public Role Role
        {
            get { return _Role; }
            set { _Role = value; }
        }
    
        //Command variables
        private String _HighLvl_Command = "";
        

        /// <summary>
        /// Starts as the empty string, and ResetStatus puts it back to that value.
        /// </summary>
        [DataMember]
        [Description("For System element communications in a JAUS-like architecture")]
        public String HighLvl_Command
        {
            get { return _HighLvl_Command; }
            set { _HighLvl_Command = value; }
        }

        //Robot IDs
        private int _ID;

        /// <summary>
        /// Has no initializer and Initialize does not set it, so each robot created there reads 0
        /// until a caller assigns it.
        /// </summary>
        [DataMember]
        [Description("For identyfying the robot")]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Returns the task status, global status, FSM state and command string to their starting
        /// values. It leaves Task, Role, Behavior, the counters and the flags untouched; ResetVars
        /// and ResetFlags clear those other groups.
        /// </summary>
        public void ResetStatus()
        {
            this.TaskStatus = TaskStatus.InProcess;
            this.GlobalStatus = GlobalStatus.Idle;
            // Idle is the first OperationsState member, so this matches the value a new Robot
            // starts with.
            FSMstate = OperationsState.Idle;
            HighLvl_Command = "";
        }


        private ActiveBehavior _Behavior = ActiveBehavior.SafeWander;

        [DataMember]
        [Description("Contains enum value for the current active robot behavior")]
        public ActiveBehavior Behavior
        {
            get { return _Behavior; }
            set { _Behavior = value; }
        }

        /// <summary>
        /// Has no initializer, so it starts at OperationsState.Idle, the enum's zero value.
        /// </summary>
        private OperationsState _FSMstate;
        
        [DataMember]
        [Description("Contains enum value for the current active robot fsm state")]
        public OperationsState FSMstate
        {
            get { return _FSMstate; }
            set { _FSMstate = value; }
        }

        /// <summary>
        /// Starts at zero and is zeroed again by ResetVars. Task_Count follows the same rules.
        /// </summary>
        private int _Behavior_Count = 0;
        [DataMember]
        [Description("For measuring the constant steps using the same active behavior")]
        public int Behavior_Count
        {
            get { return _Behavior_Count; }
            set { _Behavior_Count = value; }
        }

        private int _Task_Count = 0;
        [DataMember]
        [Description("For measuring the constant steps using the same active task")]
        public int Task_Count
        {
            get { return _Task_Count; }
            set { _Task_Count = value; }
        }

        //Drive state variable
        private DriveDifferentialTwoWheelState _DriveState = new DriveDifferentialTwoWheelState();

        [DataMember]
        [Description("For determining the drive status: basically is moving, enabled or stopped")]
        public DriveDifferentialTwoWheelState DriveState
        {
            get { return _DriveState; }
            set { _DriveState = value; }
        }

        /// <summary>
        /// Defaults to false, and ResetVars clears it together with InGoal and IsDocked.
        /// </summary>
        private bool _DriveInProcess;
        
        [DataMember]
        [Description("For determining if the drive is pending a turning or translating operation")]
        public bool DriveInProcess
        {
            get { return _DriveInProcess; }
            set { _DriveInProcess = value; }
        }

        /// <summary>
        /// Wheel speeds last commanded through MoveForward or SetSpeed; not part of the contract.
        /// </summary>
        public double leftSpeed;
        public double rightSpeed;

        /// <summary>
        /// How the last DriveDistance and RotateDegrees ended; not part of the contract.
        /// </summary>
        public TranslationState TranslatingStatus;
        public TurningState TurningStatus;

        private bool _InGoal;
        [DataMember]
        [Description("For determining if going towards a location has been achieved")]
        public bool InGoal
        {
            get { return _InGoal; }
            set { _InGoal = value; }
        }

        private bool _IsDocked = false;
        [DataMember]
        [Description("For determining if the robot is in formation required position")]
        public bool IsDocked
        {
            get { return _IsDocked; }
            set { _IsDocked = value; }
        }

        /// <summary>
        /// Clears the step counters and the drive, goal and docking booleans. It leaves the
        /// waypoints, speeds, translation and turning results, status enums and flags as they are.
        /// </summary>
        public void ResetVars()
        {
            Behavior_Count = 0;
            Task_Count = 0;
            DriveInProcess = false;
            InGoal = false;
            IsDocked = false;
        }

        //Waypoints
        private Waypoints _waypoints = new Waypoints();

        [DataMember]
        [Description("For determining the traversed path and having a count of the times passed over it")]
        public Waypoints Waypoints
        {
            get { return _waypoints; }
            set { _waypoints = value; }
        }

        private Sensors _Sensors = new Sensors();
        
        [DataMember]
        [Description("For allocating the webcam last frame")]
        public Sensors Sensors
        {
            get { return _Sensors; }
            set { _Sensors = value; }
        }

        private Physics _Physics = new Physics();

        /// <summary>
        /// The property name differs from its type name: it exposes the Physics object.
        /// </summary>
        [DataMember]
        [Description("This includes orientation, position and velocity")]
        public Physics Pose
        {
            get { return _Physics; }
            set { _Physics = value; }
        }

        private Flags _Flags = new Flags();
        [DataMember]
        [Description("This contains all the flags for triggering behaviors")]
        public Flags Flags
        {
            get { return _Flags; }
            set { _Flags = value; }
        }

        /// <summary>
        /// Sets every listed flag to false. This covers status flags such as InLocalMinima,
        /// InsideRoom, SysError, ThreatDetected, VictimDetected, WaypointsOverload, FlockIsReady
        /// and FieldCoverIsReady as well as the request flags. Any Flags member not named here
        /// keeps its value, so a new flag must be added to this list to be reset.
        /// </summary>
        public void ResetFlags()
        {
            this.Flags.AcquiescentRequest = false;
            this.Flags.AggregateRequest = false;
            this.Flags.AidAlertHumansRequest = false;
            this.Flags.AidDisplayInfoRequest = false;
            this.Flags.AidExtinguishFireRequest = false;
            this.Flags.AidTransportRequest = false;
            this.Flags.ColumnFormRequest = false;
            this.Flags.DiamondFormRequest = false;
            this.Flags.DisperseRequest = false;
            this.Flags.DriveTowardsRequest = false;
            this.Flags.EscapeRequest = false;
            this.Flags.FlockIsReady = false;
            this.Flags.FieldCoverIsReady = false;
            this.Flags.FieldCoverRequest = false;
            this.Flags.FlockRequest = false;
            this.Flags.GiveAidRequest = false;
            this.Flags.HandleCollisionRequest = false;
            this.Flags.HoldFormationRequest = false;
            this.Flags.InLocalMinima = false;
            this.Flags.InsideRoom = false;
            this.Flags.InspectRequest = false;
            this.Flags.KinHelpRequest = false;
            this.Flags.LineFormRequest = false;
            this.Flags.LocateRequest = false;
            this.Flags.LostRequest = false;
            this.Flags.PathPlanRequest = false;
            this.Flags.ReportRequest = false;
            this.Flags.ResumeRequest = false;
            this.Flags.SafeWanderRequest = false;
            this.Flags.SeekRequest = false;
            this.Flags.SysError = false;
            this.Flags.ThreatDetected = false;
            this.Flags.TrackRequest = false;
            this.Flags.VictimDetected = false;
            this.Flags.WaitRequest = false;
            this.Flags.WakeUpRequest = false;
            this.Flags.WallFollowRequest = false;
            this.Flags.WedgeFormRequest = false;
            this.Flags.WaypointsOverload = false;
        }
    }

    /// <summary>
    /// Task, TaskStatus, GlobalStatus, Role, ActiveBehavior and OperationsState keep the order of
    /// the proxy's enums, since the transforms convert them by value.
    /// </summary>
    [DataContract]
    public enum Task
    {
        /// <summary>
        /// Unknown is the zero value, so default(Task) is Unknown, while Robot starts at
        /// Explore_Map.
        /// </summary>
        Unknown,
        Explore_Map,
        Recognize_Identify,
        Support_Relief
    }

    [DataContract]
    public enum TaskStatus
    {
        /// <summary>
        /// Unknown is 0, Halted 1, InProcess 2 and NeedHelp 3. Inserting a member shifts the
        /// members after it and changes the value conversion.
        /// </summary>
        Unknown,
        Halted,
        InProcess,
        NeedHelp
    }

    [DataContract]
    public enum GlobalStatus
    {
        Unknown,
        Busy,
        Idle,
        Helping
    }

    [DataContract]
    public enum Role
    {
        Unknown,
        FireBrigade,
        AmbulanceTeam,
        PoliceForce,
        Rescuer,
        Trapped
    }

    [DataContract]
    public enum ActiveBehavior
    {
        /// <summary>
        /// WakeUp is the zero value, so default(ActiveBehavior) is WakeUp and not Unknown; Robot
        /// sets SafeWander explicitly for that reason.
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
        Impatient,
        Acquiescent,
        /// <summary>
        /// Counting from WakeUp at 0, Unknown is 35. Any member inserted above it changes its value
        /// and the value of every member after the insertion.
        /// </summary>
        Unknown
    }

    [DataContract]
    public enum OperationsState
    {
        /// <summary>
        /// Has no Unknown member, so the zero value and the default is Idle.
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
    /// How the last DriveDistance of a robot ended; Stopped is first, so a robot that never
    /// translated reads as Stopped.
    /// </summary>
    public enum TranslationState
    {
        Stopped,
        Interrupted
    }

    /// <summary>
    /// How the last RotateDegrees of a robot ended; Stopped is first, as in TranslationState.
    /// </summary>
    public enum TurningState
    {
        Stopped,
        Interrupted
    }
}
