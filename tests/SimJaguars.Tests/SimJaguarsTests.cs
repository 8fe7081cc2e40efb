/*
 * Each test starts the SimJaguars service from its manifest in a fresh host with its own HTTP port
 * and reaches it through a forwarder for /simjaguars. It then polls CCR ports instead of blocking
 * on them. Until is the shared polling loop: Notified uses it to pick a Replace notification from
 * a subscription made by Subscribed, and Speeds uses it to wait for the answer to a wheel-speed
 * request. The tests read the simulation engine's inserted entities and the service's state to
 * check placement, driving, turning, sensors and wheel rotation, and they check Get over both the
 * port and HTTP.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Robotics.Simulation.Engine;
using SimJaguars.Proxy;
using Xunit;

namespace Jaguars.Tests
{
    /// <summary>SimJaguars from its manifest, on the simulator stand-in, through its proxy port.</summary>
    public class SimJaguarsTests
    {
        static ServiceHost Start(int port, out SimJaguarsOperations jaguars)
        {
            // A GUID in the directory name gives each call its own mount, so hosts started by
            // different tests do not share files.
            string mount = Path.Combine(Path.GetTempPath(), "simjaguars-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mount);
            ServiceHost host = new ServiceHost(mount, port);
            // The manifest is read from the test's base directory. The first test drains the
            // engine's inserts without waiting, so it relies on the world being built by the time
            // this returns.
            host.RunManifest(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimJaguars.manifest.xml"));
            // The forwarder is bound to the running service at /simjaguars, and posts to it reach
            // that service.
            jaguars = host.Forwarder<SimJaguarsOperations>("/simjaguars");
            return host;
        }

        /// <summary>
        /// Calls read every 20 ms for up to 10 s. A null read keeps the last non-null value, so
        /// done is only ever asked about a non-null value. Returns as soon as done holds; otherwise
        /// returns the last value seen at the deadline, or null if none came, and leaves the
        /// failure to the caller's asserts.
        /// </summary>
        static T Until<T>(Func<T> read, Func<T, bool> done) where T : class
        {
            T value = null;
            for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end; Thread.Sleep(20))
            {
                T next = read();
                if (next != null) value = next;
                if (value != null && done(value)) return value;
            }
            return value;
        }

        /// <summary>
        /// Posts the subscription and returns at once without waiting for its reply; notifications
        /// then queue on the returned port.
        /// </summary>
        static SimJaguarsOperations Subscribed(SimJaguarsOperations jaguars)
        {
            SimJaguarsOperations notify = new SimJaguarsOperations();
            jaguars.Subscribe(notify);
            return notify;
        }

        /// <summary>The latest notification once one satisfies done (or the last one after 10 s).</summary>
        static SimJaguarsState Notified(SimJaguarsOperations notify, Func<SimJaguarsState, bool> done)
        {
            // Each Test dequeues at most one Replace, so one notification is taken per 20 ms tick
            // in arrival order. With done always true, the first queued one is returned. Null only
            // if nothing arrived within 10 s.
            Replace replace = Until(delegate { return notify.P3.Test(); }, delegate(Replace r) { return done(r.Body); });
            return replace == null ? null : replace.Body;
        }

        static object Speeds(SimJaguarsOperations jaguars, int robotID, double left, double right)
        {
            UpdateSuccessMsgRequest request = new UpdateSuccessMsgRequest();
            request.robotID = robotID;
            request.LeftSpeed = left;
            request.RightSpeed = right;
            PortSet<DefaultReplaceResponseType, W3C.Soap.Fault> response = jaguars.UpdateSuccessMsg(request);
            // P0 carries the success reply and P1 the fault. Since done is always true, whichever
            // is queued first is returned, and callers tell the two apart with Assert.IsType. Null
            // means no answer within 10 s.
            return Until(delegate { return (object)response.P0.Test() ?? response.P1.Test(); }, delegate(object o) { return true; });
        }

        [Fact]
        public void Start_PutsThreeJaguarsWithLaserAndWebcamInTheWorld()
        {
            SimJaguarsOperations jaguars;
            using (ServiceHost host = Start(50701, out jaguars))
            {
                List<VisualEntity> inserted = new List<VisualEntity>();
                SimulationEnginePort world = new SimulationEnginePort();
                // An empty request subscribes to all entities, and the engine answers with an
                // InsertSimulationEntity for each one. The loop below drains only what is already
                // queued.
                SimulationEngine.GlobalInstancePort.Subscribe(new EntitySubscribeRequestType(), world);
                for (InsertSimulationEntity insert; (insert = world.P0.Test()) != null; ) inserted.Add(insert.Body);

                // Only names starting with jaguar count, and they must be exactly jaguar1, jaguar2
                // and jaguar3 in insertion order.
                VisualEntity[] found = inserted.FindAll(delegate(VisualEntity e) { return e.State.Name.StartsWith("jaguar"); }).ToArray();
                Assert.Equal(new[] { "jaguar1", "jaguar2", "jaguar3" }, Array.ConvertAll(found, delegate(VisualEntity e) { return e.State.Name; }));
                foreach (VisualEntity jaguar in found)
                {
                    Assert.IsType<global::SimJaguars.JaguarEntity>(jaguar);
                    Assert.Contains(jaguar.Children, delegate(VisualEntity part) { return part is LaserRangeFinderEntity; });
                    Assert.Contains(jaguar.Children, delegate(VisualEntity part) { return part is CameraEntity; });
                    // Besides a laser and a camera, each jaguar must carry exactly four wheels
                    // among its children.
                    Assert.Equal(4, jaguar.Children.FindAll(delegate(VisualEntity part) { return part is WheelEntity; }).Count);
                }
                Assert.NotNull(host.Find("/simulationengine"));
            }
        }

        [Fact]
        public void UpdateSuccessMsg_MovesThatJaguarAndTheNextReplaceShowsIt_UnknownRobotChangesNothing()
        {
            SimJaguarsOperations jaguars;
            using (ServiceHost host = Start(50702, out jaguars))
            {
                SimJaguarsOperations notify = Subscribed(jaguars);
                // Side speeds of 0.5 and 0.5 drive robot 2 straight ahead; the success reply is
                // checked before waiting for movement.
                Assert.IsType<DefaultReplaceResponseType>(Speeds(jaguars, 2, 0.5, 0.5));
                // Notifications from before the move are skipped until robot 2 has gone past Z =
                // -0.5.
                SimJaguarsState state = Notified(notify, delegate(SimJaguarsState s) { return s.jaguar[2].Pose.Z_pose < -0.5; });

                Physics moved = state.jaguar[2].Pose;
                Assert.True(moved.Z_pose < -0.5, "jaguar2 drove forward (-Z): " + moved.Z_pose);
                // Driving straight, robot 2 keeps its start X of 2.
                Assert.Equal(2, moved.X_pose, 3);
                Assert.Equal(0.5, moved.Speed, 3);
                // Wheel speeds read back as ten times the side speed: 0.5 gives 5.
                Assert.Equal(5, moved.LeftFrontSpeed, 3);
                Assert.Equal(5, moved.RightRearSpeed, 3);
                // Robots 1 and 3 were sent no speeds and stay at Z = 0.
                Assert.Equal(0, state.jaguar[1].Pose.Z_pose, 3);
                Assert.Equal(0, state.jaguar[3].Pose.Z_pose, 3);

                // Robot IDs 4 and 0 lie outside 1 to 3 and are answered with a fault.
                Assert.IsType<W3C.Soap.Fault>(Speeds(jaguars, 4, 1, 1));
                Assert.IsType<W3C.Soap.Fault>(Speeds(jaguars, 0, 1, 1));
                // After the pause, the first queued notification must still show robots 1 and 3 at
                // speed 0 and robot 2 at 0.5, so the two faulted requests changed no robot.
                Thread.Sleep(300);
                state = Notified(notify, delegate(SimJaguarsState s) { return true; });
                Assert.Equal(0, state.jaguar[1].Pose.Speed, 3);
                Assert.Equal(0, state.jaguar[3].Pose.Speed, 3);
                Assert.Equal(0, state.jaguar[3].Pose.LeftFrontSpeed, 3);
                Assert.Equal(0.5, state.jaguar[2].Pose.Speed, 3);
            }
        }

        [Fact]
        public void LaserSeesTheOtherJaguarsAndTheWalls_WebcamGivesAnImage()
        {
            SimJaguarsOperations jaguars;
            using (ServiceHost host = Start(50703, out jaguars))
            {
                SimJaguarsOperations notify = Subscribed(jaguars);
                // Waits for a notification in which robot 1 already has a webcam frame.
                SimJaguarsState state = Notified(notify, delegate(SimJaguarsState s) { return s.jaguar[1].Sensors.WebcamBitmap != null; });

                Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State laser = state.jaguar[1].Sensors.laserData;
                Assert.Equal(180, laser.AngularRange);
                // 361 readings over 180 degrees is one reading per half degree: index 0 points
                // right, 180 straight ahead and 360 left. Distances are in millimetres, so 2 m
                // reads as 1700 to 1800.
                Assert.Equal(361, laser.DistanceMeasurements.Length);
                Assert.InRange(laser.DistanceMeasurements[0], 1700, 1800);     // jaguar2, 2 m to the right
                Assert.InRange(laser.DistanceMeasurements[360], 1700, 1800);   // jaguar3, 2 m to the left
                Assert.InRange(laser.DistanceMeasurements[180], 5850, 5950);   // the north wall ahead
                Assert.NotNull(state.jaguar[1].Sensors.WebcamBitmap);
                // The webcam frame is 320 by 240 pixels.
                Assert.Equal(320, state.jaguar[1].Sensors.WebcamBitmap.Width);
                Assert.Equal(240, state.jaguar[1].Sensors.WebcamBitmap.Height);
            }
        }

        [Fact]
        public void GetAndSubscribe_AnswerTheState_AlsoOverHttp()
        {
            SimJaguarsOperations jaguars;
            using (ServiceHost host = Start(50704, out jaguars))
            {
                // Serve opens the host's HTTP listener on this test's port, for the download
                // below.
                host.Serve();
                Get get = new Get();
                jaguars.Post(get);
                // Get is posted straight to the service and its state reply is polled; done is
                // always true.
                SimJaguarsState state = Until(delegate { return get.ResponsePort.P0.Test(); }, delegate(SimJaguarsState s) { return true; });
                // The array has four slots with slot 0 empty, so robots are indexed 1 to 3.
                Assert.Equal(4, state.jaguar.Length);
                Assert.Null(state.jaguar[0]);
                Assert.Equal(-2, state.jaguar[3].Pose.X_pose, 3);

                SimJaguarsOperations notify = Subscribed(jaguars);
                Assert.NotNull(Notified(notify, delegate(SimJaguarsState s) { return true; }));

                // The same state comes back as XML over HTTP at the service path, including
                // jaguar2's X of 2 and the laser's AngularRange.
                string xml = new WebClient().DownloadString("http://127.0.0.1:50704/simjaguars");
                Assert.Contains("<SimJaguarsState", xml);
                Assert.Contains("<X_pose>2</X_pose>", xml);
                Assert.Contains("<AngularRange", xml);
            }
        }

        [Fact]
        public void Jaguar_TurnsCounterClockwiseWhenItsRightSideIsFaster_AndReversesOnNegativeSpeeds()
        {
            SimJaguarsOperations jaguars;
            using (ServiceHost host = Start(50705, out jaguars))
            {
                SimJaguarsOperations notify = Subscribed(jaguars);
                // Equal and opposite side speeds spin robot 3 on the spot. The right side is
                // faster, so it turns counter-clockwise and Heading grows.
                Speeds(jaguars, 3, -0.25, 0.25);
                SimJaguarsState state = Notified(notify, delegate(SimJaguarsState s) { return s.jaguar[3].Pose.Heading > 45; });
                Physics spun = state.jaguar[3].Pose;
                Assert.True(spun.Heading > 45, "heading grew: " + spun.Heading);
                Assert.Equal(-2, spun.X_pose, 2);
                Assert.Equal(0, spun.Z_pose, 2);
                // Speed is the mean of the two sides: (-0.25 + 0.25) / 2 = 0. That is also why X
                // and Z stay at the start point.
                Assert.Equal(0, spun.Speed, 3);
                // Heading is in degrees, so multiplying by π/360 gives half of it in radians. The
                // result is the Y part of a quaternion turning by Heading about the vertical; for
                // example, Heading 90 gives sin 45° ≈ 0.707.
                Assert.Equal(Math.Sin(spun.Heading * Math.PI / 360), spun.OrientationVector.Y, 3);

                // Sides of 0.2 and 0.4 make an arc to the left, so robot 1 moves towards -X while
                // going ahead to -Z.
                Speeds(jaguars, 1, 0.2, 0.4);
                state = Notified(notify, delegate(SimJaguarsState s) { return s.jaguar[1].Pose.Heading > 30; });
                Assert.True(state.jaguar[1].Pose.X_pose < -0.1, "an arc to the left goes to -X: " + state.jaguar[1].Pose.X_pose);
                Assert.True(state.jaguar[1].Pose.Z_pose < -0.1, "and forward: " + state.jaguar[1].Pose.Z_pose);

                // Both sides at -0.5 reverse robot 2 towards +Z. Speed -0.5 and each wheel at -5
                // follow the ten-times rule.
                Speeds(jaguars, 2, -0.5, -0.5);
                state = Notified(notify, delegate(SimJaguarsState s) { return s.jaguar[2].Pose.Z_pose > 0.3; });
                Assert.True(state.jaguar[2].Pose.Z_pose > 0.3, "backwards is +Z: " + state.jaguar[2].Pose.Z_pose);
                Assert.Equal(-0.5, state.jaguar[2].Pose.Speed, 3);
                Assert.Equal(-5, state.jaguar[2].Pose.RightFrontSpeed, 3);
            }
        }

        [Fact]
        public void Wheels_TurnWhileTheJaguarDrives()
        {
            SimJaguarsOperations jaguars;
            using (ServiceHost host = Start(50706, out jaguars))
            {
                SimulationEnginePort world = new SimulationEnginePort();
                EntitySubscribeRequestType request = new EntitySubscribeRequestType();
                request.Name = "jaguar2";
                // Naming jaguar2 limits the subscription to that one entity, whose insert is
                // already queued when the test reads it.
                SimulationEngine.GlobalInstancePort.Subscribe(request, world);
                // The body is the live entity object, so its wheel Rotations can be read while the
                // simulation runs.
                global::SimJaguars.JaguarEntity jaguar = (global::SimJaguars.JaguarEntity)world.P0.Test().Body;
                Assert.Equal(0, jaguar.FrontLeftWheel.Rotations);

                // Opposite speeds of 0.3 and -0.3 spin robot 2, turning its left wheels forward
                // and its right wheels back.
                Speeds(jaguars, 2, 0.3, -0.3);
                // The read always returns the same entity, so Until only polls its live wheel
                // until it passes half a rotation.
                Until(delegate { return jaguar; }, delegate(global::SimJaguars.JaguarEntity j) { return j.FrontLeftWheel.Rotations > 0.5f; });
                Assert.True(jaguar.FrontLeftWheel.Rotations > 0.5f, "left wheels turn forward: " + jaguar.FrontLeftWheel.Rotations);
                Assert.True(jaguar.RearLeftWheel.Rotations > 0.5f);
                Assert.True(jaguar.FrontRightWheel.Rotations < -0.5f, "right wheels turn back: " + jaguar.FrontRightWheel.Rotations);
                Assert.True(jaguar.RearRightWheel.Rotations < -0.5f);
            }
        }
    }
}
