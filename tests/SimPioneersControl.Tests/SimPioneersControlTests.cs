/*
 * Tests that start the service from its manifest in a fresh host, each test on its own port, then
 * watch the simulated world through an entity subscription and read the service state through its
 * operations port. Start returns the host along with a forwarder and a world port. The polling
 * helpers Until, Answer and Bound wait up to ten seconds for a response or a condition, because
 * robots are bound and entities inserted asynchronously. Inserted drains insert notifications into
 * a dictionary that the caller keeps across polls. MapImage copies the map window's picture on
 * that window's thread, and Field reads a private field of the running service by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Robotics.Simulation.Engine;
using SimPioneersControl.Proxy;
using Xunit;
using drive = Microsoft.Robotics.Services.Drive.Proxy;

namespace SimPioneers.Tests
{
    /// <summary>SimPioneersControl from its manifest, on the stand-in simulator, through its port.</summary>
    public class SimPioneersControlTests
    {
        static ServiceHost Start(int port, out SimPioneersControlOperations sim, out SimulationEnginePort world)
        {
            // A new GUID-named temp directory per call means that hosts started by different tests
            // do not share a mount directory.
            string mount = Path.Combine(Path.GetTempPath(), "simpioneers-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mount);
            ServiceHost host = new ServiceHost(mount, port);
            host.RunManifest(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimPioneersControl.manifest.xml"));
            // The forwarder reaches the service by the path "/simpioneerscontrol", which the
            // host's Find in Field uses as well.
            sim = host.Forwarder<SimPioneersControlOperations>("/simpioneerscontrol");
            // Every entity of the world, those there now and those inserted or deleted later
            world = new SimulationEnginePort();
            // Entity notifications queue on the world port until a test drains them: inserts
            // arrive on P0 and deletes on P1.
            SimulationEngine.GlobalInstancePort.Subscribe(new EntitySubscribeRequestType(), world);
            return host;
        }

        /// <summary>
        /// Polls read every 50 ms until done accepts a non-null value or ten seconds pass. On
        /// timeout it returns the last value read, which may be null or a value that failed done,
        /// so callers assert on the result. For example, a reader that gives null five times and
        /// then a state returns that state after about 250 ms.
        /// </summary>
        static T Until<T>(Func<T> read, Func<T, bool> done) where T : class
        {
            T value = null;
            for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end; Thread.Sleep(50))
            {
                value = read();
                if (value != null && done(value)) return value;
            }
            return value;
        }

        static T Answer<T>(PortSet<T, W3C.Soap.Fault> response) where T : class
        {
            // Test takes a message off the success port only, so a fault on the other port is
            // never taken and a faulted request yields null after the full wait.
            return Until(delegate { return response.P0.Test(); }, delegate(T t) { return true; });
        }

        /// <summary>The state once every robot is bound: its drive state and a scan have arrived.</summary>
        static State Bound(SimPioneersControlOperations sim)
        {
            // Each poll sends a new Get. A state counts as bound only when robots at indices 1 to
            // 3 all have a drive state, a non-zero wheel spacing and a laser scan. Otherwise Bound
            // returns whatever was last read when the wait ends.
            return Until(delegate { return Answer(sim.Get()); }, delegate(State s)
            {
                for (int n = 1; n <= 3; n++)
                    if (s.P3DX[n].DriveState == null || s.P3DX[n].DriveState.DistanceBetweenWheels == 0 || s.P3DX[n].Sensors.LRF == null) return false;
                return true;
            });
        }

        /// <summary>The entities inserted so far, by name (drained from the world port into the dictionary).</summary>
        static Dictionary<string, VisualEntity> Inserted(SimulationEnginePort world, Dictionary<string, VisualEntity> into)
        {
            // The loop empties every queued insert. A later insert with the same name replaces an
            // earlier one. The same dictionary is returned, so Until can poll it while done sees
            // everything gathered so far.
            InsertSimulationEntity insert;
            while ((insert = world.P0.Test()) != null) into[insert.Body.State.Name] = insert.Body;
            return into;
        }

        /// <summary>A copy of the image that the team's map window shows, taken on its window thread.</summary>
        static Bitmap MapImage()
        {
            // Only the first form titled "Map from Team" is used. The result is null if there is
            // no such form or its picture has no image. The copy is made inside Invoke because the
            // form's controls belong to its own thread.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Text != "Map from Team") continue;
                Bitmap copy = null;
                form.Invoke((MethodInvoker)delegate
                {
                    // The picture box is expected as the first child of the form's first control;
                    // any other layout makes this cast throw.
                    PictureBox box = (PictureBox)form.Controls[0].Controls[0];
                    if (box.Image != null) copy = new Bitmap(box.Image);
                });
                return copy;
            }
            return null;
        }

        static object Field(ServiceHost host, string name)
        {
            DsspServiceBase service = host.Find("/simpioneerscontrol");
            // The field is looked up on the concrete service type as a non-public instance field.
            // The live object is returned, so writes to it change the running service directly.
            return service.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service);
        }

        [Fact]
        public void Start_BuildsTheWorldAndBindsEachRobot()
        {
            SimPioneersControlOperations sim;
            SimulationEnginePort world;
            using (ServiceHost host = Start(50861, out sim, out world))
            {
                // This is a single drain with no wait, so the lookups below expect the world's
                // inserts to be queued already when Start returns.
                Dictionary<string, VisualEntity> entities = Inserted(world, new Dictionary<string, VisualEntity>());
                Assert.IsType<SkyDomeEntity>(entities["Sky"]);
                Assert.IsType<HeightFieldEntity>(entities["Ground"]);
                Assert.IsType<CameraEntity>(entities["TopCamera"]);
                Assert.Equal(22.5f, ((CameraEntity)entities["MainCamera"]).Location.Y);
                // Burgard.bmp: four border walls and four inner walls, one box per run of wall pixels
                Assert.Equal(8, new List<string>(entities.Keys).FindAll(delegate(string name) { return name.StartsWith("Wall"); }).Count);
                for (int n = 1; n <= 3; n++)
                {
                    DifferentialDriveEntity robot = (DifferentialDriveEntity)entities["p3dxdrive_" + n];
                    // Robots 1, 2 and 3 stand at X = -1, 0 and 1 (n - 2).
                    Assert.Equal(n - 2, robot.State.Pose.Position.X);
                    // The children are compared in order: laser, bumpers, then webcam.
                    Assert.Equal(new[] { "p3dxsick_" + n, "p3dxbumpers_" + n, "p3dxwebcam_" + n },
                        robot.Children.ConvertAll(delegate(VisualEntity part) { return part.State.Name; }).ToArray());
                }

                State state = Bound(sim);
                Assert.NotNull(state);
                Assert.Equal(361, state.P3DX[2].Sensors.LRF.DistanceMeasurements.Length);
                // Here done always accepts, so this waits only for the map window to show an
                // image.
                Assert.NotNull(Until(MapImage, delegate(Bitmap b) { return true; }));
            }
        }

        [Fact]
        public void Scan_FollowsARobotDrivenThroughItsDriveWithPoseTrailAndMap()
        {
            SimPioneersControlOperations sim;
            SimulationEnginePort world;
            using (ServiceHost host = Start(50862, out sim, out world))
            {
                Assert.NotNull(Bound(sim));
                // This image, taken once the robots are bound, is the baseline that Differs
                // compares the later map against.
                Bitmap before = Until(MapImage, delegate(Bitmap b) { return true; });
                drive.DriveOperations wheels = host.Forwarder<drive.DriveOperations>("/p3dxdrive_2/drive");
                Assert.NotNull(Answer(wheels.EnableDrive(true)));
                drive.SetDriveSpeedRequest speed = new drive.SetDriveSpeedRequest();
                // Equal wheel speeds drive robot 2 straight, so its X should stay at 0 while Z
                // falls.
                speed.LeftWheelSpeed = speed.RightWheelSpeed = 0.5;
                Assert.NotNull(Answer(wheels.SetDriveSpeed(speed)));

                // Robot 2 starts at the origin facing -Z
                State state = Until(delegate { return Answer(sim.Get()); }, delegate(State s)
                {
                    // The wait ends only when the robot is past Z = -1.2 and its trail holds a
                    // waypoint at exactly (0, -1).
                    return s.P3DX[2].Pose.Z_pose < -1.2 && s.P3DX[2].Waypoints.Points.Exists(delegate(Points p) { return p.X == 0 && p.Z == -1; });
                });
                Assert.True(state.P3DX[2].Pose.Z_pose < -1.2);
                // With precision 2, both values are rounded to two decimal places before
                // comparing, so a drift up to about 0.005 still passes.
                Assert.Equal(0, state.P3DX[2].Pose.X_pose, 2);
                Assert.Equal(0.5, state.P3DX[2].Pose.Speed, 1);

                // A marker on the floor for each new waypoint of the trail
                Dictionary<string, VisualEntity> entities = new Dictionary<string, VisualEntity>();
                // The entities dictionary is reused across polls, so a marker drained in an
                // earlier poll still counts.
                Assert.NotNull(Until(delegate { return Inserted(world, entities); }, delegate(Dictionary<string, VisualEntity> e)
                {
                    return new List<VisualEntity>(e.Values).Exists(delegate(VisualEntity v)
                    {
                        return v.State.Name.StartsWith("Point_") && v.State.Pose.Position.X == 0 && v.State.Pose.Position.Z == -1;
                    });
                }));

                // The team map has taken in the scans since
                Bitmap after = Until(MapImage, delegate(Bitmap b) { return Differs(before, b) > 50; });
                Assert.True(Differs(before, after) > 50);
            }
        }

        /// <summary>
        /// Counts the pixels whose colours differ at the same coordinates, iterating over a's size,
        /// so b must be at least as large. For example, two 100x100 images differing in 60 pixels
        /// give 60, which passes the &gt; 50 checks.
        /// </summary>
        static int Differs(Bitmap a, Bitmap b)
        {
            int count = 0;
            for (int y = 0; y < a.Height; y++)
                for (int x = 0; x < a.Width; x++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) count++;
            return count;
        }

        [Fact]
        public void GetReplaceHttpGetAndSubscribe_ShareTheState()
        {
            SimPioneersControlOperations sim;
            SimulationEnginePort world;
            using (ServiceHost host = Start(50863, out sim, out world))
            {
                // The HTTP GET at the end of this test uses the same port that was given to Start.
                host.Serve();
                State state = Bound(sim);
                Assert.Equal(Role.PoliceForce, state.P3DX[1].Role);
                Assert.Equal(Task.Explore_Map, state.P3DX[1].Task);
                Assert.True(state.P3DX[1].Flags.SafeWanderRequest);
                Assert.Equal(MapMode.Counting, state.Map.DrawingMode);
                Assert.Equal(16, state.Maze.WallColors.Length);

                // This separate port only receives notifications; Subscribe hands it to the
                // service.
                SimPioneersControlOperations notify = new SimPioneersControlOperations();
                sim.Subscribe(notify);
                // The first notification taken from P3 is a Replace that carries the whole state;
                // robot 3's ID must equal its index.
                Replace first = Until(delegate { return notify.P3.Test(); }, delegate(Replace r) { return true; });
                Assert.Equal(3, first.Body.P3DX[3].ID);

                // Only the local copy changes here, until Replace sends it. The following Get and
                // the HTTP GET then both show the new command, the latter as an XML element.
                state.P3DX[1].HighLvl_Command = "Explore the north wing";
                Assert.NotNull(Answer(sim.Replace(state)));
                Assert.Equal("Explore the north wing", Answer(sim.Get()).P3DX[1].HighLvl_Command);
                using (WebClient web = new WebClient())
                    Assert.Contains("<HighLvl_Command>Explore the north wing</HighLvl_Command>", web.DownloadString("http://127.0.0.1:50863/simpioneerscontrol"));
            }
        }

        [Fact]
        public void Drop_DeletesTheRobotsAndTheirMarkers()
        {
            SimPioneersControlOperations sim;
            SimulationEnginePort world;
            using (ServiceHost host = Start(50864, out sim, out world))
            {
                // Waiting for all three markers before Drop makes them part of the deletions
                // checked below.
                Dictionary<string, VisualEntity> entities = new Dictionary<string, VisualEntity>();
                // Standing still, each robot marks the cell it stands on, once
                Until(delegate { return Inserted(world, entities); }, delegate(Dictionary<string, VisualEntity> e)
                {
                    return e.ContainsKey("Point_1") && e.ContainsKey("Point_2") && e.ContainsKey("Point_3");
                });
                Assert.NotNull(Answer(sim.DsspDefaultDrop()));

                // Deletions are drained once, after Drop has answered.
                List<string> deleted = new List<string>();
                DeleteSimulationEntity delete;
                while ((delete = world.P1.Test()) != null) deleted.Add(delete.Body.State.Name);
                // An ordinal sort puts "Point_" before "p3dxdrive_" because 'P' (0x50) is less
                // than 'p' (0x70), which makes the expected array independent of deletion order.
                deleted.Sort(StringComparer.Ordinal);
                Assert.Equal(new[] { "Point_1", "Point_2", "Point_3", "p3dxdrive_1", "p3dxdrive_2", "p3dxdrive_3" }, deleted.ToArray());
            }
        }

        [Fact]
        public void RotateNotifications_FreeTheDriveWhenTheTurnEnds_AndTurnTheWayOfTheAngle()
        {
            SimPioneersControlOperations sim;
            SimulationEnginePort world;
            using (ServiceHost host = Start(50865, out sim, out world))
            {
                State state = Bound(sim);
                // The flag is set through Replace and read back, so that clearing it later can
                // only come from the turn ending.
                state.P3DX[2].DriveInProcess = true;
                Assert.NotNull(Answer(sim.Replace(state)));
                Assert.True(Answer(sim.Get()).P3DX[2].DriveInProcess);

                // The turn ends canceled (the drive handler sets the wheel speeds again when it
                // starts), which only the completion port reports
                drive.DriveOperations wheels = host.Forwarder<drive.DriveOperations>("/p3dxdrive_2/drive");
                Assert.NotNull(Answer(wheels.EnableDrive(true)));
                drive.RotateDegreesRequest turn = new drive.RotateDegreesRequest();
                turn.Degrees = 90;
                turn.Power = 0.2;
                // The turn request is sent without waiting for its response; the test watches the
                // state instead.
                wheels.RotateDegrees(turn);
                Assert.False(Until(delegate { return Answer(sim.Get()); }, delegate(State s) { return !s.P3DX[2].DriveInProcess; }).P3DX[2].DriveInProcess);

                // A turn by a negative angle sets the last commanded speeds the other way round:
                // left wheel backward, right wheel forward
                global::SimPioneersControl.Robot robot = ((global::SimPioneersControl.State)Field(host, "_state")).P3DX[2];
                robot.leftSpeed = 0.3;
                robot.rightSpeed = 0.3;
                turn.Degrees = -90;
                wheels.RotateDegrees(turn);
                // Polls the drive state until the left wheel reads exactly -0.3, the negated
                // stored left speed, while the right wheel keeps 0.3.
                drive.DriveDifferentialTwoWheelState wheeling = Until(delegate { return Answer(sim.Get()).P3DX[2].DriveState; },
                    delegate(drive.DriveDifferentialTwoWheelState d) { return d.LeftWheel.WheelSpeed == -0.3; });
                Assert.Equal(-0.3, wheeling.LeftWheel.WheelSpeed);
                Assert.Equal(0.3, wheeling.RightWheel.WheelSpeed);
            }
        }
    }
}
