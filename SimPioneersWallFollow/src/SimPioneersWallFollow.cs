/*
 * Declares the message types for a DSS service: a plain holder of drive settings for a simulated
 * differential-drive entity, the contract identifier, an empty service state, and a port set for
 * lookup, drop, get and subscribe requests.
 */
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Robotics.PhysicalModel.Proxy;
using W3C.Soap;
using drive = Microsoft.Robotics.Services.Drive.Proxy;
using entity1 = Microsoft.Robotics.Simulation.Engine.Proxy;
using Submgr = Microsoft.Dss.Services.SubscriptionManager;

namespace SimPioneersWallFollow
{
	public class DriveAction
	{
		public Microsoft.Robotics.Simulation.Engine.DifferentialDriveEntity DiffDrive;
		public float MotorPower;
		public float LeftPower;
		public float RightPower;
		public float Degrees;
		public float Distance;
		public Port<Microsoft.Robotics.Simulation.Engine.OperationResult> EntityResponse;
	}
	public sealed class Contract
	{
		[DataMember]
		public const string Identifier = "http://robots.example/2010/07/simpioneerswallfollow.html";
	}

	/// <summary>
	/// The state has no members, so a Get reply carries no data.
	/// </summary>
	[DataContract()]
	public class SimPioneersWallFollowState
	{
	}
	/// <summary>
	/// The service's main port accepts only these four operation types.
	/// </summary>
	[ServicePort]
	public class SimPioneersWallFollowOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Subscribe>
	{
	}
	/// <summary>
	/// Replies with the state on success, or with a Fault.
	/// </summary>
	public class Get : Get<GetRequestType, PortSet<SimPioneersWallFollowState, Fault>>
	{
	}
	public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
	{
	}
}
