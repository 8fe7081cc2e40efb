/*
 * Runs a service that mirrors three simulated robots (slots 1 to 3 of every per-robot array, slot
 * 0 left empty) into a hosted Windows form and sends manual wheel speeds back to them. Each
 * Replace notification from the SimJaguars partner is copied into _state by UpdateState, which
 * then spawns UpdateMainUI. UpdateMainUI marshals onto the form thread to refresh pose text,
 * camera and laser views, and from there starts map building, waypoint logging, IMU picture
 * rotation and speed commands. A second path follows the simulator entity named MainCamera: its
 * first insert notification creates the frame port and activates a wider interleave, after which
 * frames, inserts, deletes and form messages run exclusively. Form messages also drive camera drag
 * and zoom against the tracked camera entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;

using Microsoft.Robotics.PhysicalModel;
using Microsoft.Robotics.Simulation.Physics;
using Microsoft.Robotics.Simulation.Engine;


using drive = Microsoft.Robotics.Services.Drive.Proxy;

using Microsoft.Dss.Services.SubscriptionManager;
using Microsoft.Xna.Framework;
using Microsoft.Robotics.Simulation;
using JaguarControl;



namespace SimJaguarsControl
{
    using SimJaguars = SimJaguars.Proxy;
/// <summary>
    /// Implementation class for SimJaguarsControl
    /// </summary>
    [DisplayName("SimJaguarsControl")]
    [Description("SimJaguarsControl service (no description provided)")]
    [Contract(Contract.Identifier)]
    class SimJaguarsControlService : DsspServiceBase
    {
        /// <summary>
        /// Half-width of the square around a robot's X/Z pose inside which a waypoint counts as
        /// reached; it is also the offset that decides which way a new waypoint is placed. For
        /// example, a robot at X 3.2 reaches a waypoint at X 3 because 3 lies in [2.7, 3.7].
        /// </summary>
        private const float PastMark = 0.5f;
        /// <summary>
        /// Folder of the running assembly with a trailing slash; the IMU pictures are loaded from
        /// its Resources subfolder.
        /// </summary>
        private static readonly string root = System.IO.Path.GetDirectoryName(typeof(SimJaguarsControlService).Assembly.Location) + "/";
        /// <summary>
        /// _state
        /// </summary>
        [ServiceState]
        private SimJaguarsControlState _state;

        /// <summary>
        /// _main Port
        /// </summary>
        [ServicePort("/SimJaguarsControl", AllowMultipleInstances = true)]
        private SimJaguarsControlOperations _mainPort = new SimJaguarsControlOperations();



        /// <summary>
        /// Main UI (MainForm.cs)
        /// </summary>
        private MainForm mainUI;
        /// <summary>
        /// Holds the bitmap returned by each robot's Mapper.Init, indexed like _map with slot 0
        /// left empty.
        /// </summary>
        private System.Drawing.Bitmap[] _mapBitmap = new System.Drawing.Bitmap[4];
        /// <summary>
        /// One map for each robot of this instance. Index 0 is unused.
        /// </summary>
        private Mapper[] _map = new Mapper[4];

        /// <summary>
        /// Camera Rendering
        /// </summary>
        private CameraEntity _observer;
        /// <summary>
        /// Created by the first camera insert notification; the camera entity posts its frames here
        /// and UpdateCameraImage forwards them to the form.
        /// </summary>
        private Microsoft.Ccr.Core.Port<Bitmap> _bitmapPort;
        /// <summary>
        /// Per-name counter used by GetStringWithUniquePostfix to give each waypoint marker box a
        /// distinct entity name.
        /// </summary>
        private Dictionary<String, int> _stringToIntMapping = new Dictionary<string,int>();
        /// <summary>
        /// Starts as the query template and is replaced by the simulator's reply; read when the
        /// form reports Loaded to set the headless view, so an early Loaded sees the template built
        /// with true.
        /// </summary>
        private SimulatorConfiguration _defaultConfig = null;

        /// <summary>
        /// Subscription Manager Port
        /// </summary>
        [SubscriptionManagerPartner]
        private SubscriptionManagerPort _submgrPort = new SubscriptionManagerPort();


        /// <summary>
        /// The form posts its messages here; the port is handed to the MainForm constructor and
        /// read by OnWinformMessageHandler.
        /// </summary>
        private FromWinformEvents _fromWinformPort = new FromWinformEvents();
        /// <summary>
        /// Request object reused by UpdateCommands; each manual-control block assigns a new
        /// instance before filling and sending it.
        /// </summary>
        private SimJaguars.UpdateSuccessMsgRequest Speed;



        /// <summary>
        /// SimJaguars Partner service
        /// </summary>
        [Partner("SimJaguars", Contract = SimJaguars.Contract.Identifier, CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        private SimJaguars.SimJaguarsOperations _simjaguarsPort = new SimJaguars.SimJaguarsOperations();

        /// <summary>
        /// Receives the partner's Replace notifications once Start subscribes it.
        /// </summary>
        private SimJaguars.SimJaguarsOperations _simjaguarsNotify = new SimJaguars.SimJaguarsOperations();

        /// <summary>
        /// Receives insert and delete notifications for the entity named MainCamera.
        /// </summary>
        private SimulationEnginePort _notificationTarget = new SimulationEnginePort();
        /// <summary>
        /// Global simulation engine port, used to insert the waypoint marker boxes.
        /// </summary>
        private SimulationEnginePort _simEnginePort = SimulationEngine.GlobalInstancePort;

        /// <summary>
        /// Service Constructor
        /// </summary>
        public SimJaguarsControlService(DsspServiceCreationPort creationPort) :
            base(creationPort)
        {
        }
        /// <summary>
        /// Service Start
        /// </summary>
        protected override void Start()
        {

           
            // The state must exist before base.Start, because the Get, Replace and HTTP handlers
            // that read _state go live there.
            _state = new SimJaguarsControlState();
            _state.Initialize();

            // Listen on the main port for requests and call the appropriate handler. 
            base.Start();

            // Subscribing by name means notifications arrive only for the MainCamera entity; the
            // first insert drives InsertEntityNotificationHandlerFirstTime.
            EntitySubscribeRequestType getMainCamera = new EntitySubscribeRequestType();
            getMainCamera.Name = "MainCamera";
            SimulationEngine.GlobalInstancePort.Subscribe(getMainCamera, _notificationTarget);

            // Set the initial camera view
            UpdateCameraView viewUpdate = new UpdateCameraView(new CameraView());
            // Initial view: eye at (1, 5, 1) looking at the origin, rendered at 640 by 480.
            viewUpdate.Body.EyePosition = new Microsoft.Robotics.PhysicalModel.Vector3(1, 5, 1);
            viewUpdate.Body.LookAtPoint = new Microsoft.Robotics.PhysicalModel.Vector3(0, 0, 0);
            viewUpdate.Body.XResolution = 640;
            viewUpdate.Body.YResolution = 480;
            SimulationEngine.GlobalInstancePort.Post(viewUpdate);

            // The form may not exist when the reply arrives, so SetHeadless is called only if
            // mainUI is set; otherwise the Loaded message applies it. A fault reply is ignored and
            // the template stays in place.
            _defaultConfig = new SimulatorConfiguration(true);
            Activate(Arbiter.Choice(
                SimulationEngine.GlobalInstancePort.Query(_defaultConfig),
                delegate(SimulatorConfiguration config)
                {
                    // Keeps the simulator's actual configuration for the Loaded handler.
                    _defaultConfig = config;
                    if(mainUI != null)
                        WinFormsServicePort.FormInvoke(delegate()
                        {
                            mainUI.SetHeadless(_defaultConfig.Headless);
                        });
                },
                delegate(W3C.Soap.Fault fault) { }
            ));

            // Start the handler which receives messages from the Winform
            Activate(Arbiter.Interleave(
               new TeardownReceiverGroup(),
               new ExclusiveReceiverGroup
               (
                   Arbiter.Receive(true, _fromWinformPort, OnWinformMessageHandler),
                   Arbiter.Receive<InsertSimulationEntity>(false, _notificationTarget, InsertEntityNotificationHandlerFirstTime)
           ),
           new ConcurrentReceiverGroup()
    ));

            // Display the main user interface
            MakeForm();

            // The receive is persistent, so every Replace from the partner spawns an UpdateState
            // task.
            Activate(Arbiter.Receive<SimJaguars.Replace>(true, _simjaguarsNotify, NotifySimJaguarsHandler));
            _simjaguarsPort.Subscribe(_simjaguarsNotify);

            // Get and DefaultLookup are added as concurrent receivers, so they may run alongside
            // each other on the main port.
            MainPortInterleave.CombineWith(Arbiter.Interleave(
                new TeardownReceiverGroup(),
                new ExclusiveReceiverGroup(),
                new ConcurrentReceiverGroup
                (
                    Arbiter.Receive<Get>(true, _mainPort, GetHandler),
                    Arbiter.Receive<DsspDefaultLookup>(true, _mainPort, DefaultLookupHandler)
                )
            ));
        }

        /// <summary>
        /// Creates and shows the main form
        /// </summary>
        private bool MakeForm()
        {
            Fault fault = null;
            // RunForm calls CreateMainForm on the WinForms thread, which is where mainUI is first
            // assigned.
            RunForm runForm = new RunForm(CreateMainForm);
            WinFormsServicePort.Post(runForm);

            Arbiter.Choice(runForm.pResult,
                delegate(SuccessResult success) { },
                delegate(Exception e) { fault = Fault.FromException(e); }
            );

            if (fault != null)
            {
                LogError(null, "Failed to create Main Form", fault);
                return false;
            }
            return true;
        }

        private Form CreateMainForm()
        {
            // Passing _fromWinformPort lets the form's events reach OnWinformMessageHandler; the
            // Loaded message assigns mainUI again from the form it carries.
            mainUI = new MainForm(_fromWinformPort);
            return mainUI;
        }

 /// <summary>
        /// UpdateIMUFigures
        /// </summary>
        private Image[] sloadedImage1 = new Image[4];
        /// <summary>
        /// Each image array keeps the unrotated picture for robots 1 to 3; rotations always start
        /// from these originals.
        /// </summary>
        private Image[] sloadedImage2 = new Image[4];
        private Image[] sloadedImage3 = new Image[4];
        /// <summary>
        /// Last angles drawn for each robot, starting at 0, so the first redraw happens once an
        /// angle differs from 0 by more than 3 degrees.
        /// </summary>
        private Double[] PreYaw = new Double[4];
        private Double[] PreRoll = new Double[4];
        private Double[] PrePitch = new Double[4];

        /// <summary>
        /// Lets UpdateMainUI queue loadIMUFigures only on its first call.
        /// </summary>
        private bool firstTime = true;

        /// <summary>
        /// Loads a front, top and side picture for each of robots 1 to 3 and shows them unrotated
        /// and centred. A separate Image is read for every slot because each robot's pictures are
        /// rotated on their own. It runs on the form thread, queued by UpdateMainUI.
        /// </summary>
        private void loadIMUFigures()
        {

            sloadedImage1[1] = Image.FromFile(root + "Resources/Frontal.jpg");
            mainUI.sPictureBoxRoll.Image = sloadedImage1[1];
            mainUI.sPictureBoxRoll.SizeMode = PictureBoxSizeMode.CenterImage;

            sloadedImage2[1] = Image.FromFile(root + "Resources/Superior.jpg");
            mainUI.sPictureBoxYaw.Image = sloadedImage2[1];
            mainUI.sPictureBoxYaw.SizeMode = PictureBoxSizeMode.CenterImage;


            sloadedImage3[1] = Image.FromFile(root + "Resources/Lateral.jpg");
            mainUI.sPictureBoxPitch.Image = sloadedImage3[1];
            mainUI.sPictureBoxPitch.SizeMode = PictureBoxSizeMode.CenterImage;

            sloadedImage1[2] = Image.FromFile(root + "Resources/Frontal.jpg");
            mainUI.sPictureBoxRoll2.Image = sloadedImage1[2];
            mainUI.sPictureBoxRoll2.SizeMode = PictureBoxSizeMode.CenterImage;

            sloadedImage2[2] = Image.FromFile(root + "Resources/Superior.jpg");
            mainUI.sPictureBoxYaw2.Image = sloadedImage2[2];
            mainUI.sPictureBoxYaw2.SizeMode = PictureBoxSizeMode.CenterImage;


            sloadedImage3[2] = Image.FromFile(root + "Resources/Lateral.jpg");
            mainUI.sPictureBoxPitch2.Image = sloadedImage3[2];
            mainUI.sPictureBoxPitch2.SizeMode = PictureBoxSizeMode.CenterImage;

            sloadedImage1[3] = Image.FromFile(root + "Resources/Frontal.jpg");
            mainUI.sPictureBoxRoll3.Image = sloadedImage1[3];
            mainUI.sPictureBoxRoll3.SizeMode = PictureBoxSizeMode.CenterImage;

            sloadedImage2[3] = Image.FromFile(root + "Resources/Superior.jpg");
            mainUI.sPictureBoxYaw3.Image = sloadedImage2[3];
            mainUI.sPictureBoxYaw3.SizeMode = PictureBoxSizeMode.CenterImage;

            sloadedImage3[3] = Image.FromFile(root + "Resources/Lateral.jpg");
            mainUI.sPictureBoxPitch3.Image = sloadedImage3[3];
            mainUI.sPictureBoxPitch3.SizeMode = PictureBoxSizeMode.CenterImage;


        }

        /// <summary>
        /// Runs on the form thread inside UpdateMainUI's delegate. For each robot slot whose three
        /// pictures are loaded and whose IMU checkbox is checked, it redraws only the angles that
        /// moved more than 3 degrees since the last drawing.
        /// </summary>
        public void UpdateIMUFigures()
        {
            for (int i = 1; i < 4; i = i + 1)
            {
                // Skips a slot until loadIMUFigures has filled all three of its pictures.
                if ((sloadedImage1[i] != null) && (sloadedImage2[i] != null) && (sloadedImage3[i] != null))
                {
                    if ((i == 1) && (mainUI.SimJaguar1IMUDisplay.Checked))
                    {
                        // Threshold check: with PreYaw 0 and Yaw 10 the difference is 10, so the
                        // picture is redrawn and 10 is stored; a later Yaw of 12 differs by 2 and
                        // is skipped.
                        if (Math.Abs(_state.SimJaguar[i].Pose.Yaw - PreYaw[i]) > 3)
                        {
                            // The rotation starts from the stored original and uses the negated
                            // angle, so repeated updates do not accumulate rotation.
                            mainUI.sPictureBoxYaw.Image = mainUI.RotateImage(sloadedImage2[i], -_state.SimJaguar[i].Pose.Yaw);
                            mainUI.sPictureBoxYaw.Refresh();
                            PreYaw[i] = _state.SimJaguar[i].Pose.Yaw;
                        }
                        if (Math.Abs(_state.SimJaguar[i].Pose.Roll - PreRoll[i]) > 3)
                        {
                            mainUI.sPictureBoxRoll.Image = mainUI.RotateImage(sloadedImage1[i], -_state.SimJaguar[i].Pose.Roll);
                            mainUI.sPictureBoxRoll.Refresh();
                            PreRoll[i] = _state.SimJaguar[i].Pose.Roll;
                        }
                        if (Math.Abs(_state.SimJaguar[i].Pose.Pitch - PrePitch[i]) > 3)
                        {
                            mainUI.sPictureBoxPitch.Image = mainUI.RotateImage(sloadedImage3[i], -_state.SimJaguar[i].Pose.Pitch);
                            mainUI.sPictureBoxPitch.Refresh();
                            PrePitch[i] = _state.SimJaguar[i].Pose.Pitch;
                        }
                    }
                    else if ((i == 2) && (mainUI.SimJaguar2IMUDisplay.Checked))
                    {
                        if (Math.Abs(_state.SimJaguar[i].Pose.Yaw - PreYaw[i]) > 3)
                        {
                            mainUI.sPictureBoxYaw2.Image = mainUI.RotateImage(sloadedImage2[i], -_state.SimJaguar[i].Pose.Yaw);
                            mainUI.sPictureBoxYaw2.Refresh();
                            PreYaw[i] = _state.SimJaguar[i].Pose.Yaw;
                        }
                        if (Math.Abs(_state.SimJaguar[i].Pose.Roll - PreRoll[i]) > 3)
                        {
                            mainUI.sPictureBoxRoll2.Image = mainUI.RotateImage(sloadedImage1[i], -_state.SimJaguar[i].Pose.Roll);
                            mainUI.sPictureBoxRoll2.Refresh();
                            PreRoll[i] = _state.SimJaguar[i].Pose.Roll;
                        }
                        if (Math.Abs(_state.SimJaguar[i].Pose.Pitch - PrePitch[i]) > 3)
                        {
                            mainUI.sPictureBoxPitch2.Image = mainUI.RotateImage(sloadedImage3[i], -_state.SimJaguar[i].Pose.Pitch);
                            mainUI.sPictureBoxPitch2.Refresh();
                            PrePitch[i] = _state.SimJaguar[i].Pose.Pitch;
                        }
                    }
                    else if ((i == 3) && (mainUI.SimJaguar3IMUDisplay.Checked))
                    {
                        if (Math.Abs(_state.SimJaguar[i].Pose.Yaw - PreYaw[i]) > 3)
                        {
                            mainUI.sPictureBoxYaw3.Image = mainUI.RotateImage(sloadedImage2[i], -_state.SimJaguar[i].Pose.Yaw);
                            mainUI.sPictureBoxYaw3.Refresh();
                            PreYaw[i] = _state.SimJaguar[i].Pose.Yaw;
                        }
                        if (Math.Abs(_state.SimJaguar[i].Pose.Roll - PreRoll[i]) > 3)
                        {
                            mainUI.sPictureBoxRoll3.Image = mainUI.RotateImage(sloadedImage1[i], -_state.SimJaguar[i].Pose.Roll);
                            mainUI.sPictureBoxRoll3.Refresh();
                            PreRoll[i] = _state.SimJaguar[i].Pose.Roll;
                        }
                        if (Math.Abs(_state.SimJaguar[i].Pose.Pitch - PrePitch[i]) > 3)
                        {
                            mainUI.sPictureBoxPitch3.Image = mainUI.RotateImage(sloadedImage3[i], -_state.SimJaguar[i].Pose.Pitch);
                            mainUI.sPictureBoxPitch3.Refresh();
                            PrePitch[i] = _state.SimJaguar[i].Pose.Pitch;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update Map
        /// </summary>
        private IEnumerator<ITask> UpdateMap()
        {
            // Each UI update spawns this task, so two passes can overlap; one at a time builds
            // and adds to the maps.
            lock (_map)
                for(int id=1;id<4;id=id+1)
                {
                    // A robot with no laser readings ends the whole loop, so robots with higher
                    // numbers are not mapped on this pass either.
                    if(_state.SimJaguar[id].Sensors.laserData.DistanceMeasurements==null)
                        break;
                    if(_map[id] == null)
                    {
                        // The start angle is half the angular range, and the step is the range
                        // divided by the reading count; for example, a range of 180 with 181
                        // readings gives 90 and about 0.9945.
                        double mapMinAngle = _state.SimJaguar[id].Sensors.laserData.AngularRange/2.0;
                         double mapInc = (double)_state.SimJaguar[id].Sensors.laserData.AngularRange/(
                            (double)_state.SimJaguar[id].Sensors.laserData.DistanceMeasurements.Length);

                        // The map is built once, on the first pass with data, from the MAP
                        // settings in _state at that moment; later changes to those settings do
                        // not rebuild it.
                        _map[id] = new Mapper();
                        _map[id].mode = _state.SimJaguar[id].MAP.DrawingMode;
                        _mapBitmap[id] = _map[id].Init(_state.SimJaguar[id].Sensors.laserData.DistanceMeasurements.Length, _state.SimJaguar[id].MAP.MapMaxRange, mapMinAngle, mapInc, _state.SimJaguar[id].MAP.MapWidth, _state.SimJaguar[id].MAP.MapHeight, _state.SimJaguar[id].MAP.MapResolution);
                        _map[id].Clear();
                    }

                    // The pose is moved into map coordinates by negating X and shifting both axes,
                    // and yaw is turned by -90. For example, X 2 and Z 1 become -14 and 7.
                    int OffsetX = 12;
                    int OffsetZ = 6;
                    _map[id].Add(
                    -(float)(_state.SimJaguar[id].Pose.X_pose) - OffsetX, (float)(_state.SimJaguar[id].Pose.Z_pose) + OffsetZ,
                    (float)(_state.SimJaguar[id].Pose.Yaw) - 90,
                    _state.SimJaguar[id].Sensors.laserData.DistanceMeasurements.Length,
                   _state.SimJaguar[id].Sensors.laserData.DistanceMeasurements);
                    // The map image is sent to the form only while the drawMaps box is checked.
                    if (_map[id].MapToImage() != null && mainUI.drawMaps.Checked) 
                        DisplayMap(_map[id].MapToImage(),id);
                 }
            yield break;
        }

        /// <summary>
        /// Displays the Map Image in the hosted winform
        /// </summary>
        private bool DisplayMap(Bitmap bmp, int robotID)
        {
            Fault fault = null;
            // The delegate runs on the form thread; robot IDs other than 1 to 3 leave every map
            // image unchanged.
            FormInvoke display = new FormInvoke(
                delegate()
                {
                    if (bmp != null && mainUI != null)
                    {
                        if (robotID == 1)
                        {
                            mainUI.MapImage = bmp;
                        }
                        else if (robotID ==2)
                        {
                            mainUI.MapImage2 = bmp;
                        }
                        else if (robotID ==3)
                        {
                            mainUI.MapImage3 = bmp;
                        }
                    }
                }
                );
            WinFormsServicePort.Post(display);
            Arbiter.Choice(display.ResultPort,
                delegate(EmptyValue success) { /* trivial success case */ },
                delegate(Exception e) { fault = Fault.FromException(e); }
            );

            if (fault != null)
            {
                LogError(null, "Unable to set Map image on form", fault);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Logs a robot's path as a list of grid waypoints and returns whether a new one was needed
        /// and, if not, which waypoint was reached. The scan tracks the nearest waypoint by planar
        /// distance and stops at the first one inside the PastMark square, raising its Steps count.
        /// When none is reached, a new waypoint is added either one unit from the nearest (if it
        /// lies within 1.5) or at the rounded pose. When the drawWaypoints box is checked, a flat
        /// marker box is then inserted at the last waypoint.
        /// </summary>
        private Microsoft.Ccr.Core.Tuple<bool, int> UpdateWaypoints(int robotID, List<Points> Waypoints)
        {
            bool newpoint = false;
            int index = 0;
            // Starting at 1000 lets any waypoint closer than that become the nearest candidate.
            double distance = 1000;
            int pos = 0;
            double newdistance = 0;
            Points newwp = new Points();
            for (int i = 0; i < Waypoints.Count; i++)
            {
                newpoint = false;
                // Both the waypoint and the pose are compared on X and Z; the pose's Y is not
                // used.
                newdistance = Math.Abs(CalculateDistance(Waypoints[i].X, Waypoints[i].Z, robotID));
                if (newdistance < distance)
                {
                    distance = newdistance;
                    pos = i;
                }
                // The square test is inclusive on both axes: the waypoint must lie within PastMark
                // of the pose in X and in Z.
                if (((_state.SimJaguar[robotID].Pose.X_pose - PastMark) <= Waypoints[i].X) && ((_state.SimJaguar[robotID].Pose.X_pose + PastMark) >= Waypoints[i].X) && (((_state.SimJaguar[robotID].Pose.Z_pose - PastMark) <= Waypoints[i].Z) && ((_state.SimJaguar[robotID].Pose.Z_pose + PastMark) >= Waypoints[i].Z)))
                {
                    Waypoints[i].Steps = Waypoints[i].Steps + 1;
                    index = i;
                    // Setting i to Count ends the loop after the first reached waypoint, leaving
                    // newpoint false and index on that waypoint.
                    i = Waypoints.Count;
                }

                else
                    newpoint = true;
            }

            // An empty list also leads here even though newpoint is still false, so the first call
            // for a robot adds a waypoint and returns false with index 0.
            if ((newpoint) || (Waypoints.Count == 0))
            {
                // When the nearest waypoint is within 1.5, the new one is placed one unit from it
                // toward the robot, testing diagonal offsets before single-axis ones. For example,
                // a robot at (3.8, 2.0) near (3, 2) reaches no waypoint, and only X is 0.5 or more
                // past the waypoint, so (4, 2) is added.
                if ((Waypoints.Count != 0) && (distance < 1.5))
                {

                    if ((_state.SimJaguar[robotID].Pose.X_pose <= (Waypoints[pos].X - PastMark)) && (_state.SimJaguar[robotID].Pose.Z_pose <= (Waypoints[pos].Z - PastMark)))
                    {
                        newwp.X = Waypoints[pos].X - 1;
                        newwp.Z = Waypoints[pos].Z - 1;
                        newwp.Steps = 0;
                        Waypoints.Add(newwp);
                    }
                    else if ((_state.SimJaguar[robotID].Pose.X_pose >= (Waypoints[pos].X + PastMark)) && (_state.SimJaguar[robotID].Pose.Z_pose >= (Waypoints[pos].Z + PastMark)))
                    {
                        newwp.X = Waypoints[pos].X + 1;
                        newwp.Z = Waypoints[pos].Z + 1;
                        newwp.Steps = 0;
                        Waypoints.Add(newwp);
                    }
                    else if ((_state.SimJaguar[robotID].Pose.X_pose <= (Waypoints[pos].X - PastMark)) && (_state.SimJaguar[robotID].Pose.Z_pose >= (Waypoints[pos].Z + PastMark)))
                    {
                        newwp.X = Waypoints[pos].X - 1;
                        newwp.Z = Waypoints[pos].Z + 1;
                        newwp.Steps = 0;
                        Waypoints.Add(newwp);
                    }
                    else if ((_state.SimJaguar[robotID].Pose.X_pose >= (Waypoints[pos].X + PastMark)) && (_state.SimJaguar[robotID].Pose.Z_pose <= (Waypoints[pos].Z - PastMark)))
                    {
                        newwp.X = Waypoints[pos].X + 1;
                        newwp.Z = Waypoints[pos].Z - 1;
                        newwp.Steps = 0;
                        Waypoints.Add(newwp);
                    }
                    else if ((_state.SimJaguar[robotID].Pose.X_pose <= (Waypoints[pos].X - PastMark)))
                    {
                        newwp.X = Waypoints[pos].X - 1;
                        newwp.Z = Waypoints[pos].Z;
                        newwp.Steps = 0;
                        Waypoints.Add(newwp);
                    }
                    else if ((_state.SimJaguar[robotID].Pose.X_pose >= (Waypoints[pos].X + PastMark)))
                    {
                        newwp.X = Waypoints[pos].X + 1;
                        newwp.Z = Waypoints[pos].Z;
                        newwp.Steps = 0;
                        Waypoints.Add(newwp);
                    }
                    else if ((_state.SimJaguar[robotID].Pose.Z_pose <= (Waypoints[pos].Z - PastMark)))
                    {
                        newwp.X = Waypoints[pos].X;
                        newwp.Z = Waypoints[pos].Z - 1;
                        newwp.Steps = 0;
                        Waypoints.Add(newwp);
                    }
                    else if ((_state.SimJaguar[robotID].Pose.Z_pose >= (Waypoints[pos].Z + PastMark)))
                    {
                        newwp.X = Waypoints[pos].X;
                        newwp.Z = Waypoints[pos].Z + 1;
                        newwp.Steps = 0;
                        Waypoints.Add(newwp);
                    }
                }
                else
                {
                    // A robot far from every waypoint starts a new one at its rounded pose; for
                    // example, (3.6, -1.2) gives (4, -1).
                    newwp.X = (int)Math.Round(_state.SimJaguar[robotID].Pose.X_pose);
                    newwp.Z = (int)Math.Round(_state.SimJaguar[robotID].Pose.Z_pose);
                    newwp.Steps = 0;
                    Waypoints.Add(newwp);
                }
                if (mainUI.drawWaypoints.Checked)
                {
                    // The marker is a 1 by 1 box almost zero units high, coloured red, green or
                    // blue for robots 1, 2 and 3. It is placed just above the ground at the last
                    // list entry, the one just added.
                    BoxShapeProperties boxProperties = new BoxShapeProperties();
                    boxProperties.Dimensions = new Microsoft.Robotics.PhysicalModel.Vector3(1, 0.0001f, 1);
                    if(robotID ==1)
                        boxProperties.DiffuseColor = new Microsoft.Robotics.PhysicalModel.Vector4(20, 0, 0, 0);
                    else if(robotID ==2)
                        boxProperties.DiffuseColor = new Microsoft.Robotics.PhysicalModel.Vector4(0, 20, 0, 0);
                    else if(robotID ==3)
                        boxProperties.DiffuseColor = new Microsoft.Robotics.PhysicalModel.Vector4(0, 0, 20, 0);


                    SingleShapeEntity addedCube = new SingleShapeEntity(
                    new BoxShape(boxProperties),
                    new Microsoft.Robotics.PhysicalModel.Vector3(Waypoints[Waypoints.Count - 1].X, 0.009f, Waypoints[Waypoints.Count - 1].Z));
                    // Names run Point_1, Point_2 and so on, so each inserted entity gets a
                    // distinct name.
                    addedCube.State.Name = GetStringWithUniquePostfix("Point");
                    _simEnginePort.Insert(addedCube);
                }
            }
            Microsoft.Ccr.Core.Tuple<bool, int> result = new Microsoft.Ccr.Core.Tuple<bool, int>(newpoint, index);
            return result;
        }
        private void UpdateWaypoints()
        {
            // Each robot is logged at most once per interval of sqrt(0.5) * 1000 / 500 seconds,
            // about 1.41 seconds. LastTime is stored before the update, and LastPoint receives the
            // returned flag and index.
            if (DateTime.Now.Subtract(_state.SimJaguar[1].Waypoints.LastTime) > TimeSpan.FromSeconds(Math.Sqrt(0.5) * 1000 / 500))
            {
                _state.SimJaguar[1].Waypoints.LastTime = DateTime.Now;
                _state.SimJaguar[1].Waypoints.LastPoint = UpdateWaypoints(1, _state.SimJaguar[1].Waypoints.Points);
            }
            if (DateTime.Now.Subtract(_state.SimJaguar[2].Waypoints.LastTime) > TimeSpan.FromSeconds(Math.Sqrt(0.5) * 1000 / 500))
            {
                _state.SimJaguar[2].Waypoints.LastTime = DateTime.Now;
                _state.SimJaguar[2].Waypoints.LastPoint = UpdateWaypoints(2, _state.SimJaguar[2].Waypoints.Points);
            }
            if (DateTime.Now.Subtract(_state.SimJaguar[3].Waypoints.LastTime) > TimeSpan.FromSeconds(Math.Sqrt(0.5) * 1000 / 500))
            {
                _state.SimJaguar[3].Waypoints.LastTime = DateTime.Now;
                _state.SimJaguar[3].Waypoints.LastPoint = UpdateWaypoints(3, _state.SimJaguar[3].Waypoints.Points);
            }
        }

        /// <summary>
        /// Subscribe Handler
        /// </summary>
        /// <param name="subscribe">the subcribe request</param>
        [ServiceHandler]
        public void SubscribeHandler(Subscribe subscribe)
        {
            // Adds the subscriber to the subscription manager; ReplaceHandler's notifications go
            // out through the same manager.
            SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort);
        }

        /// <summary>
        /// Get Handler
        /// </summary>
        /// <param name="get"></param>
        private void GetHandler(Get get)
        {
            // Responds with the current _state object itself.
            get.ResponsePort.Post(_state);
        }

        /// <summary>
        /// Exclusive, so no other main-port handler runs while the whole state is swapped.
        /// Subscribers are notified before the caller gets its response, and later UpdateState
        /// calls write into the new object.
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            _state = replace.Body;
            SendNotification<Replace>(_submgrPort, replace.Body);
            replace.ResponsePort.Post(new DefaultReplaceResponseType());
            yield break;
        }


        /// <summary>
        /// HTTP Get Handler. 
        /// </summary>
        /// <param name="get"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(HttpGet get)
        {
            // Serves the current state with status 200.
            get.ResponsePort.Post(new HttpResponseType(
                HttpStatusCode.OK,
                this._state));
            yield break;
        }


        /// <summary>
        /// Runs once, because the first interleave's insert receiver is not persistent. It creates
        /// the frame port, subscribes the camera through the normal insert handler, and then
        /// activates persistent exclusive receivers for form messages, inserts, deletes and frames.
        /// </summary>
        void InsertEntityNotificationHandlerFirstTime(InsertSimulationEntity ins)
        {
            // Must come before InsertEntityNotificationHandler, which subscribes the camera to
            // this port.
            _bitmapPort = new Microsoft.Ccr.Core.Port<Bitmap>();
            InsertEntityNotificationHandler(ins);
            

            Activate(Arbiter.Interleave(
                new TeardownReceiverGroup
                (
                ),
                new ExclusiveReceiverGroup
                (
                    Arbiter.Receive(true, _fromWinformPort, OnWinformMessageHandler),
                    Arbiter.Receive<InsertSimulationEntity>(true, _notificationTarget, InsertEntityNotificationHandler),
                    Arbiter.Receive<DeleteSimulationEntity>(true, _notificationTarget, DeleteEntityNotificationHandler),
                    Arbiter.Receive(true, _bitmapPort, UpdateCameraImage)
                ),
                new ConcurrentReceiverGroup()
                ));
        }

        private void InsertEntityNotificationHandler(InsertSimulationEntity ins)
        {
            // The notification body is cast to CameraEntity; the cast throws if the entity is of
            // another type.
            _observer = (CameraEntity)ins.Body;
            _observer.Subscribe(this._bitmapPort);
        }

        private void DeleteEntityNotificationHandler(DeleteSimulationEntity del)
        {
            // With no tracked camera, Drag and Zoom messages do nothing until another insert
            // arrives.
            _observer = null;
        }

        private void UpdateCameraImage(Bitmap bmp)
        {
            // Frames are handed to the form thread without waiting for the result.
            WinFormsServicePort.Post(new FormInvoke(delegate()
            {
                mainUI.SetCameraImage(bmp);
            }));
        }


        /// <summary>
        /// Runs in an exclusive group with the insert and delete handlers, so _observer cannot
        /// change while a drag or zoom is being computed.
        /// </summary>
        void OnWinformMessageHandler(FromWinformMsg msg)
        {
            switch (msg.Command)
            {
                case FromWinformMsg.MsgEnum.Loaded:
                    // The form reports itself once loaded; the headless setting known at that
                    // moment is then applied on the form thread.
                    mainUI = (MainForm)msg.Object;
                    WinFormsServicePort.FormInvoke(delegate()
                    {
                        mainUI.SetHeadless(_defaultConfig.Headless);
                    });
                    break;
                case FromWinformMsg.MsgEnum.Drag:

                    if (_observer != null)
                    {
                        // The drag turns the view direction: first about the up axis by -delta.X *
                        // pi / 500, then about the right axis by -delta.Y * pi / 500. A 250-pixel
                        // horizontal drag therefore turns the view 90 degrees.
                        Microsoft.Robotics.PhysicalModel.Vector2 delta = (Microsoft.Robotics.PhysicalModel.Vector2)msg.Object;
                        Microsoft.Xna.Framework.Vector3 cameraView = _observer.LookAt - _observer.Location;
                        cameraView.Normalize();
                        Microsoft.Xna.Framework.Vector3 up = new Microsoft.Xna.Framework.Vector3(0, 1, 0);
                        float cos = Microsoft.Xna.Framework.Vector3.Dot(cameraView, up);

                        // When the view is within about 8 degrees of vertical (|cos| > 0.99), the
                        // cross product with up would be nearly zero, so up is tilted slightly
                        // along X first.
                        if (Math.Abs(cos) > .99)
                        {
                            up = up + new Microsoft.Xna.Framework.Vector3(.1f, 0, 0);
                            up.Normalize();
                        }
                        Microsoft.Xna.Framework.Vector3 right = Microsoft.Xna.Framework.Vector3.Cross(cameraView, up);

                        // Scaling to length 10 puts the new LookAt point 10 units in front of the
                        // camera.
                        cameraView = Microsoft.Xna.Framework.Vector3.Multiply(cameraView, 10.0f);
                        cameraView = Microsoft.Xna.Framework.Vector3.Transform(cameraView, Microsoft.Xna.Framework.Matrix.CreateFromAxisAngle(up, (float)(-delta.X * Math.PI / 500)));
                        cameraView = Microsoft.Xna.Framework.Vector3.Transform(cameraView, Microsoft.Xna.Framework.Matrix.CreateFromAxisAngle(right, (float)(-delta.Y * Math.PI / 500)));

                        _observer.LookAt = _observer.Location + cameraView;
                    }

                    break;

                case FromWinformMsg.MsgEnum.Zoom:
                    if (_observer != null)
                    {
                        // Zoom moves the camera and its target together along the view by delta.X
                        // * 0.1; for example, 120 moves them 12 units forward and -120 moves them
                        // back.
                        Microsoft.Robotics.PhysicalModel.Vector2 delta = (Microsoft.Robotics.PhysicalModel.Vector2)msg.Object;
                        Microsoft.Xna.Framework.Vector3 cameraView = _observer.LookAt - _observer.Location;
                        cameraView.Normalize();

                        cameraView = Microsoft.Xna.Framework.Vector3.Multiply(cameraView, delta.X * 0.1f);
                        _observer.LookAt += cameraView;
                        _observer.Location += cameraView;
                    }

                    break;

                // Closing the form only prints a notice; the service keeps running until the host
                // is stopped.
                case FromWinformMsg.MsgEnum.Close:               
                   Console.ForegroundColor = ConsoleColor.Red;
                   Console.WriteLine("Press Ctrl+C for terminating service"); 
                    break;

                case FromWinformMsg.MsgEnum.ConsoleTest:
                    // The message is only printed; nothing else reacts to it here.
                    Console.WriteLine("Emergency Stop Pressed");
                    break;
            }
        }

        public void NotifySimJaguarsHandler(SimJaguars.Replace replace)
        {
            // Spawning returns at once, so two notifications can be processed at the same time.
            Spawn(replace, UpdateState);
        }

        /// <summary>
        /// Copies pose, wheel speeds and sensor data for robots 1 to 3; a null robot slot is
        /// reported on the console and keeps its previous values.
        /// </summary>
        private void UpdateState(SimJaguars.Replace replace)
        {
           for(int i = 1; i < 4; i ++)
            {
            if (replace.Body.jaguar[i] != null)
                {
                _state.SimJaguar[i].Pose.X_pose = replace.Body.jaguar[i].Pose.X_pose;
                _state.SimJaguar[i].Pose.Y_pose = replace.Body.jaguar[i].Pose.Y_pose;
                _state.SimJaguar[i].Pose.Z_pose = replace.Body.jaguar[i].Pose.Z_pose;
                // Orientation values are converted from radians to degrees and negated, with Z
                // giving roll and X giving pitch; for example, 0.1 rad becomes about -5.73
                // degrees. Heading is copied unchanged.
                _state.SimJaguar[i].Pose.Roll = -replace.Body.jaguar[i].Pose.OrientationVector.Z * 180 / Math.PI;
                _state.SimJaguar[i].Pose.Pitch = -replace.Body.jaguar[i].Pose.OrientationVector.X * 180 / Math.PI;
                _state.SimJaguar[i].Pose.Yaw = replace.Body.jaguar[i].Pose.Heading;
                 
                _state.SimJaguar[i].Pose.Speed = replace.Body.jaguar[i].Pose.Speed;
                _state.SimJaguar[i].Pose.LeftFrontSpeed = replace.Body.jaguar[i].Pose.LeftFrontSpeed;
                _state.SimJaguar[i].Pose.LeftRearSpeed = replace.Body.jaguar[i].Pose.LeftRearSpeed;
                _state.SimJaguar[i].Pose.RightFrontSpeed = replace.Body.jaguar[i].Pose.RightFrontSpeed;
                _state.SimJaguar[i].Pose.RightRearSpeed = replace.Body.jaguar[i].Pose.RightRearSpeed;

               // The laser data and webcam image are assigned straight from the notification body.
               _state.SimJaguar[i].Sensors.laserData = replace.Body.jaguar[i].Sensors.laserData;
                _state.SimJaguar[i].Sensors.WebcamBitmap = replace.Body.jaguar[i].Sensors.WebcamBitmap;
                _state.SimJaguar[i].Sensors.WebcamData = replace.Body.jaguar[i].Sensors.WebcamData;
                 }
               else
                Console.WriteLine("null jaguar : " + i);
            }
            // One refresh of the form for each notification, once all robots are copied.
            Spawn(UpdateMainUI);
        }

        /// <summary>
        /// Refreshes the form from _state. Every step runs inside one delegate on the form thread,
        /// and the map pass is spawned from there as its own task.
        /// </summary>
        void UpdateMainUI()
        {
           if(firstTime)
            {
                    // Queued before the refresh delegate is posted, so the IMU pictures are
                    // requested before the first rotation pass.
                    WinFormsServicePort.FormInvoke(loadIMUFigures);
                firstTime = false;
            }

            Fault fault = null;

            FormInvoke ui = new FormInvoke(
                delegate()
                {
                    // Until the form exists, nothing is refreshed and no speed commands are sent.
                    if (mainUI != null)
                    {

                        mainUI.sSimPoseX.Text = _state.SimJaguar[1].Pose.X_pose.ToString("0.0");
                        mainUI.sSimPoseY.Text = _state.SimJaguar[1].Pose.Y_pose.ToString("0.0");
                        mainUI.sSimPoseZ.Text = _state.SimJaguar[1].Pose.Z_pose.ToString("0.0");
                        mainUI.sSimYaw.Text = _state.SimJaguar[1].Pose.Yaw.ToString("0.0");
                        mainUI.sSimPitch.Text = _state.SimJaguar[1].Pose.Pitch.ToString("0.0");
                        mainUI.sSimRoll.Text = _state.SimJaguar[1].Pose.Roll.ToString("0.0");

                        mainUI.textBoxYaw.Text = _state.SimJaguar[1].Pose.Yaw.ToString("0.0");
                        mainUI.textBoxPitch.Text = _state.SimJaguar[1].Pose.Pitch.ToString("0.0");
                        mainUI.textBoxRoll.Text = _state.SimJaguar[1].Pose.Roll.ToString("0.0");

                       if (mainUI.SimJaguar1CamDisplay.Checked) 
                            mainUI.sSimJaguarCamera.Image = _state.SimJaguar[1].Sensors.WebcamBitmap;

                        if (mainUI.SimJaguar1LaserDisplay.Checked) 
                            mainUI.sDrawLaser(_state.SimJaguar[1].Sensors.laserData.DistanceMeasurements,1);


                        mainUI.sSimPoseX2.Text = _state.SimJaguar[2].Pose.X_pose.ToString("0.0");
                        mainUI.sSimPoseY2.Text = _state.SimJaguar[2].Pose.Y_pose.ToString("0.0");
                        mainUI.sSimPoseZ2.Text = _state.SimJaguar[2].Pose.Z_pose.ToString("0.0");
                        mainUI.sSimYaw2.Text = _state.SimJaguar[2].Pose.Yaw.ToString("0.0");
                        mainUI.sSimPitch2.Text = _state.SimJaguar[2].Pose.Pitch.ToString("0.0");
                        mainUI.sSimRoll2.Text = _state.SimJaguar[2].Pose.Roll.ToString("0.0");

                        mainUI.textBoxYaw2.Text = _state.SimJaguar[2].Pose.Yaw.ToString("0.0");
                        mainUI.textBoxPitch2.Text = _state.SimJaguar[2].Pose.Pitch.ToString("0.0");
                        mainUI.textBoxRoll2.Text = _state.SimJaguar[2].Pose.Roll.ToString("0.0");

                        if (mainUI.SimJaguar2CamDisplay.Checked) 
                            mainUI.sSimJaguarCamera2.Image = _state.SimJaguar[2].Sensors.WebcamBitmap;

                        if (mainUI.SimJaguar2LaserDisplay.Checked) 
                            mainUI.sDrawLaser(_state.SimJaguar[2].Sensors.laserData.DistanceMeasurements, 2);


                        mainUI.sSimPoseX3.Text = _state.SimJaguar[3].Pose.X_pose.ToString("0.0");
                        mainUI.sSimPoseY3.Text = _state.SimJaguar[3].Pose.Y_pose.ToString("0.0");
                        mainUI.sSimPoseZ3.Text = _state.SimJaguar[3].Pose.Z_pose.ToString("0.0");
                        mainUI.sSimYaw3.Text = _state.SimJaguar[3].Pose.Yaw.ToString("0.0");
                        mainUI.sSimPitch3.Text = _state.SimJaguar[3].Pose.Pitch.ToString("0.0");
                        mainUI.sSimRoll3.Text = _state.SimJaguar[3].Pose.Roll.ToString("0.0");

                        mainUI.textBoxYaw3.Text = _state.SimJaguar[3].Pose.Yaw.ToString("0.0");
                        mainUI.textBoxPitch3.Text = _state.SimJaguar[3].Pose.Pitch.ToString("0.0");
                        mainUI.textBoxRoll3.Text = _state.SimJaguar[3].Pose.Roll.ToString("0.0");

                       if (mainUI.SimJaguar3CamDisplay.Checked) 
                            mainUI.sSimJaguarCamera3.Image = _state.SimJaguar[3].Sensors.WebcamBitmap;

                        if (mainUI.SimJaguar3LaserDisplay.Checked) 
                            mainUI.sDrawLaser(_state.SimJaguar[3].Sensors.laserData.DistanceMeasurements,3);


                        // The map update is spawned as its own task; its lock on _map keeps
                        // overlapping passes from building the maps at the same time.
                        SpawnIterator(UpdateMap);
                        UpdateWaypoints();
                        UpdateIMUFigures();

                        // Commands go out once per refresh, so they are sent only as often as
                        // state notifications arrive.
                        UpdateCommands();
                    }
                });
            WinFormsServicePort.Post(ui);

            Arbiter.Choice(ui.ResultPort,
                delegate(EmptyValue success) { /* trivial success case */ },
                delegate(Exception e) { fault = Fault.FromException(e); }
            );

            if (fault != null)
            {
                LogError(null, "Unable to update Main UI");
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Unable to update Main UI");
                Console.ForegroundColor = ConsoleColor.Gray;
            }
        }

        /// <summary>
        /// For each robot under manual control, wheel speeds are built from trackbar values divided
        /// by 100: left = left trackbar + drive + steer, and right = right trackbar + drive -
        /// steer. For example, side trackbars at 0, drive 50 and steer 20 give left 0.7 and right
        /// 0.3. The request is posted to the partner without waiting for a reply.
        /// </summary>
        public void UpdateCommands()
        {
            if (mainUI != null)
            {
                if (mainUI.manualcontrol)
                {
                    Speed = new SimJaguars.UpdateSuccessMsgRequest();
                    Speed.robotID = 1;

                    double left = ((double)mainUI.sLeftWheelsSpeedTrackBar.Value / 100) + ((double)mainUI.sDrivingSpeedTrackBar.Value / 100) + ((double)mainUI.sSteeringSpeedTrackBar.Value / 100);
                    double right = ((double)mainUI.sRightWheelsSpeedTrackBar.Value / 100) + ((double)mainUI.sDrivingSpeedTrackBar.Value / 100) - ((double)mainUI.sSteeringSpeedTrackBar.Value / 100);

                    Speed.LeftSpeed = left;
                    Speed.RightSpeed = right;

                    _simjaguarsPort.UpdateSuccessMsg(Speed);
                }
                if (mainUI.manualcontrol2)
                {
                    Speed = new SimJaguars.UpdateSuccessMsgRequest();
                    Speed.robotID = 2;

                    double left = ((double)mainUI.sLeftWheelsSpeedTrackBar2.Value / 100) + ((double)mainUI.sDrivingSpeedTrackBar2.Value / 100) + ((double)mainUI.sSteeringSpeedTrackBar2.Value / 100);
                    double right = ((double)mainUI.sRightWheelsSpeedTrackBar2.Value / 100) + ((double)mainUI.sDrivingSpeedTrackBar2.Value / 100) - ((double)mainUI.sSteeringSpeedTrackBar2.Value / 100);

                    Speed.LeftSpeed = left;
                    Speed.RightSpeed = right;

                  
                    _simjaguarsPort.UpdateSuccessMsg(Speed);
                }
                if (mainUI.manualcontrol3)
                {
                    Speed = new SimJaguars.UpdateSuccessMsgRequest();
                    Speed.robotID = 3;

                    double left = ((double)mainUI.sLeftWheelsSpeedTrackBar3.Value / 100) + ((double)mainUI.sDrivingSpeedTrackBar3.Value / 100) + ((double)mainUI.sSteeringSpeedTrackBar3.Value / 100);
                    double right = ((double)mainUI.sRightWheelsSpeedTrackBar3.Value / 100) + ((double)mainUI.sDrivingSpeedTrackBar3.Value / 100) - ((double)mainUI.sSteeringSpeedTrackBar3.Value / 100);

                    Speed.LeftSpeed = left;
                    Speed.RightSpeed = right;

                   
                    _simjaguarsPort.UpdateSuccessMsg(Speed);
                }
            }
        }



        //------------------------------------------------------------------------------

        private double CalculateDistance(double x, double y, int robotID)
        {
            double distance;
            // Planar distance between the point and the robot on X and Z, with the y argument
            // compared against Z_pose; for example, a robot at (0, 0) and a point at (3, 4) give
            // 5.
            distance = Math.Sqrt(Math.Pow((x - _state.SimJaguar[robotID].Pose.X_pose), 2) + Math.Pow((y - _state.SimJaguar[robotID].Pose.Z_pose), 2));
            return distance;
        }

        /// <summary>
        /// Returns a string with unique numbering
        /// </summary>
        private string GetStringWithUniquePostfix(string name)
        {
            int number;
            // On the first call for a name, TryGetValue leaves number at 0, so "Point" gives
            // "Point_1" and stores 1; the next call gives "Point_2".
            if (_stringToIntMapping.TryGetValue(name, out number))
            {
                _stringToIntMapping[name] = number + 1;
            }
            else
            {
                _stringToIntMapping[name] = 1;
            }
            return name + "_" + (number + 1);
        }

    }
}
