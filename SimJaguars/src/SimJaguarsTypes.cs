using System;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Core.Attributes;
using W3C.Soap;
using Microsoft.Robotics.PhysicalModel;
using Microsoft.Robotics.Services.WebCam.Proxy;
using Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;

namespace SimJaguars
{
    /// <summary>
    /// SimJaguars Contract class
    /// </summary>
    public sealed class Contract
    {
        /// <summary>
        /// The DSS contract identifier of the service.
        /// </summary>
        [DataMember]
        public const String Identifier = "http://robots.example/simjaguars/2011/09/simjaguars.html";
    }

    /// <summary>
    /// SimJaguars main operations port
    /// </summary>
    [ServicePort()]
    public class SimJaguarsOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace, HttpGet, Subscribe, UpdateSuccessMsg>
    {
    }

    /// <summary>
    /// SimJaguars get operation
    /// </summary>
    public class Get : Get<GetRequestType, PortSet<SimJaguarsState, Fault>>
    {
    }

    /// <summary>
    /// SimJaguars replace operation: the state of the three Jaguars, sent to the subscribers
    /// </summary>
    public class Replace : Replace<SimJaguarsState, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    /// <summary>
    /// SimJaguars subscribe operation
    /// </summary>
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
    }

    /// <summary>
    /// Sets the side speeds of one Jaguar.
    /// </summary>
    public class UpdateSuccessMsg : Update<UpdateSuccessMsgRequest, PortSet<DefaultReplaceResponseType, Fault>>
    {
    }

    /// <summary>
    /// Request body of UpdateSuccessMsg: the Jaguar (1 to 3) and the speeds of its left and right
    /// wheels, in m/s.
    /// </summary>
    [DataContract()]
    public class UpdateSuccessMsgRequest
    {
        private int _robotID;
        [DataMember()]
        public int robotID
        {
            get { return _robotID; }
            set { _robotID = value; }
        }

        private double _LeftSpeed;
        [DataMember()]
        public double LeftSpeed
        {
            get { return _LeftSpeed; }
            set { _LeftSpeed = value; }
        }

        private double _RightSpeed;
        [DataMember()]
        public double RightSpeed
        {
            get { return _RightSpeed; }
            set { _RightSpeed = value; }
        }
    }

    /// <summary>
    /// SimJaguars state: jaguar[1] to jaguar[3] are the three Jaguars, jaguar[0] is not used
    /// </summary>
    [DataContract()]
    public class SimJaguarsState
    {
        private Robot[] _jaguar;
        [DataMember()]
        [Description("Vector of robotic entities containing all data members included in Robot class")]
        public Robot[] jaguar
        {
            get { return _jaguar; }
            set { _jaguar = value; }
        }
    }

    /// <summary>
    /// The sensors and pose of one Jaguar
    /// </summary>
    [DataContract()]
    public class Robot
    {
        private Sensors _Sensors = new Sensors();
        [DataMember()]
        public Sensors Sensors
        {
            get { return _Sensors; }
            set { _Sensors = value; }
        }

        private Physics _Physics = new Physics();
        [DataMember()]
        public Physics Pose
        {
            get { return _Physics; }
            set { _Physics = value; }
        }
    }

    /// <summary>
    /// Pose and wheel speeds of the robot
    /// </summary>
    [DataContract()]
    public class Physics
    {
        [DataMember()]
        [Description("in m/s")]
        public double Speed;

        [DataMember()]
        [Description("in degrees, counter-clockwise seen from above; 0 faces -Z")]
        public double Heading;

        [DataMember()]
        public double X_pose;

        [DataMember()]
        public double Y_pose;

        [DataMember()]
        public double Z_pose;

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
        [Description("in rads/sec")]
        [DataMember()]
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
        /// The latest frame of the Jaguar's camera.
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
