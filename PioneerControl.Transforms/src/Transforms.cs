/*
 * Converts PioneerControl service types to and from their proxy counterparts and registers these
 * converters with the DSS transform table. Three type pairs are covered: the service state, the
 * watchdog update request and the success-message update request, each with one converter per
 * direction. The static constructor calls Register before the class is first used, so all six
 * delegates are in place before a conversion is looked up. Each converter takes an untyped object,
 * casts it to the expected type, builds a new target and copies members one by one, filling fresh
 * instances for nested objects through CopyTo.
 */
namespace Dss.Transforms.TransformPioneerControl
{
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.Transforms;
    using Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;
    using Microsoft.Robotics.Services.MobileRobots.Arcos.Proxy;
    using Microsoft.Robotics.Services.Drive.Proxy;
    using Microsoft.Robotics.Services.WebCam.Proxy;
    
    
    /// <summary>
    /// Holds only static members: the registration step and the six converter methods that it wires
    /// up.
    /// </summary>
    public class Transforms : TransformBase
    {
        
        /// <summary>
        /// The runtime runs a static constructor once, before the first access to the class, so
        /// merely touching the type registers every converter without an explicit call.
        /// </summary>
        static Transforms()
        {
            // Keeps registration in a public method so that it can also be triggered directly, not
            // only through type initialization.
            Register();
        }
        
        public static void Register()
        {
            // AddProxyTransform is keyed on the proxy type and gets the proxy-to-service
            // converter, while AddSourceTransform is keyed on the service type and gets the
            // reverse converter, so each pair below covers both directions of one type.
            TransformBase.AddProxyTransform(typeof(PioneerControl.Proxy.State), new Transform(PioneerControl_Proxy_State_TO_PioneerControl_State));
            TransformBase.AddSourceTransform(typeof(PioneerControl.State), new Transform(PioneerControl_State_TO_PioneerControl_Proxy_State));
            TransformBase.AddProxyTransform(typeof(PioneerControl.Proxy.WatchDogUpdateRequest), new Transform(PioneerControl_Proxy_WatchDogUpdateRequest_TO_PioneerControl_WatchDogUpdateRequest));
            TransformBase.AddSourceTransform(typeof(PioneerControl.WatchDogUpdateRequest), new Transform(PioneerControl_WatchDogUpdateRequest_TO_PioneerControl_Proxy_WatchDogUpdateRequest));
            TransformBase.AddProxyTransform(typeof(PioneerControl.Proxy.UpdateSuccessMsgRequest), new Transform(PioneerControl_Proxy_UpdateSuccessMsgRequest_TO_PioneerControl_UpdateSuccessMsgRequest));
            TransformBase.AddSourceTransform(typeof(PioneerControl.UpdateSuccessMsgRequest), new Transform(PioneerControl_UpdateSuccessMsgRequest_TO_PioneerControl_Proxy_UpdateSuccessMsgRequest));
        }
        
        /// <summary>
        /// Builds a service-side State from a proxy State, copying every member listed below;
        /// nested objects are filled into new instances, and null nested objects stay null.
        /// </summary>
        public static object PioneerControl_Proxy_State_TO_PioneerControl_State(object transformFrom)
        {
            PioneerControl.State transformTo = new PioneerControl.State();
            // A non-null input of any other type throws InvalidCastException here; a null input
            // passes the cast and then fails with NullReferenceException on the first member read.
            PioneerControl.Proxy.State transformFromTyped = ((PioneerControl.Proxy.State)(transformFrom));
            transformTo.RemoteCommand = transformFromTyped.RemoteCommand;
            transformTo.DriveInProcess = transformFromTyped.DriveInProcess;
            // Checks for null before calling CopyTo, since calling it on a null reference would
            // throw.
            if ((transformFromTyped.LaserState != null))
            {
                State temp0 = new State();
                // Fills a new instance through CopyTo instead of assigning the input's reference,
                // so the result gets its own laser state object.
                transformFromTyped.LaserState.CopyTo(temp0);
                transformTo.LaserState = temp0;
            }
            else
            {
                // Sets null explicitly, so a null nested object in the proxy shows up as null in
                // the result.
                transformTo.LaserState = null;
            }
            transformTo.BumperState = transformFromTyped.BumperState;
            transformTo.ID = transformFromTyped.ID;
            if ((transformFromTyped.CoreState != null))
            {
                ArcosCoreState temp1 = new ArcosCoreState();
                transformFromTyped.CoreState.CopyTo(temp1);
                transformTo.CoreState = temp1;
            }
            else
            {
                transformTo.CoreState = null;
            }
            transformTo.StallBumpers = transformFromTyped.StallBumpers;
            if ((transformFromTyped.DriveState != null))
            {
                DriveDifferentialTwoWheelState temp2 = new DriveDifferentialTwoWheelState();
                transformFromTyped.DriveState.CopyTo(temp2);
                transformTo.DriveState = temp2;
            }
            else
            {
                transformTo.DriveState = null;
            }
            transformTo.BehaviorCount = transformFromTyped.BehaviorCount;
            transformTo.TaskCount = transformFromTyped.TaskCount;
            transformTo.Battery = transformFromTyped.Battery;
            // The enum casts carry the underlying number across, so a member maps to its
            // counterpart only while both enum declarations give it the same value; for example, a
            // proxy value of 2 becomes whichever service member has value 2.
            transformTo.BehaviorState = (PioneerControl.BehaviorState)transformFromTyped.BehaviorState;
            transformTo.ActiveBehavior = (PioneerControl.ActiveBehavior)transformFromTyped.ActiveBehavior;
            transformTo.Role = (PioneerControl.Role)transformFromTyped.Role;
            transformTo.GlobalStatus = (PioneerControl.GlobalStatus)transformFromTyped.GlobalStatus;
            transformTo.TaskStatus = (PioneerControl.TaskStatus)transformFromTyped.TaskStatus;
            transformTo.Task = (PioneerControl.Task)transformFromTyped.Task;
            transformTo.NewHeading = transformFromTyped.NewHeading;
            transformTo.Heading = transformFromTyped.Heading;
            transformTo.Xpos = transformFromTyped.Xpos;
            transformTo.Ypos = transformFromTyped.Ypos;
            transformTo.Velocity = transformFromTyped.Velocity;
            transformTo.RVelocity = transformFromTyped.RVelocity;
            transformTo.LVelocity = transformFromTyped.LVelocity;
            transformTo.IsMoving = transformFromTyped.IsMoving;
            transformTo.DriveIsEnabled = transformFromTyped.DriveIsEnabled;
            transformTo.MostRecentLaser = transformFromTyped.MostRecentLaser;
            transformTo.InGoal = transformFromTyped.InGoal;
            // The webcam frame follows the same null-checked CopyTo pattern as the laser, core and
            // drive states above.
            if ((transformFromTyped.WebcamData != null))
            {
                QueryFrameResponse temp3 = new QueryFrameResponse();
                transformFromTyped.WebcamData.CopyTo(temp3);
                transformTo.WebcamData = temp3;
            }
            else
            {
                transformTo.WebcamData = null;
            }
            return transformTo;
        }
        
        /// <summary>
        /// Builds a proxy State from a service-side State, the mirror of the method above, copying
        /// the same members in the same order.
        /// </summary>
        public static object PioneerControl_State_TO_PioneerControl_Proxy_State(object transformFrom)
        {
            PioneerControl.Proxy.State transformTo = new PioneerControl.Proxy.State();
            PioneerControl.State transformFromTyped = ((PioneerControl.State)(transformFrom));
            transformTo.RemoteCommand = transformFromTyped.RemoteCommand;
            transformTo.DriveInProcess = transformFromTyped.DriveInProcess;
            // Reads the nested object into a local first, so that the null test and the copy both
            // use that one reference.
            State temp0 = transformFromTyped.LaserState;
            State temp1;
            // With no else branch, a null LaserState leaves the proxy field at whatever value the
            // new proxy State's constructor gave it, not an explicit null.
            if ((temp0 != null))
            {
                temp1 = new State();
                temp0.CopyTo(temp1);
                transformTo.LaserState = temp1;
            }
            transformTo.BumperState = transformFromTyped.BumperState;
            transformTo.ID = transformFromTyped.ID;
            ArcosCoreState temp2 = transformFromTyped.CoreState;
            ArcosCoreState temp3;
            // Same pattern as for LaserState: a null CoreState leaves the proxy field at its
            // constructed value.
            if ((temp2 != null))
            {
                temp3 = new ArcosCoreState();
                temp2.CopyTo(temp3);
                transformTo.CoreState = temp3;
            }
            transformTo.StallBumpers = transformFromTyped.StallBumpers;
            DriveDifferentialTwoWheelState temp4 = transformFromTyped.DriveState;
            DriveDifferentialTwoWheelState temp5;
            // Same pattern again: a null DriveState leaves the proxy field untouched.
            if ((temp4 != null))
            {
                temp5 = new DriveDifferentialTwoWheelState();
                temp4.CopyTo(temp5);
                transformTo.DriveState = temp5;
            }
            transformTo.BehaviorCount = transformFromTyped.BehaviorCount;
            transformTo.TaskCount = transformFromTyped.TaskCount;
            transformTo.Battery = transformFromTyped.Battery;
            // Casts each service enum to its proxy enum by number, so the same value-alignment
            // rule as in the opposite direction applies.
            transformTo.BehaviorState = (PioneerControl.Proxy.BehaviorState)transformFromTyped.BehaviorState;
            transformTo.ActiveBehavior = (PioneerControl.Proxy.ActiveBehavior)transformFromTyped.ActiveBehavior;
            transformTo.Role = (PioneerControl.Proxy.Role)transformFromTyped.Role;
            transformTo.GlobalStatus = (PioneerControl.Proxy.GlobalStatus)transformFromTyped.GlobalStatus;
            transformTo.TaskStatus = (PioneerControl.Proxy.TaskStatus)transformFromTyped.TaskStatus;
            transformTo.Task = (PioneerControl.Proxy.Task)transformFromTyped.Task;
            transformTo.NewHeading = transformFromTyped.NewHeading;
            transformTo.Heading = transformFromTyped.Heading;
            transformTo.Xpos = transformFromTyped.Xpos;
            transformTo.Ypos = transformFromTyped.Ypos;
            transformTo.Velocity = transformFromTyped.Velocity;
            transformTo.RVelocity = transformFromTyped.RVelocity;
            transformTo.LVelocity = transformFromTyped.LVelocity;
            transformTo.IsMoving = transformFromTyped.IsMoving;
            transformTo.DriveIsEnabled = transformFromTyped.DriveIsEnabled;
            transformTo.MostRecentLaser = transformFromTyped.MostRecentLaser;
            transformTo.InGoal = transformFromTyped.InGoal;
            QueryFrameResponse temp6 = transformFromTyped.WebcamData;
            // A null WebcamData leaves the proxy field untouched, like the other nested states in
            // this method.
            if ((temp6 != null))
            {
                QueryFrameResponse temp7 = new QueryFrameResponse();
                temp6.CopyTo(temp7);
                transformTo.WebcamData = temp7;
            }
            return transformTo;
        }
        
        /// <summary>
        /// Converts a proxy watchdog request to the service type; TimeStamp is its only copied
        /// member.
        /// </summary>
        public static object PioneerControl_Proxy_WatchDogUpdateRequest_TO_PioneerControl_WatchDogUpdateRequest(object transformFrom)
        {
            PioneerControl.WatchDogUpdateRequest transformTo = new PioneerControl.WatchDogUpdateRequest();
            PioneerControl.Proxy.WatchDogUpdateRequest transformFromTyped = ((PioneerControl.Proxy.WatchDogUpdateRequest)(transformFrom));
            transformTo.TimeStamp = transformFromTyped.TimeStamp;
            return transformTo;
        }
        
        /// <summary>
        /// Reverse of the watchdog conversion above; only TimeStamp is carried over, so any other
        /// member keeps its constructed value.
        /// </summary>
        public static object PioneerControl_WatchDogUpdateRequest_TO_PioneerControl_Proxy_WatchDogUpdateRequest(object transformFrom)
        {
            PioneerControl.Proxy.WatchDogUpdateRequest transformTo = new PioneerControl.Proxy.WatchDogUpdateRequest();
            PioneerControl.WatchDogUpdateRequest transformFromTyped = ((PioneerControl.WatchDogUpdateRequest)(transformFrom));
            transformTo.TimeStamp = transformFromTyped.TimeStamp;
            return transformTo;
        }
        
        /// <summary>
        /// Converts a proxy success-message request to the service type by copying its single
        /// Member field.
        /// </summary>
        public static object PioneerControl_Proxy_UpdateSuccessMsgRequest_TO_PioneerControl_UpdateSuccessMsgRequest(object transformFrom)
        {
            PioneerControl.UpdateSuccessMsgRequest transformTo = new PioneerControl.UpdateSuccessMsgRequest();
            PioneerControl.Proxy.UpdateSuccessMsgRequest transformFromTyped = ((PioneerControl.Proxy.UpdateSuccessMsgRequest)(transformFrom));
            transformTo.Member = transformFromTyped.Member;
            return transformTo;
        }
        
        /// <summary>
        /// Reverse of the success-message conversion; as elsewhere, a wrong input type throws at
        /// the cast.
        /// </summary>
        public static object PioneerControl_UpdateSuccessMsgRequest_TO_PioneerControl_Proxy_UpdateSuccessMsgRequest(object transformFrom)
        {
            PioneerControl.Proxy.UpdateSuccessMsgRequest transformTo = new PioneerControl.Proxy.UpdateSuccessMsgRequest();
            PioneerControl.UpdateSuccessMsgRequest transformFromTyped = ((PioneerControl.UpdateSuccessMsgRequest)(transformFrom));
            transformTo.Member = transformFromTyped.Member;
            return transformTo;
        }
    }
}
