/*
 * Converts drive state, set-pose requests and the Vector3, Pose and Quaternion values inside them
 * between the proxy types and the service-side types, in both directions. When the class is first
 * used, it registers one converter per type and direction through AddProxyTransform and
 * AddSourceTransform, keyed by the type being converted from. Each converter takes an object,
 * casts it to its input type, builds a fresh output object and copies the fields across. Positions
 * and poses are handed on to the smaller Vector3, Pose and Quaternion converters, and wheel motor
 * states are duplicated into new objects through IDssSerializable.CopyTo. The converters keep no
 * state between calls, so the order in which they are called does not matter.
 */
namespace Dss.Transforms.TransformSimulatedQuadDifferentialDrive
{
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.Transforms;
    using System;
    
    
    /// <summary>
    /// Holds the registration step and the static converter methods; every converter has the
    /// object-in, object-out shape needed to wrap it in a Transform delegate.
    /// </summary>
    public class Transforms : TransformBase
    {
        
        /// <summary>
        /// The runtime runs a static constructor once, before the class is first used, so the
        /// converters are registered without any caller having to call Register.
        /// </summary>
        static Transforms()
        {
            Register();
        }
        
        /// <summary>
        /// Each type gets a pair of entries: AddProxyTransform keys a proxy type to its
        /// proxy-to-source converter, and AddSourceTransform keys the matching source type to its
        /// source-to-proxy converter. A type left out here has no registered conversion through
        /// this class.
        /// </summary>
        public static void Register()
        {
            AddProxyTransform(typeof(SimJaguar.QuadDifferentialDrive.Proxy.DriveDifferentialFourWheelState), new Transform(SimJaguar_QuadDifferentialDrive_Proxy_DriveDifferentialFourWheelState_TO_SimJaguar_QuadDifferentialDrive_DriveDifferentialFourWheelState));
            AddSourceTransform(typeof(SimJaguar.QuadDifferentialDrive.DriveDifferentialFourWheelState), new Transform(SimJaguar_QuadDifferentialDrive_DriveDifferentialFourWheelState_TO_SimJaguar_QuadDifferentialDrive_Proxy_DriveDifferentialFourWheelState));
            AddProxyTransform(typeof(SimJaguar.QuadDifferentialDrive.Proxy.SetPoseRequestType), new Transform(SimJaguar_QuadDifferentialDrive_Proxy_SetPoseRequestType_TO_SimJaguar_QuadDifferentialDrive_SetPoseRequestType));
            AddSourceTransform(typeof(SimJaguar.QuadDifferentialDrive.SetPoseRequestType), new Transform(SimJaguar_QuadDifferentialDrive_SetPoseRequestType_TO_SimJaguar_QuadDifferentialDrive_Proxy_SetPoseRequestType));
            // For Vector3, Pose and Quaternion, the converter without a trailing 0 turns a proxy
            // value into a PhysicalModel value, even though its name says Proxy on both sides. The
            // converter ending in 0 goes from PhysicalModel to proxy.
            AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.Vector3), new Transform(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3));
            AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.Vector3), new Transform(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30));
            AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.Pose), new Transform(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose));
            AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.Pose), new Transform(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose0));
            AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.Quaternion), new Transform(Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion));
            AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.Quaternion), new Transform(Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion0));
        }
        
        /// <summary>
        /// Builds a service-side four-wheel state from a proxy one: the two rear wheels and
        /// Position first, then the members reached through the DriveDifferentialTwoWheelState
        /// base. The result shares no wheel object with the input.
        /// </summary>
        public static object SimJaguar_QuadDifferentialDrive_Proxy_DriveDifferentialFourWheelState_TO_SimJaguar_QuadDifferentialDrive_DriveDifferentialFourWheelState(object transformFrom)
        {
            SimJaguar.QuadDifferentialDrive.DriveDifferentialFourWheelState result = new SimJaguar.QuadDifferentialDrive.DriveDifferentialFourWheelState();
            // A null argument, or one of another type, throws here or at the first member read
            // below; nothing is caught.
            SimJaguar.QuadDifferentialDrive.Proxy.DriveDifferentialFourWheelState tempTransformVariable = ((SimJaguar.QuadDifferentialDrive.Proxy.DriveDifferentialFourWheelState)(transformFrom));
            // A present wheel is copied and a missing wheel is stored as an explicit null, so the
            // result mirrors the input's null pattern for all four wheels.
            if ((tempTransformVariable.RearLeftWheel != null))
            {
                // Both sides hold the proxy WheeledMotorState type, so no type conversion is
                // needed. CopyTo fills a new instance, which leaves the result holding its own
                // object rather than the input's reference.
                Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState tempTransformVariable_1 = new Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState();
                ((Microsoft.Dss.Core.IDssSerializable)(tempTransformVariable.RearLeftWheel)).CopyTo(((Microsoft.Dss.Core.IDssSerializable)(tempTransformVariable_1)));
                result.RearLeftWheel = tempTransformVariable_1;
            }
            else
            {
                result.RearLeftWheel = ((Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState)(null));
            }
            if ((tempTransformVariable.RearRightWheel != null))
            {
                Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState tempTransformVariable_2 = new Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState();
                ((Microsoft.Dss.Core.IDssSerializable)(tempTransformVariable.RearRightWheel)).CopyTo(((Microsoft.Dss.Core.IDssSerializable)(tempTransformVariable_2)));
                result.RearRightWheel = tempTransformVariable_2;
            }
            else
            {
                result.RearRightWheel = ((Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState)(null));
            }
            // Position goes through the proxy-to-source Vector3 converter, which copies X, Y and Z
            // into a new PhysicalModel Vector3.
            result.Position = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(tempTransformVariable.Position)));
            ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).TimeStamp = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).TimeStamp;
            // LeftWheel and RightWheel are inherited members, reached through a cast to the
            // two-wheel base on both objects. They get the same copy-or-null handling as the rear
            // wheels.
            if ((((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).LeftWheel != null))
            {
                Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState tempTransformVariable_3 = new Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState();
                ((Microsoft.Dss.Core.IDssSerializable)(((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).LeftWheel)).CopyTo(((Microsoft.Dss.Core.IDssSerializable)(tempTransformVariable_3)));
                ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).LeftWheel = tempTransformVariable_3;
            }
            else
            {
                ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).LeftWheel = ((Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState)(null));
            }
            if ((((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).RightWheel != null))
            {
                Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState tempTransformVariable_4 = new Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState();
                ((Microsoft.Dss.Core.IDssSerializable)(((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).RightWheel)).CopyTo(((Microsoft.Dss.Core.IDssSerializable)(tempTransformVariable_4)));
                ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).RightWheel = tempTransformVariable_4;
            }
            else
            {
                ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).RightWheel = ((Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState)(null));
            }
            ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).DistanceBetweenWheels = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).DistanceBetweenWheels;
            ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).IsEnabled = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).IsEnabled;
            ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).DriveDistanceStage = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).DriveDistanceStage;
            ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).RotateDegreesStage = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).RotateDegreesStage;
            ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).DriveState = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).DriveState;
            return result;
        }
        
        /// <summary>
        /// Builds a proxy four-wheel state from a service-side one. It mirrors the method above,
        /// but it handles missing wheels differently.
        /// </summary>
        public static object SimJaguar_QuadDifferentialDrive_DriveDifferentialFourWheelState_TO_SimJaguar_QuadDifferentialDrive_Proxy_DriveDifferentialFourWheelState(object transformFrom)
        {
            SimJaguar.QuadDifferentialDrive.Proxy.DriveDifferentialFourWheelState result = new SimJaguar.QuadDifferentialDrive.Proxy.DriveDifferentialFourWheelState();
            // A null argument, or one of another type, throws here or at the first member read;
            // nothing is caught.
            SimJaguar.QuadDifferentialDrive.DriveDifferentialFourWheelState tempTransformVariable = ((SimJaguar.QuadDifferentialDrive.DriveDifferentialFourWheelState)(transformFrom));
            // Each wheel is read once into a local, and only that local is tested and copied.
            Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState tempVar1 = tempTransformVariable.RearLeftWheel;
            // When the wheel is null, nothing is assigned, so the result keeps whatever the proxy
            // constructor set. The proxy-to-source method, by contrast, writes an explicit null.
            if ((tempVar1 != null))
            {
                Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState tempTransformVariable_1 = new Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState();
                ((Microsoft.Dss.Core.IDssSerializable)(tempVar1)).CopyTo(((Microsoft.Dss.Core.IDssSerializable)(tempTransformVariable_1)));
                result.RearLeftWheel = tempTransformVariable_1;
            }
            Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState tempVar2 = tempTransformVariable.RearRightWheel;
            if ((tempVar2 != null))
            {
                Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState tempTransformVariable_2 = new Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState();
                ((Microsoft.Dss.Core.IDssSerializable)(tempVar2)).CopyTo(((Microsoft.Dss.Core.IDssSerializable)(tempTransformVariable_2)));
                result.RearRightWheel = tempTransformVariable_2;
            }
            Microsoft.Robotics.PhysicalModel.Vector3 tempVar3 = tempTransformVariable.Position;
            // Position uses the source-to-proxy Vector3 converter (the one ending in 0). For
            // example, a Position of (1, 2, 3) becomes a new proxy Vector3 of (1, 2, 3).
            result.Position = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(tempVar3)));
            ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).TimeStamp = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).TimeStamp;
            // The inherited left and right wheels are read through the two-wheel base cast. Like
            // the rear wheels, they are duplicated with CopyTo only when present.
            Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState tempVar4 = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).LeftWheel;
            if ((tempVar4 != null))
            {
                Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState tempTransformVariable_3 = new Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState();
                ((Microsoft.Dss.Core.IDssSerializable)(tempVar4)).CopyTo(((Microsoft.Dss.Core.IDssSerializable)(tempTransformVariable_3)));
                ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).LeftWheel = tempTransformVariable_3;
            }
            Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState tempVar5 = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).RightWheel;
            if ((tempVar5 != null))
            {
                Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState tempTransformVariable_4 = new Microsoft.Robotics.Services.Motor.Proxy.WheeledMotorState();
                ((Microsoft.Dss.Core.IDssSerializable)(tempVar5)).CopyTo(((Microsoft.Dss.Core.IDssSerializable)(tempTransformVariable_4)));
                ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).RightWheel = tempTransformVariable_4;
            }
            ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).DistanceBetweenWheels = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).DistanceBetweenWheels;
            ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).IsEnabled = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).IsEnabled;
            ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).DriveDistanceStage = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).DriveDistanceStage;
            ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).RotateDegreesStage = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).RotateDegreesStage;
            ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(result)).DriveState = ((Microsoft.Robotics.Services.Drive.Proxy.DriveDifferentialTwoWheelState)(tempTransformVariable)).DriveState;
            return result;
        }
        
        /// <summary>
        /// Converts a proxy set-pose request into the service-side request. EntityPose is its only
        /// carried member, and it is rebuilt through the proxy-to-source Pose converter.
        /// </summary>
        public static object SimJaguar_QuadDifferentialDrive_Proxy_SetPoseRequestType_TO_SimJaguar_QuadDifferentialDrive_SetPoseRequestType(object transformFrom)
        {
            SimJaguar.QuadDifferentialDrive.SetPoseRequestType result = new SimJaguar.QuadDifferentialDrive.SetPoseRequestType();
            SimJaguar.QuadDifferentialDrive.Proxy.SetPoseRequestType tempTransformVariable = ((SimJaguar.QuadDifferentialDrive.Proxy.SetPoseRequestType)(transformFrom));
            // The Pose converter in turn converts Position and Orientation, so the request's pose
            // is rebuilt down to its vector and quaternion components.
            result.EntityPose = ((Microsoft.Robotics.PhysicalModel.Pose)(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose(tempTransformVariable.EntityPose)));
            return result;
        }
        
        /// <summary>
        /// Converts a service-side set-pose request into the proxy request by passing EntityPose
        /// through the source-to-proxy Pose converter.
        /// </summary>
        public static object SimJaguar_QuadDifferentialDrive_SetPoseRequestType_TO_SimJaguar_QuadDifferentialDrive_Proxy_SetPoseRequestType(object transformFrom)
        {
            SimJaguar.QuadDifferentialDrive.Proxy.SetPoseRequestType result = new SimJaguar.QuadDifferentialDrive.Proxy.SetPoseRequestType();
            SimJaguar.QuadDifferentialDrive.SetPoseRequestType tempTransformVariable = ((SimJaguar.QuadDifferentialDrive.SetPoseRequestType)(transformFrom));
            Microsoft.Robotics.PhysicalModel.Pose value1 = tempTransformVariable.EntityPose;
            result.EntityPose = ((Microsoft.Robotics.PhysicalModel.Proxy.Pose)(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose0(value1)));
            return result;
        }
        
        /// <summary>
        /// Turns a proxy Vector3 into a PhysicalModel Vector3 by copying X, Y and Z unchanged; for
        /// example, (0.5, 0, -2) stays (0.5, 0, -2). A null argument or one of another type throws
        /// at the cast or the first read.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Vector3 result = new Microsoft.Robotics.PhysicalModel.Vector3();
            Microsoft.Robotics.PhysicalModel.Proxy.Vector3 tempTransformVariable = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(transformFrom));
            result.X = tempTransformVariable.X;
            result.Y = tempTransformVariable.Y;
            result.Z = tempTransformVariable.Z;
            return result;
        }
        
        /// <summary>
        /// Turns a PhysicalModel Vector3 into a proxy Vector3, the reverse of the method above,
        /// copying the three components without scaling or rounding.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.Vector3 result = new Microsoft.Robotics.PhysicalModel.Proxy.Vector3();
            Microsoft.Robotics.PhysicalModel.Vector3 tempTransformVariable = ((Microsoft.Robotics.PhysicalModel.Vector3)(transformFrom));
            result.X = tempTransformVariable.X;
            result.Y = tempTransformVariable.Y;
            result.Z = tempTransformVariable.Z;
            return result;
        }
        
        /// <summary>
        /// Builds a PhysicalModel Pose from a proxy Pose by delegating each part: Position to the
        /// proxy-to-source Vector3 converter and Orientation to the proxy-to-source Quaternion
        /// converter.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Pose result = new Microsoft.Robotics.PhysicalModel.Pose();
            Microsoft.Robotics.PhysicalModel.Proxy.Pose tempTransformVariable = ((Microsoft.Robotics.PhysicalModel.Proxy.Pose)(transformFrom));
            result.Position = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(tempTransformVariable.Position)));
            result.Orientation = ((Microsoft.Robotics.PhysicalModel.Quaternion)(Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion(tempTransformVariable.Orientation)));
            return result;
        }
        
        /// <summary>
        /// Builds a proxy Pose from a PhysicalModel Pose, using the converters that end in 0 for
        /// Position and Orientation. Each part is read into a local first and then passed on as an
        /// object.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.Pose result = new Microsoft.Robotics.PhysicalModel.Proxy.Pose();
            Microsoft.Robotics.PhysicalModel.Pose tempTransformVariable = ((Microsoft.Robotics.PhysicalModel.Pose)(transformFrom));
            Microsoft.Robotics.PhysicalModel.Vector3 value1 = tempTransformVariable.Position;
            result.Position = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(value1)));
            Microsoft.Robotics.PhysicalModel.Quaternion value2 = tempTransformVariable.Orientation;
            result.Orientation = ((Microsoft.Robotics.PhysicalModel.Proxy.Quaternion)(Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion0(value2)));
            return result;
        }
        
        /// <summary>
        /// Copies X, Y, Z and W from a proxy quaternion into a PhysicalModel one with no
        /// normalization or check. For example, (0, 0, 0, 1) stays (0, 0, 0, 1), and a non-unit
        /// input such as (0, 0, 0, 2) passes through as it is.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Quaternion result = new Microsoft.Robotics.PhysicalModel.Quaternion();
            Microsoft.Robotics.PhysicalModel.Proxy.Quaternion tempTransformVariable = ((Microsoft.Robotics.PhysicalModel.Proxy.Quaternion)(transformFrom));
            result.X = tempTransformVariable.X;
            result.Y = tempTransformVariable.Y;
            result.Z = tempTransformVariable.Z;
            result.W = tempTransformVariable.W;
            return result;
        }
        
        /// <summary>
        /// Copies X, Y, Z and W from a PhysicalModel quaternion into a new proxy quaternion, the
        /// reverse of the method above and equally unnormalized.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.Quaternion result = new Microsoft.Robotics.PhysicalModel.Proxy.Quaternion();
            Microsoft.Robotics.PhysicalModel.Quaternion tempTransformVariable = ((Microsoft.Robotics.PhysicalModel.Quaternion)(transformFrom));
            result.X = tempTransformVariable.X;
            result.Y = tempTransformVariable.Y;
            result.Z = tempTransformVariable.Z;
            result.W = tempTransformVariable.W;
            return result;
        }
    }
}
