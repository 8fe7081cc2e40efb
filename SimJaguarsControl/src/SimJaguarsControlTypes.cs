/*
 * Defines the contract of a DSS service that tracks three simulated robots: its operations port,
 * its state, the per-robot records nested in that state, and the port and message that carry
 * events from MainForm to the service. Get answers with a SimJaguarsControlState or a Fault on its
 * response port, and Replace carries a whole SimJaguarsControlState as its body. Each SimRobot in
 * the state groups sensor data, a Physics pose, Map and VFH settings and a Waypoints trail. The
 * robot array starts null until Initialize runs. MainForm posts FromWinformMsg instances onto a
 * FromWinformEvents port, and the receiver tells them apart by Command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Robotics.Services.WebCam.Proxy;
using W3C.Soap;

using dssphttp = Microsoft.Dss.Core.DsspHttp;
using sicklrf = Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;

namespace SimJaguarsControl
{
    /// <summary>
    /// SimJaguarsControl Contract class
    /// </summary>
    public sealed class Contract
    {
        /// <summary>
        /// The Dss service contract
        /// </summary>
        [DataMember]
        public const string Identifier = "http://robotics.example/simjaguarscontrol/2011/09/simjaguarscontrol.html";
    }

    /// <summary>
    /// SimJaguarsControl Main Operations Port
    /// </summary>
    [ServicePort]
    public class SimJaguarsControlOperations : PortSet<
        DsspDefaultLookup,
        DsspDefaultDrop,
        Get,
        Replace,
        dssphttp.HttpGet,
        Subscribe>
    { }

    /// <summary>
    /// Default Get Operation
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<SimJaguarsControlState, Fault>>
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
        public Get(GetRequestType body, PortSet<SimJaguarsControlState, Fault> responsePort) : base(body, responsePort) { }
    }

    /// <summary>
    /// Default Replace Operation
    /// </summary>
    public class Replace : Replace<SimJaguarsControlState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Replace() { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Replace(SimJaguarsControlState body) : base(body) { }

        /// <summary>
        /// Reduced constructor
        /// </summary>
        public Replace(SimJaguarsControlState body, PortSet<DefaultReplaceResponseType, Fault> responsePort) : base(body, responsePort) { }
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
    /// Service state: the three simulated robots, at indices 1 to 3 (index 0 is unused)
    /// </summary>
    [DataContract]
    public class SimJaguarsControlState
    {
        /// <summary>
        /// Null until Initialize or the setter assigns it. After Initialize it has length 4 and
        /// slot 0 stays null, so code that walks the array has to start at 1 or check for null.
        /// </summary>
        private SimRobot[] _SimJaguar;

        /// <summary>
        /// The setter stores the given array as it is, with no length check and no copy, so a state
        /// set this way can hold an array of any length, with nulls anywhere.
        /// </summary>
        [DataMember]
        public SimRobot[] SimJaguar
        {
            get { return _SimJaguar; }
            set { _SimJaguar = value; }
        }

        /// <summary>
        /// Gives robots 1 to 3 their sensors, pose, map settings and an empty waypoint list
        /// </summary>
        public void Initialize()
        {
            // Length 4 lets a robot number from 1 to 3 index the array directly; for example,
            // robot 2 lives at _SimJaguar[2]. The loop starts at 1, so index 0 is never filled.
            // Calling Initialize again replaces every robot and drops its data.
            _SimJaguar = new SimRobot[4];
            for (int i = 1; i < 4; i++)
            {
                _SimJaguar[i] = new SimRobot();
                // The sensor record starts empty: WebcamData, WebcamBitmap and laserData all stay
                // null until something writes them.
                _SimJaguar[i].Sensors = new SimSensors();
                // A fresh Physics has every double at 0, so each robot starts at the origin with
                // zero yaw, pitch, roll and speeds.
                _SimJaguar[i].Pose = new Physics();
                _SimJaguar[i].MAP = new Map();
                // Every robot gets the same map settings, 40 by 40 at resolution 0.15. They are
                // plain numbers here, and how they become a grid depends on the code that reads
                // them.
                _SimJaguar[i].MAP.MapWidth = 40.0;
                _SimJaguar[i].MAP.MapHeight = 40.0;
                _SimJaguar[i].MAP.MapResolution = 0.15;
                // 7.99 sits just below 8, the 8000 mm cap at which sDrawLaser in MainForm clips
                // laser readings.
                _SimJaguar[i].MAP.MapMaxRange = 7.99;
                _SimJaguar[i].MAP.DrawMap = true;
                // Every robot starts with map drawing on, in the Counting drawing mode.
                _SimJaguar[i].MAP.DrawingMode = JaguarControl.MapMode.Counting;
                // No VFH is created in this loop, so SimRobot.VFH stays null after Initialize and
                // must be assigned before its settings are read.
                _SimJaguar[i].Waypoints = new Waypoints();
                // Starts as an empty list rather than null, so points can be added straight away.
                _SimJaguar[i].Waypoints.Points = new List<Points>();
                // Stamped with the local time at initialization. LastPoint is not set here.
                _SimJaguar[i].Waypoints.LastTime = DateTime.Now;
            }
        }
    }

    /// <summary>
    /// SimRobot
    /// </summary>
    [DataContract]
    public class SimRobot
    {
        /// <summary>
        /// Plain holders: each property returns or replaces the reference with no copy or check.
        /// Assigning the same instance to two robots makes them share it.
        /// </summary>
        private SimSensors _Sensors;
        private Physics _Pose;
        private Map _MAP;
        private VFH _VFH;
        private Waypoints _Waypoints;

        [DataMember]
        public SimSensors Sensors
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

        [DataMember]
        [Description("For determining the traversed path and having a count of the times passed over it")]
        public Waypoints Waypoints
        {
            get { return _Waypoints; }
            set { _Waypoints = value; }
        }
    }

    /// <summary>
    /// SimSensors
    /// </summary>
    [DataContract]
    public class SimSensors
    {
        /// <summary>
        /// WebcamData keeps the webcam proxy's frame response, WebcamBitmap an Image and laserData
        /// the laser proxy's state. All three start null.
        /// </summary>
        private QueryFrameResponse _WebcamData;
        private Image _WebcamBitmap;
        private sicklrf.State _laserData;

        [DataMember]
        public QueryFrameResponse WebcamData
        {
            get { return _WebcamData; }
            set { _WebcamData = value; }
        }

        [DataMember]
        public Image WebcamBitmap
        {
            get { return _WebcamBitmap; }
            set { _WebcamBitmap = value; }
        }

        [DataMember]
        public sicklrf.State laserData
        {
            get { return _laserData; }
            set { _laserData = value; }
        }
    }

    /// <summary>
    /// Physics
    /// </summary>
    [DataContract]
    public class Physics
    {
        /// <summary>
        /// Eleven doubles that all default to 0. Nothing here ties Speed to the four wheel speeds,
        /// so whoever writes them keeps them consistent.
        /// </summary>
        private double _Speed;
        private double _Roll;
        private double _Pitch;
        private double _Yaw;
        private double _X_pose;
        private double _Y_pose;
        private double _Z_pose;
        private double _LeftFrontSpeed;
        private double _LeftRearSpeed;
        private double _RightFrontSpeed;
        private double _RightRearSpeed;

        [DataMember]
        public double Speed
        {
            get { return _Speed; }
            set { _Speed = value; }
        }

        [DataMember]
        public double Roll
        {
            get { return _Roll; }
            set { _Roll = value; }
        }

        [DataMember]
        public double Pitch
        {
            get { return _Pitch; }
            set { _Pitch = value; }
        }

        [DataMember]
        public double Yaw
        {
            get { return _Yaw; }
            set { _Yaw = value; }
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
        public double LeftFrontSpeed
        {
            get { return _LeftFrontSpeed; }
            set { _LeftFrontSpeed = value; }
        }

        [DataMember]
        public double LeftRearSpeed
        {
            get { return _LeftRearSpeed; }
            set { _LeftRearSpeed = value; }
        }

        [DataMember]
        public double RightFrontSpeed
        {
            get { return _RightFrontSpeed; }
            set { _RightFrontSpeed = value; }
        }

        [DataMember]
        public double RightRearSpeed
        {
            get { return _RightRearSpeed; }
            set { _RightRearSpeed = value; }
        }
    }

    /// <summary>
    /// Waypoints
    /// </summary>
    [DataContract]
    public class Waypoints
    {
        /// <summary>
        /// Initialize sets LastTime and gives Points an empty list. LastPoint is left unassigned
        /// until some other code writes it.
        /// </summary>
        private DateTime _LastTime;
        private List<Points> _Points;
        private Microsoft.Ccr.Core.Tuple<bool, int> _LastPoint;

        [DataMember]
        public DateTime LastTime
        {
            get { return _LastTime; }
            set { _LastTime = value; }
        }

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
        /// X and Z are ints, so only whole-number positions can be stored. Steps is a plain int
        /// counter.
        /// </summary>
        private int _X;
        private int _Z;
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
        /// For every robot, Initialize fills these with 40, 40, 0.15, 7.99, true and Counting.
        /// </summary>
        private double _MapWidth;
        private double _MapHeight;
        private double _MapResolution;
        private double _MapMaxRange;
        private bool _DrawMap;
        private JaguarControl.MapMode _DrawingMode;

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
        public JaguarControl.MapMode DrawingMode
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
        /// On a new instance DrawVFH is false and both ints are 0. Initialize creates no VFH at
        /// all.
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
        /// A single DateTime stamp; the DataMember attribute puts it in the serialized contract.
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
    /// Carries messages from the main window to the service
    /// </summary>
    public class FromWinformEvents : Port<FromWinformMsg>
    {
    }

    /// <summary>
    /// A message from the main window, with what goes with it (the form, a mouse delta)
    /// </summary>
    public class FromWinformMsg
    {
        /// <summary>
        /// As MainForm posts them, Loaded carries the form itself, Drag and Zoom carry a Vector2
        /// mouse delta, and Close and ConsoleTest carry null. For Zoom, X is the wheel delta
        /// divided by 12, so one notch of 120 gives 10.
        /// </summary>
        public enum MsgEnum
        {
            Loaded,
            Drag,
            Zoom,
            Close,
            ConsoleTest
        }

        /// <summary>
        /// Only the constructor sets these and neither property has a setter, so a message cannot
        /// change after it is posted.
        /// </summary>
        private MsgEnum _command;
        private object _object;

        public MsgEnum Command
        {
            get { return _command; }
        }

        /// <summary>
        /// Typed as object, so the receiver casts it according to Command. For Close and
        /// ConsoleTest it is null and must not be used.
        /// </summary>
        public object Object
        {
            get { return _object; }
        }

        /// <summary>
        /// Stores the command and payload without checking that the payload matches the command.
        /// </summary>
        public FromWinformMsg(MsgEnum command, object obj)
        {
            _command = command;
            _object = obj;
        }
    }
}
