/*
 * Starts a host from the JaguarControl manifest in a fresh temporary mount, then works the service
 * in one of two ways: through a proxy forwarder port, or by reading and writing its fields by
 * reflection. Each host test uses its own HTTP port. WaitFor is how every asynchronous result is
 * awaited, whether a response port, a notification or console text; it polls until a value appears
 * or 10 s pass. WithConsole sends Console.Out to a lock-guarded buffer so text written on service
 * threads can be checked, and puts the console back afterwards. The last test uses Mapper
 * directly, without a host.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;
using Xunit;
using proxy = JaguarControl.Proxy;

namespace JaguarControl.Tests
{
    /// <summary>
    /// JaguarControl started by the host from its manifest and reached through its proxy.
    /// </summary>
    public class JaguarControlTests
    {
        /// <summary>
        /// Service path on the host, used for Find, for Forwarder and for the HTTP URL.
        /// </summary>
        const string Path = "/jaguarcontrol";

        static ServiceHost StartHost(int httpPort)
        {
            // A GUID in the name gives each call a new, empty directory, so no file left by an
            // earlier run is present.
            string mount = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "jaguarcontrol-" + Guid.NewGuid());
            Directory.CreateDirectory(mount);
            ServiceHost host = new ServiceHost(mount, httpPort);
            // The manifest is read from beside the test assembly, and running it starts
            // JaguarControl on this host.
            host.RunManifest(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JaguarControl.manifest.xml"));
            return host;
        }

        static T WaitFor<T>(Func<T> probe) where T : class
        {
            // The deadline is 10 s of wall-clock time from now, and the loop below probes every 20
            // ms until then.
            DateTime end = DateTime.Now.AddSeconds(10);
            T value;
            while ((value = probe()) == null && DateTime.Now < end) Thread.Sleep(20);
            // A probe still null at the deadline fails the test here, so callers never get null
            // back.
            Assert.True(value != null, "no answer within 10 s");
            return value;
        }

        static FieldInfo Field(DsspServiceBase service, string name)
        {
            // Looks on the runtime type for an instance field, public or not; it returns null when
            // no field has that name, so GetValue on the result would throw.
            return service.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        /// <summary>Writes from several threads into one buffer.</summary>
        class SharedWriter : StringWriter
        {
            /// <summary>
            /// Each override locks the writer itself, so service-thread writes and the test
            /// thread's ToString never interleave inside the buffer.
            /// </summary>
            public override void Write(char value) { lock (this) base.Write(value); }
            public override void Write(string value) { lock (this) base.Write(value); }
            public override void WriteLine(string value) { lock (this) base.WriteLine(value); }
            public override string ToString() { lock (this) return base.ToString(); }
        }

        /// <summary>Runs with the console written to one buffer, handed to the run.</summary>
        static void WithConsole(Action<SharedWriter> run)
        {
            // Kept so the finally block can put the real console back.
            TextWriter console = Console.Out;
            SharedWriter output = new SharedWriter();
            Console.SetOut(output);
            try
            {
                run(output);
            }
            finally
            {
                // Runs even when the action throws, so later code never writes into this buffer.
                Console.SetOut(console);
            }
        }

        [Fact]
        public void TheWindowOpensAndClosingItAsksForCtrlC()
        {
            WithConsole(delegate(SharedWriter output)
            {
                using (ServiceHost host = StartHost(50101))
                {
                    DsspServiceBase service = host.Find(Path);
                    // The field is null until the service has built its form, so it is polled.
                    MainForm form = WaitFor(delegate { return (MainForm)Field(service, "mainUI").GetValue(service); });
                    // IsHandleCreated is checked first because Invoke needs a window handle, and
                    // && skips the Invoke until one exists. Visible is read on the form's own
                    // thread.
                    WaitFor(delegate { return form.IsHandleCreated && (bool)form.Invoke((Func<bool>)delegate { return form.Visible; }) ? form : null; });
                    // The prompt must be absent while the window is open; this makes the check
                    // after closing meaningful.
                    Assert.DoesNotContain("Press Ctrl+C", output.ToString());

                    // Close has to run on the form's thread, hence Invoke.
                    form.Invoke((MethodInvoker)delegate { form.Close(); });

                    // The prompt is written asynchronously after the close, so the buffer is
                    // polled rather than read once.
                    WaitFor(delegate { return output.ToString().Contains("Press Ctrl+C for terminating service") ? output : null; });
                }
            });
        }

        [Fact]
        public void GetAndHttpGetAnswerTheState()
        {
            using (ServiceHost host = StartHost(50102))
            {
                // Only this test downloads over HTTP, and only this test calls Serve.
                host.Serve();
                DsspServiceBase service = host.Find(Path);
                // Builds a service-side state and writes it straight into _state, so the Get below
                // answers with exactly these values.
                JaguarControlState state = new JaguarControlState();
                state.Jaguar = new Robot();
                state.Jaguar.Pose = new Physics();
                state.Jaguar.Pose.X_pose = 1.5;
                state.Jaguar.Pose.Waypoints = new Waypoints();
                state.Jaguar.Pose.Waypoints.Points = new List<Points>();
                state.Jaguar.Pose.Waypoints.Points.Add(new Points());
                state.Jaguar.Pose.Waypoints.Points[0].Steps = 3;
                state.Jaguar.Pose.Waypoints.LastPoint = new Microsoft.Ccr.Core.Tuple<bool, int>(true, 4);
                state.Jaguar.Sensors = new Sensors();
                state.Jaguar.Sensors.CameraData = new Bitmap(2, 2);
                state.Jaguar.Sensors.LaserData = new int[] { 100, 200 };
                Field(service, "_state").SetValue(service, state);

                proxy.JaguarControlOperations port = host.Forwarder<proxy.JaguarControlOperations>(Path);
                proxy.Get get = new proxy.Get();
                port.Post(get);
                // Test returns null until the response is posted, which keeps WaitFor polling.
                proxy.JaguarControlState answer = WaitFor(delegate { return get.ResponsePort.P0.Test(); });
                Assert.Equal(1.5, answer.Jaguar.Pose.X_pose);
                Assert.Equal(3, answer.Jaguar.Pose.Waypoints.Points[0].Steps);
                Assert.Equal(new int[] { 100, 200 }, answer.Jaguar.Sensors.LaserData);
                // The proxy answer carries a camera image, yet the HTTP form below carries none.
                Assert.NotNull(answer.Jaguar.Sensors.CameraData);

                XmlDocument xml = new XmlDocument();
                using (WebClient client = new WebClient())
                    xml.LoadXml(client.DownloadString("http://127.0.0.1:50102" + Path));
                Assert.Equal("JaguarControlState", xml.DocumentElement.LocalName);
                Assert.Equal("1.5", xml.SelectSingleNode("//*[local-name()='X_pose']").InnerText);
                // The tuple (true, 4) serialises its second element, 4, under Item1.
                Assert.Equal("4", xml.SelectSingleNode("//*[local-name()='LastPoint']/*[local-name()='Item1']").InnerText);
                // One child element per laser reading, so two.
                Assert.Equal(2, xml.SelectNodes("//*[local-name()='LaserData']/*").Count);
                Assert.Null(xml.SelectSingleNode("//*[local-name()='CameraData']"));
            }
        }

        [Fact]
        public void ReplaceSwapsTheStateAndNotifiesTheSubscriber()
        {
            using (ServiceHost host = StartHost(50103))
            {
                DsspServiceBase service = host.Find(Path);
                proxy.JaguarControlOperations port = host.Forwarder<proxy.JaguarControlOperations>(Path);

                proxy.JaguarControlOperations notifications = new proxy.JaguarControlOperations();
                proxy.Subscribe subscribe = new proxy.Subscribe(new SubscribeRequestType());
                subscribe.NotificationPort = notifications;
                port.Post(subscribe);
                // The subscribe acknowledgement is awaited so the subscription exists before the
                // Replace is posted.
                WaitFor(delegate { return subscribe.ResponsePort.P0.Test(); });

                proxy.JaguarControlState state = new proxy.JaguarControlState();
                state.Jaguar = new proxy.Robot();
                state.Jaguar.Coordination = new proxy.Coordination();
                state.Jaguar.Coordination.ID = 7;
                state.Jaguar.Coordination.Behavior = proxy.ActiveBehavior.Unknown;
                state.Jaguar.Coordination.Status = proxy.GlobalStatus.Helping;
                state.Jaguar.Coordination.FSMstate = proxy.OperationsState.WallFollowing;
                state.Jaguar.MAP = new proxy.Map();
                state.Jaguar.MAP.DrawingMode = proxy.MapMode.Counting;
                proxy.Replace replace = new proxy.Replace(state);
                port.Post(replace);

                WaitFor(delegate { return replace.ResponsePort.P0.Test(); });
                // Reads the service-side field to see the swap. Each proxy enum value shows up as
                // the service enum member of the same name.
                JaguarControlState swapped = (JaguarControlState)Field(service, "_state").GetValue(service);
                Assert.Equal(7, swapped.Jaguar.Coordination.ID);
                Assert.Equal(ActiveBehavior.Unknown, swapped.Jaguar.Coordination.Behavior);
                Assert.Equal(GlobalStatus.Helping, swapped.Jaguar.Coordination.Status);
                Assert.Equal(OperationsState.WallFollowing, swapped.Jaguar.Coordination.FSMstate);
                Assert.Equal(MapMode.Counting, swapped.Jaguar.MAP.DrawingMode);

                // Test<proxy.Replace> takes a Replace off the notification port, or null while
                // none has arrived.
                proxy.Replace notification = WaitFor(delegate { return notifications.Test<proxy.Replace>(); });
                Assert.Equal(7, notification.Body.Jaguar.Coordination.ID);
                Assert.Equal(proxy.ActiveBehavior.Unknown, notification.Body.Jaguar.Coordination.Behavior);
                Assert.Equal(proxy.MapMode.Counting, notification.Body.Jaguar.MAP.DrawingMode);

                // The service goes on answering after the Replace.
                proxy.Get get = new proxy.Get();
                port.Post(get);
                proxy.JaguarControlState after = WaitFor(delegate { return get.ResponsePort.P0.Test(); });
                Assert.Equal(7, after.Jaguar.Coordination.ID);
                Assert.Equal(proxy.GlobalStatus.Helping, after.Jaguar.Coordination.Status);
            }
        }

        [Fact]
        public void DropStopsTheRobotBeforeTheServiceGoes()
        {
            WithConsole(delegate(SharedWriter output)
            {
                using (ServiceHost host = StartHost(50104))
                {
                    proxy.JaguarControlOperations port = host.Forwarder<proxy.JaguarControlOperations>(Path);
                    // Built with an empty drop request and posted like any other operation.
                    DsspDefaultDrop drop = new DsspDefaultDrop(new DropRequestType());
                    port.Post(drop);
                    WaitFor(delegate { return drop.ResponsePort.P0.Test(); });
                    // Find gives null once the service has left the host.
                    Assert.Null(host.Find(Path));
                    // Drop handling writes this line to the console, captured by WithConsole.
                    Assert.Contains("Dropping Service...", output.ToString());
                }
            });
        }

        [Fact]
        public void MapperMarksTheCellOfAReturnOccupiedAndTheCellsBeforeItFree()
        {
            // Needs no host: Init, Clear and Add are called directly, and the grid is then read
            // back.
            Mapper mapper = new Mapper();
            mapper.Init(1, 8, 0, 0, 4, 4, 0.1);
            // Clear comes before Add so every cell starts at the value checked at [31, 20].
            mapper.Clear();
            // One beam from the centre (cell 20, 20) along x, returning at 1.05 m, in cell 30
            mapper.Add(0, 0, 0, 1, new[] { 1050 });
            // The grid is indexed [x, y], so a beam along x moves the first index.
            byte[,] map = mapper.GetMapData();
            // In this grid, 255 marks free, 0 marks occupied, and 128 marks a cell the beam never
            // reached.
            Assert.Equal(255, map[29, 20]);
            Assert.Equal(0, map[30, 20]);
            Assert.Equal(128, map[31, 20]);
        }
    }
}
