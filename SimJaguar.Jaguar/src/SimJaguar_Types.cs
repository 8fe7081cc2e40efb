/*
 * Declares the message contract and state tree of a simulated Jaguar robot service. The service
 * exposes one operations port that accepts lookup, drop, get, replace, subscribe and
 * UpdateSuccessMsg requests. Get answers with the whole JaguarState, and Replace swaps it out
 * whole. UpdateSuccessMsg carries only a left and a right speed and is answered with a
 * DefaultReplaceResponseType or a Fault. The state nests the robot, then its sensors, its pose and
 * wheel speeds, and the four-wheel drive state from the quad drive simulator proxy.
 */
using System;
using System.ComponentModel;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Core.Attributes;
using W3C.Soap;
using Microsoft.Robotics.PhysicalModel;
using Microsoft.Robotics.Services.WebCam.Proxy;
using Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;
using System.Drawing;
using QuadDriveSimulator = SimJaguar.QuadDifferentialDrive.Proxy;

namespace SimJaguar.Jaguar
{
    /// <summary>
    /// Jaguar Contract class
    /// </summary>
    public sealed class Contract
    {
        /// <summary>
        /// The DSS contract identifier of the service.
        /// </summary>
        [DataMember]
        public const String Identifier = "http://robotics.example/simjaguar/2011/09/simjaguar.html";
    }

    /// <summary>
    /// Jaguar main operations port
    /// </summary>
    [ServicePort()]
    public class JaguarOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, Subscribe, UpdateSuccessMsg>
    {
    }

    /// <summary>
    /// Jaguar get operation
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<JaguarState, Fault>>
    {
    }

    /// <summary>
    /// Jaguar replace operation
    /// </summary>
    public class Replace : Replace<JaguarState, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    /// <summary>
    /// Jaguar subscribe operation
    /// </summary>
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }

    /// <summary>
    /// Update success message operation for Jaguar.
    /// </summary>
    public class UpdateSuccessMsg : Update<UpdateSuccessMsgRequest, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    /// <summary>
    /// Payload of UpdateSuccessMsg: it holds one speed per side rather than the four per-wheel
    /// speeds kept in Physics.
    /// </summary>
    [DataContract()]
    public class UpdateSuccessMsgRequest
    {
        /// <summary>
        /// Backing field for LeftSpeed; with no initializer it reads 0 until set.
        /// </summary>
        private double leftSpeed;
        [DataMember()]
        public double LeftSpeed
        {
            get { return leftSpeed; }
            set { leftSpeed = value; }
        }

        private double rightSpeed;
        [DataMember()]
        public double RightSpeed
        {
            get { return rightSpeed; }
            set { rightSpeed = value; }
        }
    }

    /// <summary>
    /// Jaguar state
    /// </summary>
    [DataContract()]
    public class JaguarState
    {
        /// <summary>
        /// Created eagerly, so a freshly built JaguarState already has a Robot and its nested
        /// Sensors, Physics and Drive objects rather than nulls.
        /// </summary>
        private Robot jaguar = new Robot();        
        [DataMember()]
        public Robot Jaguar
        {
            get { return jaguar; }
            set { jaguar = value; }
        }
    }

    /// <summary>
    /// create a simple robot that has a camera, and laser range finder
    /// </summary>
    [DataContract()]
    public class Robot
    {
        /// <summary>
        /// Created eagerly, but its own fields (webcam data, bitmap, laser data) start null.
        /// </summary>
        private Sensors _Sensors = new Sensors();
        [DataMember()]
        public Sensors Sensors
        {
            get { return _Sensors; }
            set { _Sensors = value; }
        }

        /// <summary>
        /// The Physics object is exposed under the data member name Pose, so serialized state and
        /// callers see it as Pose.
        /// </summary>
        private Physics _Physics = new Physics();
        [DataMember()]
        public Physics Pose
        {
            get { return _Physics; }
            set { _Physics = value; }
        }

        /// <summary>
        /// Drive state typed from the quad drive simulator proxy alias, so it serializes in that
        /// contract's shape.
        /// </summary>
        private QuadDriveSimulator.DriveDifferentialFourWheelState _QuadDrive = new QuadDriveSimulator.DriveDifferentialFourWheelState();
        [DataMember()]
        public QuadDriveSimulator.DriveDifferentialFourWheelState Drive
        {
            get { return _QuadDrive; }
            set { _QuadDrive = value; }
        }
    }

    /// <summary>
    /// Pose and wheel speeds of the robot
    /// </summary>
    [DataContract()]
    public class Physics
    {
        /// <summary>
        /// Plain public fields, unlike the wheel speeds below, which use properties with backing
        /// fields. Both kinds are data members and default to 0.
        /// </summary>
        [DataMember()]
        public double Speed;

        [DataMember()]
        public double Heading;

        [DataMember()]
        public double X_pose;

        [DataMember()]
        public double Y_pose;

        [DataMember()]
        public double Z_pose;

        /// <summary>
        /// Each wheel speed carries a Description attribute giving its unit as radians per second.
        /// Speed and Heading carry no unit.
        /// </summary>
        private double _LeftFrontSpeed;
        [Description("in rads/sec")]
        [DataMember()]
        public double LeftFrontSpeed
        {
            get { return _LeftFrontSpeed; }
            set { _LeftFrontSpeed = value; }
        }
        
        private double _LeftRearSpeed;
        [Description("in rads/sec")]
        [DataMember()]
        public double LeftRearSpeed
        {
            get { return _LeftRearSpeed; }
            set { _LeftRearSpeed = value; }
        }
     
        private double _RightFrontSpeed;
        [DataMember()]
        [Description("in rads/sec")]
        public double RightFrontSpeed
        {
            get { return _RightFrontSpeed; }
            set { _RightFrontSpeed = value; }
        }
        
        private double _RightRearSpeed;
        [Description("in rads/sec")]
        [DataMember()]
        public double RightRearSpeed
        {
            get { return _RightRearSpeed; }
            set { _RightRearSpeed = value; }
        }

        /// <summary>
        /// Vector3 and Quaternion are value fields here, so they hold their default values until
        /// assigned, never null.
        /// </summary>
        [DataMember]
        public Vector3 PositionVector;

        [DataMember]
        public Vector3 VelocityVector;

        [DataMember]
        public Quaternion OrientationVector;
    }

    /// <summary>
    /// Wheel
    /// </summary>
    [DataContract()]
    public class Wheel
    {
        /// <summary>
        /// Only field of Wheel. Unlike the other types here, it has no DataMember attribute.
        /// </summary>
        public double AxleSpeed;
    }

    /// <summary>
    /// Sensors
    /// </summary>
    [DataContract()]
    public class Sensors
    {
        /// <summary>
        /// Webcam frame data.
        /// </summary>
        [DataMember]
        public QueryFrameResponse WebcamData;

        /// <summary>
        /// Holds a System.Drawing Image alongside the raw QueryFrameResponse. Both are null until
        /// assigned.
        /// </summary>
        [DataMember]
        public Image WebcamBitmap;

        /// <summary>
        /// LRF data
        /// </summary>
        [DataMember()]
        public State laserData;
    }
}
