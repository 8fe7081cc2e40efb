/*
 * Runs HighLevelControl from its manifest inside a ServiceHost and checks it from outside. It must
 * subscribe to the robot services /eeepc1 and /eeepc2, open its window, store and log their
 * notifications, and pass on commands chosen in the window. It must also serve its main port over
 * HTTP and shut down on drop. Every test starts its own host on its own port with a new temp
 * mount, then polls with Until, because every effect arrives asynchronously. Robot state is read
 * through Get on each robot's PioneerControl, the service's internals through reflection on
 * private fields, and motion through the core states.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using HighLevelControl.Proxy;
using Xunit;
using pioneer = PioneerControl.Proxy;
using arcos = Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy;

namespace HighLevel.Tests
{
    /// <summary>HighLevelControl from its manifest, with two PioneerControl services on two stand-in robots.</summary>
    public class HighLevelControlTests
    {
        static ServiceHost Start(int port, out string mount, out HighLevelControlOperations hlc)
        {
            // A new folder on every call, so the saved state file the tests look for cannot come
            // from an earlier run; it is not deleted afterwards.
            mount = Path.Combine(Path.GetTempPath(), "highlevelcontrol-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mount);
            // Each test passes its own port, 50501 to 50504, so no two hosts use the same one; the
            // last test also reads HTTP on its port.
            ServiceHost host = new ServiceHost(mount, port);
            host.RunManifest(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HighLevelControl.manifest.xml"));
            // Forwarder to the service's main port at /highlevelcontrol.
            hlc = host.Forwarder<HighLevelControlOperations>("/highlevelcontrol");
            return host;
        }

        static T Until<T>(Func<T> read, Func<T, bool> done) where T : class
        {
            // Polls read every 50 ms for up to 10 s and returns the first non-null value that done
            // accepts. On timeout it returns the last value read, possibly null, without throwing,
            // so callers must assert on the result.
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
            // Waits for the success branch P0 of a response port; a fault leaves P0 empty, so the
            // result is then null after the full 10 s.
            return Until(delegate { return response.P0.Test(); }, delegate(T t) { return true; });
        }

        static string RemoteCommand(ServiceHost host, string robot)
        {
            // Each poll sends a new Get to that robot's PioneerControl and waits for its answer;
            // the outer loop retries until some state arrives.
            return Until(delegate { return Answer(host.Forwarder<pioneer.PioneerControlOperations>(robot).Get()); },
                delegate(pioneer.State s) { return true; }).RemoteCommand;
        }

        static bool Commanded(ServiceHost host, string robot, string command)
        {
            // True only when the robot's RemoteCommand equals command within the time limit; each
            // read can itself wait, so the total wait may run past 10 s.
            return Until(delegate { return RemoteCommand(host, robot); }, delegate(string c) { return c == command; }) == command;
        }

        static object Field(ServiceHost host, string name)
        {
            DsspServiceBase service = host.Find("/highlevelcontrol");
            // Reads a private instance field of the running HighLevelControl; it is null until the
            // service sets it, which Until turns into a wait. A misspelt name makes GetField
            // return null, and this line then throws.
            return service.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service);
        }

        static pioneer.Replace Heading(double heading)
        {
            pioneer.State body = new pioneer.State();
            body.Heading = heading;
            // Only Heading is set; every other State member keeps its default.
            return new pioneer.Replace(body);
        }

        [Fact]
        public void Start_FindsSubscribesAndReadsBothRobotsAndOpensTheWindow()
        {
            string mount; HighLevelControlOperations hlc;
            using (ServiceHost host = Start(50501, out mount, out hlc))
            {
                // The service reports its subscription by setting each robot's RemoteCommand to
                // this text.
                Assert.True(Commanded(host, "/eeepc1", "High-Level Control Subscribed"));
                Assert.True(Commanded(host, "/eeepc2", "High-Level Control Subscribed"));
                // Waits until the service has stored its window in _UIForm.
                Form form = (Form)Until(delegate { return Field(host, "_UIForm"); }, delegate(object f) { return true; });
                Assert.Equal("USER INTERFACE", form.Text);

                // Once notifications flow, each robot has one subscriber.
                Until(delegate { return Answer(hlc.Get()); }, delegate(State s) { return s.PC1iterations >= 3 && s.PC2iterations >= 3; });
                // Reaches into each robot's private subscription manager port and its private
                // Subscribers collection, expecting exactly one entry.
                foreach (string robot in new string[] { "/eeepc1", "/eeepc2" })
                {
                    DsspServiceBase service = host.Find(robot);
                    object submgr = service.GetType().GetField("_submgrPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service);
                    Assert.Single((System.Collections.IEnumerable)submgr.GetType().GetField("Subscribers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(submgr));
                }
            }
        }

        [Fact]
        public void Notifications_AreStoredCountedLoggedAndSaved_AndAHeadingBetween10And20IsAchieved()
        {
            string mount; HighLevelControlOperations hlc;
            using (ServiceHost host = Start(50502, out mount, out hlc))
            {
                // The iteration counters grow with each notification from their robot; three from
                // each shows both are flowing.
                State state = Until(delegate { return Answer(hlc.Get()); },
                    delegate(State s) { return s.PC1iterations >= 3 && s.PC2iterations >= 3; });
                Assert.True(state.PC1iterations >= 3 && state.PC2iterations >= 3);
                // The saved state lies under the store folder of this test's mount.
                Assert.True(File.Exists(Path.Combine(mount, "store/HighLevelControlState.xml")));
                foreach (string file in new string[] { "PC1data.txt", "PC2data.txt" })
                {
                    // The data files are opened relative to the current directory, not the mount;
                    // their last line must hold three comma-separated fields with a positive first
                    // one.
                    string[] last = File.ReadAllLines(file)[File.ReadAllLines(file).Length - 1].Split(',');
                    Assert.True(int.Parse(last[0]) > 0 && last.Length == 3, file);
                }
                // _state keeps robot 2's last Replace in PioneerStateReplace2; its laser reading
                // at index 180 is expected to be 3000.
                Assert.Equal(3000, ((pioneer.Replace)Field(host, "_state").GetType().GetProperty("PioneerStateReplace2")
                    .GetValue(Field(host, "_state"))).Body.LaserState.DistanceMeasurements[180]);

                ((pioneer.PioneerControlOperations)Field(host, "_pioneerNotify")).Post(Heading(15));
                ((pioneer.PioneerControlOperations)Field(host, "_pioneerNotify2")).Post(Heading(15));
                // The two Replace messages posted straight to the service's notification ports
                // look like robot reports. A heading of 15 lies between 10 and 20, so each robot
                // is told its heading was achieved, robot 2 with its own text.
                Assert.True(Commanded(host, "/eeepc1", "Heading Achieved !"));
                Assert.True(Commanded(host, "/eeepc2", "Heading Achieved 2 !"));
            }
        }

        [Fact]
        public void ACommandChosenInTheWindow_ReachesThatRobotOnce_AndTheRobotMoves()
        {
            string mount; HighLevelControlOperations hlc;
            using (ServiceHost host = Start(50503, out mount, out hlc))
            {
                // Invoke needs the form's handle, so this waits until the handle exists; the combo
                // box changes then run on the window's own thread.
                Form form = (Form)Until(delegate { return Field(host, "_UIForm"); }, delegate(object f) { return ((Form)f).IsHandleCreated; });
                Assert.True(Commanded(host, "/eeepc1", "High-Level Control Subscribed"));
                form.Invoke((MethodInvoker)delegate
                {
                    ((ComboBox)form.Controls.Find("cmbCommandR1", true)[0]).SelectedItem = "Go Forward";
                    ((ComboBox)form.Controls.Find("cmbCommandR2", true)[0]).SelectedItem = "Go Backward";
                });
                // Each robot receives the command chosen in its own box.
                Assert.True(Commanded(host, "/eeepc1", "Go Forward"));
                Assert.True(Commanded(host, "/eeepc2", "Go Backward"));
                // Reads XPos from the state of each robot's core service; robot 1 must pass 3100
                // going forward and robot 2 drop below 2900 going backward.
                Assert.True(Until(delegate { return ((arcos.ArcosCoreState)host.HttpGetState("/core")).Information; },
                    delegate(arcos.ArcosCoreInformation p) { return p.XPos > 3100; }).XPos > 3100);
                Assert.True(Until(delegate { return ((arcos.ArcosCoreState)host.HttpGetState("/robot2/core")).Information; },
                    delegate(arcos.ArcosCoreInformation p) { return p.XPos < 2900; }).XPos < 2900);

                // The window still says "Go Forward": it is not sent again over another command.
                pioneer.UpdateSuccessMsgRequest halt = new pioneer.UpdateSuccessMsgRequest();
                halt.Member = "Halt";
                // Sets robot 1's command directly on its PioneerControl, bypassing the window.
                host.Forwarder<pioneer.PioneerControlOperations>("/eeepc1").UpdateSuccessMsg(halt);
                Assert.True(Commanded(host, "/eeepc1", "Halt"));
                // Snapshot of robot 1's notification count; five more notifications pass with the
                // box still on Go Forward before Halt is checked again.
                int seen = Answer(hlc.Get()).PC1iterations;
                Until(delegate { return Answer(hlc.Get()); }, delegate(State s) { return s.PC1iterations >= seen + 5; });
                Assert.Equal("Halt", RemoteCommand(host, "/eeepc1"));
            }
        }

        [Fact]
        public void MainPort_ReplaceSubscribeGetOverHttpAndDrop()
        {
            string mount; HighLevelControlOperations hlc;
            using (ServiceHost host = Start(50504, out mount, out hlc))
            {
                // Called before the HTTP download below, which uses the same port 50504 that was
                // given to Start.
                host.Serve();
                Assert.True(Commanded(host, "/eeepc1", "High-Level Control Subscribed"));
                // Replace on the main port with a body holding heading 15; the non-null answer is
                // the success reply, and robot 1 then reports its heading achieved.
                Assert.NotNull(Answer(hlc.Replace(Heading(15).Body)));
                Assert.True(Commanded(host, "/eeepc1", "Heading Achieved !"));

                HighLevelControlOperations notify = new HighLevelControlOperations();
                Assert.NotNull(Answer(hlc.Subscribe(notify)));
                // After Subscribe, the notify port must receive both a LocalReplace on P6 and a
                // LocalUpdate on P5.
                Assert.NotNull(Until(delegate { return notify.P6.Test(); }, delegate(LocalReplace r) { return true; }));
                Assert.NotNull(Until(delegate { return notify.P5.Test(); }, delegate(LocalUpdate u) { return true; }));

                // The main port's state as XML, including the counters and robot 2's stored
                // Replace.
                string xml = new WebClient().DownloadString("http://127.0.0.1:50504/highlevelcontrol");
                Assert.Contains("<PC1iterations>", xml);
                Assert.Contains("<PioneerStateReplace2>", xml);

                // Deleted first, so the file coming back shows that the drop itself saved the
                // state.
                File.Delete(Path.Combine(mount, "store/HighLevelControlState.xml"));
                Assert.NotNull(Answer(hlc.DsspDefaultDrop()));
                Assert.True(File.Exists(Path.Combine(mount, "store/HighLevelControlState.xml")));
                // Polls for up to 10 s until neither robot service can be found; the asserts below
                // then check that both, and the service itself, are gone.
                for (DateTime end = DateTime.Now.AddSeconds(10); (host.Find("/eeepc1") != null || host.Find("/eeepc2") != null) && DateTime.Now < end; Thread.Sleep(50)) { }
                Assert.Null(host.Find("/eeepc1"));
                Assert.Null(host.Find("/eeepc2"));
                Assert.Null(host.Find("/highlevelcontrol"));

                // Robot 2 no longer reports to the dropped service.
                Thread.Sleep(200);
                // Measured after a short pause, then again a second later; an unchanged length
                // means robot 2's data file has stopped growing.
                long length = new FileInfo("PC2data.txt").Length;
                Thread.Sleep(1000);
                Assert.Equal(length, new FileInfo("PC2data.txt").Length);
            }
        }
    }
}
