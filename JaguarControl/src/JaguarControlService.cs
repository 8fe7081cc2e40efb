/*
 * Runs a DSS service that opens a Windows Forms window and keeps a JaguarControlState that it
 * returns for Get and HTTP GET requests and swaps out on Replace. Start creates the form through
 * the WinForms adapter, then listens for messages the form posts back on a CCR port. Calls that
 * touch the form, such as speed values and map images, are wrapped in FormInvoke so they run on
 * the UI thread. Distance scans passed to UpdateMap build up in a Mapper, which is created from
 * the state's MAP settings, and the result is shown on the form as a bitmap. Dropping the service
 * first passes a zero speed to the form through StopRobot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Services.SubscriptionManager;
using W3C.Soap;

using submgr = Microsoft.Dss.Services.SubscriptionManager;
using dssphttp = Microsoft.Dss.Core.DsspHttp;

namespace JaguarControl
{
    /// <summary>
    /// dssp=http://schemas.microsoft.com/xw/2004/10/dssp.html
    /// wsa=http://schemas.xmlsoap.org/ws/2004/08/addressing    
    /// soap=http://www.w3.org/2003/05/soap-envelope    
    /// cdp=http://schemas.microsoft.com/xw/2005/10/cdp.html
    /// dssm=http://schemas.microsoft.com/xw/2005/10/dssm.html    
    /// dssc=http://schemas.microsoft.com/xw/2004/10/dsscontractdescription.html
    /// </summary>

    [Description("JaguarControl service provides access to the Dr. Robot Jaguar 4x4 Wheeled robot including the IMU, GPS, " +
                 "                        Camera, Speakers, Microphone, Encoders, Lights, Battery and Motor Drives. It connects to the robot with a" +
                 "                       previously configured XML referring the robot and its components IPs. For correct connecting the service with " +
                 "                   the robot, the PC running the service must be connected with an IP in the same domain e.g., 192.168.0.XX.")]
    [DisplayName("JaguarControl")]
    [Contract(Contract.Identifier)]
    class JaguarControlService : DsspServiceBase
    {
        /// <summary>
        /// SetSpeed clamps both wheel values to the range -MAXSPEED to +MAXSPEED before passing
        /// them on.
        /// </summary>
        private const int MAXSPEED = 80; //Maximum speed in cm/sec. Not real but limited for testing purposes
                
        // Main Application: Aplication user interface and data/control display.
        private MainForm mainUI;

        //Map
        Mapper _map = null;
        /// <summary>
        /// Created on the first UpdateMap call that carries measurements, together with _map.
        /// </summary>
        Bitmap _mapBitmap = null;
       
        /// <summary>
        /// AllowMultipleInstances lets several copies of this service run under the same contract.
        /// </summary>
        [ServicePort("/JaguarControl", AllowMultipleInstances = true)]
        JaguarControlOperations _mainPort = new JaguarControlOperations();

        
        /// <summary>
        /// Returned as-is by the Get and HttpGet handlers, and replaced wholesale by
        /// ReplaceHandler.
        /// </summary>
        [ServiceState]
        public JaguarControlState _state = new JaguarControlState();


        /// <summary>
        /// Holds the subscribers registered by SubscribeHandler, so that SendNotification in
        /// ReplaceHandler can reach them.
        /// </summary>
        [SubscriptionManagerPartner]
        private SubscriptionManagerPort _submgrPort = new SubscriptionManagerPort();

        // used to pass messages between winforms and CCR threads
        private FromWinformsEvents _fromWinformPort = new FromWinformsEvents();

        //Constructor         
        public JaguarControlService(DsspServiceCreationPort creationPort)
            : base(creationPort)
        { }
        
        //Service start
        protected override void Start()
        {
            // Base start-up comes first, so the service's handlers are active before the form is
            // created.
            base.Start();
            MakeForm();
            // A persistent exclusive receiver handles form messages one at a time, so no two run
            // at once on the CCR side.
            Activate(Arbiter.Interleave(
                            new TeardownReceiverGroup(),
                            new ExclusiveReceiverGroup(
                                Arbiter.Receive(true, _fromWinformPort, OnWinformMessageHandler)
                            ),
                            new ConcurrentReceiverGroup()
            ));
        }
        private bool MakeForm()
        {
            RunForm rf;
            Fault fault = null;

            // CreateMainForm runs on the WinForms thread, which is the thread that will own
            // mainUI.
            rf = new RunForm(this.CreateMainForm);
            WinFormsServicePort.Post(rf);

            // Success is ignored; an exception is turned into a Fault, which is then logged below.
            Arbiter.Choice(
                rf.pResult,
                delegate(SuccessResult success) { },
                delegate(Exception e) { fault = Fault.FromException(e); }
                );

            if (fault != null)
            {
                LogError(null, "Failed to create Main Form", fault);
                return false;
            }

            return true;
        }
        //WinForm creation
        private System.Windows.Forms.Form CreateMainForm()
        {
            mainUI = new MainForm(_fromWinformPort);
            return mainUI;
        }

        //From WinForm Messages handler 
        private void OnWinformMessageHandler(FromWinformMsg msg)
        {
           
            // Close is the only command acted on; any other command value falls through and does
            // nothing.
            switch (msg.Command)
            {
                case FromWinformMsg.MsgEnum.Close:
                    {                        
                        System.Console.ForegroundColor = System.ConsoleColor.Red;
                        System.Console.WriteLine("Press Ctrl+C for terminating service");
                        break;
                    }
            }
        }
       
        //Setting up movement speed
        private bool SetSpeed(int leftspeed, int rightspeed)
        {
            // Clamping example: SetSpeed(120, -95) becomes (80, -80), while (30, -30) passes
            // through unchanged.
            if (leftspeed < -MAXSPEED) leftspeed = -MAXSPEED;
            if (leftspeed > MAXSPEED) leftspeed = MAXSPEED;
            if (rightspeed < -MAXSPEED) rightspeed = -MAXSPEED;
            if (rightspeed > MAXSPEED) rightspeed = MAXSPEED;
            
            Fault fault = null;
            // The delegate runs on the UI thread; the null check covers calls made before the form
            // exists or after it is gone.
            FormInvoke fi = new FormInvoke(delegate() 
                {
                    if (mainUI != null)
                        mainUI.SetSpeed(leftspeed,rightspeed);
                }
                );
            WinFormsServicePort.Post(fi);
            Arbiter.Choice(
               fi.ResultPort,
               delegate(EmptyValue success) { },
               delegate(Exception e) { fault = Fault.FromException(e); }
               );
            // On a fault the error is logged and also written in red to the console, then the
            // colour is set back to gray.
            if (fault != null)
            {
                this.LogError(null, "Unable to SetSpeed");
                System.Console.ForegroundColor = System.ConsoleColor.Red;
                System.Console.WriteLine("Unable to SetSpeed");
                System.Console.ForegroundColor = System.ConsoleColor.Gray;
                return false;
            }

            return true;
        }


        // DefaultDropHandler 
        // It is customized to stop motion before dropping the service.
        #region DefaultDropHandler & DoDrop
        [ServiceHandler(ServiceHandlerBehavior.Teardown)]
        public void DropHandler(DsspDefaultDrop drop)
        {
            // Teardown goes through an iterator, so DoDrop can wait for StopRobot before the
            // default drop runs.
            SpawnIterator<DsspDefaultDrop>(drop, DoDrop);
        }
        //
        // Default Drop Handling      
        IEnumerator<ITask> DoDrop(DsspDefaultDrop drop)
        {
            //handle the default drop
            yield return Arbiter.Choice(StopRobot(),
            delegate(DefaultUpdateResponseType response)
            {
            },
            delegate(Fault fault)
            {
            }
            );
            LogInfo("Dropping Service...");
            Console.WriteLine("Dropping Service...");
            // Runs only after the stop result has been received, so the speed is zeroed before the
            // service goes away.
            DefaultDropHandler(drop);
        }
        #endregion

        //GetHandler
        #region GetHandler
        void GetHandler(Get get)
        {
            // Returns the live state object itself, not a copy.
            get.ResponsePort.Post(_state);
        }
        #endregion

        //ReplaceHandler
        #region ReplaceHandler
        /// <summary>
        /// Service replace handler
        /// </summary>
        /// <param name="replace">The operation data that should replace our state</param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            // replace the current state with the request body
            _state = replace.Body;
            // Subscribers receive the new state as the body of a Replace notification.
            SendNotification<Replace>(_submgrPort, replace.Body);//the body of the Replace message contains the modified state!

            // now notify the submit/commit letter that we are done 
            replace.ResponsePort.Post(new DefaultReplaceResponseType());
            // Nothing to wait for, so the iterator ends as soon as the response is posted.
            yield break;
        }
        #endregion

        //HttpGetHandler  //Support for browser remote control
        #region HttpGetHandler
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(dssphttp::HttpGet get)
        {
            // simply pass response as current state
            get.ResponsePort.Post(new dssphttp::HttpResponseType(System.Net.HttpStatusCode.OK, _state));
            // The browser gets the current state object with status 200 and no changes are made.
            yield break;
        }
        #endregion

        //SubscribeHandler //Service subscription
        [ServiceHandler]
        public void SubscribeHandler(Subscribe subscribe)
        {
            // Adds the subscriber to the subscription manager, and that manager then forwards the
            // notifications sent by ReplaceHandler.
            SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort);
        }

        /// <summary>
        /// Folds one distance scan into the map at the current pose and sends the map image to the
        /// form; a null scan does nothing.
        /// </summary>
        private IEnumerator<ITask> UpdateMap(int AngularRange, int[] DistanceMeasurements)
        {
            if(DistanceMeasurements!=null)
            {
                if (_map == null)
                {
                    // The scan is treated as centred on the heading. Example: AngularRange 180
                    // with 180 readings gives range_start 90 and range_step 1, so reading 0 points
                    // at heading minus 90 degrees and reading 90 points along the heading.
                    double range_start = AngularRange / 2.0;
                    double range_step = AngularRange / (double)DistanceMeasurements.Length;

                    // The mapper is built once, using the reading count of the first scan, and is
                    // then reused; later scans are assumed to have the same count.
                    _map = new Mapper();
                    _map.mode = _state.Jaguar.MAP.DrawingMode;
                    _mapBitmap = _map.Init(DistanceMeasurements.Length, _state.Jaguar.MAP.MapMaxRange, range_start,
                                              range_step, _state.Jaguar.MAP.MapWidth, _state.Jaguar.MAP.MapHeight, _state.Jaguar.MAP.MapResolution);
                             // Sets every cell to the neutral value 128 before any scan is added.
                             _map.Clear();
                }
                // The X pose is negated before it is handed to the mapper; Y and heading pass
                // through as they are.
                _map.Add((float)-_state.Jaguar.Pose.X_pose, (float)_state.Jaguar.Pose.Y_pose,
                    (float)_state.Jaguar.Pose.Heading, DistanceMeasurements.Length, DistanceMeasurements);
                if (_map.MapToImage() != null) DisplayMap(_map.MapToImage());
            }
            yield break;
        }

        
        /// <summary>
        /// Sets the form's map image on the UI thread and logs a fault if posting the update fails.
        /// </summary>
        private bool DisplayMap(Bitmap bmp)
        {
            Fault fault = null;
            FormInvoke fi = new FormInvoke(delegate()
            {
                if (bmp != null && mainUI!=null)
                        mainUI.MapImage = bmp;
            }
            );
            WinFormsServicePort.Post(fi);
            Arbiter.Choice(
               fi.ResultPort,
               delegate(EmptyValue success) { },
               delegate(Exception e) { fault = Fault.FromException(e); }
               );
            if (fault != null)
            {
                this.LogError(null, "Unable to set Map image on form", fault);
                return false;
            }

            return true;
        }

                
        /// <summary>
        /// Returns a port that already holds a success response, so DoDrop's Choice completes right
        /// away after SetSpeed(0, 0).
        /// </summary>
        private PortSet<DefaultUpdateResponseType, Fault> StopRobot()
        {
            PortSet<DefaultUpdateResponseType, Fault> stopped = new PortSet<DefaultUpdateResponseType, Fault>();
            SetSpeed(0, 0);
            stopped.Post(DefaultUpdateResponseType.Instance);
            return stopped;
        }
        #region Jaguar Behaviors
        private void WakeUp(int robotID)
        {
            
        }
        private void Resume(int robotID)
        {
           
        }
        private void Seek(double goalx, double goaly, int robotID)
        {
           
        }
        private void Locate(String attribute, double goalx, double goaly, int robotID)
        {
            
         
        }
        private void DriveTowards(double goalx, double goaly, int robotID)
        {
          
        }
        private void WallFollow(String side, int robotID)
        {
            
        }
        private void SafeWander(int robotID)
        {
         
        }
        private void HandleCollision(int robotID)
        {
           
        }
        private void AvoidPast(int robotID)
        {
            
        }
        private void Disperse(int robotID)
        {
           
        }
        private void Aggregate(int robotID)
        {
            
        }
        private void UnitCenterLine(int robotID)
        {
            
        }
        private void UnitCenterColumn(int robotID)
        {
           
        }
        private void UnitCenterWedge(int robotID)
        {
           
        }
        private void UnitCenterDiamond(int robotID)
        {
           
        }
        private void Flock(int robotID, String formation)
        {
            
        }
        private void HoldFormation(int leaderID, int robotID, String formation)
        {
           
        }
        private void FieldCover(int robotID)
        {
           
        }
        private void Wait(int robotID, String attribute, int value)
        {
            
        }
        #endregion 
    }
}
