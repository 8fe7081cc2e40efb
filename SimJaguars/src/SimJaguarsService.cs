/*
 * Runs the simulated world and publishes its state. Start builds four walls and three Jaguars,
 * each carrying a laser and a webcam. A timer loop then reads all the Jaguars every NotifyInterval
 * milliseconds into a fresh SimJaguarsState and sends it to subscribers as a Replace. The
 * per-robot arrays are indexed by robot ID 1 to 3 with slot 0 left empty, and UpdateSuccessMsg
 * uses the same IDs to set one Jaguar's side speeds. NotifyHandler and UpdateSuccessMsgHandler
 * both run exclusively, so reading the robots and changing their speeds never overlap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.SubscriptionManager;
using Microsoft.Robotics.PhysicalModel;
using Microsoft.Robotics.Simulation.Engine;
using Microsoft.Robotics.Simulation.Physics;
using W3C.Soap;
using sicklrf = Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;

namespace SimJaguars
{
    [DisplayName("SimJaguars")]
    [Description("SimJaguars service simulates three Dr Robot Jaguars, each with a laser range finder and a webcam")]
    [Contract(Contract.Identifier)]
    class SimJaguarsService : DsspServiceBase
    {
        //How often the state of the Jaguars is sent to the subscribers
        private int NotifyInterval = 250;

        //Service member state
        [ServiceState]
        private SimJaguarsState _state = new SimJaguarsState();

        //SimJaguars Service Port
        [ServicePort("/SimJaguars")]
        private SimJaguarsOperations _mainPort = new SimJaguarsOperations();

        //Simulation engine partner, which must run for the simulated world
        [Partner("Engine", Contract = "http://schemas.microsoft.com/robotics/2006/04/simulationengine.html", CreationPolicy = PartnerCreationPolicy.UseExistingOrCreate)]
        private SimulationEnginePort _enginePort = new SimulationEnginePort();

        //Subscription Manager Service Port
        [SubscriptionManagerPartner]
        private SubscriptionManagerPort _submgrPort = new SubscriptionManagerPort();

        //The Jaguars, their lasers, their cameras and the frames of the cameras, by robot ID (1 to 3)
        private JaguarEntity[] _jaguars = new JaguarEntity[4];
        private LaserRangeFinderEntity[] _lasers = new LaserRangeFinderEntity[4];
        /// <summary>
        /// Each camera posts its frames to its own port, and ReadJaguars drains it.
        /// </summary>
        private Port<Bitmap>[] _cameraPorts = new Port<Bitmap>[4];
        /// <summary>
        /// Keeps the newest frame taken for each robot between reads, so the state still holds a
        /// picture when no new frame has arrived.
        /// </summary>
        private Bitmap[] _frames = new Bitmap[4];
        /// <summary>
        /// The timer posts here so that NotifyHandler runs as an exclusive receiver of the main
        /// interleave rather than directly on the timer.
        /// </summary>
        private Port<DateTime> _notifyPort = new Port<DateTime>();

        //Service constructor
        public SimJaguarsService(DsspServiceCreationPort creationPort) :
                base(creationPort)
        {
        }

        //Builds the world: a walled room and three Jaguars, side by side, facing -Z
        protected override void Start()
        {
            AddWalls();
            AddJaguar(1, new Vector3(0, 0, 0));
            AddJaguar(2, new Vector3(2, 0, 0));
            AddJaguar(3, new Vector3(-2, 0, 0));
            // Reading the robots before base.Start gives the state one entry per Jaguar before the
            // service takes any requests.
            _state = ReadJaguars();

            base.Start();

            // Putting the notify receiver in the exclusive group means NotifyHandler never runs
            // alongside UpdateSuccessMsgHandler or the concurrent handlers.
            MainPortInterleave.CombineWith(new Interleave(
                new TeardownReceiverGroup(),
                new ExclusiveReceiverGroup(
                    Arbiter.Receive(true, _notifyPort, NotifyHandler)),
                new ConcurrentReceiverGroup()));
            // The timeout receive is one-shot (false). NotifyHandler arms the next one, so a new
            // read starts only after the previous one has finished.
            Activate(Arbiter.Receive(false, TimeoutPort(NotifyInterval), delegate(DateTime time) { _notifyPort.Post(time); }));
        }

        //Four walls 1 m high around a 12 m x 12 m room centred on the origin
        private void AddWalls()
        {
            // Each wall is 0.2 m thick and 12.2 m long, so its ends reach the outer faces of the
            // walls it meets. Its centre at Y = 0.5 sets its 1 m height on the ground.
            AddWall("northwall", new Vector3(0, 0.5f, -6), new Vector3(12.2f, 1, 0.2f));
            AddWall("southwall", new Vector3(0, 0.5f, 6), new Vector3(12.2f, 1, 0.2f));
            AddWall("eastwall", new Vector3(6, 0.5f, 0), new Vector3(0.2f, 1, 12.2f));
            AddWall("westwall", new Vector3(-6, 0.5f, 0), new Vector3(0.2f, 1, 12.2f));
        }

        private void AddWall(string name, Vector3 position, Vector3 dimensions)
        {
            BoxShapeProperties boxProperties = new BoxShapeProperties();
            boxProperties.Dimensions = dimensions;
            SingleShapeEntity wall = new SingleShapeEntity(new BoxShape(boxProperties), position);
            wall.State.Name = name;
            SimulationEngine.GlobalInstancePort.Insert(wall);
        }

        //A Jaguar named jaguar1, jaguar2 or jaguar3, with a laser and a webcam as parts
        private void AddJaguar(int id, Vector3 position)
        {
            JaguarEntity jaguar = new JaguarEntity("jaguar" + id, position);

            LaserRangeFinderEntity laser = new LaserRangeFinderEntity();
            laser.State.Name = jaguar.State.Name + "_laser";
            jaguar.InsertEntity(laser);

            CameraEntity camera = new CameraEntity(320, 240);
            camera.State.Name = jaguar.State.Name + "_webcam";
            jaguar.InsertEntity(camera);
            // Each robot ID gets its own frame port, subscribed before the Jaguar is inserted into
            // the engine.
            _cameraPorts[id] = new Port<Bitmap>();
            camera.Subscribe(_cameraPorts[id]);

            _jaguars[id] = jaguar;
            _lasers[id] = laser;
            SimulationEngine.GlobalInstancePort.Insert(jaguar);
        }

        //The pose, wheel speeds, laser scan and latest camera frame of each Jaguar
        private SimJaguarsState ReadJaguars()
        {
            SimJaguarsState state = new SimJaguarsState();
            state.jaguar = new Robot[_jaguars.Length];
            // The loop starts at 1 because slot 0 never holds a Jaguar, so state.jaguar[0] stays
            // null.
            for (int id = 1; id < _jaguars.Length; id++)
            {
                JaguarEntity jaguar = _jaguars[id];
                Robot robot = new Robot();
                Pose pose = jaguar.State.Pose;
                Vector3 velocity = jaguar.State.Velocity;
                robot.Pose.X_pose = pose.Position.X;
                robot.Pose.Y_pose = pose.Position.Y;
                robot.Pose.Z_pose = pose.Position.Z;
                // Heading in degrees from the quaternion, with 0 facing -Z: Y = sin 45° and W =
                // cos 45° give 90.
                robot.Pose.Heading = 2 * Math.Atan2(pose.Orientation.Y, pose.Orientation.W) * 180 / Math.PI;
                // Speed is the velocity projected onto the forward direction (-sin h, 0, -cos h).
                // At heading 0, a velocity of (0, 0, -0.5) gives 0.5, and driving backward gives a
                // negative value.
                robot.Pose.Speed = -(velocity.X * Math.Sin(robot.Pose.Heading * Math.PI / 180) + velocity.Z * Math.Cos(robot.Pose.Heading * Math.PI / 180));
                robot.Pose.LeftFrontSpeed = jaguar.FrontLeftWheel.WheelShape.WheelState.AxleSpeed;
                robot.Pose.LeftRearSpeed = jaguar.RearLeftWheel.WheelShape.WheelState.AxleSpeed;
                robot.Pose.RightFrontSpeed = jaguar.FrontRightWheel.WheelShape.WheelState.AxleSpeed;
                robot.Pose.RightRearSpeed = jaguar.RearRightWheel.WheelShape.WheelState.AxleSpeed;
                robot.Pose.PositionVector = pose.Position;
                robot.Pose.VelocityVector = velocity;
                robot.Pose.OrientationVector = pose.Orientation;

                robot.Sensors.laserData = new sicklrf.State();
                robot.Sensors.laserData.DistanceMeasurements = _lasers[id].Scan();
                // These scan settings are constants set here, not values read from the laser
                // entity.
                robot.Sensors.laserData.AngularRange = 180;
                robot.Sensors.laserData.AngularResolution = 0.5;
                robot.Sensors.laserData.Units = sicklrf.Units.Millimeters;
                robot.Sensors.laserData.TimeStamp = DateTime.Now;

                Bitmap frame;
                // Test takes frames without waiting. The loop keeps only the newest frame and
                // disposes each one it replaces. If no frame arrived, the previous one stays, and
                // the slot is null until the first frame.
                while (_cameraPorts[id].Test(out frame))
                {
                    if (_frames[id] != null)
                        _frames[id].Dispose();
                    _frames[id] = frame;
                }
                robot.Sensors.WebcamBitmap = _frames[id];

                state.jaguar[id] = robot;
            }
            return state;
        }

        //Reads the Jaguars, sends their state to the subscribers and waits for the next time
        private void NotifyHandler(DateTime time)
        {
            _state = ReadJaguars();
            // Each subscriber receives the whole state as a Replace, not just the changes.
            SendNotification<Replace>(_submgrPort, _state);
            Activate(Arbiter.Receive(false, TimeoutPort(NotifyInterval), delegate(DateTime next) { _notifyPort.Post(next); }));
        }

        //Subscription Handler
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> SubscribeHandler(Subscribe subscribe)
        {
            // SubscribeHelper registers the subscriber with the subscription manager. On success,
            // the new subscriber is sent the current state at once instead of waiting for the next
            // timer tick; on failure, the error is only logged.
            yield return Arbiter.Choice(
                SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort),
                delegate(SuccessResult success)
                {
                    SendNotificationToTarget<Replace>(subscribe.Body.Subscriber, _submgrPort, _state);
                },
                delegate(Exception e) { LogError(null, "Subscribe failed", e); }
            );
            yield break;
        }

        //Sets the wheel speeds (m/s) of the Jaguar the request names; other robot IDs fault
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public void UpdateSuccessMsgHandler(UpdateSuccessMsg update)
        {
            int id = update.Body.robotID;
            // Valid IDs are 1 to 3. An ID of 0, any negative ID, or 4 and above gets a Fault and
            // leaves every speed unchanged.
            if (id < 1 || id >= _jaguars.Length)
            {
                update.ResponsePort.Post(Fault.FromException(new ArgumentOutOfRangeException("robotID", id, "There is no Jaguar of this ID")));
                return;
            }
            // The doubles are cast to float for SetVelocity, which takes each side's tire speed in
            // m/s.
            _jaguars[id].SetVelocity((float)update.Body.LeftSpeed, (float)update.Body.RightSpeed);
            update.ResponsePort.Post(DefaultReplaceResponseType.Instance);
        }
    }
}
