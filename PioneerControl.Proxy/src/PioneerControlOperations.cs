/*
 * Gives a client typed calls for posting request messages to the PioneerControl service. Each
 * operation comes in four forms: with or without a caller-supplied body, and with or without an
 * out parameter that returns the operation object. Every form builds the operation message and
 * posts it into this port set, where it lands on the port for its type. The call then returns that
 * message's response port, or a Choice over it, so the caller can wait for either the reply or a
 * Fault. Subscribe also attaches the caller's notification port and an optional list of type
 * filters before posting.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;


using Microsoft.Robotics.Services.ContactSensor.Proxy;
using Microsoft.Robotics.Services.Drive.Proxy;
using Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy;
using Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;
using W3C.Soap;

namespace PioneerControl.Proxy
{
	#region Ports
	
	
	/// <summary>
	/// Marking the port set with IncludeInSchema = false keeps it out of the XML schema that
	/// XmlSerializer produces. The type arguments list each message type the service accepts, and
	/// each gets its own port, so a posted operation is routed by its type.
	/// </summary>
	[XmlType(IncludeInSchema = false)]
	public class PioneerControlOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, Update, BumperUpdate, BumpersUpdate, DriveUpdate, CoreUpdate, LaserRangeFinderUpdate, LaserRangeFinderResetUpdate, WatchDogUpdate, HttpGet, Subscribe, UpdateSuccessMsg>
	{
		/// <summary>
		/// The base constructor creates the ports for the type arguments. The class holds no other
		/// state, so every call below only builds a message and posts it.
		/// </summary>
		public PioneerControlOperations()
			: base()
		{
		}

		/// <summary>
		/// Service Lookup
		/// </summary>
		/// <returns></returns>
		public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup() { 
			// Without a body argument, the request is a freshly constructed default
			// LookupRequestType.
			LookupRequestType request = new LookupRequestType();
			DsspDefaultLookup op = new DsspDefaultLookup(request);
			// Posting before returning the response port is fine: CCR ports queue messages, so a
			// receiver attached later still gets a reply that arrived first.
			Post(op);
			return op.ResponsePort;
		}
		
		/// <summary>
		/// This form also hands back the posted operation through the out parameter, so the caller
		/// can keep its body and response port. The returned Choice is built from the response port
		/// and fires on whichever comes first, the reply or a Fault.
		/// </summary>
		public virtual Choice DsspDefaultLookup(out DsspDefaultLookup operation) {
			 LookupRequestType request = new LookupRequestType();
			operation = new DsspDefaultLookup(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// A null body is replaced with a default request, so the posted operation never carries a
		/// null body.
		/// </summary>
		public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup(LookupRequestType body) {
			if (body == null)
				body = new LookupRequestType();
			DsspDefaultLookup op = new DsspDefaultLookup(body);
			Post(op);
			return op.ResponsePort;
		}
		
		/// <summary>
		/// This combines the null-body substitution with the out parameter. Callers get both the
		/// operation and a Choice over its response.
		/// </summary>
		public virtual Choice DsspDefaultLookup(LookupRequestType body, out DsspDefaultLookup operation) {
			if (body == null)
				body = new LookupRequestType();
			operation = new DsspDefaultLookup(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service Drop
		/// </summary>
		/// <returns></returns>
		public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop() { 
			// Drop follows the lookup pattern, with a default DropRequestType as the body.
			DropRequestType request = new DropRequestType();
			DsspDefaultDrop op = new DsspDefaultDrop(request);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice DsspDefaultDrop(out DsspDefaultDrop operation) {
			 DropRequestType request = new DropRequestType();
			operation = new DsspDefaultDrop(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop(DropRequestType body) {
			if (body == null)
				body = new DropRequestType();
			DsspDefaultDrop op = new DsspDefaultDrop(body);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice DsspDefaultDrop(DropRequestType body, out DsspDefaultDrop operation) {
			if (body == null)
				body = new DropRequestType();
			operation = new DsspDefaultDrop(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service Get
		/// </summary>
		/// <returns></returns>
		public virtual PortSet<State, Fault> Get() { 
			// Get posts a default GetRequestType. A successful reply arrives on the response port
			// as this service's State.
			GetRequestType request = new GetRequestType();
			Get op = new Get(request);
			Post(op);
			return op.ResponsePort;
		}
		
		/// <summary>
		/// The out form of Get lets a handler reach the operation's ResponsePort directly while it
		/// also waits on the returned Choice.
		/// </summary>
		public virtual Choice Get(out Get operation) {
			 GetRequestType request = new GetRequestType();
			operation = new Get(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		public virtual PortSet<State, Fault> Get(GetRequestType body) {
			if (body == null)
				body = new GetRequestType();
			Get op = new Get(body);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice Get(GetRequestType body, out Get operation) {
			if (body == null)
				body = new GetRequestType();
			operation = new Get(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service Replace
		/// </summary>
		/// <returns></returns>
		public virtual PortSet<DefaultReplaceResponseType, Fault> Replace() { 
			// With no argument, Replace sends a newly constructed State, so the requested
			// replacement is a default-valued state rather than a copy of the current one.
			State request = new State();
			Replace op = new Replace(request);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice Replace(out Replace operation) {
			 State request = new State();
			operation = new Replace(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Pass an explicit State to replace with real values. A null argument falls back to the
		/// default State, the same as calling the parameterless form.
		/// </summary>
		public virtual PortSet<DefaultReplaceResponseType, Fault> Replace(State body) {
			if (body == null)
				body = new State();
			Replace op = new Replace(body);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice Replace(State body, out Replace operation) {
			if (body == null)
				body = new State();
			operation = new Replace(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service Update
		/// </summary>
		/// <returns></returns>
		public virtual PortSet<DefaultReplaceResponseType, Fault> Update() { 
			// Update also carries a whole State. Its response port pairs
			// DefaultReplaceResponseType with Fault, the same reply type Replace uses.
			State request = new State();
			Update op = new Update(request);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice Update(out Update operation) {
			 State request = new State();
			operation = new Update(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		public virtual PortSet<DefaultReplaceResponseType, Fault> Update(State body) {
			if (body == null)
				body = new State();
			Update op = new Update(body);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice Update(State body, out Update operation) {
			if (body == null)
				body = new State();
			operation = new Update(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service BumperUpdate
		/// </summary>
		/// <param name="hardwareIdentifier"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public virtual PortSet<DefaultUpdateResponseType, Fault> BumperUpdate(int hardwareIdentifier, string name) { 
			// The ContactSensor body is built from the given hardware identifier and name. These
			// two forms are the only ones that take field values in place of a ready-made body.
			ContactSensor request = new ContactSensor(hardwareIdentifier, name);
			BumperUpdate op = new BumperUpdate(request);
			Post(op);
			return op.ResponsePort;
		}
		
		/// <summary>
		/// This is the same as the two-argument form, plus the posted BumperUpdate returned through
		/// the out parameter.
		/// </summary>
		public virtual Choice BumperUpdate(int hardwareIdentifier, string name, out BumperUpdate operation) {
			 ContactSensor request = new ContactSensor(hardwareIdentifier, name);
			operation = new BumperUpdate(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// A null body becomes a parameterless ContactSensor, so its identifier and name keep
		/// whatever defaults that constructor gives.
		/// </summary>
		public virtual PortSet<DefaultUpdateResponseType, Fault> BumperUpdate(ContactSensor body) {
			if (body == null)
				body = new ContactSensor();
			BumperUpdate op = new BumperUpdate(body);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice BumperUpdate(ContactSensor body, out BumperUpdate operation) {
			if (body == null)
				body = new ContactSensor();
			operation = new BumperUpdate(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service BumpersUpdate
		/// </summary>
		/// <returns></returns>
		public virtual PortSet<DefaultUpdateResponseType, Fault> BumpersUpdate() { 
			// BumpersUpdate carries a whole ContactSensorArrayState, here a default one.
			ContactSensorArrayState request = new ContactSensorArrayState();
			BumpersUpdate op = new BumpersUpdate(request);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice BumpersUpdate(out BumpersUpdate operation) {
			 ContactSensorArrayState request = new ContactSensorArrayState();
			operation = new BumpersUpdate(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		public virtual PortSet<DefaultUpdateResponseType, Fault> BumpersUpdate(ContactSensorArrayState body) {
			if (body == null)
				body = new ContactSensorArrayState();
			BumpersUpdate op = new BumpersUpdate(body);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice BumpersUpdate(ContactSensorArrayState body, out BumpersUpdate operation) {
			if (body == null)
				body = new ContactSensorArrayState();
			operation = new BumpersUpdate(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service DriveUpdate
		/// </summary>
		/// <returns></returns>
		public virtual PortSet<DefaultUpdateResponseType, Fault> DriveUpdate() { 
			// DriveUpdate carries a DriveDifferentialTwoWheelState from the Drive proxy. Its
			// default form sends a default-constructed drive state.
			DriveDifferentialTwoWheelState request = new DriveDifferentialTwoWheelState();
			DriveUpdate op = new DriveUpdate(request);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice DriveUpdate(out DriveUpdate operation) {
			 DriveDifferentialTwoWheelState request = new DriveDifferentialTwoWheelState();
			operation = new DriveUpdate(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Callers normally pass the drive state they want sent. Null falls back to a default
		/// state.
		/// </summary>
		public virtual PortSet<DefaultUpdateResponseType, Fault> DriveUpdate(DriveDifferentialTwoWheelState body) {
			if (body == null)
				body = new DriveDifferentialTwoWheelState();
			DriveUpdate op = new DriveUpdate(body);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice DriveUpdate(DriveDifferentialTwoWheelState body, out DriveUpdate operation) {
			if (body == null)
				body = new DriveDifferentialTwoWheelState();
			operation = new DriveUpdate(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service CoreUpdate
		/// </summary>
		/// <returns></returns>
		public virtual PortSet<DefaultUpdateResponseType, Fault> CoreUpdate() { 
			// CoreUpdate carries an ArcosCoreState from the Arcos proxy, here a default one.
			ArcosCoreState request = new ArcosCoreState();
			CoreUpdate op = new CoreUpdate(request);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice CoreUpdate(out CoreUpdate operation) {
			 ArcosCoreState request = new ArcosCoreState();
			operation = new CoreUpdate(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		public virtual PortSet<DefaultUpdateResponseType, Fault> CoreUpdate(ArcosCoreState body) {
			if (body == null)
				body = new ArcosCoreState();
			CoreUpdate op = new CoreUpdate(body);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice CoreUpdate(ArcosCoreState body, out CoreUpdate operation) {
			if (body == null)
				body = new ArcosCoreState();
			operation = new CoreUpdate(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service LaserRangeFinderUpdate
		/// </summary>
		/// <returns></returns>
		public virtual PortSet<DefaultUpdateResponseType, Fault> LaserRangeFinderUpdate() { 
			// The laser state type is written with its full namespace because this namespace also
			// has a State type. An unqualified State resolves to the enclosing namespace before
			// any using directive, so it would name the service's own State, not the laser's.
			Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State request = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
			LaserRangeFinderUpdate op = new LaserRangeFinderUpdate(request);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice LaserRangeFinderUpdate(out LaserRangeFinderUpdate operation) {
			 Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State request = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
			operation = new LaserRangeFinderUpdate(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// The fully qualified parameter type keeps this overload distinct from Replace(State) and
		/// Update(State), which take the service's own State.
		/// </summary>
		public virtual PortSet<DefaultUpdateResponseType, Fault> LaserRangeFinderUpdate(Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State body) {
			if (body == null)
				body = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
			LaserRangeFinderUpdate op = new LaserRangeFinderUpdate(body);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice LaserRangeFinderUpdate(Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State body, out LaserRangeFinderUpdate operation) {
			if (body == null)
				body = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
			operation = new LaserRangeFinderUpdate(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service LaserRangeFinderResetUpdate
		/// </summary>
		/// <returns></returns>
		public virtual PortSet<DefaultUpdateResponseType, Fault> LaserRangeFinderResetUpdate() { 
			// LaserRangeFinderResetUpdate sends a ResetType body. Its default form posts a default
			// ResetType.
			ResetType request = new ResetType();
			LaserRangeFinderResetUpdate op = new LaserRangeFinderResetUpdate(request);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice LaserRangeFinderResetUpdate(out LaserRangeFinderResetUpdate operation) {
			 ResetType request = new ResetType();
			operation = new LaserRangeFinderResetUpdate(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		public virtual PortSet<DefaultUpdateResponseType, Fault> LaserRangeFinderResetUpdate(ResetType body) {
			if (body == null)
				body = new ResetType();
			LaserRangeFinderResetUpdate op = new LaserRangeFinderResetUpdate(body);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice LaserRangeFinderResetUpdate(ResetType body, out LaserRangeFinderResetUpdate operation) {
			if (body == null)
				body = new ResetType();
			operation = new LaserRangeFinderResetUpdate(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service WatchDogUpdate
		/// </summary>
		/// <returns></returns>
		public virtual PortSet<DefaultUpdateResponseType, Fault> WatchDogUpdate() { 
			// WatchDogUpdate posts a WatchDogUpdateRequest, by default a newly constructed one.
			WatchDogUpdateRequest request = new WatchDogUpdateRequest();
			WatchDogUpdate op = new WatchDogUpdate(request);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice WatchDogUpdate(out WatchDogUpdate operation) {
			 WatchDogUpdateRequest request = new WatchDogUpdateRequest();
			operation = new WatchDogUpdate(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// The caller-supplied request is posted as is, unless it is null.
		/// </summary>
		public virtual PortSet<DefaultUpdateResponseType, Fault> WatchDogUpdate(WatchDogUpdateRequest body) {
			if (body == null)
				body = new WatchDogUpdateRequest();
			WatchDogUpdate op = new WatchDogUpdate(body);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice WatchDogUpdate(WatchDogUpdateRequest body, out WatchDogUpdate operation) {
			if (body == null)
				body = new WatchDogUpdateRequest();
			operation = new WatchDogUpdate(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// HttpGet posts an HttpGetRequestType, and the reply comes back as HttpResponseType. Its
		/// default form uses a new request object.
		/// </summary>
		public virtual PortSet<HttpResponseType, Fault> HttpGet() { 
			HttpGetRequestType request = new HttpGetRequestType();
			HttpGet op = new HttpGet(request);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice HttpGet(out HttpGet operation) {
			 HttpGetRequestType request = new HttpGetRequestType();
			operation = new HttpGet(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// As with every other operation, a null HttpGetRequestType is replaced before the message
		/// is built.
		/// </summary>
		public virtual PortSet<HttpResponseType, Fault> HttpGet(HttpGetRequestType body) {
			if (body == null)
				body = new HttpGetRequestType();
			HttpGet op = new HttpGet(body);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice HttpGet(HttpGetRequestType body, out HttpGet operation) {
			if (body == null)
				body = new HttpGetRequestType();
			operation = new HttpGet(body);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service Subscribe
		/// </summary>
		/// <param name="notificationPort"></param>
		/// <returns></returns>
		public virtual PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort, params System.Type[] types) { 
			// Subscribe needs more than a body: a notification port and an optional set of message
			// types to filter on.
			SubscribeRequestType request = new SubscribeRequestType();
			Subscribe op = new Subscribe(request);
			// The notification port is set on the operation itself, not on the request body.
			// Notifications for this subscription are delivered to that port.
			op.NotificationPort = notificationPort;
			// Because types is a params array, calling Subscribe(port) with no types passes an
			// empty array, not null. That sets TypeFilter to a zero-length array. Only an explicit
			// null skips this block and leaves TypeFilter unset.
			if (types != null)
			{	
				request.TypeFilter = new string[types.Length];
				for (int i = 0; i < types.Length; i++)
				{
					// Each Type is turned into its filter description string by
					// DsspServiceBase.GetTypeFilterDescription, keeping the argument order. For
					// example, two types give a two-element TypeFilter with the first type's
					// description at index 0.
					request.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
				}
			}
			Post(op);
			return op.ResponsePort;
		}
		
		/// <summary>
		/// The out parameter comes before the params array, so callers pass the notification port,
		/// then the out variable, then any filter types.
		/// </summary>
		public virtual Choice Subscribe(IPort notificationPort, out Subscribe operation, params System.Type[] types) {
			 SubscribeRequestType request = new SubscribeRequestType();
			operation = new Subscribe(request);
			operation.NotificationPort = notificationPort;
			if (types != null)
			{	
				request.TypeFilter = new string[types.Length];
				for (int i = 0; i < types.Length; i++)
				{
					request.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
				}
			}
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// When a caller passes a body that already has a TypeFilter, it is overwritten whenever
		/// types is non-null. That includes the empty array from passing no types, so the body's
		/// own filter survives only if null is passed for types explicitly.
		/// </summary>
		public virtual PortSet<SubscribeResponseType, Fault> Subscribe(SubscribeRequestType body, IPort notificationPort, params System.Type[] types) {
			if (body == null)
				body = new SubscribeRequestType();
			Subscribe op = new Subscribe(body);
			op.NotificationPort = notificationPort;
			if (types != null)
			{	
				// A new array is assigned rather than the existing one filled in, so the filter's
				// length always matches types.Length.
				body.TypeFilter = new string[types.Length];
				for (int i = 0; i < types.Length; i++)
				{
					body.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
				}
			}
			Post(op);
			return op.ResponsePort;
		}
		
		/// <summary>
		/// This form merges a caller-supplied body, the notification port, the out operation and
		/// the filter types. It follows the same overwrite rule for TypeFilter.
		/// </summary>
		public virtual Choice Subscribe(SubscribeRequestType body, IPort notificationPort, out Subscribe operation, params System.Type[] types) {
			if (body == null)
				body = new SubscribeRequestType();
			operation = new Subscribe(body);
			operation.NotificationPort = notificationPort;
			if (types != null)
			{	
				body.TypeFilter = new string[types.Length];
				for (int i = 0; i < types.Length; i++)
				{
					body.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
				}
			}
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// Service UpdateSuccessMsg
		/// </summary>
		/// <returns></returns>
		public virtual PortSet<DefaultReplaceResponseType, Fault> UpdateSuccessMsg() { 
			// UpdateSuccessMsg posts an UpdateSuccessMsgRequest. Its response port carries
			// DefaultReplaceResponseType on success.
			UpdateSuccessMsgRequest request = new UpdateSuccessMsgRequest();
			UpdateSuccessMsg op = new UpdateSuccessMsg(request);
			Post(op);
			return op.ResponsePort;
		}
		
		public virtual Choice UpdateSuccessMsg(out UpdateSuccessMsg operation) {
			 UpdateSuccessMsgRequest request = new UpdateSuccessMsgRequest();
			operation = new UpdateSuccessMsg(request);
			Post(operation);
			return operation.ResponsePort;
		}
		
		/// <summary>
		/// A null UpdateSuccessMsgRequest is swapped for a default one before posting.
		/// </summary>
		public virtual PortSet<DefaultReplaceResponseType, Fault> UpdateSuccessMsg(UpdateSuccessMsgRequest body) {
			if (body == null)
				body = new UpdateSuccessMsgRequest();
			UpdateSuccessMsg op = new UpdateSuccessMsg(body);
			Post(op);
			return op.ResponsePort;
		}
		
		/// <summary>
		/// This last form gives back the posted UpdateSuccessMsg and a Choice over its reply or
		/// Fault, like the other out forms.
		/// </summary>
		public virtual Choice UpdateSuccessMsg(UpdateSuccessMsgRequest body, out UpdateSuccessMsg operation) {
			if (body == null)
				body = new UpdateSuccessMsgRequest();
			operation = new UpdateSuccessMsg(body);
			Post(operation);
			return operation.ResponsePort;
		}
		#endregion
	}
}
