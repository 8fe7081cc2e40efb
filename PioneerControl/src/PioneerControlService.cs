using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.SubscriptionManager;
using Microsoft.Robotics.Services.Drive.Proxy;
using Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy;
using Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;  
using Microsoft.Robotics.Services.ContactSensor.Proxy;
using Microsoft.Robotics.Services.WebCam.Proxy;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using W3C.Soap;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using drive = Microsoft.Robotics.Services.Drive.Proxy;
using arcos = Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy;
using sicklrf = Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;
using bumper = Microsoft.Robotics.Services.ContactSensor.Proxy;


namespace PioneerControl
{
    [DisplayName("PioneerControl")]
    [Description("PioneerControl service is a behavior-based setup for controlling a MobileRobots Pioneer 3DX or 3AT")]
    [Contract(Contract.Identifier)]

    class PioneerControlService : DsspServiceBase
    {
        //Configuration    
        private string prevCMD = "";
        private string subscriber = null;
        private int CorridorWidth = 550;
        private double DegreesTolerance = 10;
        private int FieldOfView = 35;
        private int BackupDistance = -100;
        private int ObstacleDistance = 500;
        private int SafeDistance = 2000;
        private int CorridorWidthMapping = 550;
        private int FreeDistance = 3000;
        private int AwareOfObstacleDistance = 1500;
        private int MaximumForwardVelocity = 100;
        private int CorridorWidthMoving = 500;
        private int WatchdogTimeout = 500;
        private int WatchdogInterval = 100;
        private int BallisticZone = 3000;
        private int ControlledZone = 1500;
        private int DeadZone = 750;
        
        //Service member state
        [ServiceState]
        [InitialStatePartner(Optional = true, ServiceUri = "/mountpoint/My_C#_Programs/config/pioneercontrol.xml")]
        private State _state = new State();

        //PioneerControl Service Port
        [ServicePort("/PioneerControl", AllowMultipleInstances = true)]
        private PioneerControlOperations _mainPort = new PioneerControlOperations();
        
        //WebCam Partner Service Port
        [Partner("Webcam", 
            Contract = Microsoft.Robotics.Services.WebCam.Proxy.Contract.Identifier, 
            CreationPolicy = PartnerCreationPolicy.CreateAlways)]
        private Microsoft.Robotics.Services.WebCam.Proxy.WebCamOperations _webCamPort = new Microsoft.Robotics.Services.WebCam.Proxy.WebCamOperations();
        
        //Bumpers Partner Service Port
        [Partner("Bumper", 
            Contract = Microsoft.Robotics.Services.ContactSensor.Proxy.Contract.Identifier, 
            CreationPolicy = PartnerCreationPolicy.UseExisting)]
        private ContactSensorArrayOperations _bumperPort = new ContactSensorArrayOperations();

        //Bumpers notify port
        private ContactSensorArrayOperations _bumperNotify = new ContactSensorArrayOperations();

        //Motor Subscription Service Port
        [Partner("Drive",
            Contract = Microsoft.Robotics.Services.Drive.Proxy.Contract.Identifier,
            CreationPolicy = PartnerCreationPolicy.UseExisting)]
        private DriveOperations _drivePort = new DriveOperations();
        private DriveOperations _driveNotify = new DriveOperations();
        private Port<DriveStage> _driveCompletion = new Port<DriveStage>();

        //Core Subscription Service Port
        [Partner("Core",
            Contract = Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy.Contract.Identifier,
            CreationPolicy = PartnerCreationPolicy.UseExisting)]
        private ArcosCoreOperations _corePort = new ArcosCoreOperations();
        private ArcosCoreOperations _coreNotify = new ArcosCoreOperations();
        
        //Laser Rangefinder Subscription Service Port
        [Partner("Laser", 
            Contract = Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.Contract.Identifier, 
            CreationPolicy = PartnerCreationPolicy.UseExisting)]
        private SickLRFOperations _laserPort = new SickLRFOperations();
        private SickLRFOperations _laserNotify = new SickLRFOperations();

        //Subscription Manager Service Port
        [SubscriptionManagerPartner]
        private SubscriptionManagerPort _submgrPort = new SubscriptionManagerPort();
        
        //Service constructor
        public PioneerControlService(DsspServiceCreationPort creationPort) : 
                base(creationPort)
        {
        }

		//The Start() method is called when the service is started.
		//This is where we want to initialize our instance variables, allocate resources
		//and generally setup our service so it's ready to process messages
		protected override void Start()
		{
		    // The initial-state partner is optional. Without the config file, state may be null.
		    if (_state == null)
		    {
		        _state = new State();
		    }

			// main activation
			base.Start();

            //Listen on the main port for requests and forward them to their respective handlers
            Activate(Arbiter.Interleave(
                new TeardownReceiverGroup(
                    Arbiter.Receive<DsspDefaultDrop>(false, _mainPort, DropHandler)),
                new ExclusiveReceiverGroup(
                    Arbiter.Receive<LaserRangeFinderResetUpdate>(true, _mainPort, LaserRangeFinderResetUpdateHandler),
                    Arbiter.Receive<LaserRangeFinderUpdate>(true, _mainPort, LaserRangeFinderUpdateHandler),
                    Arbiter.Receive<BumpersUpdate>(true, _mainPort, BumpersUpdateHandler),
                    Arbiter.Receive<BumperUpdate>(true, _mainPort, BumperUpdateHandler),
                    Arbiter.Receive<DriveUpdate>(true, _mainPort, DriveUpdateHandler),
                    Arbiter.Receive<CoreUpdate>(true, _mainPort, CoreUpdateHandler),
                    Arbiter.Receive<WatchDogUpdate>(true, _mainPort, WatchDogUpdateHandler)
                ),
                new ConcurrentReceiverGroup(
                    Arbiter.Receive<Get>(true, _mainPort, GetHandler),
                    Arbiter.Receive<DsspDefaultLookup>(true, _mainPort, DefaultLookupHandler)
                )));

            //Listen on the Laser, Drive, Core, and Bumpers notify ports and forward them to their respective handlers
            Activate(Arbiter.Interleave(
                new TeardownReceiverGroup(),
                new ExclusiveReceiverGroup(),
                new ConcurrentReceiverGroup(
                    Arbiter.Receive<sicklrf.Reset>(true, _laserNotify, LaserResetNotification),
                    Arbiter.Receive<drive.Update>(true, _driveNotify, DriveUpdateNotification),
                    Arbiter.Receive<arcos.Replace>(true, _coreNotify, CoreReplaceNotification),
                    Arbiter.Receive<bumper.Replace>(true, _bumperNotify, BumperReplaceNotification),
                    Arbiter.Receive<bumper.Update>(true, _bumperNotify, BumperUpdateNotification)
                )));
            
            Activate(Arbiter.ReceiveWithIterator<sicklrf.Replace>(false, _laserNotify, LaserReplaceNotification));
            // DriveDistance, RotateDegrees and completion receivers are one-shot. Each handler
            // re-activates its own receiver before it returns.
            Activate(Arbiter.ReceiveWithIterator<DriveDistance>(false, _driveNotify, DriveDistanceUpdateHandler));
            Activate(Arbiter.ReceiveWithIterator<RotateDegrees>(false, _driveNotify, RotateDegreesUpdateHandler));
            Activate(Arbiter.Receive<DriveStage>(false, _driveCompletion, WaitForCompletion));
            
            //WatchDogUpdate
            _mainPort.Post(new WatchDogUpdate(new WatchDogUpdateRequest(DateTime.Now)));
            
            //Bumper
            _bumperPort.Subscribe(_bumperNotify);
            
            //Drive
            _drivePort.Subscribe(_driveNotify);
            
            //Laser
            _laserPort.Subscribe(_laserNotify);
            
            //Core            
            _corePort.Subscribe(_coreNotify);
            
            //Subscribe Notification Init
            _state.InGoal = false;
            _state.RemoteCommand = "Service Started/No Remote Subscriber Yet...";
            _state.ID = 1;
   
            //Start Webcam
            Activate(Arbiter.ReceiveWithIterator(false, TimeoutPort(3000), WebcamUpdate));

		}

        //DropHandler   
        public void DropHandler(DsspDefaultDrop drop)
        {
            SpawnIterator<DsspDefaultDrop>(drop, DoDrop);
        }

        //DoDrop -Clean shutdown
        IEnumerator<ITask> DoDrop(DsspDefaultDrop drop)
        {
            // A stop is sent only if a behavior was active. Faults from stop and disable are
            // swallowed so the drop always completes.
            if (_state.BehaviorState != BehaviorState.Unknown)
            {
                Console.WriteLine("Main service is being dropped while moving, Requesting Stop.");
                LogInfo("Main service is being dropped while moving, Requesting Stop.");
                // A pending turn or distance drive would make StopMoving skip the stop and give
                // no port to wait on.
                _state.DriveInProcess = false;
                yield return Arbiter.Choice(
                    StopMoving(),
                    delegate(DefaultUpdateResponseType response) { },
                    delegate(Fault fault) { });
                yield return Arbiter.Choice(
                    DisableMotor(),
                    delegate(DefaultUpdateResponseType response) { },
                    delegate(Fault fault) { });
            }
            Console.WriteLine("Dropping Main Service.");
            LogInfo("Dropping Main Service.");
            DefaultDropHandler(drop);
            yield break;
        }

        //GetHandler
        void GetHandler(Get get)
        {
            get.ResponsePort.Post(_state);
        }
        
        //ReplaceHandler
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            // Only the most recently subscribed target receives state pushes.
            if (subscriber != null)
                SendNotificationToTarget<Replace>(subscriber, _submgrPort, replace.Body);
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// This method gets called when messages are sent to this service.
        /// </summary>
        /// <param name="update"></param>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public void UpdateRemoteMsgHandler(UpdateSuccessMsg update)
        {
            LogInfo("Message retrieved from remote subscriptor");
            _state.RemoteCommand = update.Body.Member;
        }
        
        //Subscription Handler
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> SubscribeHandler(Subscribe subscribe)
        {
            LogInfo("Subscribe request from: " + subscribe.Body.Subscriber);            
            yield return Arbiter.Choice(
                SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort),
                delegate(SuccessResult success)
                {
                    SendNotificationToTarget<Replace>(subscribe.Body.Subscriber, _submgrPort, _state);
                    // Each new subscriber gets the full state first and then replaces the
                    // previously stored subscriber.
                    subscriber = subscribe.Body.Subscriber;
                },
                delegate(Exception e) { LogError(null, "Subscribe failed", e); }
            );
            yield break;
        }

        //Watchdog update handler
        //Requests stop if laser delayed (due to possible laser restarts)
        private void WatchDogUpdateHandler(WatchDogUpdate update)
        {
            // The robot is stopped if no scan has arrived within WatchdogTimeout. Example: last
            // scan at 10.000 s and a tick at 10.600 s gives 600 ms, which is at least 500, so it
            // stops. The stop happens once, because BehaviorState is then set to Unknown.
            if ((update.Body.TimeStamp - _state.MostRecentLaser).TotalMilliseconds >= WatchdogTimeout)
            {
                if (_state.BehaviorState != BehaviorState.Unknown)
                {
                    Console.WriteLine("Stop requested, last laser data seen at " + 
                                      _state.MostRecentLaser);
                    LogInfo("Stop requested, last laser data seen at " + 
                                        _state.MostRecentLaser);
                    StopMoving();
                    _state.BehaviorState = BehaviorState.Unknown;
                }
            }

            // Schedule exactly one next tick, WatchdogInterval (100 ms) later. The DateTime
            // delivered by TimeoutPort becomes the next timestamp to compare against.
            Activate(Arbiter.Receive(false,TimeoutPort(WatchdogInterval),delegate(DateTime ts)
            {
                _mainPort.Post(new WatchDogUpdate(new WatchDogUpdateRequest(ts)));
            }));

            update.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }

        //Bumper Notification.
        //Notification: __/ZZZ\__
        //Bumper pressed.
        void BumperReplaceNotification(bumper.Replace replace)
        {
            _mainPort.Post(new BumpersUpdate(replace.Body));
        }

        void BumperUpdateNotification(bumper.Update update)
        {
            _mainPort.Post(new BumperUpdate(update.Body));
        }

        private void BumpersUpdateHandler(BumpersUpdate update)
        {
            // BumpersPressed also updates BumperState as it iterates the sensors.
            if (BumpersPressed(update.Body))
            {
                Bumped();
            }
            else
            {
                _state.BumperState = false;
            }
            update.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }

        private void BumperUpdateHandler(BumperUpdate update)
        {
            if (update.Body.Pressed)
            {
                Bumped();
            }
            else
            {
                _state.BumperState = false;
            }
            update.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }

        private void Bumped()
        {
            _state.BumperState = true;
            Console.WriteLine("Bumper Pressed ID : " + _state.StallBumpers);
                // Pushes the changed bumper state to the remote subscriber through ReplaceHandler.
                _mainPort.Post(new Replace(_state));
        }
        //BumpersPressed
        //Returns true if any of the bumpers are in a pressed state.
        private bool BumpersPressed(ContactSensorArrayState bumpers)
        {
            // With no sensor list, this is reported as not pressed.
            if (bumpers.Sensors == null)
            {
                return false;
            }
            
            // BumperState ends up reflecting the first pressed sensor. If none is pressed, it
            // reflects the last sensor.
            foreach (ContactSensor sensor in bumpers.Sensors)
            {
                if (sensor.Pressed)
                {
                    _state.BumperState = true;
                    Console.WriteLine("Bumper Pressed");
                    return true;                  
                }
                else
                {
                    _state.BumperState = false;
                }
            }
            return false;
        }
        
        //Laser Notification
        //Notification: __/ZZZ\__ 
        //Laser Begin
        /// <summary>
        /// Returns most recent laser notification
        /// </summary>
        sicklrf.State GetMostRecentLaserNotification(sicklrf.State laserData)
        {
            sicklrf.Replace replace;
            // This leaves one queued message in the port and pulls the rest with Test. Only the
            // one with the newest TimeStamp is kept. Example: with 4 queued, 3 are pulled and the
            // log reports 3 dropped.
            int count = _laserNotify.P3.ItemCount - 1;
            for (int i = 0; i < count; ++i)
            {
                replace = _laserNotify.Test<sicklrf.Replace>();
                if (replace.Body.TimeStamp > laserData.TimeStamp)
                {
                    laserData = replace.Body;
                }
            }
            if (count > 0)
            {
                Console.WriteLine(String.Format("Dropped {0} laser readings (laser start)", count));
                LogInfo(String.Format("Dropped {0} laser readings (laser start)", count));
            }
 
            return laserData;
        }
        
        //LaserResetNotification (Clean shutdown for laser restart) 
        private void LaserResetNotification(sicklrf.Reset reset)
        {
            _mainPort.Post(new LaserRangeFinderResetUpdate(reset.Body));
        }
        
        //LaserRangeFinderResetUpdateHandler
        private void LaserRangeFinderResetUpdateHandler(LaserRangeFinderResetUpdate update)
        {
            if (_state.BehaviorState != BehaviorState.Unknown)
            {
                Console.WriteLine("Stop requested: laser reported reset");
                LogInfo("Stop requested: laser reported reset");
                StopMoving();
                _state.BehaviorState = BehaviorState.Unknown;
            }
            update.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }
        //Laser Replace notification
        //Laser notification arrived
        IEnumerator<ITask> LaserReplaceNotification(sicklrf.Replace replace)
        {            
            sicklrf.State laserData = GetMostRecentLaserNotification(replace.Body);
            LaserRangeFinderUpdate update = new LaserRangeFinderUpdate(laserData);
            _mainPort.Post(update);
            yield return Arbiter.Choice(
                update.ResponsePort,
                delegate (DefaultUpdateResponseType response) {},
                delegate (Fault fault) {}
                );
            // This drains readings that queued while the update above was being processed. The
            // returned state is not used, so those readings are simply discarded.
            GetMostRecentLaserNotification(laserData);
            // Re-arm the one-shot receiver only after the current scan is done. This keeps scan
            // handling strictly sequential.
            Activate(Arbiter.ReceiveWithIterator<sicklrf.Replace>(false, _laserNotify, LaserReplaceNotification));
            yield return Arbiter.Choice(
                SaveState(_state),
                delegate(DefaultReplaceResponseType success) {},
                delegate(Fault fault) { LogError(null, "Unable to store state", fault); }
                );
        }
        //LaserRangeFinderUpdateHandler
        private void LaserRangeFinderUpdateHandler(LaserRangeFinderUpdate update)
        {
            sicklrf.State laserData = update.Body;
            _state.MostRecentLaser = laserData.TimeStamp;
            _state.LaserState = laserData;                                                 
            
            // The command dispatch is spawned, so it runs outside the exclusive handler that
            // stored the scan.
            Spawn(UpdateFromRemote);
            update.ResponsePort.Post(DefaultUpdateResponseType.Instance);
            
        }

        //WebCam Update
        IEnumerator<ITask> WebcamUpdate(DateTime timeout)
        {
            yield return Arbiter.Choice(
                _webCamPort.QueryFrame(),
                delegate(QueryFrameResponse success)
                {
                    _state.WebcamData = success;
                },
                delegate(Fault failure)
                {
                    LogError(failure.ToException());
                }
            );
            Activate(Arbiter.ReceiveWithIterator(false, TimeoutPort(1000), WebcamUpdate));
        }

        //UpdateFromRemote
        //Receives message from a remote Subscriber
        private void UpdateFromRemote()
        {
            // Console output only when the command changes, to avoid one line per scan.
            if (_state.RemoteCommand != prevCMD)
            {
                //change color to differentiate remote commands from laser interface
                Console.ForegroundColor = ConsoleColor.Yellow;
                Console.WriteLine(">>>>Remote Command: " + _state.RemoteCommand);
                Console.ForegroundColor = ConsoleColor.White;
                prevCMD = _state.RemoteCommand;
            }

            // Commands must match these strings exactly. Any other text, including the startup
            // message, stops all motion every cycle.
            if (_state.RemoteCommand == "Safe Wander") SafeWander();

            else if (_state.RemoteCommand == "Wall Follow - Right") WallFollow("right");
            else if (_state.RemoteCommand == "Wall Follow - Left") WallFollow("left");

            else if (_state.RemoteCommand == "Turn Left") Turn(2);
            else if (_state.RemoteCommand == "Turn Right") Turn(-2);
            else if (_state.RemoteCommand == "Go Forward") MoveForward(150);
            else if (_state.RemoteCommand == "Go Backward") MoveForward(-150);
            else
            {
                StopMoving();
                StopTranslating();
                StopTurning();
            }

            _mainPort.Post(new Replace(_state));
        }

               
        
        //Core Replace notification
        void CoreReplaceNotification(arcos.Replace replace)
        {
            _mainPort.Post(new CoreUpdate(replace.Body));
            
        }
        
        //CoreUpdateHandler
        void CoreUpdateHandler(CoreUpdate update)
        {
            // Without Information the core state is left unchanged, and only the response is sent.
            if (update.Body.Information != null)
            {
                _state.CoreState = update.Body;
                _state.Heading = (double) update.Body.Information.ThPos;
                _state.Xpos = update.Body.Information.XPos;
                _state.Ypos = update.Body.Information.YPos;
                _state.Battery = update.Body.Information.Battery;
                _state.IsMoving = update.Body.Information.Moving;
                _state.StallBumpers = update.Body.Information.StallAndBumpers;
                _state.RVelocity = update.Body.Information.RVel;
                _state.LVelocity = update.Body.Information.LVel;
            }
            update.ResponsePort.Post(DefaultUpdateResponseType.Instance);
        }

        //Drive Subscription Manager
        void DriveUpdateNotification(drive.Update update)
        {
            _mainPort.Post(new DriveUpdate(update.Body));
        }

        void DriveUpdateHandler(DriveUpdate update)
        {
            if (update.Body != null && _state.DriveState != null)
            {
                // The busy flag is cleared only on a transition into Completed, not on every
                // update that is already Completed.
                if (_state.DriveState.DriveDistanceStage != DriveStage.Completed &&
                    update.Body.DriveDistanceStage == DriveStage.Completed)
                    _state.DriveInProcess = false;

                if (_state.DriveState.RotateDegreesStage != DriveStage.Completed &&
                    update.Body.RotateDegreesStage == DriveStage.Completed)
                    _state.DriveInProcess = false;
            }

            _state.DriveState = update.Body;

            //Save calculated velocity
            _state.Velocity = (VelocityFromWheel(update.Body.LeftWheel) +
                              VelocityFromWheel(update.Body.RightWheel))/2;

            _state.DriveIsEnabled = update.Body.IsEnabled;            

            update.ResponsePort.Post(DefaultUpdateResponseType.Instance);

        }

        /// <summary>
        /// Calculate velocity from wheels
        /// </summary>
        /// <param name="wheel"></param>
        /// <returns></returns>
        private double VelocityFromWheel(Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState wheel)
        {
            if (wheel == null)
            {
                return 0;
            }
            
            return 1000*wheel.WheelSpeed;
        }

        //Distance Update Notification
        IEnumerator<ITask> DriveDistanceUpdateHandler(DriveDistance distance)
        {
            if (distance.Body.DriveDistanceStage == DriveStage.Completed ||
                distance.Body.DriveDistanceStage == DriveStage.Canceled)
            {
                // Only terminal stages are forwarded to the completion port.
                _driveCompletion.Post(distance.Body.DriveDistanceStage);
            }
            Activate(Arbiter.ReceiveWithIterator<DriveDistance>(false, _driveNotify, DriveDistanceUpdateHandler));
            yield break;
        }
    
        //RotateDegrees
        IEnumerator<ITask> RotateDegreesUpdateHandler(RotateDegrees rotate)
        {
            if (rotate.Body.RotateDegreesStage == DriveStage.Completed ||
                rotate.Body.RotateDegreesStage == DriveStage.Canceled)
            {
                _driveCompletion.Post(rotate.Body.RotateDegreesStage);
            }
            Activate(Arbiter.ReceiveWithIterator<RotateDegrees>(false, _driveNotify, RotateDegreesUpdateHandler));
            yield break;
        }

        
        //Wait for a command to finish
        public void WaitForCompletion(DriveStage state)
        {
            if (state == DriveStage.Completed || state == DriveStage.Canceled)
            {
                _state.DriveInProcess = false;
            }
            // Drop any further stages that were posted together, then re-arm the one-shot
            // receiver.
            _driveCompletion.Clear();
            Activate(Arbiter.Receive(false, _driveCompletion, WaitForCompletion));
        }

        #region Behaviors
        //----------------------------------------------------
        //     Behaviors
        //----------------------------------------------------
        
        //SafeWander
        private void SafeWander()
        {
            _state.ActiveBehavior = ActiveBehavior.SafeWander;
            Random ran = new Random();

            //locate attraction once in a while
            double locateAttractionPercentage = 0.1;

            HandleCollision();

            // About 10% of cycles look for open space before moving forward.
            if (ran.NextDouble() > (1.0 - locateAttractionPercentage))
                Locate("OA", 0, 0);

            MoveForward(500);
        } //End of SafeWander


        //Locate
        private void Locate(string attribute, double goalx, double goaly)
        {
            _state.ActiveBehavior = ActiveBehavior.Locate; //make sure active behavior is correct
            double toTurn;
            int xForBestSpace;
            int yForBestSpace;

            switch (attribute.ToLower())
            {                
                //Locate the direction of the goal 
                case "xy":
                    toTurn = CalculateHeading(goalx, goaly);
                    if (System.Math.Abs(toTurn) > DegreesTolerance)
                        Turn(toTurn);
                    break;

                //locate the longest available gap in the field of view
                case "oa":
                    //Locate the angle towards the best space, from the laser's perspective
                    xForBestSpace = FindBestFrom(_state.LaserState, 0, 0, CorridorWidthMapping)[0];                   
                    yForBestSpace = FindBestFrom(_state.LaserState, 0, 0, CorridorWidthMapping)[1];

                    //Only head towards the attraction is there are open space ahead..                  
                        
                    if (yForBestSpace >= SafeDistance)
                    {
                        Turn(xForBestSpace);

                    }
                    break;

                default:
                    Console.WriteLine("Missed attribute for locating");
                    break;               
               
                }            
            
        } //End of Locate

        //HandleCollision
        private void HandleCollision()
        {
            _state.ActiveBehavior = ActiveBehavior.HandleCollision; //make sure active is correct
            Random ran = new Random();
            double turnSomeWhere;

            // The result order is distance first, then ray index. So this takes the index into the
            // x variable and the distance into the y variable.
            int xForNearestObstacle = FindNearestObstacleInCorridor(_state.LaserState,CorridorWidth,FieldOfView)[1];
            int yForNearestObstacle = FindNearestObstacleInCorridor(_state.LaserState,CorridorWidth,FieldOfView)[0];
            Microsoft.Ccr.Core.Tuple<bool, string> inCorner = InCorner();

            if (ran.NextDouble() > 0.5) turnSomeWhere = -35;
            else turnSomeWhere = 35;   

            if (inCorner.Item0)
            {
                //Turn randomly, if possible. If the robot's back is to a wall, turn completely
                if (inCorner.Item1 == "left") Turn(-90);
                else if (inCorner.Item1 == "front") Turn(90+ran.NextDouble() * 180);
                else if (inCorner.Item1 == "right") Turn(90);                
            }
            
            //Handle Bumps
            if (_state.BumperState)
            {
                //the bumpers got hit, so stop and proceed going the oposite direction
                StopMoving();
                StopTurning();
                StopTranslating();
                // A back bump or stall drives the robot forward 200. Any other bump or stall backs
                // it up 200.
                if (_state.StallBumpers == StallAndBumpers.BackLeftBump ||
                    _state.StallBumpers == StallAndBumpers.BackRightBump ||
                    _state.StallBumpers == StallAndBumpers.BackMiddleBump ||
                    _state.StallBumpers == StallAndBumpers.BackLeftStall ||
                    _state.StallBumpers == StallAndBumpers.BackRightStall ||
                    _state.StallBumpers == StallAndBumpers.BackLeftMiddleBump ||
                    _state.StallBumpers == StallAndBumpers.BackRightMiddleBump
                    )
                {
                    Translate(200);
                }
                else Translate(-200);
            }

            //address the local minima problem in collision avoidance by identifying obstacles in controlled zone
            //and in the frontal sector (32.5/-32.5). It they are close, turn to a random (and opposite direction
            //from the angle of the closest point next to the laser's 0 degree reading. Just calling
            // turn would lead to the jiths, which is good for shaking the robot out of local minima 
            //situations but not very efficient
            if(yForNearestObstacle < ControlledZone) 
            {
                if (yForNearestObstacle < ObstacleDistance) Translate(BackupDistance);                
                // Ray index 180 is treated as straight ahead. The robot turns away by the index
                // offset. Example: index 200 gives a turn of -20, and index 150 gives a turn of
                // +30.
                if (xForNearestObstacle >= 180)
                    turnSomeWhere = -System.Math.Abs(xForNearestObstacle - 180);
                else if (xForNearestObstacle<180)
                    turnSomeWhere = System.Math.Abs(xForNearestObstacle - 180);
                
                // Indices 0 and 360 assume a scan of at least 361 readings. These end rays are
                // compared against the nearest corridor distance to choose a small random turn
                // away from that side.
                if (_state.LaserState.DistanceMeasurements[0] < yForNearestObstacle) 
                    Turn(15 * ran.NextDouble());
                else if (_state.LaserState.DistanceMeasurements[360] < yForNearestObstacle)
                    Turn(-15 * ran.NextDouble());
                else Turn(turnSomeWhere);
                
            }
           
            
 
        } //End of HandleCollision

        //WallFollow
        private void WallFollow(string side)
        {
            _state.ActiveBehavior = ActiveBehavior.WallFollow;
            Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State laserData = _state.LaserState;

            //angle == index of array
            side = side.ToLower();

            //To the left            
            int xForNearestObstacle = 0;
            int zeroForNearestObstacle = 0;
            int x2ForNearestObstacle = 0;
            int x3ForNearestObstacle = 0;
            int x4ForNearestObstacle = 0;
            int x5ForNearestObstacle = 0;
            int x6ForNearestObstacle = 0;
            int x7ForNearestObstacle = 0;
            // Scan indices double as angles, with 180 straight ahead. The left side checks 150–360
            // and the right side mirrors it over 210–0.
            if (side == "left")            
            {
                xForNearestObstacle = 150;
                zeroForNearestObstacle = 180;
                x2ForNearestObstacle = 210;
                x3ForNearestObstacle = 240;
                x4ForNearestObstacle = 270;
                x5ForNearestObstacle = 300;
                x6ForNearestObstacle = 330;
                x7ForNearestObstacle = 360;   
            }
            else if(side == "right")                
            {
                xForNearestObstacle = 210;
                zeroForNearestObstacle = 180;
                x2ForNearestObstacle = 150;
                x3ForNearestObstacle = 120;
                x4ForNearestObstacle = 90;
                x5ForNearestObstacle = 60;
                x6ForNearestObstacle = 30;
                x7ForNearestObstacle = 0;                           
            }

            //possible collision           
            if (laserData.DistanceMeasurements[xForNearestObstacle] < CorridorWidth ||
                laserData.DistanceMeasurements[zeroForNearestObstacle] < CorridorWidth ||
                laserData.DistanceMeasurements[x2ForNearestObstacle] < CorridorWidth)
            {
                if (side == "left")                
                {
                    Turn(-30);
                }
                else             
                {
                    Turn(30);                 
                }
            }
            // The ±1 neighbours need x2, x4 and x6 to be interior indices. All chosen values are
            // between 30 and 330.
            if (laserData.DistanceMeasurements[x2ForNearestObstacle - 1] < 450 ||
                laserData.DistanceMeasurements[x2ForNearestObstacle + 1] < 450 ||
                laserData.DistanceMeasurements[x3ForNearestObstacle] < 450 ||
                laserData.DistanceMeasurements[x4ForNearestObstacle] < 450)
            {
                if (side == "left")                
                {
                    Turn(-25);
                }
                else                
                {
                    Turn(25);
                }
            }

            if (laserData.DistanceMeasurements[x4ForNearestObstacle - 1] < 250 ||
                laserData.DistanceMeasurements[x4ForNearestObstacle + 1] < 250 ||
                laserData.DistanceMeasurements[x5ForNearestObstacle] < 250 ||
                laserData.DistanceMeasurements[x6ForNearestObstacle] < 250)
            {
                if (side == "left")                
                {
                    Turn(-20);
                }
                else                   
                {
                    Turn(20);
                }
            }
            if (laserData.DistanceMeasurements[x6ForNearestObstacle - 1] < 150 ||
                laserData.DistanceMeasurements[x6ForNearestObstacle + 1] < 150 ||
                laserData.DistanceMeasurements[x7ForNearestObstacle] < 150)
            {
                if (side == "left")                
                {
                    Turn(-15);                 
                }
                else               
                {
                    Turn(15);                   
                }
            }
            
            //Possibly in free space, and going straight, time to approach obstacle again
            if ((laserData.DistanceMeasurements[x6ForNearestObstacle] > 1150 ||
                laserData.DistanceMeasurements[x7ForNearestObstacle] > 1150) &&
                (laserData.DistanceMeasurements[xForNearestObstacle] >= 600 &&
                laserData.DistanceMeasurements[zeroForNearestObstacle] >= 600 &&
                laserData.DistanceMeasurements[x2ForNearestObstacle] >= 600 &&
                laserData.DistanceMeasurements[x2ForNearestObstacle] >= 480 &&
                laserData.DistanceMeasurements[x3ForNearestObstacle] >= 480))
            {
                if (side == "left")                
                {
                    Turn(10);                   
                }
                else                   
                {
                    Turn(-10);                   
                }
            }                        
            
            MoveForward(100);     
        }//End of WallFollow

        #endregion

        #region MotorFunctions

        //  Move Forward
        //  Locomotion primitive for controlling the robot's forward motion.
        private PortSet<DefaultUpdateResponseType, Fault> MoveForward(double speed)
        {

            SetDriveSpeedRequest moveForward = new SetDriveSpeedRequest();
            // Speed is given in mm/s and the drive takes m/s. Example: 500 becomes 0.5 on both
            // wheels.
            moveForward.LeftWheelSpeed = (speed) / 1000;
            moveForward.RightWheelSpeed = (speed) / 1000;
            
            // MoveForward does not set DriveInProcess. It is skipped only while a Turn or
            // Translate is pending.
            if(!_state.DriveInProcess)
            {
                if (!_state.DriveState.IsEnabled)
                EnableMotor();

                return _drivePort.SetDriveSpeed(moveForward);
            }
            return null;            
            
        } //End of MoveForward

        /// <summary>
        /// Rotate Degrees
        /// Locomotion primitive for controlling the robot's rate of rotation
        /// If 0 passed as angle, acts as stop
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        private PortSet<DefaultUpdateResponseType, Fault> Turn(double angle)
        {
            RotateDegreesRequest turn;
            if (angle != 0)
            {
                turn = new RotateDegreesRequest();
                turn.Degrees = angle;
                turn.Power = 0.1f;

                if (!_state.DriveInProcess)
                {
                    if (!_state.DriveState.IsEnabled)
                        EnableMotor();

                    // The flag blocks further Turn, Translate and MoveForward calls. It is cleared
                    // when the drive reports Completed, or Canceled through WaitForCompletion.
                    _state.DriveInProcess = true;
                    return _drivePort.RotateDegrees(turn);
                }
                return null;
            }
            
            //Stop Motor; Mark it as complete.
            turn = new RotateDegreesRequest();
            // A zero angle sends a request already marked Completed. This call is not gated by
            // DriveInProcess.
            turn.RotateDegreesStage = DriveStage.Completed;
            return _drivePort.RotateDegrees(turn); 
        } //End of Turn

        //Translate
        private PortSet<DefaultUpdateResponseType, Fault> Translate(double step)
        {
            DriveDistanceRequest move;
            // If this is not a stop command, initiate the drive
            if (step != 0)
            {
                // If no drive is in progress, start a new drive step
                if (!_state.DriveInProcess)
                {
                    move = new DriveDistanceRequest();
                    move.Power = 0.15f;
                    // The step is in mm and Distance is in m. Example: -200 becomes -0.2.
                    move.Distance = (float)step / 1000;

                    if (!_state.DriveState.IsEnabled)
                        EnableMotor();
                    
                    _state.DriveInProcess = true;
                    return _drivePort.DriveDistance(move);
                }
                return null;
            }

            // Stop. Mark all stages as completed
            move = new DriveDistanceRequest();
            // A zero step sends a request already marked Completed, which ends a pending distance
            // drive.
            move.DriveDistanceStage = DriveStage.Completed;
            return _drivePort.DriveDistance(move);
        } 

        //Stop movement
        private PortSet<DefaultUpdateResponseType, Fault> StopMoving()
        {
            return MoveForward(0);
        }

        //Stop turning
        private PortSet<DefaultUpdateResponseType, Fault> StopTurning()
        {
            return Turn(0);
        }

        //Stop translating                
        private PortSet<DefaultUpdateResponseType, Fault> StopTranslating()
        {
            return Translate(0);
        }

        //Enable Motor
        private PortSet<DefaultUpdateResponseType, Fault> EnableMotor()
        {
            return EnableMotor(true);
        }

        //Disable Motor
        private PortSet<DefaultUpdateResponseType, Fault> DisableMotor()
        {
            return EnableMotor(false);
        }

        //Enable or disable the drive motors
        private PortSet<DefaultUpdateResponseType, Fault> EnableMotor(bool enable)
        {
            EnableDriveRequest enableMotor = new EnableDriveRequest();
            enableMotor.Enable = enable;
            return _drivePort.EnableDrive(enableMotor);
        }

       #endregion

        //Need 3 situation: turn left/right, turn back
        //Check front, left and back end.
        //Return Bool, and the corner is left/right/front
        private Microsoft.Ccr.Core.Tuple<bool, string> InCorner()
        {
            Microsoft.Ccr.Core.Tuple<bool, string> resultTuple = new Microsoft.Ccr.Core.Tuple<bool, string>();
            resultTuple.Item0 = false;
            resultTuple.Item1 = "";
            if (_state.LaserState.DistanceMeasurements != null)
            {
                // A left corner needs close readings at the far-left rays, a nearer band around
                // 260–280, and the front rays. Right and front corners use mirrored or shifted
                // index sets. The first match wins.
                if ((_state.LaserState.DistanceMeasurements[360] < 600 ||
                   _state.LaserState.DistanceMeasurements[330] < 600) &&
                   (_state.LaserState.DistanceMeasurements[280] < 850 ||
                   _state.LaserState.DistanceMeasurements[260] < 850) &&
                   (_state.LaserState.DistanceMeasurements[210] < 600 ||
                   _state.LaserState.DistanceMeasurements[150] < 600))
                {
                    resultTuple.Item0 = true;
                    resultTuple.Item1 = "left";
                }
                else if ((_state.LaserState.DistanceMeasurements[300] < 600 ||
                   _state.LaserState.DistanceMeasurements[270] < 600) &&
                   (_state.LaserState.DistanceMeasurements[220] < 850 ||
                   _state.LaserState.DistanceMeasurements[160] < 850) &&
                   (_state.LaserState.DistanceMeasurements[110] < 600 ||
                   _state.LaserState.DistanceMeasurements[80] < 600))
                {
                    resultTuple.Item0 = true;
                    resultTuple.Item1 = "front";
                }
                else if ((_state.LaserState.DistanceMeasurements[0] < 600 ||
                   _state.LaserState.DistanceMeasurements[30] < 600) &&
                   (_state.LaserState.DistanceMeasurements[80] < 850 ||
                   _state.LaserState.DistanceMeasurements[100] < 850) &&
                   (_state.LaserState.DistanceMeasurements[150] < 600 ||
                   _state.LaserState.DistanceMeasurements[210] < 600))
                {
                    resultTuple.Item0 = true;
                    resultTuple.Item1 = "right";
                }
            }
            return resultTuple;
        }

        /// <summary>
        /// Calculates Euclidean distance ahead between the robot and (x,y)
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private double CalculateDistance(double x, double y) 
        {
            //Distance = sqrt( ( X2 - X1 )^2 + ( Y2 - Y1 )^2 )
            double euclideanDistance = Math.Sqrt(Math.Pow(x - _state.Xpos, 2) + Math.Pow(y - _state.Ypos, 2));
            return euclideanDistance;
        }

        private double CalculateHeading(double x, double y)
        {
            double angle = 0; //in degrees
            double difHeading = 0; //in degrees        
                    
            // angle in degrees between -180 and 180
            angle = Math.Atan2(y - _state.Ypos, x - _state.Xpos) * 180 / Math.PI;
            // This maps the bearing into the range 0–360. Example: -90 becomes 270.
            if (angle < 0) angle = 360 + angle; //make it between 0 and 360

            //calculate the difference in heading that must be turned,
            //taking two scenarios into consideration:
            //turning right or left.

            if (angle > 180)
                difHeading = angle - 360 - _state.Heading;

            if (angle <= 180)
                difHeading = angle - _state.Heading;
            
            // A result below -180 is wrapped by adding 360. Example: -200 becomes 160.
            if (difHeading < -180) difHeading = 360 + difHeading;
            
            return difHeading;
        }

        // Returns the best ray/heading.
        // x,y offset from robot's location and the turning radius's needed fit in <width>
        //Reduced to use the full field of view 
        int[] FindBestFrom(sicklrf.State laserData, int dx, int dy, int width)
        {
            int n = laserData.DistanceMeasurements.Length;
            // AngularRange is in degrees and is converted to radians here. Example: 180 gives a
            // swath of π.
            double swath = (Math.PI * laserData.AngularRange / 180);
            List<RangeData> data = new List<RangeData>();

            for (int i = 0; i < n; i++)
            {
                //distance to spot are true measurements.
                int d = laserData.DistanceMeasurements[i];

                //heading angle towards spot
                double headingAngle = (swath * i / n) - (swath / 2);
                
                //x,y location towards the point in space where the distance was measured
                double x = d * Math.Sin(headingAngle) - dx;
                double y = d * Math.Cos(headingAngle) - dy;
                
                //Calculate angle to turn (-90 to 90) th
                headingAngle = Math.Atan2(-x, y);
                d = (int)Math.Sqrt(x * x + y * y);
                
                //Save those location points and their relationship to the robot        
                data.Add(new RangeData(d, headingAngle));
            }


            //at any given instant, the robot can only see items that are at a clear line of sight
            //so model his capacity to spot large items.. so is not really 3,000 when something is closer to the viewer
            //idea - give a tolerance, "very close", meaning there is a relatively large angular direncce, but
            //the item is clearly in the space of relatively closer elements
            data.Sort(RangeData.ByDistance);


            //Identifes items that would fall off the way of the robot, so they can be ignored.
            // Work through the list from closest to furthest.
            for (int i = 0; i < data.Count; i++)
            {
                RangeData c = data[i];
                // This is the half-angle that a path of the given width subtends at this ray's
                // distance. Example: width 550 at 2000 gives atan2(550, 2000) ≈ 0.27 rad ≈ 15°.
                double headingDif = Math.Atan2(width, c.Distance);
                double h1 = c.Heading - headingDif;
                double h2 = c.Heading + headingDif;

                // See if any of the rest will fit into the w-wide path to c.
                for (int j = i + 1; j < data.Count; j++)
                {
                    // Any farther ray whose bearing lies inside the path to a nearer ray is
                    // dropped. That farther distance cannot be reached along that bearing.
                    if (data[j].Heading > h1 && data[j].Heading < h2)
                    {
                        //Remove that item from the list, because it falls in the robootic path meaning it can be ignored.
                        //Get back one iteration because an element will be removed
                        data.RemoveAt(j);
                        // Step back so the element that shifted into slot j is not skipped.
                        j--;
                    }
                }
            }

            // The best ray/heading is the one with the longest clear distance after 
            // pruning by the spatial reasoning above.
            // We sorted our list by distance, so all we have to do is reverse it
            data.Reverse();

            //Calculate the win
            //Take the first item on the list as winner
            int jmax = data[0].Distance;
            double max = data[0].Heading;
            Random ran = new Random();
            
            // If there is another item with a similar distance, give a win to the a random one of the two.
            //Keep doing this until all considered equivalent items are considered. 
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i].Distance < jmax)
                {
                    break; // Even if more might follow, we won't choose any of them for accuracy (they are further away)
                }
                // Ties at the maximum distance are picked with probability 1/(i+1). This gives
                // each equally long ray the same chance of winning.
                if (ran.Next(i + 1) == 0)
                {
                    max = data[i].Heading;
                }
            }
            // Element 0 is the chosen heading in whole degrees, and element 1 is its clear
            // distance in the scan's units.
            return new int[] {
                //Heading of the chosen ray in degrees
                -(int)Math.Round(180 * max / Math.PI), 
                //Longest clear distance
                jmax};
        }

        private int[] FindNearestObstacleInCorridor(sicklrf.State laserData, int width, int fov)
        {
            // Element 0 is the distance and element 1 is the ray index. If no ray qualifies, both
            // stay 0.
            int[] nearest = new int[2];
            int dmin = 8192;
            int n = laserData.DistanceMeasurements.Length;
            double fov0 = -laserData.AngularRange / 2.0;            
            double fov1 = laserData.AngularRange / 2.0;
            double swath = laserData.AngularRange;
            
            for (int i = 0; i < n; i++)
            {
                // The angle stays in degrees for the field-of-view test. With fov 35, only rays
                // within ±35° of straight ahead count.
                double a = fov0 + swath * i / n;
                if (Math.Abs(a) < fov)
                {
                    a = a * Math.PI / 180;
                    int d = laserData.DistanceMeasurements[i];

                    int x = (int)(d * Math.Sin(a));
                    int y = (int)(d * Math.Cos(a));
                    // Only points whose lateral offset is inside the corridor half-width are
                    // candidates. Example: width 550.
                    if (Math.Abs(x) < width)
                    {
                        if (d < dmin)
                        {
                            dmin = d;
                            nearest[0] = dmin;
                            nearest[1] = i;
                        }
                    }
                }
            }                        
            return nearest;
        }

        private class RangeData
        {
            private int _distance;
            public int Distance
            {
                get { return _distance; }
            }

            private double _heading;
            public double Heading
            {
                get { return _heading; }
            }

            public RangeData(int distance, double heading)
            {
                _distance = distance;
                _heading = heading;
            }

            public static int ByDistance(RangeData first, RangeData second)
            {
                // Sorts ascending by distance.
                return first._distance.CompareTo(second._distance);
            }
        }


        System.Drawing.Bitmap MakeBitmap(int width, int height, byte[] imageData)
        {
            // The copy is contiguous. Rows match only when width × 3 is a multiple of 4, because
            // 24bpp rows are padded to 4 bytes. imageData must not be longer than the locked
            // buffer.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height, PixelFormat.Format24bppRgb);

            BitmapData bitmapData = bitmap.LockBits(
                new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);

            Marshal.Copy(imageData, 0, bitmapData.Scan0, imageData.Length);
            
            bitmap.UnlockBits(bitmapData);
            
            return bitmap;
        }
    }
}
