/*
 * Starts a host from the PioneerControl manifest, which also brings up the partner services the
 * tests reach, such as /core and /drive. Commands go in as UpdateSuccessMsg requests whose Member
 * is the command text. Motion is read back from the /core state over the host's HttpGetState, as
 * X, Y, heading and Moving. Until is the shared polling loop, and Answer, GetState and Notified
 * are built on it. Notifications arrive as Replace messages on P3 of a local
 * PioneerControlOperations handed to Subscribe. Every test uses its own port and its own temporary
 * mount.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using PioneerControl.Proxy;
using Xunit;
using arcos = Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy;
using bumper = Microsoft.Robotics.Services.ContactSensor.Proxy;

namespace Pioneer.Tests
{
    /// <summary>PioneerControl from its manifest, on the stand-in Pioneer services, through its port.</summary>
    public class PioneerControlTests
    {
        /// <summary>
        /// Overload for tests that never look at the mount directory.
        /// </summary>
        static ServiceHost Start(int port, out PioneerControlOperations pioneer)
        {
            string mount;
            return Start(port, out pioneer, out mount);
        }

        static ServiceHost Start(int port, out PioneerControlOperations pioneer, out string mount)
        {
            // The "N" format writes the GUID as 32 hex digits without hyphens; each host gets a
            // new directory.
            mount = Path.Combine(Path.GetTempPath(), "pioneercontrol-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mount);
            ServiceHost host = new ServiceHost(mount, port);
            host.RunManifest(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PioneerControl.manifest.xml"));
            // Forwarder to the service's path, through which every request in these tests is
            // posted.
            pioneer = host.Forwarder<PioneerControlOperations>("/pioneercontrol");
            return host;
        }

        /// <summary>
        /// Reads every 50 ms for up to 10 s. It returns the first non-null value that satisfies
        /// done, or else the last value read, which may be null or unfinished. Callers assert on
        /// that result, so a timeout shows up as a failed assert.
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

        /// <summary>
        /// Waits only on the success branch P0. A Fault on the other branch leaves the result null
        /// once Until gives up.
        /// </summary>
        static T Answer<T>(PortSet<T, W3C.Soap.Fault> response) where T : class
        {
            return Until(delegate { return response.P0.Test(); }, delegate(T t) { return true; });
        }

        static State GetState(PioneerControlOperations pioneer)
        {
            return Answer(pioneer.Get());
        }

        static arcos.ArcosCoreInformation Pose(ServiceHost host)
        {
            // The /core state comes back untyped and is cast to the Arcos core state. Its
            // Information holds XPos, YPos, ThPos and Moving.
            return ((arcos.ArcosCoreState)host.HttpGetState("/core")).Information;
        }

        /// <summary>
        /// Gives the signed turn in degrees, in the range -180 to 179. The +540 makes the value
        /// positive, because C# % keeps the sign of the dividend. Example: from 350 to 10 gives
        /// (-340 + 540) % 360 - 180 = 20, a left turn across zero; from 10 to 350 gives -20.
        /// </summary>
        static int Turned(int from, int to)
        {
            return ((to - from) % 360 + 540) % 360 - 180;
        }

        static void Command(PioneerControlOperations pioneer, string command)
        {
            // The command is carried in Member and posted without waiting for a reply.
            UpdateSuccessMsgRequest request = new UpdateSuccessMsgRequest();
            request.Member = command;
            pioneer.UpdateSuccessMsg(request);
        }

        /// <summary>The next notification after the call, drained from the notification port.</summary>
        static Replace Notified(PioneerControlOperations notify, Func<Replace, bool> done)
        {
            // Replace messages that fail done are taken off the port and dropped, so a later call
            // only sees newer ones.
            return Until(delegate { return notify.P3.Test(); }, done);
        }

        [Fact]
        public void Start_SubscribesToAllPartnersAndGetAnswersItsState()
        {
            PioneerControlOperations pioneer;
            using (ServiceHost host = Start(50401, out pioneer))
            {
                // Partner states fill in asynchronously, so the state is polled until all four are
                // present.
                State state = Until(delegate { return GetState(pioneer); },
                    delegate(State s) { return s.DriveState != null && s.CoreState != null && s.LaserState != null && s.WebcamData != null; });
                Assert.Equal("Service Started/No Remote Subscriber Yet...", state.RemoteCommand);
                Assert.Equal(1, state.ID);
                Assert.True(state.DriveState.IsEnabled);    // the stop at each scan enabled the drive
                // One reading per entry, 361 in all.
                Assert.Equal(361, state.LaserState.DistanceMeasurements.Length);
                // One byte per colour channel of a 160 by 120 frame.
                Assert.Equal(160 * 120 * 3, state.WebcamData.Frame.Length);
            }
        }

        [Fact]
        public void LaserScan_ReachesTheStateAndIsNotifiedToTheSubscriber()
        {
            PioneerControlOperations pioneer;
            using (ServiceHost host = Start(50402, out pioneer))
            {
                PioneerControlOperations notify = new PioneerControlOperations();
                pioneer.Subscribe(notify);
                Replace first = Notified(notify, delegate(Replace r) { return r.Body.LaserState != null; });
                // A scan stamped later than the first shows the laser state is refreshed and
                // notified each time.
                Replace later = Notified(notify, delegate(Replace r) { return r.Body.LaserState != null && r.Body.MostRecentLaser > first.Body.MostRecentLaser; });
                Assert.NotNull(later);
                // The robot starts in the middle of the 6 m room, facing +X: 3 m to the wall ahead and to the right.
                Assert.Equal(3000, later.Body.LaserState.DistanceMeasurements[180]);
                Assert.Equal(3000, later.Body.LaserState.DistanceMeasurements[0]);
                // MostRecentLaser takes the scan's own timestamp.
                Assert.Equal(later.Body.LaserState.TimeStamp, later.Body.MostRecentLaser);
            }
        }

        [Fact]
        public void EachScanSavesTheStateWithoutAFault()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Synchronized because the service writes from its own threads while the test thread
            // runs.
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                PioneerControlOperations pioneer;
                string mount;
                using (ServiceHost host = Start(50406, out pioneer, out mount))
                {
                    State first = Until(delegate { return GetState(pioneer); }, delegate(State s) { return s.LaserState != null; });
                    // Waits for scans more than 2 s newer than the first, so the save on each scan
                    // has run several times.
                    Until(delegate { return GetState(pioneer); }, delegate(State s) { return s.MostRecentLaser > first.MostRecentLaser.AddSeconds(2); });
                    // The state file is written under the host's mount and holds the serialised
                    // laser state.
                    Assert.Contains("<LaserState>", File.ReadAllText(Path.Combine(mount, "My_C#_Programs/config/pioneercontrol.xml")));
                }
            }
            finally
            {
                // Restored before the assert below, which then checks everything written during
                // the run.
                Console.SetOut(console);
            }
            Assert.DoesNotContain("Unable to store state", output.ToString());
        }

        [Theory]
        [InlineData("Go Forward", 50411)]
        [InlineData("Go Backward", 50412)]
        [InlineData("Turn Left", 50413)]
        [InlineData("Turn Right", 50414)]
        [InlineData("Safe Wander", 50415)]
        [InlineData("Wall Follow - Right", 50416)]
        [InlineData("Wall Follow - Left", 50417)]
        [InlineData("Halt", 50418)]
        public void Command_MovesTheRobotAsItsBehaviourSays(string command, int port)
        {
            PioneerControlOperations pioneer;
            using (ServiceHost host = Start(port, out pioneer))
            {
                // The robot is set moving first, so that stopping it can be seen.
                if (command == "Halt")
                {
                    Command(pioneer, "Go Forward");
                    Until(delegate { return Pose(host); }, delegate(arcos.ArcosCoreInformation p) { return p.Moving; });
                }
                Command(pioneer, command);
                // Pose right after the command, used as the reference for every predicate below.
                arcos.ArcosCoreInformation start = Pose(host);
                Func<arcos.ArcosCoreInformation, bool> moved;
                switch (command)
                {
                    // Forward means more than 100 mm along +X with Y and heading unchanged.
                    // Backward is the mirror of this.
                    case "Go Forward": moved = delegate(arcos.ArcosCoreInformation p) { return p.XPos > start.XPos + 100 && p.YPos == start.YPos && p.ThPos == 0; }; break;
                    case "Go Backward": moved = delegate(arcos.ArcosCoreInformation p) { return p.XPos < start.XPos - 100 && p.YPos == start.YPos && p.ThPos == 0; }; break;
                    // A turn in place means at least 10 degrees by Turned, positive to the left,
                    // with X unchanged.
                    case "Turn Left": moved = delegate(arcos.ArcosCoreInformation p) { return Turned(start.ThPos, p.ThPos) >= 10 && p.XPos == start.XPos; }; break;
                    case "Turn Right": moved = delegate(arcos.ArcosCoreInformation p) { return Turned(start.ThPos, p.ThPos) <= -10 && p.XPos == start.XPos; }; break;
                    // Safe Wander only has to cover more than 500 mm of combined X and Y travel.
                    case "Safe Wander": moved = delegate(arcos.ArcosCoreInformation p) { return Math.Abs(p.XPos - start.XPos) + Math.Abs(p.YPos - start.YPos) > 500; }; break;
                    // In the middle of the room every side reading is over 1150 mm: the follower turns in place towards its side.
                    case "Wall Follow - Right": moved = delegate(arcos.ArcosCoreInformation p) { return Turned(start.ThPos, p.ThPos) <= -20 && p.XPos == start.XPos; }; break;
                    case "Wall Follow - Left": moved = delegate(arcos.ArcosCoreInformation p) { return Turned(start.ThPos, p.ThPos) >= 20 && p.XPos == start.XPos; }; break;
                    // Reached only by Halt: the robot must report it is not moving.
                    default: moved = delegate(arcos.ArcosCoreInformation p) { return !p.Moving; }; break;
                }
                arcos.ArcosCoreInformation end = Until(delegate { return Pose(host); }, moved);
                // The predicate is checked again because Until returns its last read on timeout.
                // The message gives both poses.
                Assert.True(moved(end), command + ": " + end.XPos + "," + end.YPos + "," + end.ThPos + " from " + start.XPos + "," + start.YPos + "," + start.ThPos);
                if (command == "Halt")
                {
                    // Half a second later X is unchanged, so the robot stayed stopped.
                    Thread.Sleep(500);
                    Assert.Equal(end.XPos, Pose(host).XPos);
                }
            }
        }

        [Fact]
        public void SafeWander_BacksAwayFromAnObstacleInsideTheObstacleDistance()
        {
            PioneerControlOperations pioneer;
            using (ServiceHost host = Start(50419, out pioneer))
            {
                // The wall ahead is at X = 6000 and the bumper touches it at 5750: stop with it 480 mm ahead,
                // before its left front rays see a corner there.
                // At 150 mm/s that takes about 17 s, so wait twice.
                Command(pioneer, "Go Forward");
                // Each Until gives up after 10 s, so two calls allow about 20 s. The second
                // returns at once if the first already saw the mark.
                Func<arcos.ArcosCoreInformation, bool> close = delegate(arcos.ArcosCoreInformation p) { return p.XPos >= 5520; };
                Until(delegate { return Pose(host); }, close);
                Until(delegate { return Pose(host); }, close);
                Command(pioneer, "Safe Wander");
                // The reference pose is taken right after Safe Wander is sent.
                arcos.ArcosCoreInformation near = Pose(host);
                // Backing off comes before any turn away, so the robot still faces the wall.
                Func<arcos.ArcosCoreInformation, bool> backedOff = delegate(arcos.ArcosCoreInformation p) { return p.XPos < near.XPos - 50 && p.ThPos == 0; };
                arcos.ArcosCoreInformation end = Until(delegate { return Pose(host); }, backedOff);
                Assert.True(backedOff(end), end.XPos + "," + end.ThPos + " from " + near.XPos);
            }
        }

        [Fact]
        public void CoreDriveAndBumpers_UpdateTheStateAndABumpNotifies()
        {
            PioneerControlOperations pioneer;
            using (ServiceHost host = Start(50403, out pioneer))
            {
                Command(pioneer, "Go Forward");
                // Polls until the robot is clearly moving forward and the service state shows it.
                State state = Until(delegate { return GetState(pioneer); },
                    delegate(State s) { return s.Xpos > 3100 && s.Velocity > 0; });
                Assert.Equal(3000, state.Ypos);
                Assert.Equal(0, state.Heading);
                Assert.Equal(130, state.Battery);
                Assert.Equal(150, state.RVelocity);
                // Velocity is compared to 3 decimal places.
                Assert.Equal(150, state.Velocity, 3);
                Assert.True(state.IsMoving && state.DriveIsEnabled);
                Assert.Equal(arcos.StallAndBumpers.None, state.StallBumpers);

                PioneerControlOperations notify = new PioneerControlOperations();
                pioneer.Subscribe(notify);
                bumper.ContactSensor front = new bumper.ContactSensor(0, "Front");
                front.Pressed = true;
                // A pressed front bumper is posted straight to the service. A Replace with
                // BumperState true must then be notified.
                pioneer.BumperUpdate(front);
                Assert.NotNull(Notified(notify, delegate(Replace r) { return r.Body.BumperState; }));
            }
        }

        [Fact]
        public void SubscribeGetHttpGetAndDrop()
        {
            PioneerControlOperations pioneer;
            using (ServiceHost host = Start(50404, out pioneer))
            {
                // Needed here for the HTTP download below.
                host.Serve();
                PioneerControlOperations notify = new PioneerControlOperations();
                Assert.NotNull(Answer(pioneer.Subscribe(notify)));
                // The first push after subscribing already carries ID 1.
                Assert.NotNull(Notified(notify, delegate(Replace r) { return r.Body.ID == 1; }));
                Assert.Equal(1, GetState(pioneer).ID);

                string xml = new WebClient().DownloadString("http://127.0.0.1:50404/pioneercontrol");
                Assert.Contains("<RemoteCommand>Service Started/No Remote Subscriber Yet...</RemoteCommand>", xml);
                Assert.Contains("<ID>1</ID>", xml);

                Assert.NotNull(Answer(pioneer.DsspDefaultDrop()));
                Assert.Null(host.Find("/pioneercontrol"));
                // Dropping the controller leaves its partner /drive running on the host.
                Assert.NotNull(host.Find("/drive"));
            }
        }

        [Fact]
        public void Drop_WhileATurnIsPendingUnderABehaviour_StopsTheRobotAndCompletes()
        {
            PioneerControlOperations pioneer;
            using (ServiceHost host = Start(50407, out pioneer))
            {
                DsspServiceBase service = host.Find("/pioneercontrol");
                // Reads the private _state by reflection. The same object is then changed and
                // polled from the test thread.
                global::PioneerControl.State state = (global::PioneerControl.State)service.GetType()
                    .GetField("_state", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(service);
                // A behaviour state comes only with a loaded initial state; set one as it would.
                state.BehaviorState = global::PioneerControl.BehaviorState.WallFollow;
                // In the middle of the room the follower turns in place, 10 degrees at a time.
                Command(pioneer, "Wall Follow - Right");
                // Waits until a drive request is outstanding, so the Drop arrives while a turn is
                // still pending.
                Until(delegate { return state.DriveInProcess ? state : null; }, delegate(global::PioneerControl.State s) { return true; });
                Assert.NotNull(Answer(pioneer.DsspDefaultDrop()));
                Assert.Null(host.Find("/pioneercontrol"));
                Thread.Sleep(300);
                // 300 ms after the drop the robot reports no motion.
                Assert.False(Pose(host).Moving);
            }
        }

        [Fact]
        public void OnlyTheLatestSubscriberGetsTheStatePushes()
        {
            PioneerControlOperations pioneer;
            using (ServiceHost host = Start(50405, out pioneer))
            {
                PioneerControlOperations first = new PioneerControlOperations();
                PioneerControlOperations second = new PioneerControlOperations();
                Answer(pioneer.Subscribe(first));
                // The second subscription is made last, so pushes should go only to it.
                Answer(pioneer.Subscribe(second));
                Assert.NotNull(Notified(second, delegate(Replace r) { return r.Body.LaserState != null; }));
                // The pause lets anything already queued to the first port arrive, and Clear then
                // empties that port before the next push is checked.
                Thread.Sleep(300);
                first.P3.Clear();
                Assert.NotNull(Notified(second, delegate(Replace r) { return r.Body.LaserState != null; }));
                // The first port gets nothing while the second gets a fresh push.
                Assert.Equal(0, first.P3.ItemCount);
            }
        }
    }
}
