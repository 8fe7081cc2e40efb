// Stand-in for a Pioneer robot and the services that run on it: core (Arcos contract), drive,
// laser range finder (SickLRF contract), bumpers (ContactSensor contract) and webcam. Each robot
// is a plain entity in a walled room: a timer moves it from its wheel speeds (differential
// drive), the laser casts rays at the walls and at the other robots, a bumper is pressed while it
// touches one of them, and the webcam answers a blank frame.
// The robot services of one host share one robot per service folder: /core, /drive, /laser and
// /bumper drive the first robot, /robot2/core, /robot2/drive ... a second one in the same room.
// A service whose "Entity" partner names a simulator entity (SimulationEngine.cs starts those)
// drives the robot entity that the entity is part of, in the simulated world instead of the room.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.SubscriptionManager;
using Microsoft.Robotics.PhysicalModel;
using Microsoft.Robotics.Services.Motor.Proxy;
using Microsoft.Robotics.Simulation.Engine;
using W3C.Soap;
using arcos = Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy;
using bumper = Microsoft.Robotics.Services.ContactSensor.Proxy;
using drive = Microsoft.Robotics.Services.Drive.Proxy;
using sicklrf = Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;
using webcam = Microsoft.Robotics.Services.WebCam.Proxy;
using RobotSubscribe = Microsoft.Dss.ServiceModel.Dssp.Subscribe<Microsoft.Dss.ServiceModel.Dssp.SubscribeRequestType, Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.SubscribeResponseType, W3C.Soap.Fault>>;

namespace Microsoft.Robotics.Services.MobileRobots.Pioneer
{
    /// <summary>The walled room of one host and the robots in it.</summary>
    public class PioneerRoom
    {
        // Settings of the stand-in world (mm, degrees, ms).
        public const double RoomWidth = 6000;       // along X, walls at 0 and RoomWidth
        public const double RoomDepth = 6000;       // along Y, walls at 0 and RoomDepth
        public const double StartX = 3000;
        public const double StartY = 3000;
        public const double StartHeading = 0;       // facing +X; counter-clockwise positive
        public const double RobotSpacing = 1000;    // each further robot starts this much further along +Y
        public const double RobotRadius = 250;
        public const double WheelBase = 330;
        public const double MaxWheelSpeed = 1.0;    // m/s at power 1
        public const int LaserRange = 8000;
        public const int Battery = 130;             // tenths of a volt
        public const int TickMs = 50;
        public const int ScanPeriodMs = 200;
        public const int CorePeriodMs = 100;
        public const int FrameWidth = 160;
        public const int FrameHeight = 120;

        static readonly Dictionary<ServiceHost, PioneerRoom> _rooms = new Dictionary<ServiceHost, PioneerRoom>();
        static readonly Dictionary<ServiceHost, PioneerRoom> _worlds = new Dictionary<ServiceHost, PioneerRoom>();

        internal readonly object Sync = new object();
        readonly ServiceHost _host;
        readonly Dictionary<string, PioneerRobot> _robots = new Dictionary<string, PioneerRobot>();
        readonly Timer _timer;
        int _ticks;
        int _ticking;

        internal PioneerRoom(ServiceHost host)
        {
            _host = host;
            _timer = new Timer(Tick, null, TickMs, TickMs);
        }

        /// <summary>The robot of a service: the one of its folder, created at its start pose.</summary>
        internal static PioneerRobot RobotOf(DsspServiceBase service)
        {
            PartnerType entity = service.FindPartner("Entity");
            Dictionary<ServiceHost, PioneerRoom> rooms = entity == null ? _rooms : _worlds;
            PioneerRoom room;
            lock (_rooms)
            {
                if (!rooms.TryGetValue(service.Host, out room))
                {
                    room = entity == null ? new PioneerRoom(service.Host) : new SimulatedWorld(service.Host);
                    rooms[service.Host] = room;
                }
            }
            string path = service.ServicePath ?? "";
            string folder = path.LastIndexOf('/') > 0 ? path.Substring(0, path.LastIndexOf('/')) : "";
            if (entity != null) folder = SimulationEngine.Find(entity.Service.Substring(entity.Service.LastIndexOf('/') + 1)).Root.State.Name;
            lock (room.Sync)
            {
                PioneerRobot robot;
                if (!room._robots.TryGetValue(folder, out robot))
                {
                    robot = room.NewRobot(folder, room._robots.Count);
                    room._robots[folder] = robot;
                }
                robot.Services.Add(service);
                return robot;
            }
        }

        bool Alive()
        {
            lock (Sync)
                foreach (PioneerRobot robot in _robots.Values)
                    foreach (DsspServiceBase service in robot.Services)
                        if (_host.Find(service.ServicePath) == service) return true;
            return false;
        }

        void Tick(object ignored)
        {
            if (Interlocked.Exchange(ref _ticking, 1) == 1) return;
            try
            {
                if (!Alive())
                {
                    _timer.Dispose();
                    lock (_rooms) if (!_rooms.Remove(_host)) _worlds.Remove(_host);
                    return;
                }
                List<Action> notices = new List<Action>();
                lock (Sync)
                {
                    _ticks++;
                    bool scan = _ticks % (ScanPeriodMs / TickMs) == 0;
                    bool core = _ticks % (CorePeriodMs / TickMs) == 0;
                    foreach (PioneerRobot robot in _robots.Values)
                    {
                        robot.Step(TickMs / 1000.0, notices);
                        if (scan) robot.NoticeScan(notices);
                        if (core) robot.NoticeCore(notices);
                    }
                }
                PioneerRobot.Run(notices);
            }
            finally
            {
                Interlocked.Exchange(ref _ticking, 0);
            }
        }

        internal virtual PioneerRobot NewRobot(string folder, int count)
        {
            return new PioneerRobot(this, StartX, StartY + count * RobotSpacing, StartHeading);
        }

        /// <summary>Keeps a move inside the walls.</summary>
        internal virtual void Limit(PioneerRobot robot, ref double nx, ref double ny)
        {
            nx = Math.Max(RobotRadius, Math.Min(RoomWidth - RobotRadius, nx));
            ny = Math.Max(RobotRadius, Math.Min(RoomDepth - RobotRadius, ny));
        }

        internal virtual bool Blocked(PioneerRobot robot, double nx, double ny)
        {
            foreach (PioneerRobot other in _robots.Values)
                if (other != robot && Math.Sqrt((nx - other.X) * (nx - other.X) + (ny - other.Y) * (ny - other.Y)) < 2 * RobotRadius) return true;
            return false;
        }

        /// <summary>Whether the robot touches a wall or another robot in front of it and behind it.</summary>
        internal virtual void Contacts(PioneerRobot robot, ref bool front, ref bool rear)
        {
            double r = RobotRadius;
            robot.Touch(Math.PI, robot.X - r, ref front, ref rear);
            robot.Touch(0, RoomWidth - r - robot.X, ref front, ref rear);
            robot.Touch(-Math.PI / 2, robot.Y - r, ref front, ref rear);
            robot.Touch(Math.PI / 2, RoomDepth - r - robot.Y, ref front, ref rear);
            foreach (PioneerRobot other in _robots.Values)
                if (other != robot) robot.Touch(Math.Atan2(other.Y - robot.Y, other.X - robot.X), Math.Sqrt((other.X - robot.X) * (other.X - robot.X) + (other.Y - robot.Y) * (other.Y - robot.Y)) - 2 * r, ref front, ref rear);
        }

        /// <summary>Tells the world where the robot is now and how fast it moves (mm/s).</summary>
        internal virtual void Moved(PioneerRobot robot, double vx, double vy) { }

        /// <summary>Distance (mm) from a point along a direction to the nearest wall or other robot.</summary>
        internal virtual double Cast(PioneerRobot from, double x, double y, double dx, double dy)
        {
            double nearest = LaserRange;
            if (dx > 1e-9) nearest = Math.Min(nearest, (RoomWidth - x) / dx);
            if (dx < -1e-9) nearest = Math.Min(nearest, -x / dx);
            if (dy > 1e-9) nearest = Math.Min(nearest, (RoomDepth - y) / dy);
            if (dy < -1e-9) nearest = Math.Min(nearest, -y / dy);
            foreach (PioneerRobot other in _robots.Values)
            {
                if (other == from) continue;
                double fx = x - other.X, fy = y - other.Y;
                double b = fx * dx + fy * dy;
                double disc = b * b - (fx * fx + fy * fy - RobotRadius * RobotRadius);
                if (disc < 0) continue;
                double t = -b - Math.Sqrt(disc);
                if (t > 0) nearest = Math.Min(nearest, t);
            }
            return Math.Max(0, nearest);
        }
    }

    /// <summary>
    /// The robots of a host that are entities of the simulated world. A robot's plane is the
    /// world's ground seen from above: x = 1000 X, y = -1000 Z (mm), its angle the entity's
    /// heading plus 90 degrees.
    /// </summary>
    public class SimulatedWorld : PioneerRoom
    {
        readonly Dictionary<PioneerRobot, VisualEntity> _bodies = new Dictionary<PioneerRobot, VisualEntity>();

        internal SimulatedWorld(ServiceHost host) : base(host) { }

        internal override PioneerRobot NewRobot(string name, int count)
        {
            VisualEntity body = SimulationEngine.Find(name);
            Vector3 at = body.State.Pose.Position;
            PioneerRobot robot = new PioneerRobot(this, 1000 * at.X, -1000 * at.Z, (body.Heading + Math.PI / 2) * 180 / Math.PI);
            _bodies[robot] = body;
            return robot;
        }

        bool Hits(PioneerRobot robot, double x, double y)
        {
            VisualEntity body = _bodies[robot];
            return SimulationEngine.Hits(body, x / 1000, -y / 1000, RobotRadius / 1000, body.State.Pose.Position.Y + SimulationEngine.SensorHeight);
        }

        /// <summary>Shortens a move to where the robot touches what is in its way.</summary>
        internal override void Limit(PioneerRobot robot, ref double nx, ref double ny)
        {
            if (Hits(robot, robot.X, robot.Y) || !Hits(robot, nx, ny)) return;
            double free = 0, hit = 1;
            for (int i = 0; i < 12; i++)
            {
                double f = (free + hit) / 2;
                if (Hits(robot, robot.X + f * (nx - robot.X), robot.Y + f * (ny - robot.Y))) hit = f;
                else free = f;
            }
            nx = robot.X + free * (nx - robot.X);
            ny = robot.Y + free * (ny - robot.Y);
        }

        internal override bool Blocked(PioneerRobot robot, double nx, double ny) { return false; }

        internal override void Contacts(PioneerRobot robot, ref bool front, ref bool rear)
        {
            double dx = Math.Cos(robot._theta), dy = Math.Sin(robot._theta);
            front = Hits(robot, robot.X + dx, robot.Y + dy);
            rear = Hits(robot, robot.X - dx, robot.Y - dy);
        }

        internal override void Moved(PioneerRobot robot, double vx, double vy)
        {
            VisualEntity body = _bodies[robot];
            double heading = Math.IEEERemainder(robot._theta - Math.PI / 2, 2 * Math.PI);
            lock (SimulationEngine.Sync)
            {
                Pose pose = body.State.Pose;
                pose.Position = new Vector3((float)(robot.X / 1000), pose.Position.Y, (float)(-robot.Y / 1000));
                Quaternion orientation = new Quaternion();
                orientation.Y = (float)Math.Sin(heading / 2);
                orientation.W = (float)Math.Cos(heading / 2);
                pose.Orientation = orientation;
                body.State.Pose = pose;
                body.State.Velocity = new Vector3((float)(vx / 1000), 0, (float)(-vy / 1000));
                DifferentialDriveEntity drive = body as DifferentialDriveEntity;
                if (drive != null) drive.CurrentHeading = (float)heading;
            }
        }

        internal override double Cast(PioneerRobot from, double x, double y, double dx, double dy)
        {
            VisualEntity body = _bodies[from];
            return 1000 * SimulationEngine.Cast(body, x / 1000, -y / 1000, dx, -dy, body.State.Pose.Position.Y + SimulationEngine.SensorHeight, LaserRange / 1000.0);
        }
    }

    /// <summary>One robot: its pose, wheels, pending rotate/drive requests and bumpers.</summary>
    public class PioneerRobot
    {
        readonly PioneerRoom _room;
        internal readonly List<DsspServiceBase> Services = new List<DsspServiceBase>();
        internal CoreService Core;
        internal DriveService Drive;
        internal LaserService Laser;
        internal BumperService Bumper;

        internal double X, Y;       // mm
        internal double _theta;     // rad
        double _left, _right;       // m/s
        bool _enabled;
        drive.RotateDegreesRequest _rotate;
        double _rotateLeft, _rotateDone;        // rad
        drive.DriveDistanceRequest _distance;
        double _distanceLeft, _distanceDone;    // mm
        drive.DriveStage _rotateStage, _distanceStage;
        bool _front, _rear, _stalled;

        internal PioneerRobot(PioneerRoom room, double x, double y, double headingDegrees)
        {
            _room = room;
            X = x;
            Y = y;
            _theta = headingDegrees * Math.PI / 180;
        }

        internal object Sync { get { return _room.Sync; } }

        internal static void Run(List<Action> notices)
        {
            foreach (Action notice in notices) notice();
        }

        static double Normalize(double angle)
        {
            while (angle > Math.PI) angle -= 2 * Math.PI;
            while (angle <= -Math.PI) angle += 2 * Math.PI;
            return angle;
        }

        /// <summary>Moves the robot for dt seconds; ends the rotate or drive request that is done.</summary>
        internal void Step(double dt, List<Action> notices)
        {
            double move = (_left + _right) / 2 * 1000 * dt;
            double turn = (_right - _left) * 1000 / PioneerRoom.WheelBase * dt;
            bool rotated = false, driven = false;
            if (_rotate != null)
            {
                if (Math.Abs(turn) >= _rotateLeft) { turn = Math.Sign(turn) * _rotateLeft; rotated = true; }
                _rotateLeft -= Math.Abs(turn);
                _rotateDone += turn;
            }
            if (_distance != null)
            {
                if (Math.Abs(move) >= _distanceLeft) { move = Math.Sign(move) * _distanceLeft; driven = true; }
                _distanceLeft -= Math.Abs(move);
                _distanceDone += move;
            }
            _theta = Normalize(_theta + turn);
            double nx = X + move * Math.Cos(_theta), ny = Y + move * Math.Sin(_theta), x = X, y = Y;
            _room.Limit(this, ref nx, ref ny);
            if (!_room.Blocked(this, nx, ny))
            {
                _stalled = Math.Abs(Math.Sqrt((nx - X) * (nx - X) + (ny - Y) * (ny - Y)) - Math.Abs(move)) > 0.5;
                X = nx;
                Y = ny;
            }
            else _stalled = move != 0;
            _room.Moved(this, (X - x) / dt, (Y - y) / dt);

            if (rotated)
            {
                _left = _right = 0;
                _rotateStage = drive.DriveStage.Completed;
                NoticeRotate(notices, _rotate.Degrees, drive.DriveStage.Completed, _rotateDone * 180 / Math.PI);
                _rotate = null;
            }
            if (driven)
            {
                _left = _right = 0;
                _distanceStage = drive.DriveStage.Completed;
                NoticeDistance(notices, _distance.Distance, drive.DriveStage.Completed, _distanceDone / 1000);
                _distance = null;
            }
            if (rotated || driven) NoticeDriveState(notices);

            bool front = false, rear = false;
            _room.Contacts(this, ref front, ref rear);
            if (front != _front) NoticeBumper(notices, 0, "Front", front);
            if (rear != _rear) NoticeBumper(notices, 1, "Rear", rear);
            _front = front;
            _rear = rear;
        }

        /// <summary>A contact in the given direction when the gap to it is at most 1 mm.</summary>
        internal void Touch(double direction, double gap, ref bool front, ref bool rear)
        {
            if (gap > 1) return;
            if (Math.Abs(Normalize(direction - _theta)) < Math.PI / 2) front = true;
            else rear = true;
        }

        // ---- drive ----

        internal drive.DriveDifferentialTwoWheelState DriveState()
        {
            drive.DriveDifferentialTwoWheelState state = new drive.DriveDifferentialTwoWheelState();
            state.TimeStamp = DateTime.Now;
            state.LeftWheel = new WheeledMotorState();
            state.LeftWheel.WheelSpeed = _left;
            state.RightWheel = new WheeledMotorState();
            state.RightWheel.WheelSpeed = _right;
            state.DistanceBetweenWheels = PioneerRoom.WheelBase / 1000;
            state.IsEnabled = _enabled;
            state.DriveDistanceStage = _distanceStage;
            state.RotateDegreesStage = _rotateStage;
            return state;
        }

        void NoticeDriveState(List<Action> notices)
        {
            DriveService service = Drive;
            drive.DriveDifferentialTwoWheelState state = DriveState();
            if (service != null) notices.Add(delegate { service.NotifyState(state); });
        }

        void NoticeRotate(List<Action> notices, double degrees, drive.DriveStage stage, double done)
        {
            DriveService service = Drive;
            drive.RotateDegreesRequest body = new drive.RotateDegreesRequest();
            body.Degrees = degrees;
            body.RotateDegreesStage = stage;
            body.CompletionResult = done;
            if (service != null) notices.Add(delegate { service.Notify<drive.RotateDegrees>(body); });
        }

        void NoticeDistance(List<Action> notices, double distance, drive.DriveStage stage, double done)
        {
            DriveService service = Drive;
            drive.DriveDistanceRequest body = new drive.DriveDistanceRequest();
            body.Distance = distance;
            body.DriveDistanceStage = stage;
            body.CompletionResult = done;
            if (service != null) notices.Add(delegate { service.Notify<drive.DriveDistance>(body); });
        }

        /// <summary>A new request ends the pending rotate and drive requests as canceled.</summary>
        void Cancel(List<Action> notices)
        {
            if (_rotate != null)
            {
                _rotateStage = drive.DriveStage.Canceled;
                NoticeRotate(notices, _rotate.Degrees, drive.DriveStage.Canceled, _rotateDone * 180 / Math.PI);
                _rotate = null;
            }
            if (_distance != null)
            {
                _distanceStage = drive.DriveStage.Canceled;
                NoticeDistance(notices, _distance.Distance, drive.DriveStage.Canceled, _distanceDone / 1000);
                _distance = null;
            }
        }

        static void Answer(PortSet<DefaultUpdateResponseType, Fault> port, Fault fault, List<Action> notices)
        {
            Run(notices);
            if (fault != null) port.Post(fault);
            else port.Post(DefaultUpdateResponseType.Instance);
        }

        static Fault NotEnabled()
        {
            return Fault.FromException(new InvalidOperationException("The drive is not enabled"));
        }

        internal void EnableDrive(drive.EnableDrive op)
        {
            List<Action> notices = new List<Action>();
            lock (Sync)
            {
                _enabled = op.Body.Enable;
                if (!_enabled)
                {
                    Cancel(notices);
                    _left = _right = 0;
                }
                NoticeDriveState(notices);
            }
            Answer(op.ResponsePort, null, notices);
        }

        internal void SetDriveSpeed(drive.SetDriveSpeed op)
        {
            List<Action> notices = new List<Action>();
            Fault fault = null;
            lock (Sync)
            {
                if (!_enabled) fault = NotEnabled();
                else
                {
                    Cancel(notices);
                    _left = op.Body.LeftWheelSpeed;
                    _right = op.Body.RightWheelSpeed;
                    NoticeDriveState(notices);
                }
            }
            Answer(op.ResponsePort, fault, notices);
        }

        /// <summary>Turns in place by Degrees at Power; 0 degrees or a Completed stage stops.</summary>
        internal void RotateDegrees(drive.RotateDegrees op)
        {
            List<Action> notices = new List<Action>();
            Fault fault = null;
            drive.RotateDegreesRequest request = op.Body;
            lock (Sync)
            {
                Cancel(notices);
                if (request.Degrees == 0 || request.RotateDegreesStage == drive.DriveStage.Completed)
                {
                    _left = _right = 0;
                    _rotateStage = drive.DriveStage.Completed;
                    NoticeRotate(notices, request.Degrees, drive.DriveStage.Completed, 0);
                }
                else if (!_enabled)
                {
                    fault = NotEnabled();
                    NoticeRotate(notices, request.Degrees, drive.DriveStage.Canceled, 0);
                }
                else
                {
                    double speed = Math.Abs(request.Power) * PioneerRoom.MaxWheelSpeed * Math.Sign(request.Degrees);
                    _rotate = request;
                    _rotateLeft = Math.Abs(request.Degrees) * Math.PI / 180;
                    _rotateDone = 0;
                    _left = -speed;
                    _right = speed;
                    _rotateStage = drive.DriveStage.Started;
                    NoticeRotate(notices, request.Degrees, drive.DriveStage.Started, 0);
                }
                NoticeDriveState(notices);
            }
            Answer(op.ResponsePort, fault, notices);
        }

        /// <summary>Drives straight by Distance (m) at Power; 0 m or a Completed stage stops.</summary>
        internal void DriveDistance(drive.DriveDistance op)
        {
            List<Action> notices = new List<Action>();
            Fault fault = null;
            drive.DriveDistanceRequest request = op.Body;
            lock (Sync)
            {
                Cancel(notices);
                if (request.Distance == 0 || request.DriveDistanceStage == drive.DriveStage.Completed)
                {
                    _left = _right = 0;
                    _distanceStage = drive.DriveStage.Completed;
                    NoticeDistance(notices, request.Distance, drive.DriveStage.Completed, 0);
                }
                else if (!_enabled)
                {
                    fault = NotEnabled();
                    NoticeDistance(notices, request.Distance, drive.DriveStage.Canceled, 0);
                }
                else
                {
                    double speed = Math.Abs(request.Power) * PioneerRoom.MaxWheelSpeed * Math.Sign(request.Distance);
                    _distance = request;
                    _distanceLeft = Math.Abs(request.Distance) * 1000;
                    _distanceDone = 0;
                    _left = _right = speed;
                    _distanceStage = drive.DriveStage.Started;
                    NoticeDistance(notices, request.Distance, drive.DriveStage.Started, 0);
                }
                NoticeDriveState(notices);
            }
            Answer(op.ResponsePort, fault, notices);
        }

        // ---- core, laser, bumpers ----

        internal arcos.ArcosCoreState CoreState()
        {
            arcos.ArcosCoreInformation information = new arcos.ArcosCoreInformation();
            information.XPos = (int)Math.Round(X);
            information.YPos = (int)Math.Round(Y);
            information.ThPos = (int)Math.Round(_theta * 180 / Math.PI);
            // The battery reading is always the fixed Battery constant in this stub, whereas the
            // real Arcos core reports the voltage the robot measures, which falls as the battery
            // drains.
            information.Battery = PioneerRoom.Battery;
            information.Moving = _left != 0 || _right != 0;
            information.StallAndBumpers = _front ? arcos.StallAndBumpers.FrontMiddleBump
                : _rear ? arcos.StallAndBumpers.BackMiddleBump : arcos.StallAndBumpers.None;
            information.RVel = (int)Math.Round(_right * 1000);
            information.LVel = (int)Math.Round(_left * 1000);
            arcos.ArcosCoreState state = new arcos.ArcosCoreState();
            state.Information = information;
            return state;
        }

        internal void NoticeCore(List<Action> notices)
        {
            CoreService service = Core;
            arcos.ArcosCoreState state = CoreState();
            if (service != null) notices.Add(delegate { service.NotifyState(state); });
        }

        /// <summary>361 readings in mm over 180 degrees, right to left; index 180 straight ahead.</summary>
        internal sicklrf.State Scan()
        {
            int[] readings = new int[361];
            for (int i = 0; i < readings.Length; i++)
            {
                double angle = _theta + (i - 180) * Math.PI / 360;
                readings[i] = (int)Math.Round(_room.Cast(this, X, Y, Math.Cos(angle), Math.Sin(angle)));
            }
            sicklrf.State state = new sicklrf.State();
            state.DistanceMeasurements = readings;
            state.AngularRange = 180;
            state.AngularResolution = 0.5;
            state.Units = sicklrf.Units.Millimeters;
            state.TimeStamp = DateTime.Now;
            return state;
        }

        internal void NoticeScan(List<Action> notices)
        {
            LaserService service = Laser;
            if (service == null) return;
            sicklrf.State state = Scan();
            notices.Add(delegate { service.NotifyState(state); });
        }

        internal bumper.ContactSensorArrayState BumperState()
        {
            bumper.ContactSensorArrayState state = new bumper.ContactSensorArrayState();
            state.Sensors = new List<bumper.ContactSensor>();
            state.Sensors.Add(Sensor(0, "Front", _front));
            state.Sensors.Add(Sensor(1, "Rear", _rear));
            return state;
        }

        static bumper.ContactSensor Sensor(int id, string name, bool pressed)
        {
            bumper.ContactSensor sensor = new bumper.ContactSensor(id, name);
            sensor.Pressed = pressed;
            sensor.TimeStamp = DateTime.Now;
            return sensor;
        }

        void NoticeBumper(List<Action> notices, int id, string name, bool pressed)
        {
            BumperService service = Bumper;
            bumper.ContactSensor sensor = Sensor(id, name, pressed);
            if (service != null) notices.Add(delegate { service.NotifySensor(sensor); });
        }
    }

    /// <summary>What the robot services share: the robot, subscriptions and the last state sent.</summary>
    public abstract class PioneerService : DsspServiceBase
    {
        [ServiceState]
        internal object _state;

        [SubscriptionManagerPartner]
        internal SubscriptionManagerPort _submgrPort = new SubscriptionManagerPort();

        internal PioneerRobot _robot;

        protected PioneerService(DsspServiceCreationPort creationPort) : base(creationPort) { }

        protected override void Start()
        {
            _robot = PioneerRoom.RobotOf(this);
            lock (_robot.Sync) Attach();
            base.Start();
        }

        /// <summary>Makes this the robot's service of its kind and sets the first state.</summary>
        internal abstract void Attach();

        /// <summary>What a new subscriber is sent first.</summary>
        internal abstract void NotifyFirst(string subscriber);

        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public void SubscribeHandler(RobotSubscribe subscribe)
        {
            SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort);
            NotifyFirst(subscribe.Body.Subscriber);
        }

        internal void Notify<T>(object body) where T : DsspOperation, new()
        {
            SendNotification<T>(_submgrPort, body);
        }
    }

    [Contract(arcos.Contract.Identifier)]
    public class CoreService : PioneerService
    {
        [ServicePort("/core", AllowMultipleInstances = true)]
        arcos.ArcosCoreOperations _mainPort = new arcos.ArcosCoreOperations();

        public CoreService(DsspServiceCreationPort creationPort) : base(creationPort) { }

        internal override void Attach()
        {
            _robot.Core = this;
            _state = _robot.CoreState();
        }

        internal override void NotifyFirst(string subscriber)
        {
            SendNotificationToTarget<arcos.Replace>(subscriber, _submgrPort, _state);
        }

        internal void NotifyState(arcos.ArcosCoreState state)
        {
            _state = state;
            Notify<arcos.Replace>(state);
        }
    }

    [Contract(drive.Contract.Identifier)]
    public class DriveService : PioneerService
    {
        [ServicePort("/drive", AllowMultipleInstances = true)]
        drive.DriveOperations _mainPort = new drive.DriveOperations();

        public DriveService(DsspServiceCreationPort creationPort) : base(creationPort) { }

        internal override void Attach()
        {
            _robot.Drive = this;
            _state = _robot.DriveState();
        }

        internal override void NotifyFirst(string subscriber)
        {
            SendNotificationToTarget<drive.Update>(subscriber, _submgrPort, _state);
        }

        internal void NotifyState(drive.DriveDifferentialTwoWheelState state)
        {
            _state = state;
            Notify<drive.Update>(state);
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public void EnableDriveHandler(drive.EnableDrive enable) { _robot.EnableDrive(enable); }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public void SetDriveSpeedHandler(drive.SetDriveSpeed speed) { _robot.SetDriveSpeed(speed); }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public void RotateDegreesHandler(drive.RotateDegrees rotate) { _robot.RotateDegrees(rotate); }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public void DriveDistanceHandler(drive.DriveDistance distance) { _robot.DriveDistance(distance); }
    }

    [Contract(sicklrf.Contract.Identifier)]
    public class LaserService : PioneerService
    {
        [ServicePort("/laser", AllowMultipleInstances = true)]
        sicklrf.SickLRFOperations _mainPort = new sicklrf.SickLRFOperations();

        public LaserService(DsspServiceCreationPort creationPort) : base(creationPort) { }

        internal override void Attach()
        {
            _robot.Laser = this;
            _state = _robot.Scan();
        }

        internal override void NotifyFirst(string subscriber) { }

        internal void NotifyState(sicklrf.State state)
        {
            _state = state;
            Notify<sicklrf.Replace>(state);
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public void ResetHandler(sicklrf.Reset reset)
        {
            // Reset here only passes the request on to subscribers and answers at once; the real
            // SickLRF service also restarts the laser device.
            Notify<sicklrf.Reset>(reset.Body);
            reset.ResponsePort.Post(DefaultSubmitResponseType.Instance);
        }
    }

    [Contract(bumper.Contract.Identifier)]
    public class BumperService : PioneerService
    {
        [ServicePort("/bumper", AllowMultipleInstances = true)]
        bumper.ContactSensorArrayOperations _mainPort = new bumper.ContactSensorArrayOperations();

        public BumperService(DsspServiceCreationPort creationPort) : base(creationPort) { }

        internal override void Attach()
        {
            _robot.Bumper = this;
            _state = _robot.BumperState();
        }

        internal override void NotifyFirst(string subscriber)
        {
            SendNotificationToTarget<bumper.Replace>(subscriber, _submgrPort, _state);
        }

        internal void NotifySensor(bumper.ContactSensor sensor)
        {
            lock (_robot.Sync) _state = _robot.BumperState();
            Notify<bumper.Update>(sensor);
        }
    }

    /// <summary>The webcam: every frame is blank.</summary>
    [Contract(webcam.Contract.Identifier)]
    public class WebcamService : DsspServiceBase
    {
        [ServiceState]
        webcam.QueryFrameResponse _state = new webcam.QueryFrameResponse();

        [ServicePort("/webcam", AllowMultipleInstances = true)]
        webcam.WebCamOperations _mainPort = new webcam.WebCamOperations();

        public WebcamService(DsspServiceCreationPort creationPort) : base(creationPort) { }

        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public void QueryFrameHandler(webcam.QueryFrame query)
        {
            webcam.QueryFrameResponse frame = new webcam.QueryFrameResponse();
            frame.TimeStamp = DateTime.Now;
            frame.Size = new Size(PioneerRoom.FrameWidth, PioneerRoom.FrameHeight);
            frame.Frame = new byte[PioneerRoom.FrameWidth * PioneerRoom.FrameHeight * 3];
            _state = frame;
            query.ResponsePort.Post(frame);
        }
    }
}
