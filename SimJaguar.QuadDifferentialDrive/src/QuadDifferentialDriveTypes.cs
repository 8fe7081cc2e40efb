using System;
using System.ComponentModel;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Robotics.PhysicalModel;
using Drive = Microsoft.Robotics.Services.Drive.Proxy;
using Motor = Microsoft.Robotics.Services.Motor.Proxy;

namespace SimJaguar.QuadDifferentialDrive
{
    /// <summary>
    /// Four wheel differential drive state: the two-wheel drive state, whose wheels are the front
    /// ones, with the rear wheels and the position of the entity
    /// </summary>
    [DataContract()]
    public class DriveDifferentialFourWheelState : Drive.DriveDifferentialTwoWheelState
    {
        private Motor.WheeledMotorState _RearLeftWheel;
        [DataMember()]
        [Description("The rear left wheel's state.")]
        public Motor.WheeledMotorState RearLeftWheel
        {
            get { return _RearLeftWheel; }
            set { _RearLeftWheel = value; }
        }

        private Motor.WheeledMotorState _RearRightWheel;
        [DataMember()]
        [Description("The rear right wheel's state.")]
        public Motor.WheeledMotorState RearRightWheel
        {
            get { return _RearRightWheel; }
            set { _RearRightWheel = value; }
        }

        private Vector3 _Position;
        [DataMember()]
        [Description("The current position of the entity.")]
        public Vector3 Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
    }

    /// <summary>
    /// Request body of SetPose: the pose to give the quad differential drive entity
    /// </summary>
    [DataContract()]
    public class SetPoseRequestType
    {
        private Pose _EntityPose;
        [DataMember()]
        public Pose EntityPose
        {
            get { return _EntityPose; }
            set { _EntityPose = value; }
        }
    }
}
