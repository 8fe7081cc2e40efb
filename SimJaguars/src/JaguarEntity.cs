/*
 * Simulates a four-wheeled skid-steer robot by moving its pose directly rather than driving it
 * through physics. SetVelocity turns each side's speed in m/s into axle speeds in rad/s. Each
 * frame, Update reads those axle speeds back as tire speeds, averages each side, and integrates
 * forward speed and turn rate into the pose. The wheels are RotatingWheelEntity children placed by
 * AddWheel, and Update hands the frame on to the children so the wheels count their turns.
 */
using System;
using System.ComponentModel;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Robotics.PhysicalModel;
using Microsoft.Robotics.Simulation.Engine;
using Microsoft.Robotics.Simulation.Physics;

namespace SimJaguars
{
    /// <summary>
    /// A simulated Jaguar: a skid-steer body on four wheels. Each frame it moves itself from the
    /// speeds of its wheels, the two left ones against the two right ones.
    /// </summary>
    [DataContract()]
    public class JaguarEntity : VisualEntity
    {
        /// <summary>
        /// These are geometry values in metres. The wheels sit 0.25 m either side of the centre in
        /// X, giving a 0.5 m track, and 0.2 m ahead of or behind the centre in Z.
        /// </summary>
        const float WheelRadius = 0.1f;
        const float HalfTrack = 0.25f;
        const float HalfWheelBase = 0.2f;

        private RotatingWheelEntity _FrontRightWheel;
        [DataMember()]
        public RotatingWheelEntity FrontRightWheel
        {
            get { return _FrontRightWheel; }
            set { _FrontRightWheel = value; }
        }

        private RotatingWheelEntity _FrontLeftWheel;
        [DataMember()]
        public RotatingWheelEntity FrontLeftWheel
        {
            get { return _FrontLeftWheel; }
            set { _FrontLeftWheel = value; }
        }

        private RotatingWheelEntity _RearRightWheel;
        [DataMember()]
        public RotatingWheelEntity RearRightWheel
        {
            get { return _RearRightWheel; }
            set { _RearRightWheel = value; }
        }

        private RotatingWheelEntity _RearLeftWheel;
        [DataMember()]
        public RotatingWheelEntity RearLeftWheel
        {
            get { return _RearLeftWheel; }
            set { _RearLeftWheel = value; }
        }

        private int _FrontRightEncoder;
        [DataMember()]
        public int FrontRightEncoder
        {
            get { return _FrontRightEncoder; }
            set { _FrontRightEncoder = value; }
        }

        private int _FrontLeftEncoder;
        [DataMember()]
        public int FrontLeftEncoder
        {
            get { return _FrontLeftEncoder; }
            set { _FrontLeftEncoder = value; }
        }

        private int _RearRightEncoder;
        [DataMember()]
        public int RearRightEncoder
        {
            get { return _RearRightEncoder; }
            set { _RearRightEncoder = value; }
        }

        private int _RearLeftEncoder;
        [DataMember()]
        public int RearLeftEncoder
        {
            get { return _RearLeftEncoder; }
            set { _RearLeftEncoder = value; }
        }

        private bool _IsEnabled;
        [DataMember()]
        [Description("True if the drive mechanism is enabled.")]
        public bool IsEnabled
        {
            get { return _IsEnabled; }
            set { _IsEnabled = value; }
        }

        private float _MotorTorqueScaling;
        [DataMember()]
        [Description("Scaling factor to apply to motor torque requests.")]
        public float MotorTorqueScaling
        {
            get { return _MotorTorqueScaling; }
            set { _MotorTorqueScaling = value; }
        }

        private float _TimeoutSeconds;
        [DataMember()]
        public float TimeoutSeconds
        {
            get { return _TimeoutSeconds; }
            set { _TimeoutSeconds = value; }
        }

        public JaguarEntity()
        {
        }

        /// <summary>
        /// A Jaguar named name, standing at position and facing -Z, with its four wheels as parts.
        /// </summary>
        public JaguarEntity(string name, Vector3 position)
        {
            State.Name = name;
            Pose pose = new Pose();
            pose.Position = position;
            // Update reads the heading as 2·atan2(Y, W), so W = 1 with Y at 0 gives heading 0,
            // which faces -Z.
            pose.Orientation.W = 1;
            State.Pose = pose;
            // Right wheels go at +X and front wheels at -Z because the body faces -Z. Update takes
            // the track from the X gap between the two front wheels.
            _FrontRightWheel = AddWheel(name + "_frontrightwheel", HalfTrack, -HalfWheelBase);
            _FrontLeftWheel = AddWheel(name + "_frontleftwheel", -HalfTrack, -HalfWheelBase);
            _RearRightWheel = AddWheel(name + "_rearrightwheel", HalfTrack, HalfWheelBase);
            _RearLeftWheel = AddWheel(name + "_rearleftwheel", -HalfTrack, HalfWheelBase);
        }

        private RotatingWheelEntity AddWheel(string name, float x, float z)
        {
            WheelShapeProperties wheel = new WheelShapeProperties();
            wheel.Name = name;
            wheel.Radius = WheelRadius;
            Pose pose = new Pose();
            // Raising the wheel centre by one radius puts the bottom of the tire at the body's
            // local Y = 0.
            pose.Position = new Vector3(x, WheelRadius, z);
            wheel.LocalPose = pose;
            RotatingWheelEntity entity = new RotatingWheelEntity(wheel);
            InsertEntity(entity);
            return entity;
        }

        /// <summary>
        /// Sets the speed of the left and of the right wheels, in m/s at the tire.
        /// </summary>
        public void SetVelocity(float left, float right)
        {
            // Dividing by each wheel's own radius gives the axle speed in rad/s: with a 0.1 m
            // radius, a side speed of 0.5 m/s sets 5 rad/s.
            _FrontLeftWheel.WheelShape.WheelState.AxleSpeed = left / _FrontLeftWheel.WheelShape.WheelState.Radius;
            _RearLeftWheel.WheelShape.WheelState.AxleSpeed = left / _RearLeftWheel.WheelShape.WheelState.Radius;
            _FrontRightWheel.WheelShape.WheelState.AxleSpeed = right / _FrontRightWheel.WheelShape.WheelState.Radius;
            _RearRightWheel.WheelShape.WheelState.AxleSpeed = right / _RearRightWheel.WheelShape.WheelState.Radius;
        }

        /// <summary>
        /// Moves the Jaguar for one frame: forward at the mean of its two sides' speeds, turning
        /// left (counter-clockwise seen from above) as much as its right side outruns its left.
        /// </summary>
        public override void Update(FrameUpdate update)
        {
            double left = (TireSpeed(_FrontLeftWheel) + TireSpeed(_RearLeftWheel)) / 2;
            double right = (TireSpeed(_FrontRightWheel) + TireSpeed(_RearRightWheel)) / 2;
            double track = _FrontRightWheel.WheelShape.WheelState.LocalPose.Position.X - _FrontLeftWheel.WheelShape.WheelState.LocalPose.Position.X;
            // Example: a left speed of 0.4 m/s and a right speed of 0.6 m/s over the 0.5 m track
            // give speed 0.5 m/s and turn (0.6 - 0.4) / 0.5 = 0.4 rad/s.
            double speed = (left + right) / 2;
            double turn = (right - left) / track;

            Pose pose = State.Pose;
            double heading = 2 * Math.Atan2(pose.Orientation.Y, pose.Orientation.W);
            // Moving along the heading at mid-frame follows the arc more closely than using the
            // start heading. From heading 0, with the numbers above and ElapsedTime 0.1 s, middle
            // is 0.02 rad; X falls by about 0.001 m, Z falls by about 0.05 m, and the heading
            // becomes 0.04 rad.
            double middle = heading + turn * update.ElapsedTime / 2;
            pose.Position.X -= (float)(speed * Math.Sin(middle) * update.ElapsedTime);
            pose.Position.Z -= (float)(speed * Math.Cos(middle) * update.ElapsedTime);
            // IEEERemainder keeps the heading within -π to π, so it stays bounded however long the
            // robot keeps turning one way.
            heading = Math.IEEERemainder(heading + turn * update.ElapsedTime, 2 * Math.PI);
            // A rotation by h about the vertical axis has Y = sin(h/2) and W = cos(h/2); the X and
            // Z parts are left as they were.
            pose.Orientation.Y = (float)Math.Sin(heading / 2);
            pose.Orientation.W = (float)Math.Cos(heading / 2);
            State.Pose = pose;
            // The forward direction at heading h is (-sin h, 0, -cos h). The service's ReadJaguars
            // projects this velocity back onto that direction to report Speed.
            State.Velocity = new Vector3((float)(-speed * Math.Sin(heading)), 0, (float)(-speed * Math.Cos(heading)));
            State.AngularVelocity = new Vector3(0, (float)turn, 0);

            // Every child, wheels included, receives the frame here. A RotatingWheelEntity
            // advances its Rotations only in its own Update.
            foreach (VisualEntity part in Children)
                part.Update(update);
        }

        private static double TireSpeed(RotatingWheelEntity wheel)
        {
            // This is the inverse of SetVelocity: 5 rad/s at a 0.1 m radius is 0.5 m/s at the
            // tire.
            return wheel.WheelShape.WheelState.AxleSpeed * wheel.WheelShape.WheelState.Radius;
        }
    }

    /// <summary>
    /// A wheel that turns at its axle speed.
    /// </summary>
    [DataContract()]
    public class RotatingWheelEntity : WheelEntity
    {
        public RotatingWheelEntity()
        {
        }

        public RotatingWheelEntity(WheelShapeProperties wheelShape)
        {
            State.Name = wheelShape.Name;
            WheelShape = new WheelShape();
            WheelShape.WheelState = wheelShape;
        }

        /// <summary>
        /// Turns the wheel by its axle speed over the frame.
        /// </summary>
        public override void Update(FrameUpdate update)
        {
            // Axle speed times elapsed time is the angle in radians, and dividing by 2π turns that
            // into revolutions: 5 rad/s over 0.1 s adds about 0.08.
            Rotations += (float)(WheelShape.WheelState.AxleSpeed * update.ElapsedTime / (2 * Math.PI));
        }
    }
}
