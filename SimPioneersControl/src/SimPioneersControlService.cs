/*
 * Declares a DSS service that controls several simulated differential-drive robots from one
 * instance. It keeps per-robot arrays of drive, webcam, laser and bumper ports, plus map and VFH
 * windows, alongside wall-building settings and navigation tuning constants. Every per-robot array
 * is sized num_of_robots + 1, and InitializePorts fills only indices 1 through num_of_robots, so
 * slot 0 stays empty and robots are addressed from 1. The engine and subscription manager ports
 * are declared as DSS partners, while the notification and completion ports exist only after
 * InitializePorts runs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Robotics.PhysicalModel;
using Microsoft.Robotics.Simulation.Engine;
using W3C.Soap;

namespace SimPioneersControl
{
    [Contract("http://robots.example/2010/07/simpioneerscontrol.html")]
    [DisplayName("SimPioneersControl")]
    [Description("SimPioneersControl service is the simulated version of a PioneerControl service, intending to serve as the base for simulation tests before going towards real implementations. The main difference resides in that here the control is for 3 pioneer robots, while in PioneerControl is only for one robot (multiple instances for multiple robots). Entities and evironment are all created within C# according to MSRDS Samples.")]
    partial class SimPioneersControlService : DsspServiceBase
    {
        /// <summary>
        /// Every per-robot array below is sized from this count plus one, so changing it resizes
        /// them all and changes how many slots InitializePorts fills.
        /// </summary>
        public const int num_of_robots = 3;
        public const string localhost = "localhost";
        public const string tcpport = "50001";

        /// <summary>
        /// Service State
        /// </summary>
        [ServiceState]
        State _state = new State();

        /// <summary>
        /// Main Service Port
        /// </summary>
        [ServicePort("/SimPioneersControl", AllowMultipleInstances = true)]
        SimPioneersControlOperations _mainPort = new SimPioneersControlOperations();

        /// <summary>
        /// _notificationTarget
        /// </summary>	
        SimulationEnginePort _notificationTarget = new SimulationEnginePort();

        /// <summary>
        /// _simEnginePort
        /// </summary>
        SimulationEnginePort _simEnginePort = SimulationEngine.GlobalInstancePort;

        /// <summary>
        /// _enginePort
        /// </summary>
        [Partner("Engine", Contract = "http://schemas.microsoft.com/robotics/2006/04/simulationengine.html", CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        SimulationEnginePort _enginePort = new SimulationEnginePort();

        /// <summary>
        /// _subMgrPort
        /// </summary>
        [SubscriptionManagerPartner]
        private Microsoft.Dss.Services.SubscriptionManager.SubscriptionManagerPort _submgrPort = new Microsoft.Dss.Services.SubscriptionManager.SubscriptionManagerPort();

    	// Simulated Pioneer3dx
        Microsoft.Robotics.Simulation.Engine.DifferentialDriveEntity[] _p3dx = new Microsoft.Robotics.Simulation.Engine.DifferentialDriveEntity[num_of_robots + 1];

        // [pioneer] DriveOperations, Notification Ports, Notification Completion Ports
        Microsoft.Robotics.Services.Drive.Proxy.DriveOperations[] _drivePort = new Microsoft.Robotics.Services.Drive.Proxy.DriveOperations[num_of_robots + 1];
        /// <summary>
        /// InitializePorts creates only the notify and completion entries, so the matching
        /// _drivePort, _webcamPort, _lrfPort and _bumpersPort slots stay null until something else
        /// assigns them.
        /// </summary>
        Microsoft.Robotics.Services.Drive.Proxy.DriveOperations[] _driveNotify = new Microsoft.Robotics.Services.Drive.Proxy.DriveOperations[num_of_robots + 1];
        Microsoft.Ccr.Core.Port<Microsoft.Robotics.Services.Drive.Proxy.DriveStage>[] _driveCompletion = new Microsoft.Ccr.Core.Port<Microsoft.Robotics.Services.Drive.Proxy.DriveStage>[num_of_robots + 1];
        Microsoft.Robotics.Services.WebCam.Proxy.WebCamOperations[] _webcamPort = new Microsoft.Robotics.Services.WebCam.Proxy.WebCamOperations[num_of_robots + 1];
        Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.SickLRFOperations[] _lrfPort = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.SickLRFOperations[num_of_robots + 1];
        Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.SickLRFOperations[] _lrfNotify = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.SickLRFOperations[num_of_robots + 1];
        Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensorArrayOperations[] _bumpersPort = new Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensorArrayOperations[num_of_robots + 1];
        Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensorArrayOperations[] _bumpersNotify = new Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensorArrayOperations[num_of_robots + 1];

        /// <summary>
        /// One map form, bitmap and VFH form per robot, using the same 1-based index as the port
        /// arrays.
        /// </summary>
        MapForm[] _mapForm = new MapForm[num_of_robots + 1];
        Bitmap[] _mapBitmap = new Bitmap[num_of_robots + 1];
        VFHForm[] _vfhForm = new VFHForm[num_of_robots + 1];

        // Ground Walls stuff
        string[] _WallTextures = new string[16];
        /// <summary>
        /// All five wall arrays have 16 slots, so any index used across them must stay below 16.
        /// </summary>
        Vector3[] _WallColors = new Vector3[16];
        float[] _WallHeights = new float[16];
        float[] _WallMasses = new float[16];
        bool[] _UseSphere = new bool[16];

        /// <summary>
        /// Being static, img is shared by every instance of this service, even though the service
        /// port allows multiple instances.
        /// </summary>
        private static Bitmap img;
        private int xOffset;
        private int yOffset;
        /// <summary>
        /// BlockCounter is per instance and starts at zero.
        /// </summary>
        int BlockCounter = 0;

        private const float PastMark = 0.5f;
        private const int FieldOfView = 30;

        /// <summary>
        /// As set, these distances run MinObstacleDistance 300 &lt; BackupDistance 350 &lt;
        /// CorridorWidthObstacles 500 &lt; CorridorWidth 550 &lt; the two awareness distances 670
        /// &lt; SafeDistance 2000 &lt; FreeDistance 3000, and that ordering should be kept in mind
        /// when tuning any one of them.
        /// </summary>
        private const int BackupDistance = 350;
        private const int MinObstacleDistance = 300;
        private const int SafeDistance = 2000;
        private const int CorridorWidth = 550;
        private const int CorridorWidthObstacles = 500;
        private const int FreeDistance = 3000;
        private const int AwareOfObstacleDistance = 670;
        private const int AwareOfKinDistance = 670;
        private const float FormationSpacing = 1.34f;
        private const int MaximumForwardVelocity = 500;
        private const double FlockingSpeed = 400.0;

        /// <summary>
        /// The zones nest from widest to narrowest: BallisticZone 5000, ControlledZone 1000,
        /// DeadZone 330.
        /// </summary>
        private const double BallisticZone = 5000.0;
        private const double ControlledZone = 1000.0;
        private const double DeadZone = 330.0;
        private const double DistanceTolerance = 0.25;
        private const double DegreesTolerance = 10.0;

        /// <summary>
        /// BlackThreshold 16 and WhiteThreshold 208 sit near the two ends of the 0 to 255 byte
        /// range, and ColorThreshold 128 is its midpoint.
        /// </summary>
        private const int BlackThreshold = 16;
        private const int WhiteThreshold = 208;
        private const int ColorThreshold = 128;
        private const double GreyTolerance = 0.1;

        /// <summary>
        /// The bitmap path is resolved against the folder holding this assembly's file rather than
        /// the working directory, so Burgard.bmp must sit beside the built assembly.
        /// </summary>
        string Mazefile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(SimPioneersControlService).Assembly.Location), "Burgard.bmp");

        /// <summary>
        /// The mapping starts empty and holds one int per distinct string key.
        /// </summary>
        Dictionary<string, int> _stringToIntMapping = new Dictionary<string, int>();

        /// <summary>
        /// A new Stopwatch is stopped and reports zero elapsed time until Start is called.
        /// </summary>
        Stopwatch simtime = new Stopwatch();

        /// <summary>
        /// Service Constructor
        /// </summary>
        public SimPioneersControlService(DsspServiceCreationPort creationPort) : 
                base(creationPort)
        {
        }

        /// <summary>
        /// Gives each robot fresh notification and completion ports; with num_of_robots at 3 the
        /// loop runs for i = 1, 2 and 3, leaving index 0 null. It has to run before any code posts
        /// to or receives on these ports, and calling it again replaces them, so receivers attached
        /// to the old ports no longer see new messages.
        /// </summary>
        void InitializePorts()
        {
            for(int i = 1; i < num_of_robots + 1; i++)
            {
                _driveNotify[i] = new Microsoft.Robotics.Services.Drive.Proxy.DriveOperations();
                _driveCompletion[i] = new Microsoft.Ccr.Core.Port<Microsoft.Robotics.Services.Drive.Proxy.DriveStage>();
                _lrfNotify[i] = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.SickLRFOperations();
                _bumpersNotify[i] = new Microsoft.Robotics.Services.ContactSensor.Proxy.ContactSensorArrayOperations();
            }
        }
    }
}
