/*
 * Defines the data contract for a Pioneer robot controller's state: six enumerations for
 * behaviour, status, task and role, plus a State class that gathers them with drive, core, bumper,
 * laser and webcam readings and pose, speed and counter values. Every enum and the class carry
 * DataContract, and each State property carries DataMember, so the whole record can be serialized
 * as one unit. State holds no logic: each property reads or writes its backing field with no
 * checks or side effects, so callers must keep the values consistent.
 */
using System;
using System.ComponentModel;
using Arcos = Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy;
using Microsoft.Robotics.Services.Drive.Proxy;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using System.Drawing.Imaging;
using pioneer = Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using dssp = Microsoft.Dss.ServiceModel.Dssp;


namespace PioneerControl{
    /// <summary>
    /// Unknown is declared first and so has value 0, which is the default of any BehaviorState
    /// field; a new State therefore reports Unknown until something assigns a value.
    /// </summary>
    [DataContract()]
    public enum BehaviorState{
        Unknown,
        AdjustHeading,
        FreeForwards,
        Disperse,
        WallFollow,
        Approach,
        Pursue,
        RoadFollow, //for going home
        Homing,
        EnterOpenSpace,
        AvoidCollision,
        Ready
    }

    /// <summary>
    /// Members take consecutive values from 0 in declaration order, so inserting or reordering
    /// members changes the numbers behind any stored or compared values.
    /// </summary>
    [DataContract()]
    public enum ActiveBehavior {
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
    
    /// <summary>
    /// Unknown is value 0, so it is what an unassigned GlobalStatus field holds.
    /// </summary>
    [DataContract()]
    public enum GlobalStatus{
        Unknown,
        Busy,
        Idle,
        Helping
    }

    /// <summary>
    /// As with the other enums, the zero default makes Unknown the starting TaskStatus of a new
    /// State.
    /// </summary>
    [DataContract()]
    public enum TaskStatus{
        Unknown,
        Halted,
        InProcess,
        NeedHelp
    }

    /// <summary>
    /// Unknown is 0, and the three short members follow as 1, 2 and 3 in declaration order.
    /// </summary>
    [DataContract()]
    public enum Task {
        Unknown,
        EM,//EXTINGUISH_FIRE
        RI,//RESCUE_INJURED
        SR //STAFF_ROBOT
    }
    /// <summary>
    /// Unknown is the default role because it is value 0; Normal is last, at 7.
    /// </summary>
    [DataContract()]
    public enum Role {
        Unknown,
        FireBrigade,
        AmbulanceTeam,
        PoliceForce,
        Malfunction,
        Rescuer,
        Trapped,
        Normal
    }

    /// <summary>
    /// A plain serializable record: each public property maps one to one onto a private field,
    /// setters do no validation, and nothing keeps related fields such as Velocity, RVelocity and
    /// LVelocity or Heading and NewHeading in step.
    /// </summary>
    [DataContract]
    public class State{
        /// <summary>
        /// Value-type fields start at 0 or false, and fields of reference type start null until a
        /// setter runs.
        /// </summary>
        private string _remotecmd;
        private int _behcount;
        private int _taskcount;
        private int _rvelocity;
        private int _lvelocity;
        private int _ID;
        private int _batt;
        private double _newHeading;
        private double _currHeading;
        private double _Xpos;
        private double _Ypos;
        private double _velocity;
        private bool _isEnabled;
        private bool _isMoving;
        private bool _ingoal;
        /// <summary>
        /// The explicit false initializers match the default a bool would get anyway.
        /// </summary>
        private bool _DriveInProcess = false;
        private bool _bumped = false;
        /// <summary>
        /// This and the other proxy-typed fields below start null, so readers of StallBumpers,
        /// DriveState, CoreState and LaserState must handle null before the first update.
        /// </summary>
        private Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.StallAndBumpers _stallbumpers;
        private Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState _drivestate;
        private Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.ArcosCoreState _coreState;
        private BehaviorState _behaviorstate;
        private Task _task;
        private TaskStatus _taskstatus;
        private GlobalStatus _globalstatus;
        private Role _role;
        private ActiveBehavior _activebehavior;
        private Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State _laserData;

        [DataMember]
        [Description("Defined for communication tests.")]
        public string RemoteCommand{
            get { return this._remotecmd; }
            set { this._remotecmd = value; }
        }

        /// <summary>
        /// Only stores the flag; nothing in this class sets or clears it when a drive operation
        /// starts or ends.
        /// </summary>
        [DataMember]
		[Description("For determining if the drive is pending a turning or translating operation")] 
        public bool DriveInProcess {
            get { return this._DriveInProcess; }
            set { this._DriveInProcess = value; }
        }
		                             
        /// <summary>
        /// Holds the latest laser state object; updating it does not change MostRecentLaser, which
        /// has to be set separately.
        /// </summary>
        [DataMember]
        [Description ("")]
        public Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State LaserState {
            get { return this._laserData; }
            set { this._laserData = value; }
        }

        /// <summary>
        /// A public field rather than a property, so it has no backing field and no accessor; it is
        /// still serialized through DataMember and starts null.
        /// </summary>
        [DataMember]
        public Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse WebcamData;
                                             
        /// <summary>
        /// Initialized to DateTime.Now when the State is constructed, so MostRecentLaser reports
        /// that moment rather than a reading time until it is assigned.
        /// </summary>
        private DateTime _mostRecentLaser = DateTime.Now;
                            
        [DataMember]
        [Description ("")]
        public bool BumperState { 
            get { return this._bumped; } 
            set {this._bumped = value; }
        }
        /// <summary>
        /// Starts at 0 like every int field here; the class does not guard against duplicate or
        /// changed values.
        /// </summary>
        [DataMember]
        [Description("Defined for identifying from other robots; it is constant defined in Start().")]
        public int ID { get { return this._ID; } set { this._ID = value; } }
                                
        [DataMember]
        [Description("The last known state of the core.")]
        public pioneer.ArcosCoreState CoreState{
            get { return this._coreState; }
            set { this._coreState = value; }
        }   

        [DataMember]
        [Description("Identifies a given flag for Stall and Bumpers perceptions.")]
        public pioneer.StallAndBumpers StallBumpers{
            get { return this._stallbumpers; }
            set { this._stallbumpers = value; }
        }

        /// <summary>
        /// IsRequired = false lets deserialization succeed when this member is absent, leaving
        /// DriveState null in that case.
        /// </summary>
        [DataMember(IsRequired = false)]
        [Description("The last known state of the drive.")]
        public DriveDifferentialTwoWheelState DriveState{
            get { return this._drivestate; }
            set {this._drivestate = value; }
        }

        /// <summary>
        /// A plain counter; the class never increments or resets it, so any per-step counting is up
        /// to the caller.
        /// </summary>
        [DataMember]
        [Description("Identifies the time steps using the same behavior.")] 
        public int BehaviorCount {
            get { return this._behcount; }
            set {this._behcount = value; }
        }
        /// <summary>
        /// Like BehaviorCount, this is stored as given and is never advanced or reset here.
        /// </summary>
        [DataMember]
        [Description("Identifies the time steps within the same task.")] 
        public int TaskCount {
            get { return this._taskcount; }
            set {this._taskcount = value; }
        }
        /// <summary>
        /// Stored as an int with no range check, so any value, including negative ones, is
        /// accepted.
        /// </summary>
        [DataMember]
        [Description("Identifies the current battery level.")] 
        public int Battery {
            get { return this._batt; }
            set {this._batt = value; }
        }
        [DataMember]
        [Description("Identifies the active behavior state of the robot.")]
        public BehaviorState BehaviorState{
            get { return this._behaviorstate; }
            set { this._behaviorstate = value; }
        }
        [DataMember]
        [Description("Identifies the active behavior of the robot.")]
        public ActiveBehavior ActiveBehavior{
            get { return this._activebehavior; }
            set { this._activebehavior = value; }
        }
        [DataMember]
        [Description("Identifies the active role of the robot.")]
        public Role Role{
            get { return this._role; }
            set { this._role = value; }
        }
        [DataMember]
        [Description("Identifies the status of the robot.")]
        public GlobalStatus GlobalStatus{
            get { return this._globalstatus; }
            set { this._globalstatus = value; }
        }
        [DataMember]
        [Description("Identifies the task's status being developed by the robot.")]
        public TaskStatus TaskStatus{
            get { return this._taskstatus; }
            set { this._taskstatus = value; }
        }
        [DataMember]
        [Description("Identifies the task being addressed the robot.")]
        public Task Task{
            get { return this._task; }
            set { this._task = value; }
        }
        /// <summary>
        /// NewHeading and Heading are independent doubles; setting one does not update the other.
        /// </summary>
        [DataMember]
        [Description("Identifies the new heading set for the drive.")]
        public double NewHeading{
            get { return this._newHeading; }
            set { this._newHeading = value; }
        }
        [DataMember]
        [Description("Identifies the current heading of the robot.")]    
        public double Heading {
            get { return this._currHeading; }
            set { this._currHeading = value; }
        }
        /// <summary>
        /// Xpos and Ypos are stored as given with no units or bounds enforced by this class.
        /// </summary>
        [DataMember]
        [Description("Identifies the X coordinate from robot's position")]    
        public double Xpos {
            get { return this._Xpos;}
            set { this._Xpos = value; }
        }
        [DataMember]
        [Description("Identifies the Y coordinate from robot's position")]    
        public double Ypos {
            get { return this._Ypos; }
            set { this._Ypos = value; }
        }
        /// <summary>
        /// A double, separate from the integer wheel values below; the class does not derive one
        /// from the others.
        /// </summary>
        [DataMember]
        [Description("Identifies the velocity set for the drive.")]    
        public double Velocity {
            get { return this._velocity; }
            set { this._velocity = value; }
        }
        [DataMember]
        [Description("Identifies the right wheel velocity set for the drive.")]    
        public int RVelocity {
            get { return this._rvelocity; }
            set { this._rvelocity = value; }
        }
        [DataMember]
        [Description("Identifies the right wheel velocity set for the drive.")]    
        public int LVelocity {
            get { return this._lvelocity; }
            set { this._lvelocity = value; }
        }       
        /// <summary>
        /// Not derived from Velocity or the wheel values, so it can disagree with them if callers
        /// do not update it together.
        /// </summary>
        [DataMember]
        [Description("Identifies if the robot is moving")]    
        public bool IsMoving {
            get { return this._isMoving; }
            set { this._isMoving = value; }
        }     
        [DataMember]
        [Description("Identifies if the robot is moving")]    
        public bool DriveIsEnabled {
            get { return this._isEnabled; }
            set { this._isEnabled = value; }
        }     
        /// <summary>
        /// Returns the stored timestamp unchanged; comparing it with the current time is how a
        /// caller could judge how old the laser data is.
        /// </summary>
        [DataMember]
        [Description("Identifies the time of the most recent laser reading.")]    
        public DateTime MostRecentLaser {
            get { return this._mostRecentLaser; }
            set { this._mostRecentLaser = value; }
        }     
        /// <summary>
        /// A bool that starts false and changes only through this setter.
        /// </summary>
        [DataMember]
        [Description("Identifies if the robot is in a given homing goal")]    
        public bool InGoal {
            get { return this._ingoal; }
            set { this._ingoal = value; }
        }   
    }
}
