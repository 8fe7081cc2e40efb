/*
 * Starts the simulation-control service. It builds the state and one internal robot per index,
 * opens a debug form when map drawing is on, builds the maze, places the camera and fills the
 * world. It then registers CCR receivers on the main port and on per-robot drive, bumper, laser
 * and completion ports. Robots are numbered from 1 to num_of_robots, but the receivers below are
 * wired only for indices 1, 2 and 3.
 */
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using W3C.Soap;
using bumper = Microsoft.Robotics.Services.ContactSensor.Proxy;
using drive = Microsoft.Robotics.Services.Drive.Proxy;
using lrf = Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Robotics.PhysicalModel;
using Microsoft.Robotics.Simulation;
using Microsoft.Robotics.Simulation.Engine;
using ent = Microsoft.Robotics.Simulation.Engine;
using SWcf = System.Windows.Forms;

namespace SimPioneersControl
{
    partial class SimPioneersControlService : DsspServiceBase
    {
        /// <summary>
        /// Service Start
        /// </summary>
        protected override void Start()
        {
            base.Start();
            this.simtime.Start();

            // The ports must exist before any receiver below is activated on them, since every
            // handler is bound to an indexed port such as _driveNotify[1].
            InitializePorts();

            _state = new State();
            _state.Initialize();
            //Creates internal representations of all Pioneer 3 DX robots
            for (int r = 1; r <= num_of_robots; r++)
            {
                // Indices run from 1 to num_of_robots inclusive, so with num_of_robots of 3 WakeUp
                // is called for 1, 2 and 3, matching the port indices used below.
                WakeUp(r);
            }

            // State is saved after the robots are created but before the two drawing flags below
            // are assigned.
            SaveState(_state);

            // The debug form is opened only when DrawMaps is true; DrawVFH is only copied into the
            // state here.
            _state.Map.DrawMap = DrawMaps;
            _state.VFH.DrawVFH = DrawVFH;
            //Start form debug in another thread
            if (_state.Map.DrawMap) MakeForm(0);

            InitializeMaze();
            
            SetupCamera();
            PopulateWorld();

            // ready to accept requests
            MainPortInterleave.CombineWith(
                    new Interleave(
                        new TeardownReceiverGroup(
                            Arbiter.Receive<DsspDefaultDrop>(false, _mainPort, DropHandler)
                        ),
                        new ExclusiveReceiverGroup(),
                        new ConcurrentReceiverGroup(
                            Arbiter.Receive<Get>(true, _mainPort, GetHandler),
                            Arbiter.Receive<DsspDefaultLookup>(true, _mainPort, DefaultLookupHandler)
                        )
                    )
                );

            // Insert-entity notifications go into an exclusive group of the combined main
            // interleave, so this handler never runs at the same time as the concurrent Get and
            // lookup handlers.
            MainPortInterleave.CombineWith(
                    new Interleave(
                        new TeardownReceiverGroup(),
                        new ExclusiveReceiverGroup(
                            Arbiter.Receive<ent.InsertSimulationEntity>(true, _notificationTarget, InsertEntityNotificationHandler)
                        ),
                        new ConcurrentReceiverGroup()
                    )
                );

            // Drive and bumper receivers are persistent and concurrent, so notifications for
            // different robots can be handled in parallel.
            Activate(
                    new Interleave(
                        new TeardownReceiverGroup(),
                        new ExclusiveReceiverGroup(),
                        new ConcurrentReceiverGroup(
                            Arbiter.Receive<drive.Update>(true, _driveNotify[1], DriveHandler_1), //Listen Drive notifications from Enviroment
                            Arbiter.Receive<bumper.Update>(true, _bumpersNotify[1], BumperHandler_1),
                            Arbiter.Receive<drive.Update>(true, _driveNotify[2], DriveHandler_2), //Listen Drive notifications from Enviroment
                            Arbiter.Receive<bumper.Update>(true, _bumpersNotify[2], BumperHandler_2),
                            Arbiter.Receive<drive.Update>(true, _driveNotify[3], DriveHandler_3), //Listen Drive notifications from Enviroment
                            Arbiter.Receive<bumper.Update>(true, _bumpersNotify[3], BumperHandler_3)
                        )
                    )
                );

            // Listen to the distance sensor, so we can notify our subscribers
            Activate<Receiver<lrf.Replace>>(
                Arbiter.Receive<lrf.Replace>(false, _lrfNotify[1], LRFHandler_1),
                Arbiter.Receive<lrf.Replace>(false, _lrfNotify[2], LRFHandler_2),
                Arbiter.Receive<lrf.Replace>(false, _lrfNotify[3], LRFHandler_3)
            );

            //Subscribe DriveNotification handlers
            Activate(Arbiter.ReceiveWithIterator<drive.DriveDistance>(true, _driveNotify[1], DriveDistanceUpdateHandler_1));
            // DriveDistance, RotateDegrees and the drive Update receiver above all listen on the
            // same _driveNotify port per robot, each receiving only its own message type.
            Activate(Arbiter.ReceiveWithIterator<drive.RotateDegrees>(true, _driveNotify[1], RotateDegreesUpdateHandler_1));
            Activate(Arbiter.ReceiveWithIterator<drive.DriveDistance>(true, _driveNotify[2], DriveDistanceUpdateHandler_2));
            Activate(Arbiter.ReceiveWithIterator<drive.RotateDegrees>(true, _driveNotify[2], RotateDegreesUpdateHandler_2));
            Activate(Arbiter.ReceiveWithIterator<drive.DriveDistance>(true, _driveNotify[3], DriveDistanceUpdateHandler_3));
            Activate(Arbiter.ReceiveWithIterator<drive.RotateDegrees>(true, _driveNotify[3], RotateDegreesUpdateHandler_3));
            // These DriveStage receivers, like the laser receivers above, are not persistent: each
            // handles a single message on its port and is then removed unless activated again.
            Activate(Arbiter.Receive<drive.DriveStage>(false, _driveCompletion[1], WaitForCompletion_1));
            Activate(Arbiter.Receive<drive.DriveStage>(false, _driveCompletion[2], WaitForCompletion_2));
            Activate(Arbiter.Receive<drive.DriveStage>(false, _driveCompletion[3], WaitForCompletion_3));
        }

        private void SetupCamera()
        {
            // initialize the top camera to point straight down
            CameraView cameraView = new CameraView();
            // The vector from eye to look-at point is (12.52, -23.5, -12.71), so the camera views
            // the scene at a steep downward angle from above and to one side.
            cameraView.EyePosition = new Vector3(-12.52f, 22.5f, 11.51f);
            cameraView.LookAtPoint = new Vector3(0, -1, -1.2f);

            // Note that this method of sending an update only works if the camera service
            // is in the same process.  Otherwise use the CameraPort to send an Update
            SimulationEngine.GlobalInstancePort.Update(cameraView);
        }
        
        private void PopulateWorld()
        {
            // Entities are added in a fixed order: sky, ground, maze, cameras, then robots.
            AddSky();
            AddGround();
            AddMaze();
            AddCameras();
            // Robot n sits at X = n - 2, so robots 1, 2 and 3 start at X = -1, 0 and 1, each 0.1
            // above the ground.
            for (int n = 1; n <= num_of_robots; n++) AddPioneer3DXRobot(new Vector3(n - 2, 0.1f, 0));
        }
    }
}
