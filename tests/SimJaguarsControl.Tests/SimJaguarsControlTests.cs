/*
 * Each test starts SimJaguarsControl from its manifest in a fresh host on its own port, with
 * SimJaguars running at /simjaguars as its partner. It then checks the control service from three
 * sides: its private fields and methods through reflection, its MainForm on the form's own thread,
 * and the simulation engine's entities. The service, its window and the simulation run on other
 * threads, so every check polls: WaitFor waits up to 10 s for a non-null answer and WaitUntil up
 * to 20 s for a condition, and both fail the test on timeout. Most tests first wait in ShownForm
 * until the window is up, because reflection on the form and Invoke need it to exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Robotics.Simulation.Engine;
using Xunit;
using proxy = SimJaguarsControl.Proxy;
using jaguars = SimJaguars.Proxy;
using xna = Microsoft.Xna.Framework;

namespace SimJaguarsControl.Tests
{
    /// <summary>
    /// SimJaguarsControl started by the host from its manifest, with SimJaguars as its partner,
    /// reached through its proxy, its window and the simulator.
    /// </summary>
    public class SimJaguarsControlTests
    {
        /// <summary>
        /// Path is the control service's address. Inside this class it hides System.IO.Path, which
        /// is why file paths below spell out the full type name.
        /// </summary>
        const string Path = "/simjaguarscontrol";

        static ServiceHost StartHost(int httpPort)
        {
            // A GUID in the directory name gives each host its own mount.
            string mount = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "simjaguarscontrol-" + Guid.NewGuid());
            Directory.CreateDirectory(mount);
            ServiceHost host = new ServiceHost(mount, httpPort);
            host.RunManifest(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimJaguarsControl.manifest.xml"));
            return host;
        }

        /// <summary>
        /// Returns the first non-null value from probe, polled every 20 ms. Unlike Until in the
        /// SimJaguars tests, a null after 10 s fails the test here instead of being returned.
        /// </summary>
        static T WaitFor<T>(Func<T> probe) where T : class
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            T value;
            while ((value = probe()) == null && DateTime.Now < end) Thread.Sleep(20);
            Assert.True(value != null, "no answer within 10 s");
            return value;
        }

        static void WaitUntil(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end) Thread.Sleep(20);
            // The condition is evaluated once more after the loop, so a condition that turns true
            // right at the deadline still passes.
            Assert.True(condition(), what + " within 20 s");
        }

        /// <summary>
        /// Reads a public or non-public instance field by name from the object's runtime type. A
        /// wrong name makes GetField return null, so the call throws. Private fields declared on a
        /// base class are not found this way.
        /// </summary>
        static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        static T OnForm<T>(Form form, Func<T> read)
        {
            // Control.Invoke runs read on the thread that created the form and blocks until it
            // returns, since Windows Forms controls belong to that thread. It needs the form's
            // handle to exist.
            return (T)form.Invoke(read);
        }

        static void OnForm(Form form, MethodInvoker action)
        {
            form.Invoke(action);
        }

        static MainForm ShownForm(DsspServiceBase service)
        {
            // The service keeps its window in the mainUI field, which stays null until the form
            // has been built.
            MainForm form = WaitFor(delegate { return (MainForm)Field(service, "mainUI"); });
            // IsHandleCreated is checked first, and && stops there, so Invoke is only called once
            // the form has a handle.
            WaitUntil(delegate { return form.IsHandleCreated && OnForm(form, delegate { return form.Visible; }); }, "the window shows");
            return form;
        }

        /// <summary>
        /// Subscribing by name makes the engine post the existing MainCamera entity as an insert.
        /// The cast fails if that entity is not a camera.
        /// </summary>
        static CameraEntity MainCamera()
        {
            SimulationEnginePort target = new SimulationEnginePort();
            EntitySubscribeRequestType request = new EntitySubscribeRequestType();
            request.Name = "MainCamera";
            SimulationEngine.GlobalInstancePort.Subscribe(request, target);
            return (CameraEntity)WaitFor(delegate { return target.Test<InsertSimulationEntity>(); }).Body;
        }

        static void Drive(ServiceHost host, int robotID, double left, double right)
        {
            // A new forwarder to SimJaguars is made on every call, so the speeds go straight to
            // the partner and not through the control service.
            jaguars.SimJaguarsOperations port = host.Forwarder<jaguars.SimJaguarsOperations>("/simjaguars");
            jaguars.UpdateSuccessMsgRequest speed = new jaguars.UpdateSuccessMsgRequest();
            speed.robotID = robotID;
            speed.LeftSpeed = left;
            speed.RightSpeed = right;
            // Each probe posts the request again and checks that post's reply port at once. The
            // same speeds may therefore be posted several times, 20 ms apart, until one reply is
            // already waiting.
            WaitFor(delegate { return port.UpdateSuccessMsg(speed).P0.Test(); });
        }

        static double Number(string text)
        {
            double value;
            // Unparsable text gives NaN, and any comparison with NaN is false. A label that does
            // not yet hold a number therefore makes WaitUntil keep waiting instead of throwing.
            return double.TryParse(text, out value) ? value : double.NaN;
        }

        static float Distance(xna.Vector3 a, xna.Vector3 b)
        {
            // Euclidean distance, taken as the square root of d·d.
            xna.Vector3 d = a - b;
            return (float)Math.Sqrt(xna.Vector3.Dot(d, d));
        }

        /// <summary>Writes from several threads into one buffer.</summary>
        class SharedWriter : StringWriter
        {
            /// <summary>
            /// Each override locks the writer itself, so console writes from the service's threads
            /// and the test's ToString reads do not overlap.
            /// </summary>
            public override void Write(char value) { lock (this) base.Write(value); }
            public override void Write(string value) { lock (this) base.Write(value); }
            public override void WriteLine(string value) { lock (this) base.WriteLine(value); }
            public override string ToString() { lock (this) return base.ToString(); }
        }

        [Fact]
        public void StartCreatesSimJaguarsSetsTheMainCameraAndOpensTheWindow()
        {
            using (ServiceHost host = StartHost(50171))
            {
                // SimJaguars must be running in the same host as the control service.
                Assert.NotNull(host.Find("/simjaguars"));
                DsspServiceBase service = host.Find(Path);
                MainForm form = ShownForm(service);

                CameraEntity camera = MainCamera();
                // The main camera sits at (1, 5, 1) and looks at the origin.
                Assert.Equal(new xna.Vector3(1, 5, 1), camera.Location);
                Assert.Equal(new xna.Vector3(0, 0, 0), camera.LookAt);

                // _observer must hold that very entity object; the comparison is by reference.
                WaitUntil(delegate { return Field(service, "_observer") == camera; }, "the service takes the main camera");
                PictureBox view = (PictureBox)Field(form, "mainCameraPictureBox");
                // mainCameraPictureBox must both show a frame and be visible, and both are read on
                // the form's thread.
                WaitUntil(delegate { return OnForm(form, delegate { return view.Image != null && view.Visible; }); }, "a main camera frame shows");
            }
        }

        [Fact]
        public void EachSimJaguarsNotificationUpdatesTheStateAndTheWindow()
        {
            using (ServiceHost host = StartHost(50172))
            {
                DsspServiceBase service = host.Find(Path);
                MainForm form = ShownForm(service);
                // _state is read once, so the waits below rely on the service updating this object
                // rather than swapping it.
                SimJaguarsControlState state = (SimJaguarsControlState)Field(service, "_state");
                // Robot 2 starts at X = 2 and robot 3 at X = -2, so these values show that
                // SimJaguars notifications have reached the state.
                WaitUntil(delegate { return state.SimJaguar[2].Pose.X_pose == 2 && state.SimJaguar[3].Pose.X_pose == -2; }, "the poses arrive");
                // 361 readings mark a complete laser scan.
                WaitUntil(delegate { return state.SimJaguar[1].Sensors.laserData.DistanceMeasurements.Length == 361; }, "the scans arrive");

                // robot 1 turns on the spot, counter-clockwise
                Drive(host, 1, -0.2, 0.2);
                // Once Yaw has passed 20, robot 1 is stopped so that its yaw stays put for the
                // checks below.
                WaitUntil(delegate { return state.SimJaguar[1].Pose.Yaw > 20; }, "the yaw grows");
                Drive(host, 1, 0, 0);

                WaitUntil(delegate
                {
                    return OnForm(form, delegate
                    {
                        // The expected texts use the same "0.0" format and current culture as the
                        // labels, so 2 is compared as 2.0 with whatever decimal separator applies.
                        return form.sSimPoseX2.Text == (2.0).ToString("0.0") && form.sSimPoseX3.Text == (-2.0).ToString("0.0")
                            && Number(form.sSimYaw.Text) > 20 && Number(form.textBoxYaw.Text) > 20;
                    });
                }, "the poses show");
                // PreYaw is read once, so the wait relies on the service writing robot 1's yaw
                // into this same array.
                double[] preYaw = (double[])Field(service, "PreYaw");
                WaitUntil(delegate { return preYaw[1] > 20; }, "the yaw picture turns");
                WaitUntil(delegate
                {
                    return OnForm(form, delegate
                    {
                        // All eight picture boxes must have an image; the private ones are reached
                        // through reflection.
                        return form.sPictureBoxYaw.Image != null && form.sPictureBoxPitch3.Image != null
                            && form.sSimJaguarCamera.Image != null && form.sSimJaguarCamera3.Image != null
                            && ((PictureBox)Field(form, "sLaserPictureBox2")).Image != null
                            && ((PictureBox)Field(form, "sMapPictureBox")).Image != null
                            && ((PictureBox)Field(form, "sMapPictureBox2")).Image != null
                            && ((PictureBox)Field(form, "sMapPictureBox3")).Image != null;
                    });
                }, "pictures, camera, laser and maps show");
            }
        }

        [Fact]
        public void WaypointBoxesAreInsertedAlongEachRobotsPath()
        {
            using (ServiceHost host = StartHost(50173))
            {
                SimulationEnginePort inserts = new SimulationEnginePort();
                // The subscription to all entities is made before the window shows, so waypoint
                // boxes inserted from then on queue here.
                SimulationEngine.GlobalInstancePort.Subscribe(new EntitySubscribeRequestType(), inserts);
                ShownForm(host.Find(Path));
                // Robot 2 drives straight ahead with both sides at 0.8.
                Drive(host, 2, 0.8, 0.8);

                List<VisualEntity> boxes = new List<VisualEntity>();
                Func<float, float, bool> boxAt = delegate(float x, float z)
                {
                    // Positions are compared as exact floats; the expected coordinates are whole
                    // numbers.
                    return boxes.Exists(delegate(VisualEntity b) { return b.State.Pose.Position.X == x && b.State.Pose.Position.Z == z; });
                };
                WaitUntil(delegate
                {
                    InsertSimulationEntity insert;
                    // Each poll drains the new inserts and keeps only entities named Point_.... It
                    // then asks for a box at robot 1's start (0, 0), one at robot 3's start (-2,
                    // 0), and at least two at X = 2 ahead of robot 2's start.
                    while ((insert = inserts.Test<InsertSimulationEntity>()) != null)
                        if (insert.Body.State.Name.StartsWith("Point_")) boxes.Add(insert.Body);
                    return boxAt(0, 0) && boxAt(-2, 0) && boxes.FindAll(delegate(VisualEntity b) { return b.State.Pose.Position.X == 2 && b.State.Pose.Position.Z < 0; }).Count >= 2;
                }, "a box under robots 1 and 3 and two along the path of robot 2");
                // Robot 2 is stopped before the remaining checks.
                Drive(host, 2, 0, 0);

                Assert.IsType<SingleShapeEntity>(boxes[0]);
                // Boxes sit just above the ground, at Y = 0.009.
                Assert.Equal(0.009f, boxes[0].State.Pose.Position.Y);
                // No two boxes share a name: the set of names is as large as the list.
                Assert.Equal(boxes.Count, new HashSet<string>(boxes.ConvertAll(delegate(VisualEntity b) { return b.State.Name; })).Count);
            }
        }

        [Fact]
        public void ManualControlDrivesThatRobotFromItsTrackBars()
        {
            using (ServiceHost host = StartHost(50174))
            {
                DsspServiceBase service = host.Find(Path);
                MainForm form = ShownForm(service);
                SimJaguarsControlState state = (SimJaguarsControlState)Field(service, "_state");
                WaitUntil(delegate { return state.SimJaguar[3].Pose.X_pose == -2; }, "the poses arrive");

                // Both changes are made on the form's thread: manual control for robot 3, with its
                // driving bar at 60.
                OnForm(form, delegate
                {
                    ((CheckBox)Field(form, "manualControlCheckBox3")).Checked = true;
                    form.sDrivingSpeedTrackBar3.Value = 60;
                });

                // heading 0 faces -Z
                WaitUntil(delegate { return state.SimJaguar[3].Pose.Z_pose < -0.5; }, "robot 3 drives ahead");
                // Ticking the checkbox has set the form's manualcontrol3 flag.
                Assert.True(form.manualcontrol3);
                // Robots 1 and 2 are not under manual control and stay exactly at Z = 0.
                Assert.Equal(0, state.SimJaguar[1].Pose.Z_pose);
                Assert.Equal(0, state.SimJaguar[2].Pose.Z_pose);
            }
        }

        [Fact]
        public void DragTurnsAndZoomMovesTheMainCamera()
        {
            using (ServiceHost host = StartHost(50175))
            {
                DsspServiceBase service = host.Find(Path);
                MainForm form = ShownForm(service);
                CameraEntity camera = MainCamera();
                WaitUntil(delegate { return Field(service, "_observer") == camera; }, "the service takes the main camera");
                // The start values are kept to measure how far the camera moves.
                xna.Vector3 location = camera.Location, lookAt = camera.LookAt;

                // The form's private mouse handlers are found by name and called through
                // reflection, on the form's thread, with made-up event arguments.
                MethodInfo down = form.GetType().GetMethod("mainCameraPictureBox_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo move = form.GetType().GetMethod("mainCameraPictureBox_MouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo wheel = form.GetType().GetMethod("mainCameraPictureBox_MouseWheel", BindingFlags.Instance | BindingFlags.NonPublic);
                OnForm(form, delegate
                {
                    // A left-button press at (100, 100) followed by a move to (150, 100) is a
                    // 50-pixel horizontal drag.
                    down.Invoke(form, new object[] { form, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0) });
                    move.Invoke(form, new object[] { form, new MouseEventArgs(MouseButtons.Left, 0, 150, 100, 0) });
                });
                // The drag turns the view, so LookAt moves by more than 1 unit.
                WaitUntil(delegate { return Distance(camera.LookAt, lookAt) > 1; }, "the view turns");
                // Turning leaves the camera where it is and keeps LookAt 10 units away from it.
                Assert.Equal(location, camera.Location);
                Assert.Equal(10, Distance(camera.LookAt, camera.Location), 3);

                lookAt = camera.LookAt;
                // A wheel delta of 120 is one notch.
                OnForm(form, delegate { wheel.Invoke(form, new object[] { form, new MouseEventArgs(MouseButtons.None, 0, 100, 100, 120) }); });
                WaitUntil(delegate { return Distance(camera.Location, location) > 0.5; }, "the camera moves");
                // One notch moves the camera and its LookAt by exactly 1 unit each.
                Assert.Equal(1, Distance(camera.Location, location), 3);
                Assert.Equal(1, Distance(camera.LookAt, lookAt), 3);
            }
        }

        [Fact]
        public void EmergencyStopAndClosingPrintTheirMessages()
        {
            // The console is swapped for a SharedWriter and put back in finally, even when an
            // assert fails, so later tests write to the real console again.
            TextWriter console = Console.Out;
            SharedWriter output = new SharedWriter();
            Console.SetOut(output);
            try
            {
                using (ServiceHost host = StartHost(50176))
                {
                    MainForm form = ShownForm(host.Find(Path));
                    // PerformClick raises the button's Click just as a user click would.
                    OnForm(form, delegate { ((Button)Field(form, "emergencyStopButton")).PerformClick(); });
                    WaitUntil(delegate { return output.ToString().Contains("Emergency Stop Pressed"); }, "Emergency Stop prints");
                    // Pressing Emergency Stop alone must not print the closing message.
                    Assert.DoesNotContain("Press Ctrl+C", output.ToString());

                    // Closing the window prints the Ctrl+C message.
                    OnForm(form, delegate { form.Close(); });
                    WaitUntil(delegate { return output.ToString().Contains("Press Ctrl+C for terminating service"); }, "closing prints");
                }
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        [Fact]
        public void GetReplaceSubscribeAndHttpGetAnswerTheState()
        {
            using (ServiceHost host = StartHost(50177))
            {
                // Serve opens the HTTP listener on this port, for the download at the end.
                host.Serve();
                DsspServiceBase service = host.Find(Path);
                // The test talks through the proxy types; the service's own types are read back
                // through _state further down.
                proxy.SimJaguarsControlOperations port = host.Forwarder<proxy.SimJaguarsControlOperations>(Path);

                proxy.SimJaguarsControlOperations notifications = new proxy.SimJaguarsControlOperations();
                proxy.Subscribe subscribe = new proxy.Subscribe(new SubscribeRequestType());
                subscribe.NotificationPort = notifications;
                // The subscription is confirmed before the Replace is posted, so the resulting
                // notification cannot be missed.
                port.Post(subscribe);
                WaitFor(delegate { return subscribe.ResponsePort.P0.Test(); });

                proxy.Get get = new proxy.Get();
                port.Post(get);
                proxy.SimJaguarsControlState state = WaitFor(delegate { return get.ResponsePort.P0.Test(); });
                // The array has four slots with slot 0 empty, so robots are numbered 1 to 3.
                Assert.Equal(4, state.SimJaguar.Length);
                Assert.Null(state.SimJaguar[0]);
                // A new map starts in Counting mode.
                Assert.Equal(proxy.MapMode.Counting, state.SimJaguar[1].MAP.DrawingMode);
                Assert.NotNull(state.SimJaguar[3].Waypoints.Points);

                // Robot 2's map resolution and mode are changed, and a waypoint at (3, -4) with 2
                // steps is put first in its list. The whole state is then sent back as a Replace.
                state.SimJaguar[2].MAP.MapResolution = 0.2;
                state.SimJaguar[2].MAP.DrawingMode = proxy.MapMode.Overwrite;
                proxy.Points point = new proxy.Points();
                point.X = 3;
                point.Z = -4;
                point.Steps = 2;
                state.SimJaguar[2].Waypoints.Points.Insert(0, point);
                proxy.Replace replace = new proxy.Replace(state);
                port.Post(replace);
                WaitFor(delegate { return replace.ResponsePort.P0.Test(); });

                // _state is read again after the reply. The service now holds the replaced state,
                // with the proxy's MapMode carried over as JaguarControl.MapMode.
                SimJaguarsControlState swapped = (SimJaguarsControlState)Field(service, "_state");
                Assert.Equal(0.2, swapped.SimJaguar[2].MAP.MapResolution);
                Assert.Equal(JaguarControl.MapMode.Overwrite, swapped.SimJaguar[2].MAP.DrawingMode);
                Assert.Equal(2, swapped.SimJaguar[2].Waypoints.Points[0].Steps);
                // Subscribers receive the new state as a Replace notification.
                proxy.Replace notification = WaitFor(delegate { return notifications.Test<proxy.Replace>(); });
                Assert.Equal(0.2, notification.Body.SimJaguar[2].MAP.MapResolution);
                Assert.Equal(proxy.MapMode.Overwrite, notification.Body.SimJaguar[2].MAP.DrawingMode);

                XmlDocument xml = new XmlDocument();
                // The same state is served over HTTP as XML.
                using (WebClient client = new WebClient())
                    xml.LoadXml(client.DownloadString("http://127.0.0.1:50177" + Path));
                Assert.Equal("SimJaguarsControlState", xml.DocumentElement.LocalName);
                // local-name() ignores the XML namespaces. XPath positions start at 1, so
                // SimRobot[3] is matched to SimJaguar[2], and that works only if the empty slot 0
                // also appears as an element.
                Assert.Equal("0.2", xml.SelectSingleNode("//*[local-name()='SimRobot'][3]/*[local-name()='MAP']/*[local-name()='MapResolution']").InnerText);
                // Points[1] is the waypoint that was inserted first, with Z = -4.
                Assert.Equal("-4", xml.SelectSingleNode("//*[local-name()='SimRobot'][3]//*[local-name()='Points'][1]/*[local-name()='Z']").InnerText);
            }
        }

        /// <summary>
        /// Robot 2 stands still at (2, 0): a waypoint it is on is counted, one close to it (under 1.5)
        /// gets a new waypoint one step towards the robot, one far from it or none gets a new waypoint
        /// at the robot's rounded position.
        /// </summary>
        [Fact]
        public void WaypointsAreCountedOrAddedByTheirDistanceToTheRobot()
        {
            using (ServiceHost host = StartHost(50178))
            {
                DsspServiceBase service = host.Find(Path);
                MainForm form = ShownForm(service);
                SimJaguarsControlState state = (SimJaguarsControlState)Field(service, "_state");
                WaitUntil(delegate { return state.SimJaguar[2].Pose.X_pose == 2; }, "the poses arrive");
                // UpdateWaypoints is private and is found by its signature: a robot number and a
                // waypoint list. It returns a CCR Tuple of a bool and an int.
                MethodInfo update = service.GetType().GetMethod("UpdateWaypoints", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(int), typeof(List<Points>) }, null);
                Func<int[][], List<Points>> points = delegate(int[][] xz)
                {
                    List<Points> list = new List<Points>();
                    foreach (int[] p in xz)
                    {
                        Points point = new Points();
                        point.X = p[0];
                        point.Z = p[1];
                        list.Add(point);
                    }
                    return list;
                };
                Func<List<Points>, Microsoft.Ccr.Core.Tuple<bool, int>> run = delegate(List<Points> list)
                {
                    // Each call runs on the form's thread for robot 2 and edits the passed list in
                    // place.
                    return OnForm(form, delegate { return (Microsoft.Ccr.Core.Tuple<bool, int>)update.Invoke(service, new object[] { 2, list }); });
                };

                // Each list ends with the point under test, placed behind a point far from the
                // robot.
                List<Points> on = points(new int[][] { new int[] { 7, 7 }, new int[] { 2, 0 } });
                // Robot 2 stands on (2, 0), so the result is (false, 1), nothing is added, and
                // that point's Steps becomes 1.
                Microsoft.Ccr.Core.Tuple<bool, int> result = run(on);
                Assert.False(result.Item0);
                Assert.Equal(1, result.Item1);
                Assert.Equal(2, on.Count);
                Assert.Equal(1, on[1].Steps);

                List<Points> near = points(new int[][] { new int[] { 5, 5 }, new int[] { 1, 1 } });
                // (1, 1) is √2 ≈ 1.41 from (2, 0), which is under 1.5. The result is true, and (2,
                // 0) is appended as a third point.
                result = run(near);
                Assert.True(result.Item0);
                Assert.Equal(3, near.Count);
                Assert.Equal(2, near[2].X);
                Assert.Equal(0, near[2].Z);

                List<Points> far = points(new int[][] { new int[] { 2, 2 } });
                // (2, 2) is 2 away, which is not under 1.5, so (2, 0) is appended.
                run(far);
                Assert.Equal(2, far.Count);
                Assert.Equal(2, far[1].X);
                Assert.Equal(0, far[1].Z);

                List<Points> none = new List<Points>();
                // An empty list gets a single point at (2, 0), and the result is false.
                result = run(none);
                Assert.False(result.Item0);
                Assert.Equal(2, Assert.Single(none).X);
            }
        }

        /// <summary>
        /// Each wheel side is its own bar plus driving, with steering added on the left and taken off
        /// on the right, over 100; only the robots under manual control are sent speeds, once for each
        /// notification.
        /// </summary>
        [Fact]
        public void TrackBarsGiveTheSideSpeedsOfTheRobotsUnderManualControl_OnceForEachNotification()
        {
            using (ServiceHost host = StartHost(50179))
            {
                DsspServiceBase service = host.Find(Path);
                MainForm form = ShownForm(service);
                // The service's private partner port is swapped for a local one, so the speed
                // requests the service sends queue here instead of reaching SimJaguars.
                FieldInfo partner = service.GetType().GetField("_simjaguarsPort", BindingFlags.Instance | BindingFlags.NonPublic);
                jaguars.SimJaguarsOperations sent = new jaguars.SimJaguarsOperations();
                partner.SetValue(service, sent);

                // Robot 1 is under manual control with driving 50 and steering 20. Robot 3 is
                // under manual control with its left bar at 10 and right bar at -10. Robot 2 gets
                // driving 90 but is not under manual control.
                OnForm(form, delegate
                {
                    ((CheckBox)Field(form, "manualControlCheckBox")).Checked = true;
                    form.sDrivingSpeedTrackBar.Value = 50;
                    form.sSteeringSpeedTrackBar.Value = 20;
                    ((CheckBox)Field(form, "manualControlCheckBox3")).Checked = true;
                    form.sLeftWheelsSpeedTrackBar3.Value = 10;
                    form.sRightWheelsSpeedTrackBar3.Value = -10;
                    form.sDrivingSpeedTrackBar2.Value = 90;
                });

                Dictionary<int, jaguars.UpdateSuccessMsgRequest> last = new Dictionary<int, jaguars.UpdateSuccessMsgRequest>();
                WaitUntil(delegate
                {
                    // Only the latest request for each robot is kept, keyed by robotID.
                    jaguars.UpdateSuccessMsg msg;
                    while ((msg = sent.Test<jaguars.UpdateSuccessMsg>()) != null) last[msg.Body.robotID] = msg.Body;
                    return last.ContainsKey(1) && last.ContainsKey(3);
                }, "speeds are sent for robots 1 and 3");
                // Robot 2 is not under manual control, so nothing is sent for it.
                Assert.False(last.ContainsKey(2));
                // Robot 1's left side is (50 + 20) / 100 = 0.7 and its right side is (50 - 20) /
                // 100 = 0.3.
                Assert.Equal(0.7, last[1].LeftSpeed, 6);
                Assert.Equal(0.3, last[1].RightSpeed, 6);
                // With driving and steering at 0, robot 3's left side is 10 / 100 = 0.1 and its
                // right side is -10 / 100 = -0.1.
                Assert.Equal(0.1, last[3].LeftSpeed, 6);
                Assert.Equal(-0.1, last[3].RightSpeed, 6);

                // With SimJaguars dropped, one notification of its robots sends one speed to each robot
                // under manual control.
                jaguars.SimJaguarsOperations simjaguars = host.Forwarder<jaguars.SimJaguarsOperations>("/simjaguars");
                // One SimJaguars notification is captured before the service is dropped, so it can
                // be posted by hand below.
                jaguars.SimJaguarsOperations robots = new jaguars.SimJaguarsOperations();
                simjaguars.Subscribe(robots);
                jaguars.Replace notification = WaitFor(delegate { return robots.Test<jaguars.Replace>(); });
                DsspDefaultDrop drop = new DsspDefaultDrop(new DropRequestType());
                simjaguars.Post(drop);
                WaitFor(delegate { return drop.ResponsePort.Test<DefaultDropResponseType>(); });
                // The pause comes before clearing, so requests answering earlier notifications are
                // not counted.
                Thread.Sleep(1000);
                // P5 is the branch that queues the captured UpdateSuccessMsg requests, and
                // clearing it leaves only those that follow the notification. That notification is
                // then posted straight into the service's own SimJaguars notification port.
                sent.P5.Clear();
                ((jaguars.SimJaguarsOperations)Field(service, "_simjaguarsNotify")).Post(notification);
                WaitUntil(delegate { return sent.P5.ItemCount > 0; }, "a notification sends speeds");
                // After a further pause exactly two requests are queued, one each for robots 1 and
                // 3.
                Thread.Sleep(500);
                Assert.Equal(2, sent.P5.ItemCount);
            }
        }

        /// <summary>
        /// Looking straight down, the camera's up is tilted so a drag still has a right axis to turn
        /// about: the view turns off the vertical.
        /// </summary>
        [Fact]
        public void DragTurnsTheViewEvenWhenLookingStraightDown()
        {
            using (ServiceHost host = StartHost(50180))
            {
                DsspServiceBase service = host.Find(Path);
                MainForm form = ShownForm(service);
                CameraEntity camera = MainCamera();
                WaitUntil(delegate { return Field(service, "_observer") == camera; }, "the service takes the main camera");
                // The view direction becomes (0, -10, 0), parallel to the vertical axis.
                camera.Location = new xna.Vector3(0, 10, 0);
                camera.LookAt = new xna.Vector3(0, 0, 0);

                FromWinformEvents events = (FromWinformEvents)Field(service, "_fromWinformPort");
                // The drag goes straight to the service's internal port, bypassing the form's
                // mouse handlers; (0, 50) is a purely vertical drag.
                events.Post(new FromWinformMsg(FromWinformMsg.MsgEnum.Drag, new Microsoft.Robotics.PhysicalModel.Vector2(0, 50)));

                // The view must leave the vertical line under the camera.
                WaitUntil(delegate { return camera.LookAt.X != 0 || camera.LookAt.Z != 0; }, "the view turns");
                // The camera still looks downward, with LookAt below it.
                Assert.True(camera.LookAt.Y < camera.Location.Y);
            }
        }
    }
}
