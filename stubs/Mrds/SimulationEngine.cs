// Stand-in for the simulation engine: a flat world of entities, not a renderer or physics engine.
// The engine port inserts, deletes, finds and notifies entities; a timer gives every top-level
// entity a frame update and every camera a blank frame. Boxes (single-shape entities) and robot
// bodies (discs) are what lasers see and robots bump into, in the ground plane (X/Z, Y up).
// An entity part whose ServiceContract names a robot contract gets that simulated service, which
// is the robot stand-in of PioneerRobot.cs working on the entity.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Robotics.PhysicalModel;
using Microsoft.Robotics.Simulation.Physics;
using W3C.Soap;
using EngineResponse = Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault>;

namespace Microsoft.Robotics.Simulation.Engine
{
    [DataContract]
    public class VisualEntity : Microsoft.Robotics.Simulation.Entity
    {
        [DataMember] public int Flags { get; set; }
        [DataMember] public int ChildCount { get; set; }
        [DataMember] public Joint ParentJoint { get; set; }
        [DataMember] public int ReferenceFrame { get; set; }
        [DataMember] public string ServiceContract { get; set; }
        [DataMember] public List<string> EmbeddedResourceAssemblies { get; set; }
        [DataMember] public Vector3 MeshScale { get; set; }
        [DataMember] public Vector3 MeshRotation { get; set; }
        [DataMember] public Vector3 MeshTranslation { get; set; }

        List<VisualEntity> _children = new List<VisualEntity>();

        [XmlIgnore] public List<VisualEntity> Children { get { return _children; } }
        [XmlIgnore] public VisualEntity Parent { get; private set; }

        /// <summary>Makes the entity a part of this one.</summary>
        public void InsertEntity(VisualEntity child)
        {
            child.Parent = this;
            _children.Add(child);
            ChildCount = _children.Count;
        }

        /// <summary>Called every frame for each top-level entity.</summary>
        public virtual void Update(FrameUpdate update) { }

        internal VisualEntity Root { get { return Parent == null ? this : Parent.Root; } }

        /// <summary>Heading about Y, radians; 0 faces -Z and it grows counter-clockwise seen from above.</summary>
        internal double Heading { get { return 2 * Math.Atan2(State.Pose.Orientation.Y, State.Pose.Orientation.W); } }
    }

    [DataContract]
    public class WheelEntity : VisualEntity
    {
        [DataMember] public WheelShape WheelShape { get; set; }
        [DataMember] public float Rotations { get; set; }
    }

    /// <summary>One shape; a box stands axis-aligned, centred at the entity's position.</summary>
    public class SingleShapeEntity : VisualEntity
    {
        /// <summary>
        /// The shape here feeds only the engine's own box tests: no physics shape is built, and the
        /// pose's orientation never turns the box. In the real engine the shape goes into the
        /// physics scene and turns with the entity.
        /// </summary>
        public SingleShapeEntity(Shape shape, Vector3 initialPosition)
        {
            Shape = shape;
            Pose pose = new Pose();
            pose.Position = initialPosition;
            State.Pose = pose;
        }

        internal Shape Shape { get; private set; }
    }

    /// <summary>A robot base, moved by the simulated drive bound to it.</summary>
    public class DifferentialDriveEntity : VisualEntity
    {
        public float CurrentHeading { get; set; }
        public float MASS { get; set; }
    }

    /// <summary>A laser range finder part.</summary>
    public class LaserRangeFinderEntity : VisualEntity
    {
        internal const double Range = 8;

        /// <summary>361 distances in mm over 180 degrees, right to left, from the robot it is part of.</summary>
        public int[] Scan()
        {
            lock (SimulationEngine.Sync)
            {
                VisualEntity robot = Root;
                Vector3 at = robot.State.Pose.Position;
                int[] readings = new int[361];
                for (int i = 0; i < readings.Length; i++)
                {
                    double angle = robot.Heading + (i - 180) * Math.PI / 360;
                    readings[i] = (int)Math.Round(1000 * SimulationEngine.Cast(robot, at.X, at.Z, -Math.Sin(angle), -Math.Cos(angle), at.Y + SimulationEngine.SensorHeight, Range));
                }
                return readings;
            }
        }
    }

    public class BumperArrayEntity : VisualEntity { }

    public class SkyDomeEntity : VisualEntity { }

    public class HeightFieldEntity : VisualEntity { }

    /// <summary>A camera; its subscribers get a blank frame of its size.</summary>
    public class CameraEntity : VisualEntity
    {
        internal readonly int Width, Height;
        readonly List<Port<Bitmap>> _subscribers = new List<Port<Bitmap>>();

        public CameraEntity(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public Microsoft.Xna.Framework.Vector3 Location { get; set; }
        public Microsoft.Xna.Framework.Vector3 LookAt { get; set; }

        public void Subscribe(Port<Bitmap> port) { lock (_subscribers) _subscribers.Add(port); }

        /// <summary>
        /// Every subscriber gets a new gray bitmap of the camera's size, with nothing drawn, and
        /// Location and LookAt are never read. The real engine renders the scene as seen from the
        /// camera.
        /// </summary>
        internal void PostFrame()
        {
            lock (_subscribers)
                foreach (Port<Bitmap> port in _subscribers)
                {
                    Bitmap frame = new Bitmap(Width, Height);
                    using (Graphics g = Graphics.FromImage(frame)) g.Clear(Color.Gray);
                    port.Post(frame);
                }
        }
    }

    public class FrameUpdate
    {
        public double ElapsedTime { get; set; }
    }

    public class CameraView
    {
        public Vector3 EyePosition { get; set; }
        public Vector3 LookAtPoint { get; set; }
        public int XResolution { get; set; }
        public int YResolution { get; set; }
    }

    public class SimulatorConfiguration
    {
        public SimulatorConfiguration(bool headless) { Headless = headless; }
        public bool Headless { get; set; }
    }

    public class EntitySubscribeRequestType
    {
        public string Name { get; set; }
    }

    public class OperationResult
    {
    }

    public class InsertSimulationEntity : DsspOperation<VisualEntity, EngineResponse>
    {
        public InsertSimulationEntity(VisualEntity entity) : base(entity) { }
    }

    public class DeleteSimulationEntity : DsspOperation<VisualEntity, EngineResponse>
    {
        public DeleteSimulationEntity(VisualEntity entity) : base(entity) { }
    }

    public class UpdateCameraView : DsspOperation<CameraView, EngineResponse>
    {
        public UpdateCameraView(CameraView view) : base(view) { }
    }

    public class QuerySimulatorConfiguration : DsspOperation<SimulatorConfiguration, PortSet<SimulatorConfiguration, Fault>>
    {
    }

    public class SubscribeSimulationEngine : DsspOperation<EntitySubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        public SimulationEnginePort NotificationTarget { get; set; }
    }

    /// <summary>The engine's port; a subscriber's notification port is one too.</summary>
    public class SimulationEnginePort : PortSet<InsertSimulationEntity, DeleteSimulationEntity, UpdateCameraView, QuerySimulatorConfiguration, SubscribeSimulationEngine>
    {
        public EngineResponse Insert(VisualEntity entity)
        {
            InsertSimulationEntity insert = new InsertSimulationEntity(entity);
            Post(insert);
            return insert.ResponsePort;
        }

        public EngineResponse Delete(VisualEntity entity)
        {
            DeleteSimulationEntity delete = new DeleteSimulationEntity(entity);
            Post(delete);
            return delete.ResponsePort;
        }

        public EngineResponse Update(CameraView view)
        {
            UpdateCameraView update = new UpdateCameraView(view);
            Post(update);
            return update.ResponsePort;
        }

        public PortSet<SimulatorConfiguration, Fault> Query(SimulatorConfiguration configuration)
        {
            QuerySimulatorConfiguration query = new QuerySimulatorConfiguration();
            query.Body = configuration;
            Post(query);
            return query.ResponsePort;
        }

        public PortSet<SubscribeResponseType, Fault> Subscribe(EntitySubscribeRequestType request, SimulationEnginePort notificationTarget)
        {
            SubscribeSimulationEngine subscribe = new SubscribeSimulationEngine();
            subscribe.Body = request;
            subscribe.NotificationTarget = notificationTarget;
            Post(subscribe);
            return subscribe.ResponsePort;
        }
    }

    /// <summary>The world, and the engine service that owns its port on a host.</summary>
    [Contract(Identifier)]
    public class SimulationEngine : DsspServiceBase
    {
        public const string Identifier = "http://schemas.microsoft.com/robotics/2006/04/simulationengine.html";
        internal const double BodyRadius = 0.25;
        internal const double SensorHeight = 0.1;   // above a robot's position
        const int FrameMs = 50, CameraFrames = 10;

        internal static readonly object Sync = new object();
        static readonly List<VisualEntity> _entities = new List<VisualEntity>();
        static readonly List<KeyValuePair<string, SimulationEnginePort>> _subscribers = new List<KeyValuePair<string, SimulationEnginePort>>();
        static readonly Dictionary<string, string> _serviceSegments = new Dictionary<string, string>();
        static ServiceHost _host;
        static Timer _timer;
        static int _frames;

        public static readonly SimulationEnginePort GlobalInstancePort = new SimulationEnginePort();

        [ServicePort("/simulationengine")]
        SimulationEnginePort _mainPort = GlobalInstancePort;

        static SimulationEngine()
        {
            _serviceSegments[Microsoft.Robotics.Services.Drive.Proxy.Contract.Identifier] = "drive";
            _serviceSegments[Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.Contract.Identifier] = "sicklrf";
            _serviceSegments[Microsoft.Robotics.Services.ContactSensor.Proxy.Contract.Identifier] = "contactsensor";
            _serviceSegments[Microsoft.Robotics.Services.WebCam.Proxy.Contract.Identifier] = "webcamservice";
            Reset();
            Receive<InsertSimulationEntity>(delegate(InsertSimulationEntity insert) { Insert(insert.Body, insert.ResponsePort); });
            Receive<DeleteSimulationEntity>(delegate(DeleteSimulationEntity delete) { Delete(delete.Body, delete.ResponsePort); });
            Receive<UpdateCameraView>(delegate(UpdateCameraView update) { MoveCamera(update.Body, update.ResponsePort); });
            // The configuration sent with the query is ignored, and the answer always says the
            // simulator is not headless. The real engine answers with the configuration it
            // actually runs with.
            Receive<QuerySimulatorConfiguration>(delegate(QuerySimulatorConfiguration query) { query.ResponsePort.Post(new SimulatorConfiguration(false)); });
            Receive<SubscribeSimulationEngine>(delegate(SubscribeSimulationEngine subscribe) { Subscribe(subscribe); });
            _timer = new Timer(Frame, null, FrameMs, FrameMs);
        }

        public SimulationEngine(DsspServiceCreationPort creationPort) : base(creationPort) { }

        protected override void Start()
        {
            lock (Sync) _host = Host;
            base.Start();
        }

        static void Receive<T>(Action<T> handler)
        {
            IPortReceive port = (IPortReceive)Array.Find(GlobalInstancePort.Ports, delegate(IPort p) { return p is Port<T>; });
            Microsoft.Ccr.Core.Arbiter.Activate(port.InlineReceiver(true, delegate(object item) { handler((T)item); }));
        }

        /// <summary>Empties the world but for the main camera (when a host closes).</summary>
        internal static void Reset()
        {
            lock (Sync)
            {
                _entities.Clear();
                _subscribers.Clear();
                _host = null;
                CameraEntity main = new CameraEntity(640, 480);
                main.State.Name = "MainCamera";
                _entities.Add(main);
            }
        }

        static VisualEntity Find(string name, List<VisualEntity> entities)
        {
            foreach (VisualEntity entity in entities)
            {
                if (entity.State.Name == name) return entity;
                VisualEntity part = Find(name, entity.Children);
                if (part != null) return part;
            }
            return null;
        }

        /// <summary>The entity, or entity part, of that name.</summary>
        internal static VisualEntity Find(string name)
        {
            lock (Sync) return Find(name, _entities);
        }

        static void Insert(VisualEntity entity, EngineResponse response)
        {
            List<SimulationEnginePort> targets;
            ServiceHost host;
            lock (Sync)
            {
                if (entity == null || entity.State.Name == null || Find(entity.State.Name, _entities) != null)
                {
                    response.Post(Fault.FromException(new InvalidOperationException("An entity needs a name of its own")));
                    return;
                }
                _entities.Add(entity);
                targets = SubscribersOf(entity.State.Name);
                host = _host;
            }
            if (host != null) StartServices(host, entity);
            response.Post(DefaultUpdateResponseType.Instance);
            foreach (SimulationEnginePort target in targets) target.Post(new InsertSimulationEntity(entity));
        }

        /// <summary>The notification ports of the subscriptions to that name or to every entity (Sync held).</summary>
        static List<SimulationEnginePort> SubscribersOf(string name)
        {
            List<SimulationEnginePort> targets = new List<SimulationEnginePort>();
            foreach (KeyValuePair<string, SimulationEnginePort> subscriber in _subscribers)
                if (subscriber.Key == null || subscriber.Key == name) targets.Add(subscriber.Value);
            return targets;
        }

        /// <summary>Starts the simulated service of the entity and of each part that names one.</summary>
        static void StartServices(ServiceHost host, VisualEntity entity)
        {
            string segment;
            if (entity.ServiceContract != null && _serviceSegments.TryGetValue(entity.ServiceContract, out segment))
            {
                List<PartnerType> partners = new List<PartnerType>();
                partners.Add(new PartnerType("Entity", null, "http://localhost/" + entity.State.Name));
                host.CreateService(entity.ServiceContract, "http://localhost/" + entity.State.Name + "/" + segment, partners);
            }
            foreach (VisualEntity part in entity.Children) StartServices(host, part);
        }

        static void Delete(VisualEntity entity, EngineResponse response)
        {
            List<SimulationEnginePort> targets;
            lock (Sync)
            {
                VisualEntity found = entity == null ? null : _entities.Find(delegate(VisualEntity e) { return e.State.Name == entity.State.Name; });
                if (found == null)
                {
                    response.Post(Fault.FromException(new InvalidOperationException("No such entity")));
                    return;
                }
                _entities.Remove(found);
                targets = SubscribersOf(found.State.Name);
                entity = found;
            }
            response.Post(DefaultUpdateResponseType.Instance);
            foreach (SimulationEnginePort target in targets) target.Post(new DeleteSimulationEntity(entity));
        }

        static void MoveCamera(CameraView view, EngineResponse response)
        {
            CameraEntity main = (CameraEntity)Find("MainCamera");
            main.Location = new Microsoft.Xna.Framework.Vector3(view.EyePosition.X, view.EyePosition.Y, view.EyePosition.Z);
            main.LookAt = new Microsoft.Xna.Framework.Vector3(view.LookAtPoint.X, view.LookAtPoint.Y, view.LookAtPoint.Z);
            response.Post(DefaultUpdateResponseType.Instance);
        }

        static void Subscribe(SubscribeSimulationEngine subscribe)
        {
            string name = subscribe.Body == null ? null : subscribe.Body.Name;
            List<VisualEntity> present = new List<VisualEntity>();
            lock (Sync)
            {
                _subscribers.Add(new KeyValuePair<string, SimulationEnginePort>(name, subscribe.NotificationTarget));
                foreach (VisualEntity entity in _entities)
                    if (name == null || entity.State.Name == name) present.Add(entity);
            }
            subscribe.ResponsePort.Post(new SubscribeResponseType());
            foreach (VisualEntity entity in present) subscribe.NotificationTarget.Post(new InsertSimulationEntity(entity));
        }

        static void Frame(object ignored)
        {
            List<CameraEntity> cameras = new List<CameraEntity>();
            lock (Sync)
            {
                bool frames = ++_frames % CameraFrames == 0;
                FrameUpdate update = new FrameUpdate();
                update.ElapsedTime = FrameMs / 1000.0;
                foreach (VisualEntity entity in _entities.ToArray())
                {
                    Pose before = entity.State.Pose;
                    try { entity.Update(update); }
                    catch (Exception e) { Console.WriteLine("Frame update of " + entity.State.Name + ": " + e.Message); }
                    Vector3 at = entity.State.Pose.Position;
                    bool moved = at.X != before.Position.X || at.Z != before.Position.Z;
                    // No physics engine moves or stops anything here; positions change only when
                    // an entity's Update sets them. A step that takes a body from a free spot into
                    // an overlap is undone, and its velocity is zeroed. The real engine leaves
                    // contacts to its physics simulation.
                    if (moved && IsBody(entity) && Free(entity, before.Position) && !Free(entity, at))
                    {
                        // A body does not move into a box or another body.
                        Pose after = entity.State.Pose;
                        after.Position = before.Position;
                        entity.State.Pose = after;
                        entity.State.Velocity = new Vector3();
                    }
                    if (frames) Cameras(entity, cameras);
                }
            }
            foreach (CameraEntity camera in cameras) camera.PostFrame();
        }

        static void Cameras(VisualEntity entity, List<CameraEntity> cameras)
        {
            if (entity is CameraEntity) cameras.Add((CameraEntity)entity);
            foreach (VisualEntity part in entity.Children) Cameras(part, cameras);
        }

        static bool IsBody(VisualEntity entity)
        {
            return !(entity is SingleShapeEntity || entity is CameraEntity || entity is SkyDomeEntity || entity is HeightFieldEntity);
        }

        /// <summary>The box of a single-shape entity when it spans the height: min and max X/Z corners.</summary>
        static bool Box(VisualEntity entity, double height, out double x0, out double z0, out double x1, out double z1)
        {
            x0 = z0 = x1 = z1 = 0;
            SingleShapeEntity single = entity as SingleShapeEntity;
            BoxShape box = single == null ? null : single.Shape as BoxShape;
            if (box == null || box.BoxState == null) return false;
            Vector3 at = entity.State.Pose.Position, size = box.BoxState.Dimensions;
            if (Math.Abs(height - at.Y) > size.Y / 2) return false;
            x0 = at.X - size.X / 2; x1 = at.X + size.X / 2;
            z0 = at.Z - size.Z / 2; z1 = at.Z + size.Z / 2;
            return true;
        }

        /// <summary>Distance from (x, z) along the unit direction (dx, dz) to the nearest box or other body, at most range.</summary>
        internal static double Cast(VisualEntity self, double x, double z, double dx, double dz, double height, double range)
        {
            double nearest = range;
            lock (Sync)
                foreach (VisualEntity entity in _entities)
                {
                    if (entity == self) continue;
                    double x0, z0, x1, z1;
                    if (Box(entity, height, out x0, out z0, out x1, out z1))
                    {
                        double near = 0, far = range;
                        if (Slab(x, dx, x0, x1, ref near, ref far) && Slab(z, dz, z0, z1, ref near, ref far)) nearest = Math.Min(nearest, near);
                    }
                    else if (IsBody(entity))
                    {
                        double fx = x - entity.State.Pose.Position.X, fz = z - entity.State.Pose.Position.Z;
                        double b = fx * dx + fz * dz;
                        double disc = b * b - (fx * fx + fz * fz - BodyRadius * BodyRadius);
                        if (disc < 0) continue;
                        double t = -b - Math.Sqrt(disc);
                        if (t > 0) nearest = Math.Min(nearest, t);
                    }
                }
            return nearest;
        }

        static bool Slab(double origin, double direction, double min, double max, ref double near, ref double far)
        {
            if (Math.Abs(direction) < 1e-12) return origin >= min && origin <= max;
            double t0 = (min - origin) / direction, t1 = (max - origin) / direction;
            near = Math.Max(near, Math.Min(t0, t1));
            far = Math.Min(far, Math.Max(t0, t1));
            return near <= far;
        }

        static bool Free(VisualEntity body, Vector3 at)
        {
            return !Hits(body, at.X, at.Z, BodyRadius, at.Y + SensorHeight);
        }

        /// <summary>Whether a disc of the radius at (x, z) overlaps a box or another body.</summary>
        internal static bool Hits(VisualEntity self, double x, double z, double radius, double height)
        {
            lock (Sync)
                foreach (VisualEntity entity in _entities)
                {
                    if (entity == self) continue;
                    double x0, z0, x1, z1;
                    if (Box(entity, height, out x0, out z0, out x1, out z1))
                    {
                        double cx = Math.Max(x0, Math.Min(x1, x)) - x, cz = Math.Max(z0, Math.Min(z1, z)) - z;
                        if (cx * cx + cz * cz < radius * radius) return true;
                    }
                    else if (IsBody(entity))
                    {
                        double fx = x - entity.State.Pose.Position.X, fz = z - entity.State.Pose.Position.Z;
                        if (fx * fx + fz * fz < (radius + BodyRadius) * (radius + BodyRadius)) return true;
                    }
                }
            return false;
        }
    }
}
