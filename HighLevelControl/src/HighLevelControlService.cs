/*
 * Connects to two remote PioneerControl services found as the partners "eeepc1" and "eeepc2",
 * subscribes to their Replace notifications and reacts to each one. For every notification it
 * counts it, appends a line to that robot's text file, saves the state and, when the reported
 * heading lies strictly between 10 and 20, sends a message back to that robot. It then refreshes a
 * WinForms window, which hands back a command string that is sent to the same robot if it differs
 * from the last one sent. The notification handlers, the UI delegates and the main-port handlers
 * share _state, the command strings and the two partner ports. The service also passes its state
 * to its own subscribers and, on drop, drops both remote services.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using W3C.Soap;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.SubscriptionManager;
using PioneerControl.Proxy;
using drive = Microsoft.Robotics.Services.Drive.Proxy;

namespace HighLevelControl
{
    /// <summary>
    /// DSS service with one main port; Start wires the two notification ports into the main
    /// interleave, so their handlers run under the same exclusive rules as the main-port handlers.
    /// </summary>
    [DisplayName("HighLevelControl")]
    [Description("HighLevelControl service is a System element in which subscriptions to N Subsystems can be done in order for multi-robot coordination at higher level.")]
    [Contract(Contract.Identifier)]
    class HighLevelControlService : DsspServiceBase
    {
        #region Variables
        #region UI Variables
        /// <summary>
        /// Assigned on the WinForms thread by CreateUIForm and null until then, so the notification
        /// handlers test it before touching the UI.
        /// </summary>
        UI _UIForm;
        /// <summary>
        /// Command text returned by the form's UpdateDataR1; SendCommandR1 sends nothing while it
        /// is empty.
        /// </summary>
        string UIcommandsR1;
        string UIcommandsR2;
        /// <summary>
        /// Last command actually sent to robot 1, so the same text is not posted twice in a row.
        /// </summary>
        string previousCMD1;
        string previousCMD2;
        #endregion

        #region PlugIn State
        /// <summary>
        /// State is loaded from the optional store file when present; otherwise the field
        /// initializer's new State() is kept.
        /// </summary>
        [InitialStatePartner(Optional = true, ServiceUri = "/mountpoint/store/HighLevelControlState.xml")]
        [ServiceState]
        private State _state = new State();
        #endregion

        #region Main Port
        /// <summary>
        /// Several instances of this service may run at once.
        /// </summary>
        [ServicePort("/HighLevelControl", AllowMultipleInstances = true)]
        private HighLevelControlOperations _mainPort = new HighLevelControlOperations();
        #endregion

        #region Partner Ports
        /// <summary>
        /// Replaced in OnStartup1 by a forwarder to the remote service; every request to robot 1
        /// goes through this field.
        /// </summary>
        private PioneerControlOperations _pioneerPort = new PioneerControlOperations();
        /// <summary>
        /// Local port given to robot 1 as the notification target; the Replace receiver set up in
        /// Start listens on it.
        /// </summary>
        private PioneerControlOperations _pioneerNotify = new PioneerControlOperations();

        private PioneerControlOperations _pioneerPort2 = new PioneerControlOperations();
        private PioneerControlOperations _pioneerNotify2 = new PioneerControlOperations();

        /// <summary>
        /// Used by SubscribeHandler to record subscribers and by SendNotificationToTarget to reach
        /// them.
        /// </summary>
        [SubscriptionManagerPartner]
        private SubscriptionManagerPort _submgrPort = new SubscriptionManagerPort();
        #endregion
        #endregion

        #region Constructor
        public HighLevelControlService(DsspServiceCreationPort creationPort) : base(creationPort)
        {
        }
        #endregion

        #region Start() function
        protected override void Start()
        {
            // Initialize the plugin state object
            if (_state == null)
                _state = new State();

            // Listen on the main port for requests and call the appropriate handler.
            base.Start();

            // Initialize nr of iterations to zero
            _state.PC1iterations = 0;
            // Both counters restart at zero on every start, whatever the loaded state held, and
            // the reset is persisted at once.
            _state.PC2iterations = 0;
            SaveState(_state);

            // The iterator runs asynchronously, so Start goes on to register the receiver before
            // the subscription finishes.
            SpawnIterator(OnStartup1);

            // The receiver is persistent (true) and in the exclusive group, so RemoteReplaceNotify
            // never runs at the same time as LocalReplaceHandler or another exclusive handler that
            // writes _state.
            MainPortInterleave.CombineWith(new Interleave(
                new TeardownReceiverGroup(),
                new ExclusiveReceiverGroup(Arbiter.Receive<PioneerControl.Proxy.Replace>(true, _pioneerNotify, RemoteReplaceNotify)),
                new ConcurrentReceiverGroup()));

            SpawnIterator(OnStartup2);

            MainPortInterleave.CombineWith(new Interleave(
                new TeardownReceiverGroup(),
                new ExclusiveReceiverGroup(Arbiter.Receive<PioneerControl.Proxy.Replace>(true, _pioneerNotify2, RemoteReplaceNotify2)),
                new ConcurrentReceiverGroup()));

            // Set up base variables
            previousCMD1 = "";
            previousCMD2 = "";
            UIcommandsR1 = "";
            UIcommandsR2 = "";

            // Start up the windows form UI for this plug-in
            MakeUI();

        }
        #endregion

        #region UI Functions
        /// <summary>
        /// Asks the CCR WinForms adapter to build and show the form through CreateUIForm; logs an
        /// error and returns false when a fault was recorded, true otherwise.
        /// </summary>
        private bool MakeUI()
        {
            RunForm runUIForm = new RunForm(this.CreateUIForm);
            WinFormsServicePort.Post(runUIForm);

            Fault fault = null;

            // check for errors
            Arbiter.Choice(runUIForm.pResult,
                           delegate(SuccessResult success) { },
                           delegate(Exception e) { fault = Fault.FromException(e); }
                          );

            if (fault != null)
            {
                LogError(null, "Failed to create UI", fault);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs on the WinForms thread; storing the form in _UIForm is what lets the notification
        /// handlers begin updating it.
        /// </summary>
        private Form CreateUIForm()
        {
            _UIForm = new UI();
            _UIForm.Text = "USER INTERFACE";

            return _UIForm;
        }
        #endregion

        #region Startup Iterators
        /// <summary>
        /// Finds the partner, builds a forwarder to it, subscribes with _pioneerNotify, then reads
        /// the remote state once; only when that read succeeds does it tell the robot it is
        /// subscribed.
        /// </summary>
        IEnumerator<ITask> OnStartup1()
        {
            PartnerType remote = FindPartner("eeepc1");

            Console.ForegroundColor = ConsoleColor.DarkCyan;
            Console.WriteLine("Looking for remote service @ " + remote.Service);
            Console.ForegroundColor = ConsoleColor.Gray;

            PioneerControl.Proxy.Subscribe toPioneer;
            _pioneerPort = ServiceForwarder<PioneerControlOperations>(remote.Service);

            _pioneerPort.Subscribe(_pioneerNotify, out toPioneer);

            // Activated rather than yielded, so the subscription result is logged whenever it
            // arrives while the iterator goes straight on to the Get.
            Activate(Arbiter.Choice(toPioneer.ResponsePort,
                delegate(SubscribeResponseType success)
                {
                    LogInfo("Subscription successful to: " + remote.Service);
                },
                delegate(Fault failure)
                {
                    LogError("Subscription to: " + remote.Service + " Failed");
                }
            ));

            PioneerControl.Proxy.Get getPioneer;
            yield return _pioneerPort.Get(Microsoft.Dss.ServiceModel.Dssp.GetRequestType.Instance, out getPioneer);
            // The implicit conversion gives null when the response is a Fault, which is why the
            // same response port is then cast to Fault for logging.
            PioneerControl.Proxy.State state = getPioneer.ResponsePort;
            
            if (state == null)
            {
                LogError("Unable to Get state from PioneerControl", (Fault)getPioneer.ResponsePort);

                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Null State from Pioneer @: " + remote.Service);
                Console.ForegroundColor = ConsoleColor.Gray;
                yield break;
            }
            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("State Received from Pioneer @: " + remote.Service);
            Console.ForegroundColor = ConsoleColor.Gray;

            UpdateSuccessMsgRequest uum = new UpdateSuccessMsgRequest();
            // This message is sent only after a state was received, never on the failure path.
            uum.Member = "High-Level Control Subscribed";
            _pioneerPort.UpdateSuccessMsg(uum);

            yield break;
        }

        /// <summary>
        /// Same sequence as OnStartup1 for the partner "eeepc2", using _pioneerPort2 and
        /// _pioneerNotify2; a change to one iterator normally belongs in both.
        /// </summary>
        IEnumerator<ITask> OnStartup2()
        {
            PartnerType remote = FindPartner("eeepc2");

            Console.ForegroundColor = ConsoleColor.DarkCyan;
            Console.WriteLine("Looking for remote service @ " + remote.Service);
            Console.ForegroundColor = ConsoleColor.Gray;
            PioneerControl.Proxy.Subscribe toPioneer;
            _pioneerPort2 = ServiceForwarder<PioneerControlOperations>(remote.Service);

            _pioneerPort2.Subscribe(_pioneerNotify2, out toPioneer);

            Activate(Arbiter.Choice(toPioneer.ResponsePort,
                delegate(SubscribeResponseType success)
                {
                    LogInfo("Subscription successful to: " + remote.Service);
                },
                delegate(Fault failure)
                {
                    LogError("Subscription to: " + remote.Service + " Failed");
                }
            ));

            PioneerControl.Proxy.Get getPioneer;
            yield return _pioneerPort2.Get(Microsoft.Dss.ServiceModel.Dssp.GetRequestType.Instance, out getPioneer);
            PioneerControl.Proxy.State state = getPioneer.ResponsePort;

            if (state == null)
            {
                LogError("Unable to Get state from PioneerControl", (Fault)getPioneer.ResponsePort);

                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Null State from Pioneer @: " + remote.Service);
                Console.ForegroundColor = ConsoleColor.Gray;
                yield break;
            }
            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("State Received from Pioneer @: " + remote.Service);
            Console.ForegroundColor = ConsoleColor.Gray;

            UpdateSuccessMsgRequest uum = new UpdateSuccessMsgRequest();
            uum.Member = "High-Level Control Subscribed";
            _pioneerPort2.UpdateSuccessMsg(uum);

            yield break;
        }
        #endregion

        #region Notification Handlers
        /// <summary>
        /// Pioneer replace notification handler
        /// </summary>
        /// <param name="replace"></param>
        void RemoteReplaceNotify(PioneerControl.Proxy.Replace replace)
        {
            LogInfo("Got Replace from EeePC1");
            Console.WriteLine("Got Replace from EeePC1");
            // Because Start resets the counter, the first notification after a start is written as
            // count 1.
            _state.PC1iterations += 1;
            this._state.PioneerStateReplace = replace;

            // Each line is "count,millisecond,laser value", appended to the file.
            using (StreamWriter sw = new StreamWriter("PC1data.txt", true))
            {
                // The file is opened in append mode and closed by the using block on each
                // notification, so lines from earlier runs stay in place and the file is released
                // before SaveState.
                sw.WriteLine(_state.PC1iterations + "," + _state.PioneerStateReplace.Body.MostRecentLaser.Millisecond + "," + _state.PioneerStateReplace.Body.MostRecentLaser);
            }

            // Persists the new count and the latest robot 1 state.
            SaveState(_state);

            // Both bounds are exclusive: a heading of 15 sends the message, while 10.0 and 20.0 do
            // not, and it is sent again on every notification that stays in range.
            if (_state.PioneerStateReplace.Body.Heading > 10.0 && _state.PioneerStateReplace.Body.Heading < 20.0)
            {
                UpdateSuccessMsgRequest uum = new UpdateSuccessMsgRequest();
                uum.Member = "Heading Achieved !";
                _pioneerPort.UpdateSuccessMsg(uum);
            }

            // Skipped until CreateUIForm has run, so early notifications only update the state and
            // the file.
            if (_UIForm != null)
                UpdateUIR1();
        }

        /// <summary>
        /// Pioneer replace notification handler
        /// </summary>
        /// <param name="replace"></param>
        void RemoteReplaceNotify2(PioneerControl.Proxy.Replace replace)
        {
            // Mirror of RemoteReplaceNotify for robot 2, writing PC2data.txt and its own counter;
            // unlike robot 1 it does not print the notice to the console.
            LogInfo("Got Replace from EeePC2");
            _state.PC2iterations += 1;
            this._state.PioneerStateReplace2 = replace;

            using (StreamWriter sw = new StreamWriter("PC2data.txt", true))
            {
                sw.WriteLine(_state.PC2iterations + "," + _state.PioneerStateReplace2.Body.MostRecentLaser.Millisecond + "," + _state.PioneerStateReplace2.Body.MostRecentLaser);
            }

            SaveState(_state);

            if (_state.PioneerStateReplace2.Body.Heading > 10.0 && _state.PioneerStateReplace2.Body.Heading < 20.0)
            {
                UpdateSuccessMsgRequest uum = new UpdateSuccessMsgRequest();
                uum.Member = "Heading Achieved 2 !";
                _pioneerPort2.UpdateSuccessMsg(uum);
            }

            if (_UIForm != null)
                UpdateUIR2();
        }
        #endregion

        /// <summary>
        /// Posts a delegate to the WinForms thread that passes the latest robot 1 state to the form
        /// and keeps the command string it returns; once the delegate completes, SendCommandR1 runs
        /// with that string.
        /// </summary>
        private bool UpdateUIR1()
        {
            FormInvoke form = new FormInvoke(
                delegate()
                {
                    if (_UIForm != null)
                    {
                        if (_state.PioneerStateReplace != null)
                        {
                            // The returned string replaces UIcommandsR1 each time, including with
                            // an empty value.
                            UIcommandsR1 = _UIForm.UpdateDataR1(_state.PioneerStateReplace);
                        }
                    }
                });

            WinFormsServicePort.Post(form);

            Fault fault = null;
            // Process the result of the posting. Even if the result was successful, the
            // receiver may have thrown an exception
            Activate(Arbiter.Choice(
                form.ResultPort,
                delegate(EmptyValue success) { SendCommandR1(); },
                delegate(Exception ex) { fault = Fault.FromException(ex); }
            ));

            if (fault != null)
            {
                LogError("Unable to update UI form for R1");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends UIcommandsR1 only when it is non-empty, a robot 1 state has arrived and it differs
        /// from previousCMD1. For example, if the form returns "A", "A", "B", "A" in turn, "A" is
        /// sent, the second "A" is skipped, then "B" and "A" are each sent.
        /// </summary>
        private bool SendCommandR1()
        {
            #region Send command from UI for R1

            if (UIcommandsR1 != "")
            {
                if (_state.PioneerStateReplace != null)
                {
                    if (previousCMD1 != UIcommandsR1)
                    {                   
                        UpdateSuccessMsgRequest uum = new UpdateSuccessMsgRequest();
                        uum.Member = UIcommandsR1;
                        _pioneerPort.UpdateSuccessMsg(uum);
                        Console.WriteLine("Command Sent for R1: " + uum.Member);
                        // Recorded only after the send, so a skipped command never changes the
                        // comparison value.
                        previousCMD1 = UIcommandsR1;
                    }
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Mirror of UpdateUIR1 for robot 2, using UpdateDataR2 and SendCommandR2.
        /// </summary>
        private bool UpdateUIR2()
        {
            FormInvoke form = new FormInvoke(
                delegate()
                {
                    if (_UIForm != null)
                    {
                        if (_state.PioneerStateReplace2 != null)
                        {
                            UIcommandsR2 = _UIForm.UpdateDataR2(_state.PioneerStateReplace2);
                        }
                    }
                });

            WinFormsServicePort.Post(form);

            Fault fault = null;
            // Process the result of the posting. Even if the result was successful, the
            // receiver may have thrown an exception
            Activate(Arbiter.Choice(
                form.ResultPort,
                delegate(EmptyValue success) { SendCommandR2(); },
                delegate(Exception ex) { fault = Fault.FromException(ex); }
            ));

            if (fault != null)
            {
                LogError("Unable to update UI form for R1");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same three checks as SendCommandR1, applied to UIcommandsR2, PioneerStateReplace2 and
        /// previousCMD2.
        /// </summary>
        private bool SendCommandR2()
        {
            #region Send Command from UI for R2
            if (UIcommandsR2 != "")
            {
                if (_state.PioneerStateReplace2 != null)
                {
                    if (previousCMD2 != UIcommandsR2)
                    {                        

                        UpdateSuccessMsgRequest uum2 = new UpdateSuccessMsgRequest();
                        uum2.Member = UIcommandsR2;
                        _pioneerPort2.UpdateSuccessMsg(uum2);
                        Console.WriteLine("Command Sent for R2: " + uum2.Member);
                        previousCMD2 = UIcommandsR2;
                    }
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Drop Handler
        /// </summary>
        /// <param name="drop"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Teardown)]
        public IEnumerator<ITask> DropHandler(DsspDefaultDrop drop)
        {
            // Saves state, asks both remote services to drop, then runs the default drop.
            SaveState(_state);
            _pioneerPort.DsspDefaultDrop(); //shutdown other services!
            _pioneerPort2.DsspDefaultDrop();

            // Runs last, so the state is saved and both drop requests are posted before this
            // service shuts down.
            base.DefaultDropHandler(drop);
            yield break;
        }

        /// <summary>
        /// Handles a Replace posted to this service's own main port: it is stored as robot 1's
        /// state and put through the same heading test, but it does not change the counter, write
        /// the data file or refresh the UI.
        /// </summary>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> LocalReplaceHandler(PioneerControl.Proxy.Replace replace)
        {
            this._state.PioneerStateReplace = replace;
            System.Console.WriteLine("Received Subsystem ID1 Heading: " + this._state.PioneerStateReplace.Body.Heading);

            if (this._state.PioneerStateReplace.Body.Heading > 10 && this._state.PioneerStateReplace.Body.Heading < 20)
            {
                UpdateSuccessMsgRequest uum = new UpdateSuccessMsgRequest();
                uum.Member = "Heading Achieved !";
                _pioneerPort.UpdateSuccessMsg(uum);
            
            }
            // Replying is what completes the sender's request; without it the caller waits for a
            // response.
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// Subscription manager to handle notification to N subscribers
        /// </summary>
        /// <param name="subscribe"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> SubscribeHandler(Subscribe subscribe)
        {
            // Registers the subscriber with the subscription manager through SubscribeHelper.
            SubscribeRequestType request = subscribe.Body;

            LogInfo("Subscribe request from: " + request.Subscriber);

            // After a successful subscription the new subscriber gets the current state twice,
            // once as LocalReplace and once as LocalUpdate; a failure is only logged.
            yield return Arbiter.Choice(
              SubscribeHelper(_submgrPort, request, subscribe.ResponsePort),
              delegate(SuccessResult success)
              {
                  SendNotificationToTarget<LocalReplace>(request.Subscriber, _submgrPort, this._state);
                  SendNotificationToTarget<LocalUpdate>(request.Subscriber, _submgrPort, this._state);
              },
              delegate(Exception e)
              {
                  LogError(null, "Subscribe failed", e);
              });
            yield break;
        }
    }
}
