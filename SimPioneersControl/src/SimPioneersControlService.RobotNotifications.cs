/*
 * Handles notifications for up to three simulated differential-drive robots, indexed 1 to 3, and
 * keeps each robot's entry in _state.P3DX current. When a simulation entity is inserted, it binds
 * forwarders to that robot's drive, laser, webcam and bumper services and subscribes the
 * notification ports. Drive handlers track the progress of distance and rotate moves and reissue
 * speed and enable requests. They clear DriveInProcess when a move ends, partly through stages
 * posted to the _driveCompletion ports. Laser handlers keep only the newest reading, then update
 * physics, waypoints, the map and VFH. The laser and completion handlers use one-shot receives, so
 * each re-activates itself to get the next message.
 */
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Robotics.Simulation;
using Microsoft.Robotics.Simulation.Engine;
using Microsoft.Robotics.Simulation.Physics;
using W3C.Soap;
using drive = Microsoft.Robotics.Services.Drive.Proxy;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using webcam = Microsoft.Robotics.Services.WebCam.Proxy;
using sicklrf = Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;
using bumper = Microsoft.Robotics.Services.ContactSensor.Proxy;
using System;
using System.Collections.Generic;
using Microsoft.Ccr.Adapters.WinForms;

namespace SimPioneersControl
{
    partial class SimPioneersControlService : DsspServiceBase
    {
        /// <summary>
        /// Insert Entity Notification Handler
        /// </summary>
        void InsertEntityNotificationHandler(InsertSimulationEntity ins)
        {
            // The robot index is whatever follows the first ten characters of the entity name. For
            // a name whose part after those ten characters is "2", m is 2. A name shorter than ten
            // characters makes Substring throw. A name of exactly ten characters leaves an empty
            // string, which Convert.ToInt32 rejects. m indexes every per-robot array below, and
            // only robots 1 to 3 have handlers here.
            int m = Convert.ToInt32(ins.Body.State.Name.Substring(10, ins.Body.State.Name.Length - 10));
            // The cast throws if the inserted entity is not a DifferentialDriveEntity.
            _p3dx[m] = (DifferentialDriveEntity)ins.Body;

            //Binding motor
            _drivePort[m] = ServiceForwarder<drive.DriveOperations>("dssp.tcp://" + localhost + ":" + tcpport + "/p3dxdrive_" + m + "/drive");
            // Each service path is built from localhost, tcpport and the robot index. Subscribing
            // routes this robot's drive notifications to _driveNotify[m].
            _drivePort[m].Subscribe(_driveNotify[m]);

            //Binding lrf
            _lrfPort[m] = ServiceForwarder<sicklrf.SickLRFOperations>("dssp.tcp://" + localhost + ":" + tcpport + "/p3dxsick_" + m + "/sicklrf");
            // Laser notifications for robot m arrive on _lrfNotify[m], which the LRFHandler_m
            // methods drain and re-arm on.
            _lrfPort[m].Subscribe(_lrfNotify[m]);

            //Binding webcam
            _webcamPort[m] = ServiceForwarder<webcam.WebCamOperations>("dssp.tcp://" + localhost + ":" + tcpport + "/p3dxwebcam_" + m + "/webcamservice");

            //Binding bumpers
            _bumpersPort[m] = ServiceForwarder<bumper.ContactSensorArrayOperations>("dssp.tcp://" + localhost + ":" + tcpport + "/p3dxbumpers_" + m + "/contactsensor");
            // The webcam forwarder is not subscribed, so only the laser, drive and bumper services
            // send notifications to this service.
            _bumpersPort[m].Subscribe(_bumpersNotify[m]);

            // The console colour is switched only around this message and set back to gray
            // afterwards.
            Console.ForegroundColor = ConsoleColor.Blue;
            Console.WriteLine(_p3dx[m].State.Name + " binded!");
            Console.ForegroundColor = ConsoleColor.Gray;
        }

        #region DRIVE SUPPORT
        //DRIVE ROBOT
        public void DriveHandler_1(drive.Update update)
        {
            // The stored DriveState is compared before it is overwritten below, so DriveInProcess
            // is cleared only on the update where a stage first becomes Completed. Moving the
            // assignment above these checks would make them compare the update with itself.
            if (_state.P3DX[1].DriveState.DriveDistanceStage != drive.DriveStage.Completed && update.Body.DriveDistanceStage == drive.DriveStage.Completed)
                _state.P3DX[1].DriveInProcess = false;

            // A rotation finishing is handled the same way, independently of the distance stage.
            if (_state.P3DX[1].DriveState.RotateDegreesStage != drive.DriveStage.Completed && update.Body.RotateDegreesStage == drive.DriveStage.Completed)
                _state.P3DX[1].DriveInProcess = false;

            // Keeps the latest drive state for the transition checks on the next update.
            _state.P3DX[1].DriveState = update.Body;

        }

        //DISTANCE Update Handler
        IEnumerator<ITask> DriveDistanceUpdateHandler_1(drive.DriveDistance distance)
        {
            // Every stage is forwarded to WaitForCompletion_1, which clears DriveInProcess on
            // Completed or Canceled.
            _driveCompletion[1].Post(distance.Body.DriveDistanceStage);
            // Whatever the stage, this handler resends the robot's stored left and right speeds
            // and then re-enables the drive.
            drive.SetDriveSpeedRequest driveCommand = new drive.SetDriveSpeedRequest();
            driveCommand.LeftWheelSpeed = _state.P3DX[1].leftSpeed;
            driveCommand.RightWheelSpeed = _state.P3DX[1].rightSpeed;

            DefaultUpdateResponseType speedResult = new DefaultUpdateResponseType();
            // The iterator pauses here until the drive service answers with either a response or a
            // Fault. Only then is EnableDrive sent, so the two requests are always issued in this
            // order. A Fault is logged, and the method still goes on to the enable step.
            yield return Arbiter.Choice(
                _drivePort[1].SetDriveSpeed(driveCommand),
                delegate(DefaultUpdateResponseType success)
                {
                    speedResult = success;
                    Console.WriteLine("Success making the robot move forward");
                    base.LogInfo("Success making the robot move forward");
                },
                delegate(W3C.Soap.Fault failure)
                {
                    LogError(null, "Failure making the robot move forward", failure);
                    Console.WriteLine("Failure making the robot move forward");
                });


            // The drive is enabled only after the speed request has been answered.
            DefaultUpdateResponseType enableResult = new DefaultUpdateResponseType();
            yield return Arbiter.Choice(
                _drivePort[1].EnableDrive(true),
                delegate(DefaultUpdateResponseType success)
                {
                    enableResult = success;
                    Console.WriteLine("Success enabling the drive");
                    base.LogInfo("Success enabling the drive");
                },
                delegate(W3C.Soap.Fault failure)
                {
                    LogError(null, "Failure enabling the drive", failure);
                    Console.WriteLine("Failure enabling the drive");
                });
        }

        //ROTATE Update Handler
        IEnumerator<ITask> RotateDegreesUpdateHandler_1(drive.RotateDegrees rotate)
        {
            // The stage is posted before any request is sent, so the completion handler sees it
            // even if a request later faults.
            _driveCompletion[1].Post(rotate.Body.RotateDegreesStage);
            drive.SetDriveSpeedRequest driveCommand = new drive.SetDriveSpeedRequest();
            // A non-negative angle takes this branch, and only a negative angle turns the other
            // way. This branch drives the left wheel forward and the right wheel backward.
            if (rotate.Body.Degrees >= 0)
            {
                driveCommand.LeftWheelSpeed = _state.P3DX[1].leftSpeed;
                // The rear wheel speeds are the stored magnitudes with one sign flipped, so the
                // robot spins in place. For example, with leftSpeed 0.3 and rightSpeed 0.3, a 90
                // degree turn sends 0.3 and -0.3.
                driveCommand.RightWheelSpeed = -_state.P3DX[1].rightSpeed;
            }
            else
            {
                driveCommand.LeftWheelSpeed = -_state.P3DX[1].leftSpeed;
                driveCommand.RightWheelSpeed = _state.P3DX[1].rightSpeed;
            }

            DefaultUpdateResponseType speedResult = new DefaultUpdateResponseType();
            // This works as in DriveDistanceUpdateHandler_1: the iterator waits for the speed
            // response, then sends EnableDrive. A Fault is logged and does not stop the second
            // request.
            yield return Arbiter.Choice(
                _drivePort[1].SetDriveSpeed(driveCommand),
                delegate(DefaultUpdateResponseType success)
                {
                    speedResult = success;
                    Console.WriteLine("Success making the robot move forward");
                    base.LogInfo("Success making the robot move forward");
                },
                delegate(W3C.Soap.Fault failure)
                {
                    LogError(null, "Failure making the robot move forward", failure);
                    Console.WriteLine("Failure making the robot move forward");
                });


            DefaultUpdateResponseType enableResult = new DefaultUpdateResponseType();
            yield return Arbiter.Choice(
                _drivePort[1].EnableDrive(true),
                delegate(DefaultUpdateResponseType success)
                {
                    enableResult = success;
                    Console.WriteLine("Success enabling the drive");
                    base.LogInfo("Success enabling the drive");
                },
                delegate(W3C.Soap.Fault failure)
                {
                    LogError(null, "Failure enabling the drive", failure);
                    Console.WriteLine("Failure enabling the drive");
                });
        }

        //COMPLETION handler
        public void WaitForCompletion_1(drive.DriveStage state)
        {
            // Any other stage leaves DriveInProcess as it was.
            if (state == drive.DriveStage.Completed || state == drive.DriveStage.Canceled)
                _state.P3DX[1].DriveInProcess = false;

            // The receive is not persistent, so it handles a single message. Re-activating it here
            // arms it for the next stage posted to _driveCompletion[1]. Without it, only the first
            // stage would be seen.
            Activate(
              Arbiter.Receive(false, _driveCompletion[1], WaitForCompletion_1));
        }

        //DRIVE ROBOT
        public void DriveHandler_2(drive.Update update)
        {
            // This repeats DriveHandler_1 for robot 2: the flag clears only when a stage changes
            // into Completed, so the stored state must be replaced last.
            if (_state.P3DX[2].DriveState.DriveDistanceStage != drive.DriveStage.Completed && update.Body.DriveDistanceStage == drive.DriveStage.Completed)
                _state.P3DX[2].DriveInProcess = false;

            if (_state.P3DX[2].DriveState.RotateDegreesStage != drive.DriveStage.Completed && update.Body.RotateDegreesStage == drive.DriveStage.Completed)
                _state.P3DX[2].DriveInProcess = false;

            _state.P3DX[2].DriveState = update.Body;

        }

        //DISTANCE Update Handler
        IEnumerator<ITask> DriveDistanceUpdateHandler_2(drive.DriveDistance distance)
        {
            // This works like robot 1: it forwards the stage to WaitForCompletion_2, then resends
            // robot 2's speeds and enables the drive, in that order.
            _driveCompletion[2].Post(distance.Body.DriveDistanceStage);
            drive.SetDriveSpeedRequest driveCommand = new drive.SetDriveSpeedRequest();
            driveCommand.LeftWheelSpeed = _state.P3DX[2].leftSpeed;
            driveCommand.RightWheelSpeed = _state.P3DX[2].rightSpeed;

            DefaultUpdateResponseType speedResult = new DefaultUpdateResponseType();
            yield return Arbiter.Choice(
                _drivePort[2].SetDriveSpeed(driveCommand),
                delegate(DefaultUpdateResponseType success)
                {
                    speedResult = success;
                    Console.WriteLine("Success making the robot move forward");
                    base.LogInfo("Success making the robot move forward");
                },
                delegate(W3C.Soap.Fault failure)
                {
                    LogError(null, "Failure making the robot move forward", failure);
                    Console.WriteLine("Failure making the robot move forward");
                });


            DefaultUpdateResponseType enableResult = new DefaultUpdateResponseType();
            yield return Arbiter.Choice(
                _drivePort[2].EnableDrive(true),
                delegate(DefaultUpdateResponseType success)
                {
                    enableResult = success;
                    Console.WriteLine("Success enabling the drive");
                    base.LogInfo("Success enabling the drive");
                },
                delegate(W3C.Soap.Fault failure)
                {
                    LogError(null, "Failure enabling the drive", failure);
                    Console.WriteLine("Failure enabling the drive");
                });
        }

        //ROTATE Update Handler
        IEnumerator<ITask> RotateDegreesUpdateHandler_2(drive.RotateDegrees rotate)
        {
            // Forwards the rotate stage, then spins robot 2 in place with opposite wheel signs.
            _driveCompletion[2].Post(rotate.Body.RotateDegreesStage);
            drive.SetDriveSpeedRequest driveCommand = new drive.SetDriveSpeedRequest();
            // Same rule as robot 1: only a negative angle takes the else branch.
            if (rotate.Body.Degrees >= 0)
            {
                driveCommand.LeftWheelSpeed = _state.P3DX[2].leftSpeed;
                driveCommand.RightWheelSpeed = -_state.P3DX[2].rightSpeed;
            }
            else
            {
                driveCommand.LeftWheelSpeed = -_state.P3DX[2].leftSpeed;
                driveCommand.RightWheelSpeed = _state.P3DX[2].rightSpeed;
            }

            DefaultUpdateResponseType speedResult = new DefaultUpdateResponseType();
            // The speed response is awaited before the enable request, as for robot 1.
            yield return Arbiter.Choice(
                _drivePort[2].SetDriveSpeed(driveCommand),
                delegate(DefaultUpdateResponseType success)
                {
                    speedResult = success;
                    Console.WriteLine("Success making the robot move forward");
                    base.LogInfo("Success making the robot move forward");
                },
                delegate(W3C.Soap.Fault failure)
                {
                    LogError(null, "Failure making the robot move forward", failure);
                    Console.WriteLine("Failure making the robot move forward");
                });


            DefaultUpdateResponseType enableResult = new DefaultUpdateResponseType();
            yield return Arbiter.Choice(
                _drivePort[2].EnableDrive(true),
                delegate(DefaultUpdateResponseType success)
                {
                    enableResult = success;
                    Console.WriteLine("Success enabling the drive");
                    base.LogInfo("Success enabling the drive");
                },
                delegate(W3C.Soap.Fault failure)
                {
                    LogError(null, "Failure enabling the drive", failure);
                    Console.WriteLine("Failure enabling the drive");
                });
        }

        //COMPLETION handler
        public void WaitForCompletion_2(drive.DriveStage state)
        {
            // Completed or Canceled frees robot 2's drive; the receive is then re-armed for the
            // next stage.
            if (state == drive.DriveStage.Completed || state == drive.DriveStage.Canceled)
                _state.P3DX[2].DriveInProcess = false;

            Activate(
              Arbiter.Receive(false, _driveCompletion[2], WaitForCompletion_2));
        }

        //DRIVE ROBOT
        public void DriveHandler_3(drive.Update update)
        {
            // This is the same transition check as robots 1 and 2, applied to robot 3.
            if (_state.P3DX[3].DriveState.DriveDistanceStage != drive.DriveStage.Completed && update.Body.DriveDistanceStage == drive.DriveStage.Completed)
                _state.P3DX[3].DriveInProcess = false;

            if (_state.P3DX[3].DriveState.RotateDegreesStage != drive.DriveStage.Completed && update.Body.RotateDegreesStage == drive.DriveStage.Completed)
                _state.P3DX[3].DriveInProcess = false;

            _state.P3DX[3].DriveState = update.Body;

        }

        //DISTANCE Update Handler
        IEnumerator<ITask> DriveDistanceUpdateHandler_3(drive.DriveDistance distance)
        {
            // Robot 3 follows the same request sequence as robots 1 and 2. It also updates
            // TranslatingStatus after both requests are answered.
            _driveCompletion[3].Post(distance.Body.DriveDistanceStage);
            drive.SetDriveSpeedRequest driveCommand = new drive.SetDriveSpeedRequest();
            driveCommand.LeftWheelSpeed = _state.P3DX[3].leftSpeed;
            driveCommand.RightWheelSpeed = _state.P3DX[3].rightSpeed;

            DefaultUpdateResponseType speedResult = new DefaultUpdateResponseType();
            yield return Arbiter.Choice(
                _drivePort[3].SetDriveSpeed(driveCommand),
                delegate(DefaultUpdateResponseType success)
                {
                    speedResult = success;
                    Console.WriteLine("Success making the robot move forward");
                    base.LogInfo("Success making the robot move forward");
                },
                delegate(W3C.Soap.Fault failure)
                {
                    LogError(null, "Failure making the robot move forward", failure);
                    Console.WriteLine("Failure making the robot move forward");
                });


            DefaultUpdateResponseType enableResult = new DefaultUpdateResponseType();
            yield return Arbiter.Choice(
                _drivePort[3].EnableDrive(true),
                delegate(DefaultUpdateResponseType success)
                {
                    enableResult = success;
                    Console.WriteLine("Success enabling the drive");
                    base.LogInfo("Success enabling the drive");
                },
                delegate(W3C.Soap.Fault failure)
                {
                    LogError(null, "Failure enabling the drive", failure);
                    Console.WriteLine("Failure enabling the drive");
                });

            // A cancel that stopped short marks the move Interrupted and frees the drive for a new
            // command.
            if (distance.Body.CompletionResult < distance.Body.Distance && distance.Body.DriveDistanceStage == drive.DriveStage.Canceled)
            {
                _state.P3DX[3].TranslatingStatus = TranslationState.Interrupted;
                _state.P3DX[3].DriveInProcess = false;                
                yield break;
            }
            // This branch does not look at the stage. Any notification that reaches it while the
            // status is not Stopped sets Stopped, frees the drive and ends the handler. For
            // example, a Completed notification with status Translating sets Stopped and calls
            // StopTranslating(3). A Canceled one that reached full distance sets Stopped without
            // calling it. Once the status is Stopped, later notifications change nothing here.
            if (_state.P3DX[3].TranslatingStatus != TranslationState.Stopped)
            {
                _state.P3DX[3].TranslatingStatus = TranslationState.Stopped;
                _state.P3DX[3].DriveInProcess = false;
                if(distance.Body.DriveDistanceStage != drive.DriveStage.Canceled)
                    StopTranslating(3);                
                yield break;
            }
        }

        //ROTATE Update Handler
        IEnumerator<ITask> RotateDegreesUpdateHandler_3(drive.RotateDegrees rotate)
        {
            // Robot 3's rotate handler adds TurningStatus updates after the speed and enable
            // requests.
            _driveCompletion[3].Post(rotate.Body.RotateDegreesStage);
            drive.SetDriveSpeedRequest driveCommand = new drive.SetDriveSpeedRequest();
            // Same rule as robot 1: only a negative angle takes the else branch.
            if (rotate.Body.Degrees >= 0)
            {
                driveCommand.LeftWheelSpeed = _state.P3DX[3].leftSpeed;
                driveCommand.RightWheelSpeed = -_state.P3DX[3].rightSpeed;
            }
            else
            {
                driveCommand.LeftWheelSpeed = -_state.P3DX[3].leftSpeed;
                driveCommand.RightWheelSpeed = _state.P3DX[3].rightSpeed;
            }

            DefaultUpdateResponseType speedResult = new DefaultUpdateResponseType();
            yield return Arbiter.Choice(
                _drivePort[3].SetDriveSpeed(driveCommand),
                delegate(DefaultUpdateResponseType success)
                {
                    speedResult = success;
                    Console.WriteLine("Success making the robot move forward");
                    base.LogInfo("Success making the robot move forward");
                },
                delegate(W3C.Soap.Fault failure)
                {
                    LogError(null, "Failure making the robot move forward", failure);
                    Console.WriteLine("Failure making the robot move forward");
                });


            DefaultUpdateResponseType enableResult = new DefaultUpdateResponseType();
            yield return Arbiter.Choice(
                _drivePort[3].EnableDrive(true),
                delegate(DefaultUpdateResponseType success)
                {
                    enableResult = success;
                    Console.WriteLine("Success enabling the drive");
                    base.LogInfo("Success enabling the drive");
                },
                delegate(W3C.Soap.Fault failure)
                {
                    LogError(null, "Failure enabling the drive", failure);
                    Console.WriteLine("Failure enabling the drive");
                });

            // Both values are signed and compared directly. A canceled turn of 90 degrees that
            // stopped at 40 is marked Interrupted. A canceled turn of -90 that stopped at -40
            // fails the test, because -40 is not less than -90, and falls to the branch below
            // instead.
            if (rotate.Body.CompletionResult < rotate.Body.Degrees && rotate.Body.RotateDegreesStage == drive.DriveStage.Canceled)
            {
                _state.P3DX[3].TurningStatus = TurningState.Interrupted;
                _state.P3DX[3].DriveInProcess = false;                
                yield break;
            }
            // As with translation, the stage is not checked here. Any notification arriving while
            // the status is not Stopped sets Stopped and frees the drive. StopTurning(3) is called
            // only when the stage is not Canceled.
            if (_state.P3DX[3].TurningStatus != TurningState.Stopped)
            {
                _state.P3DX[3].TurningStatus = TurningState.Stopped;
                _state.P3DX[3].DriveInProcess = false;
                if(rotate.Body.RotateDegreesStage != drive.DriveStage.Canceled)
                    StopTurning(3);                
                yield break;
            }
        }

        //COMPLETION handler
        public void WaitForCompletion_3(drive.DriveStage state)
        {
            // Completed or Canceled frees robot 3's drive, and the one-shot receive is re-armed
            // afterwards.
            if (state == drive.DriveStage.Completed || state == drive.DriveStage.Canceled)
                _state.P3DX[3].DriveInProcess = false;

            Activate(
              Arbiter.Receive(false, _driveCompletion[3], WaitForCompletion_3));
        }
        #endregion
        #region LASER SUPPORT
        //LASER INFORMATION HANDLER
        private void LRFHandler_1(sicklrf.Replace replace)
        {
            // WebcamUpdate_1 ends at once, so this spawn has no further effect.
            SpawnIterator(WebcamUpdate_1);
            // The received reading is compared with queued ones, and the newest by timestamp is
            // used.
            sicklrf.State laser = GetMostRecentLaserNotification_1(replace.Body);
            _state.P3DX[1].Sensors.LRF = laser;

            // The newest reading is stored in the robot's sensor state before physics and the
            // steps below run.
            UpdatePhysics(1);

            ///******
            //   WAY POINTS
            //******
            DateTime dt = DateTime.Now;
            // Waypoints are updated at most once per sqrt(0.5) * ControlledZone / 500 seconds.
            // With ControlledZone 1000, that is about 1.41 s, so laser readings in between skip
            // this step. Math.Sqrt makes the expression floating point, so integer division does
            // not truncate the interval.
            if ((dt - _state.P3DX[1].Waypoints.LastTime) > TimeSpan.FromSeconds(Math.Sqrt(0.5) * ControlledZone / 500))
            {
                _state.P3DX[1].Waypoints.LastTime = DateTime.Now;
                // LastPoint takes the value UpdateWaypoints returns for robot 1's waypoint list.
                _state.P3DX[1].Waypoints.LastPoint = UpdateWaypoints(1, _state.P3DX[1].Waypoints.Points);
            }


            ///******
            //   MAP
            //******
            if (_state.Map.DrawMap)
            {
                // The map update runs as its own task, given the angular range, the distance array
                // and the robot index.
                SpawnIterator<int, int[], int>(laser.AngularRange, laser.DistanceMeasurements, 1, UpdateMap);
            }

            ///******
            //   VFH - OBSTACLE AVOIDANCE & SPOTS DETECTION
            //******
            if (_state.VFH.DrawVFH)
            {
                // The VFH update is spawned only when VFH drawing is on, and receives the whole
                // laser state.
                SpawnIterator<sicklrf.State, int>(laser, 1, UpdateVFH);
            }

            // Draining again discards readings that queued up during this handler. The return
            // value is ignored. At most one reading is left for the receive below.
            GetMostRecentLaserNotification_1(laser);
            // The receive is not persistent, so re-activating it here is what brings the next
            // laser notification to this handler.
            Activate(Arbiter.Receive<sicklrf.Replace>(false, _lrfNotify[1], LRFHandler_1));
        }

        //GET MOST RECENT LASER INFORMATION
        private sicklrf.State GetMostRecentLaserNotification_1(sicklrf.State laserData)
        {
            sicklrf.Replace lms;

            // The loop takes out one item fewer than are queued. For example, with 4 queued it
            // removes 3 and leaves 1 for the next receive. With 0 or 1 queued, drops is 0 or less
            // and nothing is removed.
            int drops = _lrfNotify[1].P3.ItemCount - 1;
            for (int i = 0; i < drops; i++)
            {
                // Test removes an item without blocking. The count taken above bounds how many
                // items are removed.
                lms = _lrfNotify[1].Test<sicklrf.Replace>();
                // Only a strictly newer timestamp replaces the current reading, so on a tie the
                // earlier one wins. Older readings are dropped.
                if (lms.Body.TimeStamp > laserData.TimeStamp)
                    laserData = lms.Body;

            }

            if (drops > 0)
            {
                Console.WriteLine(String.Format("Dropped {0} laser readings (laser start)", drops));
                base.LogInfo(String.Format("Dropped {0} laser readings (laser start)", drops));
            }

            // Returns the input itself when nothing newer was queued.
            return laserData;
        }
        #endregion
        #region WEBCAM
        ///// <summary>
        ///// WEBCAM UPDATE
        ///// </summary>
        IEnumerator<ITask> WebcamUpdate_1()
        {
            // This iterator does nothing and ends immediately.
            yield break;
        }
        #endregion

        #region BUMPERS SUPPORT
        /// <summary>
        /// This handler does not re-activate itself, so how often it runs depends on how it is
        /// registered.
        /// </summary>
        public void BumperHandler_1(bumper.Update update)
        {
            // Only the Pressed flag of the latest update is kept; earlier states are overwritten.
            _state.P3DX[1].Sensors.BumperPressed = update.Body.Pressed;
        }
        #endregion
        #region LASER SUPPORT
        //LASER INFORMATION HANDLER
        private void LRFHandler_2(sicklrf.Replace replace)
        {
            // This handler repeats LRFHandler_1 for robot 2: it picks the newest reading, then
            // updates physics, throttled waypoints, the map and VFH.
            SpawnIterator(WebcamUpdate_2);
            sicklrf.State laser = GetMostRecentLaserNotification_2(replace.Body);
            _state.P3DX[2].Sensors.LRF = laser;

            UpdatePhysics(2);

            ///******
            //   WAY POINTS
            //******
            DateTime dt = DateTime.Now;
            // The waypoint interval uses the same ControlledZone-based period as robot 1.
            if ((dt - _state.P3DX[2].Waypoints.LastTime) > TimeSpan.FromSeconds(Math.Sqrt(0.5) * ControlledZone / 500))
            {
                _state.P3DX[2].Waypoints.LastTime = DateTime.Now;
                _state.P3DX[2].Waypoints.LastPoint = UpdateWaypoints(2, _state.P3DX[2].Waypoints.Points);
            }


            ///******
            //   MAP
            //******
            if (_state.Map.DrawMap)
            {
                SpawnIterator<int, int[], int>(laser.AngularRange, laser.DistanceMeasurements, 2, UpdateMap);
            }

            ///******
            //   VFH - OBSTACLE AVOIDANCE & SPOTS DETECTION
            //******
            if (_state.VFH.DrawVFH)
            {
                SpawnIterator<sicklrf.State, int>(laser, 2, UpdateVFH);
            }

            // The ignored drain clears robot 2's backlog before the one-shot receive is re-armed.
            GetMostRecentLaserNotification_2(laser);
            Activate(Arbiter.Receive<sicklrf.Replace>(false, _lrfNotify[2], LRFHandler_2));
        }

        //GET MOST RECENT LASER INFORMATION
        private sicklrf.State GetMostRecentLaserNotification_2(sicklrf.State laserData)
        {
            sicklrf.Replace lms;

            // This keeps one queued item, as in robot 1's version; the log message names robot 2.
            int drops = _lrfNotify[2].P3.ItemCount - 1;
            for (int i = 0; i < drops; i++)
            {
                lms = _lrfNotify[2].Test<sicklrf.Replace>();
                if (lms.Body.TimeStamp > laserData.TimeStamp)
                    laserData = lms.Body;

            }

            if (drops > 0)
            {
                Console.WriteLine(String.Format("R2 Dropped {0} laser readings (laser start)", drops));
                base.LogInfo(String.Format("R2 Dropped {0} laser readings (laser start)", drops));
            }

            return laserData;
        }
        #endregion
        #region WEBCAM
        ///// <summary>
        ///// WEBCAM UPDATE
        ///// </summary>
        IEnumerator<ITask> WebcamUpdate_2()
        {
            yield break;
        }
        #endregion

        #region BUMPERS SUPPORT
        public void BumperHandler_2(bumper.Update update)
        {
            // Robot 2's bumper state is replaced with the latest Pressed value.
            _state.P3DX[2].Sensors.BumperPressed = update.Body.Pressed;
        }
        #endregion
        #region LASER SUPPORT
        //LASER INFORMATION HANDLER
        private void LRFHandler_3(sicklrf.Replace replace)
        {
            // This is the same laser pipeline for robot 3, reading from _lrfNotify[3].
            SpawnIterator(WebcamUpdate_3);
            sicklrf.State laser = GetMostRecentLaserNotification_3(replace.Body);
            _state.P3DX[3].Sensors.LRF = laser;

            UpdatePhysics(3);

            ///******
            //   WAY POINTS
            //******
            DateTime dt = DateTime.Now;
            // Waypoints for robot 3 are refreshed at most once per interval.
            if ((dt - _state.P3DX[3].Waypoints.LastTime) > TimeSpan.FromSeconds(Math.Sqrt(0.5) * ControlledZone / 500))
            {
                _state.P3DX[3].Waypoints.LastTime = DateTime.Now;
                _state.P3DX[3].Waypoints.LastPoint = UpdateWaypoints(3, _state.P3DX[3].Waypoints.Points);
            }


            ///******
            //   MAP
            //******
            if (_state.Map.DrawMap)
            {
                SpawnIterator<int, int[], int>(laser.AngularRange, laser.DistanceMeasurements, 3, UpdateMap);
            }

            ///******
            //   VFH - OBSTACLE AVOIDANCE & SPOTS DETECTION
            //******
            if (_state.VFH.DrawVFH)
            {
                SpawnIterator<sicklrf.State, int>(laser, 3, UpdateVFH);
            }

            // The backlog is drained and discarded before the receive for robot 3 is re-armed.
            GetMostRecentLaserNotification_3(laser);
            Activate(Arbiter.Receive<sicklrf.Replace>(false, _lrfNotify[3], LRFHandler_3));
        }

        //GET MOST RECENT LASER INFORMATION
        private sicklrf.State GetMostRecentLaserNotification_3(sicklrf.State laserData)
        {
            sicklrf.Replace lms;

            // The drain leaves one item on robot 3's port and keeps the newest timestamp.
            int drops = _lrfNotify[3].P3.ItemCount - 1;
            for (int i = 0; i < drops; i++)
            {
                lms = _lrfNotify[3].Test<sicklrf.Replace>();
                if (lms.Body.TimeStamp > laserData.TimeStamp)
                    laserData = lms.Body;

            }

            if (drops > 0)
            {
                Console.WriteLine(String.Format("R3 Dropped {0} laser readings (laser start)", drops));
                base.LogInfo(String.Format("R3 Dropped {0} laser readings (laser start)", drops));
            }

            return laserData;
        }
        #endregion
        #region WEBCAM
        ///// <summary>
        ///// WEBCAM UPDATE
        ///// </summary>
        IEnumerator<ITask> WebcamUpdate_3()
        {
            yield break;
        }
        #endregion

        #region BUMPERS SUPPORT
        public void BumperHandler_3(bumper.Update update)
        {
            // Robot 3's bumper state is replaced with the latest Pressed value.
            _state.P3DX[3].Sensors.BumperPressed = update.Body.Pressed;
        }
        #endregion
    }

}
