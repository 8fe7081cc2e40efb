
#pragma warning disable 1591

namespace SimJaguar.Jaguar.Proxy
{
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.DsspHttp;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    [DataContract(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html")]
    [XmlRoot(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html", ElementName="JaguarState")]
    public class JaguarState : IDssSerializable, System.ICloneable
    {
        
        private SimJaguar.Jaguar.Proxy.Robot _Jaguar;
        
        public JaguarState()
        {
        }
        
        [DataMember(Order=-1)]
        public SimJaguar.Jaguar.Proxy.Robot Jaguar
        {
            get
            {
                return this._Jaguar;
            }
            set
            {
                this._Jaguar = value;
            }
        }
        
        public virtual void CopyTo(IDssSerializable target)
        {
            JaguarState _obj = ((JaguarState)(target));
            if ((this._Jaguar != null))
            {
                SimJaguar.Jaguar.Proxy.Robot __Jaguar = new SimJaguar.Jaguar.Proxy.Robot();
                ((IDssSerializable)(this._Jaguar)).CopyTo(((IDssSerializable)(__Jaguar)));
                _obj._Jaguar = __Jaguar;
            }
        }
        
        public virtual object Clone()
        {
            SimJaguar.Jaguar.Proxy.JaguarState _new = new SimJaguar.Jaguar.Proxy.JaguarState();
            this.CopyTo(_new);
            return _new;
        }
        
        public virtual void Serialize(BinaryWriter writer)
        {
            if ((this._Jaguar == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._Jaguar)).Serialize(writer);
            }
        }
        
        public virtual object Deserialize(BinaryReader reader)
        {
            if ((reader.ReadByte() != ((byte)(0))))
            {
                this._Jaguar = ((SimJaguar.Jaguar.Proxy.Robot)(((IDssSerializable)(new SimJaguar.Jaguar.Proxy.Robot())).Deserialize(reader)));
            }
            return this;
        }
    }
    
    [DataContract(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html")]
    [XmlRoot(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html", ElementName="Robot")]
    public class Robot : IDssSerializable, System.ICloneable
    {
        private SimJaguar.Jaguar.Proxy.Sensors _Sensors;
        private SimJaguar.Jaguar.Proxy.Physics _Pose;
        private SimJaguar.QuadDifferentialDrive.Proxy.DriveDifferentialFourWheelState _Drive;
        
        public Robot()
        {
        }
        
        [DataMember(Order=-1)]
        public SimJaguar.Jaguar.Proxy.Sensors Sensors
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
        public SimJaguar.Jaguar.Proxy.Physics Pose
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
        
        [DataMember(Order=-1)]
        public SimJaguar.QuadDifferentialDrive.Proxy.DriveDifferentialFourWheelState Drive
        {
            get
            {
                return this._Drive;
            }
            set
            {
                this._Drive = value;
            }
        }
        
        public virtual void CopyTo(IDssSerializable target)
        {
            SimJaguar.Jaguar.Proxy.Robot _obj = ((SimJaguar.Jaguar.Proxy.Robot)(target));
            if ((this._Sensors != null))
            {
                SimJaguar.Jaguar.Proxy.Sensors __Sensors = new SimJaguar.Jaguar.Proxy.Sensors();
                ((IDssSerializable)(this._Sensors)).CopyTo(((IDssSerializable)(__Sensors)));
                _obj._Sensors = __Sensors;
            }
            if ((this._Pose != null))
            {
                SimJaguar.Jaguar.Proxy.Physics __Pose = new SimJaguar.Jaguar.Proxy.Physics();
                ((IDssSerializable)(this._Pose)).CopyTo(((IDssSerializable)(__Pose)));
                _obj._Pose = __Pose;
            }
            if ((this._Drive != null))
            {
                SimJaguar.QuadDifferentialDrive.Proxy.DriveDifferentialFourWheelState __Drive = new SimJaguar.QuadDifferentialDrive.Proxy.DriveDifferentialFourWheelState();
                ((IDssSerializable)(this._Drive)).CopyTo(((IDssSerializable)(__Drive)));
                _obj._Drive = __Drive;
            }
        }
        
        public virtual object Clone()
        {
            SimJaguar.Jaguar.Proxy.Robot _new = new SimJaguar.Jaguar.Proxy.Robot();
            this.CopyTo(_new);
            return _new;
        }
        
        public virtual void Serialize(BinaryWriter writer)
        {
            if ((this._Sensors == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._Sensors)).Serialize(writer);
            }
            if ((this._Pose == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._Pose)).Serialize(writer);
            }
            if ((this._Drive == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._Drive)).Serialize(writer);
            }
        }
        
        public virtual object Deserialize(BinaryReader reader)
        {
            if ((reader.ReadByte() != ((byte)(0))))
            {
                this._Sensors = ((SimJaguar.Jaguar.Proxy.Sensors)(((IDssSerializable)(new SimJaguar.Jaguar.Proxy.Sensors())).Deserialize(reader)));
            }
            if ((reader.ReadByte() != ((byte)(0))))
            {
                this._Pose = ((SimJaguar.Jaguar.Proxy.Physics)(((IDssSerializable)(new SimJaguar.Jaguar.Proxy.Physics())).Deserialize(reader)));
            }
            if ((reader.ReadByte() != ((byte)(0))))
            {
                this._Drive = ((SimJaguar.QuadDifferentialDrive.Proxy.DriveDifferentialFourWheelState)(((IDssSerializable)(new SimJaguar.QuadDifferentialDrive.Proxy.DriveDifferentialFourWheelState())).Deserialize(reader)));
            }
            return this;
        }
    }
    
    [DataContract(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html")]
    [XmlRoot(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html", ElementName="Sensors")]
    public class Sensors : IDssSerializable, System.ICloneable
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
        
        public virtual void CopyTo(IDssSerializable target)
        {
            SimJaguar.Jaguar.Proxy.Sensors _obj = ((SimJaguar.Jaguar.Proxy.Sensors)(target));
            if ((this._WebcamData != null))
            {
                Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse __WebcamData = new Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse();
                ((IDssSerializable)(this._WebcamData)).CopyTo(((IDssSerializable)(__WebcamData)));
                _obj._WebcamData = __WebcamData;
            }
            if ((this._WebcamBitmap != null))
            {
                _obj._WebcamBitmap = ((System.Drawing.Image)(((System.ICloneable)(this._WebcamBitmap)).Clone()));
            }
            if ((this._laserData != null))
            {
                Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State __laserData = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
                ((IDssSerializable)(this._laserData)).CopyTo(((IDssSerializable)(__laserData)));
                _obj._laserData = __laserData;
            }
        }
        
        public virtual object Clone()
        {
            SimJaguar.Jaguar.Proxy.Sensors _new = new SimJaguar.Jaguar.Proxy.Sensors();
            this.CopyTo(_new);
            return _new;
        }
        
        public virtual void Serialize(BinaryWriter writer)
        {
            if ((this._WebcamData == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._WebcamData)).Serialize(writer);
            }
            if ((this._WebcamBitmap == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                Microsoft.Dss.Services.Serializer.BinarySerializationHelper.SerializeAsXml(writer, this._WebcamBitmap);
            }
            if ((this._laserData == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._laserData)).Serialize(writer);
            }
        }
        
        public virtual object Deserialize(BinaryReader reader)
        {
            if ((reader.ReadByte() != ((byte)(0))))
            {
                this._WebcamData = ((Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse)(((IDssSerializable)(new Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse())).Deserialize(reader)));
            }
            if ((reader.ReadByte() != ((byte)(0))))
            {
                this._WebcamBitmap = ((System.Drawing.Image)(Microsoft.Dss.Services.Serializer.BinarySerializationHelper.DeserializeXml(reader, typeof(System.Drawing.Image))));
            }
            if ((reader.ReadByte() != ((byte)(0))))
            {
                this._laserData = ((Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State)(((IDssSerializable)(new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State())).Deserialize(reader)));
            }
            return this;
        }
    }
    
    [DataContract(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html")]
    [XmlRoot(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html", ElementName="Physics")]
    public class Physics : IDssSerializable, System.ICloneable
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
        
        [DataMember(Order=-1)]
        [System.ComponentModel.Description("in rads/sec")]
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
        [System.ComponentModel.Description("in rads/sec")]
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
        
        [DataMember(Order=-1)]
        [System.ComponentModel.Description("in rads/sec")]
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
        [System.ComponentModel.Description("in rads/sec")]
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
        
        public virtual void CopyTo(IDssSerializable target)
        {
            SimJaguar.Jaguar.Proxy.Physics _obj = ((SimJaguar.Jaguar.Proxy.Physics)(target));
            _obj._LeftFrontSpeed = this._LeftFrontSpeed;
            _obj._LeftRearSpeed = this._LeftRearSpeed;
            _obj._RightFrontSpeed = this._RightFrontSpeed;
            _obj._RightRearSpeed = this._RightRearSpeed;
            _obj._Speed = this._Speed;
            _obj._Heading = this._Heading;
            _obj._X_pose = this._X_pose;
            _obj._Y_pose = this._Y_pose;
            _obj._Z_pose = this._Z_pose;
            _obj._PositionVector = this._PositionVector;
            _obj._VelocityVector = this._VelocityVector;
            _obj._OrientationVector = this._OrientationVector;
        }
        
        public virtual object Clone()
        {
            SimJaguar.Jaguar.Proxy.Physics _new = new SimJaguar.Jaguar.Proxy.Physics();
            this.CopyTo(_new);
            return _new;
        }
        
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this._LeftFrontSpeed);
            writer.Write(this._LeftRearSpeed);
            writer.Write(this._RightFrontSpeed);
            writer.Write(this._RightRearSpeed);
            writer.Write(this._Speed);
            writer.Write(this._Heading);
            writer.Write(this._X_pose);
            writer.Write(this._Y_pose);
            writer.Write(this._Z_pose);
            ((IDssSerializable)(this._PositionVector)).Serialize(writer);
            ((IDssSerializable)(this._VelocityVector)).Serialize(writer);
            ((IDssSerializable)(this._OrientationVector)).Serialize(writer);
        }
        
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
            this._PositionVector = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(((IDssSerializable)(new Microsoft.Robotics.PhysicalModel.Proxy.Vector3())).Deserialize(reader)));
            this._VelocityVector = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(((IDssSerializable)(new Microsoft.Robotics.PhysicalModel.Proxy.Vector3())).Deserialize(reader)));
            this._OrientationVector = ((Microsoft.Robotics.PhysicalModel.Proxy.Quaternion)(((IDssSerializable)(new Microsoft.Robotics.PhysicalModel.Proxy.Quaternion())).Deserialize(reader)));
            return this;
        }
    }
    
    [DataContract(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html")]
    [XmlRoot(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html", ElementName="UpdateSuccessMsgRequest")]
    public class UpdateSuccessMsgRequest : IDssSerializable, System.ICloneable
    {
        
        private double _LeftSpeed;
        
        private double _RightSpeed;
        
        public UpdateSuccessMsgRequest()
        {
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
        
        public virtual void CopyTo(IDssSerializable target)
        {
            SimJaguar.Jaguar.Proxy.UpdateSuccessMsgRequest _obj = ((SimJaguar.Jaguar.Proxy.UpdateSuccessMsgRequest)(target));
            _obj._LeftSpeed = this._LeftSpeed;
            _obj._RightSpeed = this._RightSpeed;
        }
        
        public virtual object Clone()
        {
            SimJaguar.Jaguar.Proxy.UpdateSuccessMsgRequest _new = new SimJaguar.Jaguar.Proxy.UpdateSuccessMsgRequest();
            this.CopyTo(_new);
            return _new;
        }
        
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this._LeftSpeed);
            writer.Write(this._RightSpeed);
        }
        
        public virtual object Deserialize(BinaryReader reader)
        {
            this._LeftSpeed = reader.ReadDouble();
            this._RightSpeed = reader.ReadDouble();
            return this;
        }
    }
    
    [DataContract(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html")]
    [XmlRoot(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html", ElementName="Wheel")]
    public class Wheel : IDssSerializable, System.ICloneable
    {
        
        public Wheel()
        {
        }
        
        public virtual void CopyTo(IDssSerializable target)
        {
            SimJaguar.Jaguar.Proxy.Wheel _obj = ((SimJaguar.Jaguar.Proxy.Wheel)(target));
        }
        
        public virtual object Clone()
        {
            SimJaguar.Jaguar.Proxy.Wheel _new = new SimJaguar.Jaguar.Proxy.Wheel();
            this.CopyTo(_new);
            return _new;
        }
        
        public virtual void Serialize(BinaryWriter writer)
        {
        }
        
        public virtual object Deserialize(BinaryReader reader)
        {
            return this;
        }
    }

    
    [DataContract(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html")]
    [XmlRoot(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html", ElementName="JaguarEntity")]
    public class JaguarEntity : Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity
    {
        
        private SimJaguar.Jaguar.Proxy.RotatingWheelEntity _FrontRightWheel;
        
        private SimJaguar.Jaguar.Proxy.RotatingWheelEntity _FrontLeftWheel;
        
        private SimJaguar.Jaguar.Proxy.RotatingWheelEntity _RearRightWheel;
        
        private SimJaguar.Jaguar.Proxy.RotatingWheelEntity _RearLeftWheel;
        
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
        
        public JaguarEntity(SimJaguar.Jaguar.Proxy.RotatingWheelEntity frontRightWheel, SimJaguar.Jaguar.Proxy.RotatingWheelEntity frontLeftWheel, SimJaguar.Jaguar.Proxy.RotatingWheelEntity rearRightWheel, SimJaguar.Jaguar.Proxy.RotatingWheelEntity rearLeftWheel, int frontRightEncoder, int frontLeftEncoder, int rearRightEncoder, int rearLeftEncoder, bool isEnabled, float motorTorqueScaling, float timeoutSeconds)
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
        
        [DataMember(Order=-1)]
        [DataMemberConstructor(Order=1)]
        public SimJaguar.Jaguar.Proxy.RotatingWheelEntity FrontRightWheel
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
        
        [DataMember(Order=-1)]
        [DataMemberConstructor(Order=2)]
        public SimJaguar.Jaguar.Proxy.RotatingWheelEntity FrontLeftWheel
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
        
        [DataMember(Order=-1)]
        [DataMemberConstructor(Order=3)]
        public SimJaguar.Jaguar.Proxy.RotatingWheelEntity RearRightWheel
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
        
        [DataMember(Order=-1)]
        [DataMemberConstructor(Order=4)]
        public SimJaguar.Jaguar.Proxy.RotatingWheelEntity RearLeftWheel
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
        
        [DataMember(Order=-1)]
        [DataMemberConstructor(Order=5)]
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
        
        [DataMember(Order=-1)]
        [DataMemberConstructor(Order=6)]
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
        
        [DataMember(Order=-1)]
        [DataMemberConstructor(Order=7)]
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
        
        [DataMember(Order=-1)]
        [DataMemberConstructor(Order=8)]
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
        
        [DataMember(Order=-1)]
        [DescriptionAttribute("True if the drive mechanism is enabled.")]
        [DataMemberConstructor(Order=9)]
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
        
        [DataMember(Order=-1)]
        [DescriptionAttribute("Scaling factor to apply to motor torque requests.")]
        [DataMemberConstructor(Order=10)]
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
        
        [DataMember(Order=-1)]
        [DataMemberConstructor(Order=11)]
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
        
        public override void CopyTo(IDssSerializable target)
        {
            base.CopyTo(target);
            SimJaguar.Jaguar.Proxy.JaguarEntity _obj = ((SimJaguar.Jaguar.Proxy.JaguarEntity)(target));
            if ((this._FrontRightWheel != null))
            {
                SimJaguar.Jaguar.Proxy.RotatingWheelEntity __FrontRightWheel = new SimJaguar.Jaguar.Proxy.RotatingWheelEntity();
                ((IDssSerializable)(this._FrontRightWheel)).CopyTo(((IDssSerializable)(__FrontRightWheel)));
                _obj._FrontRightWheel = __FrontRightWheel;
            }
            if ((this._FrontLeftWheel != null))
            {
                SimJaguar.Jaguar.Proxy.RotatingWheelEntity __FrontLeftWheel = new SimJaguar.Jaguar.Proxy.RotatingWheelEntity();
                ((IDssSerializable)(this._FrontLeftWheel)).CopyTo(((IDssSerializable)(__FrontLeftWheel)));
                _obj._FrontLeftWheel = __FrontLeftWheel;
            }
            if ((this._RearRightWheel != null))
            {
                SimJaguar.Jaguar.Proxy.RotatingWheelEntity __RearRightWheel = new SimJaguar.Jaguar.Proxy.RotatingWheelEntity();
                ((IDssSerializable)(this._RearRightWheel)).CopyTo(((IDssSerializable)(__RearRightWheel)));
                _obj._RearRightWheel = __RearRightWheel;
            }
            if ((this._RearLeftWheel != null))
            {
                SimJaguar.Jaguar.Proxy.RotatingWheelEntity __RearLeftWheel = new SimJaguar.Jaguar.Proxy.RotatingWheelEntity();
                ((IDssSerializable)(this._RearLeftWheel)).CopyTo(((IDssSerializable)(__RearLeftWheel)));
                _obj._RearLeftWheel = __RearLeftWheel;
            }
            _obj._FrontRightEncoder = this._FrontRightEncoder;
            _obj._FrontLeftEncoder = this._FrontLeftEncoder;
            _obj._RearRightEncoder = this._RearRightEncoder;
            _obj._RearLeftEncoder = this._RearLeftEncoder;
            _obj._IsEnabled = this._IsEnabled;
            _obj._MotorTorqueScaling = this._MotorTorqueScaling;
            _obj._TimeoutSeconds = this._TimeoutSeconds;
        }
        
        public override object Clone()
        {
            SimJaguar.Jaguar.Proxy.JaguarEntity _new = new SimJaguar.Jaguar.Proxy.JaguarEntity();
            ((Microsoft.Robotics.Simulation.Proxy.Entity)(this)).CopyTo(((IDssSerializable)(_new)));
            return _new;
        }
        
        public override void Serialize(BinaryWriter writer)
        {
            base.Serialize(writer);
            if ((this._FrontRightWheel == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._FrontRightWheel)).Serialize(writer);
            }
            if ((this._FrontLeftWheel == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._FrontLeftWheel)).Serialize(writer);
            }
            if ((this._RearRightWheel == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._RearRightWheel)).Serialize(writer);
            }
            if ((this._RearLeftWheel == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                ((IDssSerializable)(this._RearLeftWheel)).Serialize(writer);
            }
            writer.Write(this._FrontRightEncoder);
            writer.Write(this._FrontLeftEncoder);
            writer.Write(this._RearRightEncoder);
            writer.Write(this._RearLeftEncoder);
            writer.Write(this._IsEnabled);
            writer.Write(this._MotorTorqueScaling);
            writer.Write(this._TimeoutSeconds);
        }
        
        public override object Deserialize(BinaryReader reader)
        {
            base.Deserialize(reader);
            if ((reader.ReadByte() != ((byte)(0))))
            {
                this._FrontRightWheel = ((SimJaguar.Jaguar.Proxy.RotatingWheelEntity)(((IDssSerializable)(new SimJaguar.Jaguar.Proxy.RotatingWheelEntity())).Deserialize(reader)));
            }
            if ((reader.ReadByte() != ((byte)(0))))
            {
                this._FrontLeftWheel = ((SimJaguar.Jaguar.Proxy.RotatingWheelEntity)(((IDssSerializable)(new SimJaguar.Jaguar.Proxy.RotatingWheelEntity())).Deserialize(reader)));
            }
            if ((reader.ReadByte() != ((byte)(0))))
            {
                this._RearRightWheel = ((SimJaguar.Jaguar.Proxy.RotatingWheelEntity)(((IDssSerializable)(new SimJaguar.Jaguar.Proxy.RotatingWheelEntity())).Deserialize(reader)));
            }
            if ((reader.ReadByte() != ((byte)(0))))
            {
                this._RearLeftWheel = ((SimJaguar.Jaguar.Proxy.RotatingWheelEntity)(((IDssSerializable)(new SimJaguar.Jaguar.Proxy.RotatingWheelEntity())).Deserialize(reader)));
            }
            this._FrontRightEncoder = reader.ReadInt32();
            this._FrontLeftEncoder = reader.ReadInt32();
            this._RearRightEncoder = reader.ReadInt32();
            this._RearLeftEncoder = reader.ReadInt32();
            this._IsEnabled = reader.ReadBoolean();
            this._MotorTorqueScaling = reader.ReadSingle();
            this._TimeoutSeconds = reader.ReadSingle();
            return this;
        }
    }
    
    [DataContract(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html")]
    [XmlRoot(Namespace="http://robotics.example/simjaguar/2011/09/simjaguar.html", ElementName="RotatingWheelEntity")]
    public class RotatingWheelEntity : Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity
    {
        
        public RotatingWheelEntity()
        {
        }
        
        public override void CopyTo(IDssSerializable target)
        {
            base.CopyTo(target);
            SimJaguar.Jaguar.Proxy.RotatingWheelEntity _obj = ((SimJaguar.Jaguar.Proxy.RotatingWheelEntity)(target));
        }
        
        public override object Clone()
        {
            SimJaguar.Jaguar.Proxy.RotatingWheelEntity _new = new SimJaguar.Jaguar.Proxy.RotatingWheelEntity();
            ((Microsoft.Robotics.Simulation.Proxy.Entity)(this)).CopyTo(((IDssSerializable)(_new)));
            return _new;
        }
        
        public override void Serialize(BinaryWriter writer)
        {
            base.Serialize(writer);
        }
        
        public override object Deserialize(BinaryReader reader)
        {
            base.Deserialize(reader);
            return this;
        }
    }
}

#pragma warning restore 1591
