using System;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.SubscriptionManager;
using W3C.Soap;
using xml=System.Xml;
using PioneerControl.Proxy;
using System.IO;

namespace HighLevelControl{
	[DisplayName("HighLevelControl")]
	[Description("HighLevelControl service is a System element in which subscriptions to N Subsystems can be done in order for multi-robot coordination at higher level.")]
	[Contract(Contract.Identifier)]
	class HighLevelControlService : DsspServiceBase
	{
		[ServiceState]
		[InitialStatePartner(Optional = true, ServiceUri = "/mountpoint/store/HighLevelControlState.xml")]
		private State _state = new State();
		
		// Main service port
		[ServicePort("/HighLevelControl", AllowMultipleInstances = true)]
		private HighLevelControlOperations _mainPort = new HighLevelControlOperations();

		private PioneerControl.Proxy.PioneerControlOperations _pioneerPort = new PioneerControl.Proxy.PioneerControlOperations();
		private PioneerControl.Proxy.PioneerControlOperations _pioneerNotify = new PioneerControl.Proxy.PioneerControlOperations();

		private PioneerControl.Proxy.PioneerControlOperations _pioneerPort2 = new PioneerControl.Proxy.PioneerControlOperations();
		private PioneerControl.Proxy.PioneerControlOperations _pioneerNotify2 = new PioneerControl.Proxy.PioneerControlOperations();
		
		[SubscriptionManagerPartner]
		private SubscriptionManagerPort _submgrPort = new SubscriptionManagerPort();
		
		public HighLevelControlService(DsspServiceCreationPort creationPort) : 
				base(creationPort){
		}

		protected override void Start()
		{
			// Initialize the state with default values
			if (_state == null)
				_state = new State();

			// base.Start() must run before the notification receivers are activated and the
			// subscriptions begin.
			base.Start();
			//Receive Notification Information from Pioneer Subsystem 1
			SpawnIterator(OnStartup1);
			// The receiver is persistent (true), so it handles every replace notification, not
			// only the first one.
			MainPortInterleave.CombineWith(new Interleave(
				new TeardownReceiverGroup(),
				new ExclusiveReceiverGroup(Arbiter.Receive<PioneerControl.Proxy.Replace>(true, _pioneerNotify, RemoteReplaceNotify)),
				new ConcurrentReceiverGroup()));

			//Receive Notification Information from Pioneer Subsystem 2
			SpawnIterator(OnStartup2);
			// Persistent receiver for the second robot; it uses its own handler and counters.
			MainPortInterleave.CombineWith(new Interleave(
				new TeardownReceiverGroup(),
				new ExclusiveReceiverGroup(Arbiter.Receive<PioneerControl.Proxy.Replace>(true, _pioneerNotify2, RemoteReplaceNotify2)),
				new ConcurrentReceiverGroup()));

			// Initialize nr of iterations to zero
			_state.PC1iterations = 0;
			_state.PC2iterations = 0;
			SaveState(_state);
		}

		IEnumerator<ITask> OnStartup1()
		{
			string remoteServiceName = "eeepc1";
			// "eeepc1" has to match a partner name given in the service's manifest, because the
			// remote service address is read from that partner.
			PartnerType remote = FindPartner(remoteServiceName);
			
			Console.ForegroundColor = ConsoleColor.DarkCyan;
			Console.WriteLine("Looking for remote service @ " + remote.Service);
			Console.ForegroundColor = ConsoleColor.Gray;

			// Subscribe to remote service
			PioneerControl.Proxy.Subscribe subRequest = new PioneerControl.Proxy.Subscribe();
			_pioneerPort = ServiceForwarder<PioneerControl.Proxy.PioneerControlOperations>(remote.Service);       // Instantiate remote service.

			subRequest.NotificationPort = _pioneerNotify;   // Indicate where the notification messages must be sent

			// Post the subscribe request to the EeePC
			_pioneerPort.Post(subRequest);

			// The Choice below waits on the response port of the request posted above.

			Activate<ITask>(
					Arbiter.Choice(
						subRequest.ResponsePort,
						delegate(SubscribeResponseType success)
						{
							LogInfo("Subscription successful to: " + remote.Service);
						},
						delegate(Fault failure)
						{
							LogError("Subscription to: " + remote.Service + " Failed");
						}
					)
				);

			PioneerControl.Proxy.Get _getState;
			// Execution pauses here until the remote Get returns either a state or a fault.
			yield return _pioneerPort.Get(GetRequestType.Instance, out _getState);

			// The explicit cast gives null when the response is a fault, and that null is what the
			// check below tests for.
			PioneerControl.Proxy.State updatedState = (PioneerControl.Proxy.State)_getState.ResponsePort;

			// A null state here means the Get response was a fault, and that fault is passed on to
			// the log.
			if (updatedState == null)
			{
				LogError("Unable to Get state from PioneerControl", (Fault)_getState.ResponsePort);
				Console.ForegroundColor = ConsoleColor.Red;
				Console.WriteLine("Null State from Pioneer @: " + remote.Service);
				Console.ForegroundColor = ConsoleColor.Gray;
			}
			else
			{                
				Console.ForegroundColor = ConsoleColor.Green;
				Console.WriteLine("State Received from Pioneer @: " + remote.Service);
				Console.ForegroundColor = ConsoleColor.Gray;

				// Update any status in the Pioneer Service.
				PioneerControl.Proxy.UpdateSuccessMsgRequest myUpdate = new PioneerControl.Proxy.UpdateSuccessMsgRequest();
				// The subscribed message goes out only after a state has been read back, not when
				// the subscribe response arrives.
				myUpdate.Member = "High-Level Control Subscribed"; // choose a member to update... also notice state.xml
				_pioneerPort.UpdateSuccessMsg(myUpdate);
			}
		}

		IEnumerator<ITask> OnStartup2()
		{
			string remoteServiceName = "eeepc2";
			// "eeepc2" is looked up the same way as "eeepc1".
			PartnerType remote = FindPartner(remoteServiceName);

			Console.ForegroundColor = ConsoleColor.DarkCyan;
			Console.WriteLine("Looking for remote service @ " + remote.Service);
			Console.ForegroundColor = ConsoleColor.Gray;

			// Subscribe to remote service
			PioneerControl.Proxy.Subscribe subRequest = new PioneerControl.Proxy.Subscribe();
			_pioneerPort2 = ServiceForwarder<PioneerControl.Proxy.PioneerControlOperations>(remote.Service);       // Instantiate remote service.

			subRequest.NotificationPort = _pioneerNotify2;   // Indicate where the notification messages must be sent

			// Post the subscribe request to the EeePC
			_pioneerPort2.Post(subRequest);

			// As with the first robot, the Choice waits on the response port of the posted request.

			Activate<ITask>(
					Arbiter.Choice(
						subRequest.ResponsePort,
						delegate(SubscribeResponseType success)
						{
							LogInfo("Subscription successful to: " + remote.Service);
						},
						delegate(Fault failure)
						{
							LogError("Subscription to: " + remote.Service + " Failed");
						}
					)
				);

			PioneerControl.Proxy.Get _getState;
			// Execution pauses here until the second robot's Get returns a state or a fault.
			yield return _pioneerPort2.Get(GetRequestType.Instance, out _getState);

			PioneerControl.Proxy.State updatedState = (PioneerControl.Proxy.State)_getState.ResponsePort;

			if (updatedState == null)
			{
				LogError("Unable to Get state from PioneerControl", (Fault)_getState.ResponsePort);
				Console.ForegroundColor = ConsoleColor.Red;
				Console.WriteLine("Null State from Pioneer @: " + remote.Service);
				Console.ForegroundColor = ConsoleColor.Gray;
			}
			else
			{
				Console.ForegroundColor = ConsoleColor.Green;
				Console.WriteLine("State Received from Pioneer @: " + remote.Service);
				Console.ForegroundColor = ConsoleColor.Gray;

				// Update any status in the Pioneer Service.
				PioneerControl.Proxy.UpdateSuccessMsgRequest myUpdate = new PioneerControl.Proxy.UpdateSuccessMsgRequest();
				myUpdate.Member = "High-Level Control Subscribed"; // choose a member to update... also notice state.xml
				_pioneerPort2.UpdateSuccessMsg(myUpdate);
			}
		}

		 private void RemoteReplaceNotify(PioneerControl.Proxy.Replace replace)
		{
            LogInfo("Got Replace from EeePC1");
			 // The counter is raised before the file line is written, so the logged count and the
			 // saved state agree for this replace.
			 _state.PC1iterations += 1;
			 _state.PioneerStateReplace = replace;

			 using (StreamWriter sw = new StreamWriter(@"C:\PC1data.txt", true))
			 {
				 // Each line is "count,millisecond,laser value"; the count is PC1iterations after
				 // this update, so the first replace received since Start writes 1. The file is
				 // opened in append mode, so lines from earlier runs stay ahead of the new ones.
				 sw.WriteLine(_state.PC1iterations + "," + _state.PioneerStateReplace.Body.MostRecentLaser.Millisecond + "," + _state.PioneerStateReplace.Body.MostRecentLaser);
			 }

			 SaveState(_state);

			 Console.WriteLine("Received Subsystem ID1 Heading: " + _state.PioneerStateReplace.Body.Heading);

			 // Update any status in the Pioneer Service.
			 if (_state.PioneerStateReplace.Body.Heading > 10.0 && _state.PioneerStateReplace.Body.Heading < 20.0)
			 {
					PioneerControl.Proxy.UpdateSuccessMsgRequest myUpdate = new PioneerControl.Proxy.UpdateSuccessMsgRequest();
					myUpdate.Member = "Heading Achieved !"; // choose a member to update... also notice state.xml
					_pioneerPort.UpdateSuccessMsg(myUpdate);
			 }
        }

        private void RemoteReplaceNotify2(PioneerControl.Proxy.Replace replace)
		{
            LogInfo("Got Replace from EeePC2");
			 // The second robot keeps its own counter, file and stored replace, so the two robots
			 // never share a count.
			 _state.PC2iterations += 1;
			 _state.PioneerStateReplace2 = replace;

			 using (StreamWriter sw = new StreamWriter(@"C:\PC2data.txt", true))
			 {
				 sw.WriteLine(_state.PC2iterations + "," + _state.PioneerStateReplace2.Body.MostRecentLaser.Millisecond + "," + _state.PioneerStateReplace2.Body.MostRecentLaser);
			 }

			 SaveState(_state);

			 Console.WriteLine("Received Subsystem ID2 Heading: " + _state.PioneerStateReplace2.Body.Heading);

			 // Update any status in the Pioneer Service.
			 if (_state.PioneerStateReplace2.Body.Heading > 10.0 && _state.PioneerStateReplace2.Body.Heading < 20.0)
			 {
					PioneerControl.Proxy.UpdateSuccessMsgRequest myUpdate = new PioneerControl.Proxy.UpdateSuccessMsgRequest();
					myUpdate.Member = "Heading Achieved 2 !"; // choose a member to update... also notice state.xml
					_pioneerPort2.UpdateSuccessMsg(myUpdate);
			 }
        }

		/// <summary>
		/// Handles Drop requests
		/// </summary>
		[ServiceHandler(ServiceHandlerBehavior.Teardown)]
		public IEnumerator<ITask> DropHandler(DsspDefaultDrop drop)
		{
			// The state is saved before the partner is dropped, so the last counters are stored.
			SaveState(_state);

			// This sends a drop to the first robot's service only.
			_pioneerPort.DsspDefaultDrop();
			
			// default handler does the actual drop of the partner
			DefaultDropHandler(drop);
			
			yield break;
		}

		/// <summary>
		/// Merges an update from a remote partner
		/// </summary>
		/// <param name="replace">The replace request</param>
		[ServiceHandler(ServiceHandlerBehavior.Concurrent)]
		public IEnumerator<ITask> LocalReplaceHandler(PioneerControl.Proxy.Replace replace) 
		{
			// This stores the replace into the first robot's slot and does not change
			// PC1iterations or write the data file.
			_state.PioneerStateReplace = replace;
		
			Console.WriteLine("Received Subsystem ID1 Heading: " + _state.PioneerStateReplace.Body.Heading);

			// Update any status in the Pioneer Service.
			if (_state.PioneerStateReplace.Body.Heading > 10.0 && _state.PioneerStateReplace.Body.Heading < 20.0)
			{
				PioneerControl.Proxy.UpdateSuccessMsgRequest myUpdate = new PioneerControl.Proxy.UpdateSuccessMsgRequest();
				myUpdate.Member = "Heading Achieved !"; // choose a member to update... also notice state.xml
				_pioneerPort.UpdateSuccessMsg(myUpdate);
			}
			
		  	// A response is posted for every replace, whether or not the heading was in range.
		  	replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
		   
			yield break; 
		}

		/// <summary>
		/// Subscribes a partner service to HighLevelControl
		/// </summary>
		/// <param name="subscribe">the subscribe request</param>
		[ServiceHandler(ServiceHandlerBehavior.Exclusive)]
		public IEnumerator<ITask> SubscribeHandler(Subscribe subscribe) 
		{
			SubscribeRequestType request = subscribe.Body;
			LogInfo("Subscribe request from: " + request.Subscriber);
			yield return Arbiter.Choice(
				SubscribeHelper(_submgrPort, request, subscribe.ResponsePort),
				delegate(SuccessResult success) 
				{
					// After a subscribe succeeds, that one subscriber gets the full current state
					// first, then an update.
					SendNotificationToTarget<LocalReplace>(request.Subscriber, _submgrPort, _state);
					SendNotificationToTarget<LocalUpdate>(request.Subscriber, _submgrPort, _state);
				},
				delegate(Exception e) 
				{
					LogError((xml.XmlQualifiedName)null, "Subscribe failed", e);
				}
			);
		}
	}
}
