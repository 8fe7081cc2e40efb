/*
 * Defines the data contracts for several simulated robots: their sensor data and pose, a request
 * carrying a robot id with left and right speeds, and a wheeled simulation entity. Each type has a
 * deep copy and its own binary form. SimJaguarsState holds an array of Robot, and each Robot holds
 * a Sensors and a Physics. Every Clone, CopyTo, Serialize and Deserialize call walks down that
 * tree by calling the nested member's own method. The binary form writes a one-byte presence flag
 * (0 or 1) before each nullable reference member and writes value members directly, so a type's
 * Serialize and Deserialize must list members in the same order. JaguarEntity and
 * RotatingWheelEntity extend simulation engine entity types and run the base class's copy or
 * serialization before their own members.
 */
namespace SimJaguars.Proxy
{
    using W3C.Soap;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.DsspHttp;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Microsoft.Dss.ServiceModel.DsspServiceBase;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Root state: an array of robots, any slot of which may be null. Both the copy and the binary
    /// form keep null slots in place, so robot indices stay the same after a round trip.
    /// </summary>
    [DataContract(Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    [XmlRoot(ElementName="SimJaguarsState", Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    public class SimJaguarsState : IDssSerializable, ICloneable
    {
        /// <summary>
        /// A null array and an empty array stay distinct in the binary form. Null writes the single
        /// byte 0, while an empty array writes 1, the Int32 1 and a length of 0.
        /// </summary>
        private Robot[] _jaguar;

        public SimJaguarsState()
        {
        }

        [Description("Vector of robotic entities containing all data members included in Robot class")]
        [DataMember(Order=-1)]
        public Robot[] jaguar
        {
            get
            {
                return this._jaguar;
            }
            set
            {
                this._jaguar = value;
            }
        }

        /// <summary>
        /// Deep-copies the array. A new array of the same length is built, and each non-null Robot
        /// is copied into a fresh Robot through Robot.CopyTo, so the target shares no Robot objects
        /// with the source. When the source array is null the target's array is not assigned at
        /// all, so a reused target keeps whatever array it already had.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The target must be a SimJaguarsState or a subclass; any other IDssSerializable makes
            // this cast throw InvalidCastException.
            SimJaguarsState state = (SimJaguarsState) target;
            if (this._jaguar != null)
            {
                int length = this._jaguar.Length;
                // The new array has the source's full length, null slots included, so slot i of
                // the copy always corresponds to slot i of the source.
                Robot[] robotArray = new Robot[length];
                for (int i = 0; i < length; i++)
                {
                    Robot robot = null;
                    if (this._jaguar[i] != null)
                    {
                        // A fresh Robot is filled by the source robot's CopyTo, which in turn
                        // builds new Sensors and Physics instances.
                        Robot robot2 = new Robot();
                        ((IDssSerializable) this._jaguar[i]).CopyTo(robot2);
                        robot = robot2;
                    }
                    robotArray[i] = robot;
                }
                state._jaguar = robotArray;
            }
        }

        /// <summary>
        /// Builds an empty state and fills it through CopyTo, so the clone is exactly as deep as
        /// CopyTo makes it; the other types' Clone methods follow the same pattern.
        /// </summary>
        public virtual object Clone()
        {
            SimJaguarsState target = new SimJaguarsState();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Layout: a flag byte 0 for a null array; otherwise 1, an Int32 written as 1, the Int32
        /// length, then for each slot a flag byte followed, when 1, by that Robot's own bytes.
        /// Example with two robots, the second null: 01, 01 00 00 00, 02 00 00 00, 01, the first
        /// robot's bytes, 00. BinaryWriter writes the Int32 values little-endian.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            if (this._jaguar == null)
            {
                writer.Write((byte) 0);
            }
            else
            {
                writer.Write((byte) 1);
                // Deserialize reads this Int32 back and discards it. Writing or reading it on only
                // one side would shift every later field by four bytes.
                writer.Write(1);
                writer.Write(this._jaguar.Length);
                for (int i = 0; i < this._jaguar.Length; i++)
                {
                    if (this._jaguar[i] == null)
                    {
                        writer.Write((byte) 0);
                    }
                    else
                    {
                        writer.Write((byte) 1);
                        ((IDssSerializable) this._jaguar[i]).Serialize(writer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads back the layout from Serialize in the same order and returns this instance. With a
        /// leading 0 the array field is left as it was, which is null on a new object. The length
        /// comes straight from the stream, so a negative value makes the array allocation throw,
        /// and a truncated stream makes BinaryReader throw EndOfStreamException.
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                // Consumes the constant Int32 that Serialize writes before the length.
                reader.ReadInt32();
                int num2 = reader.ReadInt32();
                this._jaguar = new Robot[num2];
                for (int i = 0; i < num2; i++)
                {
                    // A 0 flag leaves the slot null, matching a null slot on the writing side.
                    if (reader.ReadByte() != 0)
                    {
                        this._jaguar[i] = (Robot) new Robot().Deserialize(reader);
                    }
                }
            }
            return this;
        }
    }

    /// <summary>
    /// One robot: its sensor readings and its pose. Either may be null, and the copy and binary
    /// form both allow for that.
    /// </summary>
    [DataContract(Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    [XmlRoot(ElementName="Robot", Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    public class Robot : IDssSerializable, ICloneable
    {
        private Sensors _Sensors;
        private Physics _Pose;

        public Robot()
        {
        }

        [DataMember(Order=-1)]
        public Sensors Sensors
        {
            get
            {
                return this._Sensors;
            }
            set
            {
                this._Sensors = value;
            }
        }

        [DataMember(Order=-1)]
        public Physics Pose
        {
            get
            {
                return this._Pose;
            }
            set
            {
                this._Pose = value;
            }
        }

        /// <summary>
        /// Each non-null member is copied into a new instance through that type's own CopyTo. A
        /// null source member leaves the target's member unchanged rather than clearing it.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            Robot robot = (Robot) target;
            if (this._Sensors != null)
            {
                Sensors sensors = new Sensors();
                ((IDssSerializable) this._Sensors).CopyTo(sensors);
                robot._Sensors = sensors;
            }
            if (this._Pose != null)
            {
                Physics physics = new Physics();
                ((IDssSerializable) this._Pose).CopyTo(physics);
                robot._Pose = physics;
            }
        }

        public virtual object Clone()
        {
            Robot target = new Robot();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Writes Sensors and then Pose, each as a flag byte followed, when 1, by the member's own
        /// bytes. For a robot with no sensors but a pose, the output is 00, then 01, then the
        /// Physics bytes: 72 bytes of doubles followed by the two vectors and the quaternion.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            if (this._Sensors == null)
            {
                writer.Write((byte) 0);
            }
            else
            {
                writer.Write((byte) 1);
                ((IDssSerializable) this._Sensors).Serialize(writer);
            }
            if (this._Pose == null)
            {
                writer.Write((byte) 0);
            }
            else
            {
                writer.Write((byte) 1);
                ((IDssSerializable) this._Pose).Serialize(writer);
            }
        }

        /// <summary>
        /// Reads the two flags in the same Sensors-then-Pose order as Serialize. Each member
        /// present is built as a new instance and filled by its own Deserialize; a 0 flag leaves
        /// the field as it was.
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                this._Sensors = (Sensors) new Sensors().Deserialize(reader);
            }
            if (reader.ReadByte() != 0)
            {
                this._Pose = (Physics) new Physics().Deserialize(reader);
            }
            return this;
        }
    }

    /// <summary>
    /// Groups a webcam frame response, a webcam image and a SickLRF service state; any of the three
    /// may be null.
    /// </summary>
    [DataContract(Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    [XmlRoot(ElementName="Sensors", Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    public class Sensors : IDssSerializable, ICloneable
    {
        private Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse _WebcamData;
        private System.Drawing.Image _WebcamBitmap;
        private Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State _laserData;

        public Sensors()
        {
        }

        [DataMember(Order=-1)]
        public Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse WebcamData
        {
            get
            {
                return this._WebcamData;
            }
            set
            {
                this._WebcamData = value;
            }
        }

        [DataMember(Order=-1)]
        public System.Drawing.Image WebcamBitmap
        {
            get
            {
                return this._WebcamBitmap;
            }
            set
            {
                this._WebcamBitmap = value;
            }
        }

        [DataMember(Order=-1)]
        public Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State laserData
        {
            get
            {
                return this._laserData;
            }
            set
            {
                this._laserData = value;
            }
        }

        /// <summary>
        /// WebcamData and laserData are copied into new instances through their own CopyTo. The
        /// image is duplicated through Image.Clone, which returns a separate Image object. A null
        /// source member is skipped and leaves the target's value unchanged.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            Sensors sensors = (Sensors) target;
            if (this._WebcamData != null)
            {
                Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse response = new Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse();
                ((IDssSerializable) this._WebcamData).CopyTo(response);
                sensors._WebcamData = response;
            }
            if (this._WebcamBitmap != null)
            {
                // System.Drawing.Image implements ICloneable, so this cast holds for any image;
                // Clone returns object, hence the cast back to Image.
                sensors._WebcamBitmap = (System.Drawing.Image) ((ICloneable) this._WebcamBitmap).Clone();
            }
            if (this._laserData != null)
            {
                Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State state = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
                ((IDssSerializable) this._laserData).CopyTo(state);
                sensors._laserData = state;
            }
        }

        /// <summary>
        /// Same pattern as the other Clone methods: a new Sensors filled through CopyTo, so the
        /// clone gets its own image copy.
        /// </summary>
        public virtual object Clone()
        {
            Sensors target = new Sensors();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Writes three flag-prefixed members in the fixed order WebcamData, WebcamBitmap,
        /// laserData. Deserialize relies on this exact order.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            if (this._WebcamData == null)
            {
                writer.Write((byte) 0);
            }
            else
            {
                writer.Write((byte) 1);
                ((IDssSerializable) this._WebcamData).Serialize(writer);
            }
            if (this._WebcamBitmap == null)
            {
                writer.Write((byte) 0);
            }
            else
            {
                writer.Write((byte) 1);
                // Image does not implement IDssSerializable, so it goes through the DSS serializer
                // helper's XML path rather than its own Serialize. Deserialize must read it back
                // with DeserializeXml and the same Image type for the stream to stay aligned.
                Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this._WebcamBitmap);
            }
            if (this._laserData == null)
            {
                writer.Write((byte) 0);
            }
            else
            {
                writer.Write((byte) 1);
                ((IDssSerializable) this._laserData).Serialize(writer);
            }
        }

        public virtual object Deserialize(BinaryReader reader)
        {
            if (reader.ReadByte() != 0)
            {
                // A new response object is filled by its own Deserialize, which consumes exactly
                // the bytes its Serialize wrote.
                this._WebcamData = (Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse) new Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse().Deserialize(reader);
            }
            if (reader.ReadByte() != 0)
            {
                // The XML-encoded image is read back as System.Drawing.Image, matching the
                // SerializeAsXml call in Serialize.
                this._WebcamBitmap = (System.Drawing.Image) Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(System.Drawing.Image));
            }
            if (reader.ReadByte() != 0)
            {
                // The laser state is read last, mirroring its position in Serialize.
                this._laserData = (Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State) new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State().Deserialize(reader);
            }
            return this;
        }
    }

    /// <summary>
    /// Motion data for one robot. It holds four per-wheel speeds (rad/s per their descriptions), a
    /// speed, a heading, three position coordinates, and position, velocity and orientation values
    /// from the physical model. None of its members is flag-prefixed in the binary form.
    /// </summary>
    [DataContract(Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    [XmlRoot(ElementName="Physics", Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    public class Physics : IDssSerializable, ICloneable
    {
        private double _LeftFrontSpeed;
        private double _LeftRearSpeed;
        private double _RightFrontSpeed;
        private double _RightRearSpeed;
        private double _Speed;
        private double _Heading;
        private double _X_pose;
        private double _Y_pose;
        private double _Z_pose;
        private Microsoft.Robotics.PhysicalModel.Proxy.Vector3 _PositionVector;
        private Microsoft.Robotics.PhysicalModel.Proxy.Vector3 _VelocityVector;
        private Microsoft.Robotics.PhysicalModel.Proxy.Quaternion _OrientationVector;

        public Physics()
        {
        }

        [Description("in rads/sec")]
        [DataMember(Order=-1)]
        public double LeftFrontSpeed
        {
            get
            {
                return this._LeftFrontSpeed;
            }
            set
            {
                this._LeftFrontSpeed = value;
            }
        }

        [DataMember(Order=-1)]
        [Description("in rads/sec")]
        public double LeftRearSpeed
        {
            get
            {
                return this._LeftRearSpeed;
            }
            set
            {
                this._LeftRearSpeed = value;
            }
        }

        [Description("in rads/sec")]
        [DataMember(Order=-1)]
        public double RightFrontSpeed
        {
            get
            {
                return this._RightFrontSpeed;
            }
            set
            {
                this._RightFrontSpeed = value;
            }
        }

        [DataMember(Order=-1)]
        [Description("in rads/sec")]
        public double RightRearSpeed
        {
            get
            {
                return this._RightRearSpeed;
            }
            set
            {
                this._RightRearSpeed = value;
            }
        }

        [DataMember(Order=-1)]
        public double Speed
        {
            get
            {
                return this._Speed;
            }
            set
            {
                this._Speed = value;
            }
        }

        [DataMember(Order=-1)]
        public double Heading
        {
            get
            {
                return this._Heading;
            }
            set
            {
                this._Heading = value;
            }
        }

        [DataMember(Order=-1)]
        public double X_pose
        {
            get
            {
                return this._X_pose;
            }
            set
            {
                this._X_pose = value;
            }
        }

        [DataMember(Order=-1)]
        public double Y_pose
        {
            get
            {
                return this._Y_pose;
            }
            set
            {
                this._Y_pose = value;
            }
        }

        [DataMember(Order=-1)]
        public double Z_pose
        {
            get
            {
                return this._Z_pose;
            }
            set
            {
                this._Z_pose = value;
            }
        }

        [DataMember(Order=-1)]
        public Microsoft.Robotics.PhysicalModel.Proxy.Vector3 PositionVector
        {
            get
            {
                return this._PositionVector;
            }
            set
            {
                this._PositionVector = value;
            }
        }

        [DataMember(Order=-1)]
        public Microsoft.Robotics.PhysicalModel.Proxy.Vector3 VelocityVector
        {
            get
            {
                return this._VelocityVector;
            }
            set
            {
                this._VelocityVector = value;
            }
        }

        [DataMember(Order=-1)]
        public Microsoft.Robotics.PhysicalModel.Proxy.Quaternion OrientationVector
        {
            get
            {
                return this._OrientationVector;
            }
            set
            {
                this._OrientationVector = value;
            }
        }

        /// <summary>
        /// Copies every field by plain assignment, with no null checks and no nested CopyTo calls.
        /// Unlike the reference-holding types in this namespace, it overwrites all of the target's
        /// values.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            Physics physics = (Physics) target;
            physics._LeftFrontSpeed = this._LeftFrontSpeed;
            physics._LeftRearSpeed = this._LeftRearSpeed;
            physics._RightFrontSpeed = this._RightFrontSpeed;
            physics._RightRearSpeed = this._RightRearSpeed;
            physics._Speed = this._Speed;
            physics._Heading = this._Heading;
            physics._X_pose = this._X_pose;
            physics._Y_pose = this._Y_pose;
            physics._Z_pose = this._Z_pose;
            physics._PositionVector = this._PositionVector;
            physics._VelocityVector = this._VelocityVector;
            physics._OrientationVector = this._OrientationVector;
        }

        public virtual object Clone()
        {
            Physics target = new Physics();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Fixed layout with no presence flags: nine doubles in declaration order (9 × 8 = 72
        /// bytes), then the position vector, velocity vector and orientation quaternion through
        /// their own Serialize. Adding or reordering a field here must be mirrored in Deserialize,
        /// or every later value is read from the wrong offset.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Each double is written as 8 IEEE 754 bytes, so the values round-trip bit for bit,
            // including NaN and infinities.
            writer.Write((double) this._LeftFrontSpeed);
            writer.Write((double) this._LeftRearSpeed);
            writer.Write((double) this._RightFrontSpeed);
            writer.Write((double) this._RightRearSpeed);
            writer.Write((double) this._Speed);
            writer.Write((double) this._Heading);
            writer.Write((double) this._X_pose);
            writer.Write((double) this._Y_pose);
            writer.Write((double) this._Z_pose);
            ((IDssSerializable) this._PositionVector).Serialize(writer);
            ((IDssSerializable) this._VelocityVector).Serialize(writer);
            ((IDssSerializable) this._OrientationVector).Serialize(writer);
        }

        /// <summary>
        /// Reads the nine doubles and then the three nested values in the order Serialize wrote
        /// them. Each nested value starts as a new instance and is filled by its own Deserialize.
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            this._LeftFrontSpeed = reader.ReadDouble();
            this._LeftRearSpeed = reader.ReadDouble();
            this._RightFrontSpeed = reader.ReadDouble();
            this._RightRearSpeed = reader.ReadDouble();
            this._Speed = reader.ReadDouble();
            this._Heading = reader.ReadDouble();
            this._X_pose = reader.ReadDouble();
            this._Y_pose = reader.ReadDouble();
            this._Z_pose = reader.ReadDouble();
            // The result of Deserialize is cast back from object to Vector3 before it is assigned.
            this._PositionVector = (Microsoft.Robotics.PhysicalModel.Proxy.Vector3) ((IDssSerializable) new Microsoft.Robotics.PhysicalModel.Proxy.Vector3()).Deserialize(reader);
            this._VelocityVector = (Microsoft.Robotics.PhysicalModel.Proxy.Vector3) ((IDssSerializable) new Microsoft.Robotics.PhysicalModel.Proxy.Vector3()).Deserialize(reader);
            this._OrientationVector = (Microsoft.Robotics.PhysicalModel.Proxy.Quaternion) ((IDssSerializable) new Microsoft.Robotics.PhysicalModel.Proxy.Quaternion()).Deserialize(reader);
            return this;
        }
    }

    /// <summary>
    /// Request carrying a robot id and a left and a right speed value.
    /// </summary>
    [DataContract(Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    [XmlRoot(ElementName="UpdateSuccessMsgRequest", Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    public class UpdateSuccessMsgRequest : IDssSerializable, ICloneable
    {
        private int _robotID;
        private double _LeftSpeed;
        private double _RightSpeed;

        public UpdateSuccessMsgRequest()
        {
        }

        [DataMember(Order=-1)]
        public int robotID
        {
            get
            {
                return this._robotID;
            }
            set
            {
                this._robotID = value;
            }
        }

        [DataMember(Order=-1)]
        public double LeftSpeed
        {
            get
            {
                return this._LeftSpeed;
            }
            set
            {
                this._LeftSpeed = value;
            }
        }

        [DataMember(Order=-1)]
        public double RightSpeed
        {
            get
            {
                return this._RightSpeed;
            }
            set
            {
                this._RightSpeed = value;
            }
        }

        /// <summary>
        /// All three fields are value types, so plain assignment gives the target a complete
        /// independent copy.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            UpdateSuccessMsgRequest request = (UpdateSuccessMsgRequest) target;
            request._robotID = this._robotID;
            request._LeftSpeed = this._LeftSpeed;
            request._RightSpeed = this._RightSpeed;
        }

        public virtual object Clone()
        {
            UpdateSuccessMsgRequest target = new UpdateSuccessMsgRequest();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Fixed 20-byte layout: the Int32 robotID (4 bytes), then LeftSpeed and RightSpeed as
        /// doubles (8 bytes each). No flags are written because none of the fields can be null.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write((int) this._robotID);
            writer.Write((double) this._LeftSpeed);
            writer.Write((double) this._RightSpeed);
        }

        /// <summary>
        /// Reads the same 20 bytes in the same order. A stream shorter than that makes BinaryReader
        /// throw EndOfStreamException partway through, leaving the fields already read assigned.
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            this._robotID = reader.ReadInt32();
            this._LeftSpeed = reader.ReadDouble();
            this._RightSpeed = reader.ReadDouble();
            return this;
        }
    }

    /// <summary>
    /// Simulation entity that extends VisualEntity with four wheel entities, four integer encoder
    /// values, an enabled flag, a motor torque scaling factor and a timeout.
    /// </summary>
    [DataContract(Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    [XmlRoot(ElementName="JaguarEntity", Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    public class JaguarEntity : Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity, IDssSerializable, ICloneable
    {
        private RotatingWheelEntity _FrontRightWheel;
        private RotatingWheelEntity _FrontLeftWheel;
        private RotatingWheelEntity _RearRightWheel;
        private RotatingWheelEntity _RearLeftWheel;
        private int _FrontRightEncoder;
        private int _FrontLeftEncoder;
        private int _RearRightEncoder;
        private int _RearLeftEncoder;
        private bool _IsEnabled;
        private float _MotorTorqueScaling;
        private float _TimeoutSeconds;

        public JaguarEntity()
        {
        }

        /// <summary>
        /// Assigns the eleven arguments to fields in parameter order. The DataMemberConstructor
        /// Order values 1 to 11 on the properties list the members in this same parameter order.
        /// </summary>
        public JaguarEntity(RotatingWheelEntity frontRightWheel, RotatingWheelEntity frontLeftWheel, RotatingWheelEntity rearRightWheel, RotatingWheelEntity rearLeftWheel, int frontRightEncoder, int frontLeftEncoder, int rearRightEncoder, int rearLeftEncoder, bool isEnabled, float motorTorqueScaling, float timeoutSeconds)
        {
            this._FrontRightWheel = frontRightWheel;
            this._FrontLeftWheel = frontLeftWheel;
            this._RearRightWheel = rearRightWheel;
            this._RearLeftWheel = rearLeftWheel;
            this._FrontRightEncoder = frontRightEncoder;
            this._FrontLeftEncoder = frontLeftEncoder;
            this._RearRightEncoder = rearRightEncoder;
            this._RearLeftEncoder = rearLeftEncoder;
            this._IsEnabled = isEnabled;
            this._MotorTorqueScaling = motorTorqueScaling;
            this._TimeoutSeconds = timeoutSeconds;
        }

        [DataMemberConstructor(Order=1), DataMember(Order=-1)]
        public RotatingWheelEntity FrontRightWheel
        {
            get
            {
                return this._FrontRightWheel;
            }
            set
            {
                this._FrontRightWheel = value;
            }
        }

        [DataMember(Order=-1), DataMemberConstructor(Order=2)]
        public RotatingWheelEntity FrontLeftWheel
        {
            get
            {
                return this._FrontLeftWheel;
            }
            set
            {
                this._FrontLeftWheel = value;
            }
        }

        [DataMemberConstructor(Order=3), DataMember(Order=-1)]
        public RotatingWheelEntity RearRightWheel
        {
            get
            {
                return this._RearRightWheel;
            }
            set
            {
                this._RearRightWheel = value;
            }
        }

        [DataMemberConstructor(Order=4), DataMember(Order=-1)]
        public RotatingWheelEntity RearLeftWheel
        {
            get
            {
                return this._RearLeftWheel;
            }
            set
            {
                this._RearLeftWheel = value;
            }
        }

        [DataMember(Order=-1), DataMemberConstructor(Order=5)]
        public int FrontRightEncoder
        {
            get
            {
                return this._FrontRightEncoder;
            }
            set
            {
                this._FrontRightEncoder = value;
            }
        }

        [DataMember(Order=-1), DataMemberConstructor(Order=6)]
        public int FrontLeftEncoder
        {
            get
            {
                return this._FrontLeftEncoder;
            }
            set
            {
                this._FrontLeftEncoder = value;
            }
        }

        [DataMemberConstructor(Order=7), DataMember(Order=-1)]
        public int RearRightEncoder
        {
            get
            {
                return this._RearRightEncoder;
            }
            set
            {
                this._RearRightEncoder = value;
            }
        }

        [DataMember(Order=-1), DataMemberConstructor(Order=8)]
        public int RearLeftEncoder
        {
            get
            {
                return this._RearLeftEncoder;
            }
            set
            {
                this._RearLeftEncoder = value;
            }
        }

        [DataMemberConstructor(Order=9), DataMember(Order=-1), Description("True if the drive mechanism is enabled.")]
        public bool IsEnabled
        {
            get
            {
                return this._IsEnabled;
            }
            set
            {
                this._IsEnabled = value;
            }
        }

        [Description("Scaling factor to apply to motor torque requests."), DataMember(Order=-1), DataMemberConstructor(Order=10)]
        public float MotorTorqueScaling
        {
            get
            {
                return this._MotorTorqueScaling;
            }
            set
            {
                this._MotorTorqueScaling = value;
            }
        }

        [DataMemberConstructor(Order=11), DataMember(Order=-1)]
        public float TimeoutSeconds
        {
            get
            {
                return this._TimeoutSeconds;
            }
            set
            {
                this._TimeoutSeconds = value;
            }
        }

        /// <summary>
        /// Lets the VisualEntity base copy its own members first, then copies each non-null wheel
        /// into a new RotatingWheelEntity and assigns the seven value fields. A null source wheel
        /// leaves the target's wheel unchanged. The target must be a JaguarEntity, or the cast
        /// after the base call throws.
        /// </summary>
        public override void CopyTo(IDssSerializable target)
        {
            base.CopyTo(target);
            JaguarEntity entity = (JaguarEntity) target;
            if (this._FrontRightWheel != null)
            {
                RotatingWheelEntity entity2 = new RotatingWheelEntity();
                ((IDssSerializable) this._FrontRightWheel).CopyTo(entity2);
                entity._FrontRightWheel = entity2;
            }
            if (this._FrontLeftWheel != null)
            {
                RotatingWheelEntity entity3 = new RotatingWheelEntity();
                ((IDssSerializable) this._FrontLeftWheel).CopyTo(entity3);
                entity._FrontLeftWheel = entity3;
            }
            if (this._RearRightWheel != null)
            {
                RotatingWheelEntity entity4 = new RotatingWheelEntity();
                ((IDssSerializable) this._RearRightWheel).CopyTo(entity4);
                entity._RearRightWheel = entity4;
            }
            if (this._RearLeftWheel != null)
            {
                RotatingWheelEntity entity5 = new RotatingWheelEntity();
                ((IDssSerializable) this._RearLeftWheel).CopyTo(entity5);
                entity._RearLeftWheel = entity5;
            }
            // Encoders, the flag and the two floats are value types, so these assignments always
            // overwrite the target, unlike the wheel references above.
            entity._FrontRightEncoder = this._FrontRightEncoder;
            entity._FrontLeftEncoder = this._FrontLeftEncoder;
            entity._RearRightEncoder = this._RearRightEncoder;
            entity._RearLeftEncoder = this._RearLeftEncoder;
            entity._IsEnabled = this._IsEnabled;
            entity._MotorTorqueScaling = this._MotorTorqueScaling;
            entity._TimeoutSeconds = this._TimeoutSeconds;
        }

        /// <summary>
        /// Creates an empty JaguarEntity and fills it through this override of CopyTo, so the base
        /// entity members and the wheels are both copied.
        /// </summary>
        public override object Clone()
        {
            JaguarEntity target = new JaguarEntity();
            this.CopyTo(target);
            return target;
        }

        /// <summary>
        /// Writes the base entity bytes first, then four flag-prefixed wheels (front right, front
        /// left, rear right, rear left), then four Int32 encoders, a one-byte bool and two 4-byte
        /// singles. That tail is 16 + 1 + 8 = 25 bytes. The base call must stay first because
        /// Deserialize also reads the base part first.
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            base.Serialize(writer);
            if (this._FrontRightWheel == null)
            {
                writer.Write((byte) 0);
            }
            else
            {
                writer.Write((byte) 1);
                ((IDssSerializable) this._FrontRightWheel).Serialize(writer);
            }
            if (this._FrontLeftWheel == null)
            {
                writer.Write((byte) 0);
            }
            else
            {
                writer.Write((byte) 1);
                ((IDssSerializable) this._FrontLeftWheel).Serialize(writer);
            }
            if (this._RearRightWheel == null)
            {
                writer.Write((byte) 0);
            }
            else
            {
                writer.Write((byte) 1);
                ((IDssSerializable) this._RearRightWheel).Serialize(writer);
            }
            if (this._RearLeftWheel == null)
            {
                writer.Write((byte) 0);
            }
            else
            {
                writer.Write((byte) 1);
                ((IDssSerializable) this._RearLeftWheel).Serialize(writer);
            }
            writer.Write((int) this._FrontRightEncoder);
            writer.Write((int) this._FrontLeftEncoder);
            writer.Write((int) this._RearRightEncoder);
            writer.Write((int) this._RearLeftEncoder);
            // BinaryWriter stores a bool as a single byte, 1 for true and 0 for false.
            writer.Write((bool) this._IsEnabled);
            writer.Write((float) this._MotorTorqueScaling);
            writer.Write((float) this._TimeoutSeconds);
        }

        /// <summary>
        /// Reads the base part, the four wheel flags and wheels, then the 25-byte value tail, in
        /// the same order as Serialize, and returns this instance. A wheel whose flag is 0 keeps
        /// its current value.
        /// </summary>
        public override object Deserialize(BinaryReader reader)
        {
            base.Deserialize(reader);
            if (reader.ReadByte() != 0)
            {
                // The wheel is rebuilt as a new RotatingWheelEntity, whose own Deserialize defers
                // entirely to WheelEntity.
                this._FrontRightWheel = (RotatingWheelEntity) new RotatingWheelEntity().Deserialize(reader);
            }
            if (reader.ReadByte() != 0)
            {
                this._FrontLeftWheel = (RotatingWheelEntity) new RotatingWheelEntity().Deserialize(reader);
            }
            if (reader.ReadByte() != 0)
            {
                this._RearRightWheel = (RotatingWheelEntity) new RotatingWheelEntity().Deserialize(reader);
            }
            if (reader.ReadByte() != 0)
            {
                this._RearLeftWheel = (RotatingWheelEntity) new RotatingWheelEntity().Deserialize(reader);
            }
            this._FrontRightEncoder = reader.ReadInt32();
            this._FrontLeftEncoder = reader.ReadInt32();
            this._RearRightEncoder = reader.ReadInt32();
            this._RearLeftEncoder = reader.ReadInt32();
            // ReadBoolean consumes the single byte written by Write(bool) and treats any nonzero
            // byte as true.
            this._IsEnabled = reader.ReadBoolean();
            // ReadSingle pairs with the float writes in Serialize; reading a double here would
            // consume eight bytes and misalign the timeout.
            this._MotorTorqueScaling = reader.ReadSingle();
            this._TimeoutSeconds = reader.ReadSingle();
            return this;
        }
    }

    /// <summary>
    /// Adds no members to WheelEntity. Copy and serialization go straight to the base, so its
    /// binary form is exactly the WheelEntity form.
    /// </summary>
    [DataContract(Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    [XmlRoot(ElementName="RotatingWheelEntity", Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    public class RotatingWheelEntity : Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity, IDssSerializable, ICloneable
    {
        public RotatingWheelEntity()
        {
        }

        /// <summary>
        /// Only the base members are copied, since this type declares no fields of its own.
        /// </summary>
        public override void CopyTo(IDssSerializable target)
        {
            base.CopyTo(target);
            RotatingWheelEntity entity = (RotatingWheelEntity) target;
        }

        public override object Clone()
        {
            RotatingWheelEntity target = new RotatingWheelEntity();
            this.CopyTo(target);
            return target;
        }

        public override void Serialize(BinaryWriter writer)
        {
            base.Serialize(writer);
        }

        /// <summary>
        /// Deserializes the WheelEntity part in place and returns this instance rather than any
        /// object the base call returns.
        /// </summary>
        public override object Deserialize(BinaryReader reader)
        {
            base.Deserialize(reader);
            return this;
        }
    }

    /// <summary>
    /// Has no members. Serialize writes no bytes, Deserialize reads none and returns this, and
    /// Clone yields a fresh empty Wheel, so a Wheel adds nothing to any stream it is part of.
    /// </summary>
    [DataContract(Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    [XmlRoot(ElementName="Wheel", Namespace="http://robots.example/simjaguars/2011/09/simjaguars.html")]
    public class Wheel : IDssSerializable, ICloneable
    {
        public Wheel()
        {
        }

        public virtual void CopyTo(IDssSerializable target)
        {
            Wheel wheel = (Wheel) target;
        }

        public virtual object Clone()
        {
            Wheel target = new Wheel();
            this.CopyTo(target);
            return target;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
        }

        public virtual object Deserialize(BinaryReader reader)
        {
            return this;
        }
    }
}
