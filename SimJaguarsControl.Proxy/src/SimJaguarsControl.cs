/*
 * Defines the data contracts and DSS operation messages for a robot-control service: a state
 * object holds an array of SimRobot records, and each record groups sensor readings, pose and
 * wheel speeds, map settings, VFH settings and a waypoint list. Every data type implements CopyTo,
 * Clone, Serialize and Deserialize. Clone creates an empty instance and calls CopyTo, which copies
 * most nested objects by calling their own CopyTo, so a copy recurses from the state down to each
 * Points entry. Serialize writes fields in a fixed order and puts a 0 or 1 flag byte before every
 * reference field, and Deserialize must read them back in exactly that order. Get, Replace and
 * Subscribe pair a request body with a port set that receives either the result or a SOAP Fault.
 */
namespace SimJaguarsControl.Proxy
{
    using Drawing = System.Drawing;
    using ICloneable = System.ICloneable;
    using ComponentModel = System.ComponentModel;
    using IO = System.IO;
    using LrfState = Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Microsoft.Dss.Services.Serializer;
    using Microsoft.Robotics.Services.WebCam.Proxy;
    using SimJaguarsControl;
    using System.Collections.Generic;
    using submgr = Microsoft.Dss.Services.SubscriptionManager;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///The data structure that holds the service state
    ///</summary>
    [XmlRoot(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html", ElementName = "SimJaguarsControlState")]
    [DataContractAttribute(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html")]
    public class SimJaguarsControlState : IDssSerializable, ICloneable
    {
        
        /// <summary>
        ///The actuall robot and his pose
        ///</summary>
        private SimRobot[] _SimJaguar;
        
        /// <summary>
        ///Default Constructor
        ///</summary>
        public SimJaguarsControlState()
        {
        }
        
        /// <summary>
        ///The actuall robot and his pose
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public SimRobot[] SimJaguar
        {
            get
            {
                return this._SimJaguar;
            }
            set
            {
                this._SimJaguar = value;
            }
        }
        
        /// <summary>
        /// Deep-copies into target, which must be a SimJaguarsControlState or the cast throws
        /// InvalidCastException. A new array of the same length is built, and each non-null robot
        /// is copied through SimRobot.CopyTo, so the target shares no robot objects with the
        /// source. When the source array is null, the target's array is left as it was rather than
        /// cleared.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            SimJaguarsControlState targetInstance = ((SimJaguarsControlState)(target));
            if ((this._SimJaguar != null))
            {
                // The length is captured once, and null entries stay null, so positions keep
                // matching: a source of [robotA, null, robotB] gives [copyA, null, copyB].
                int coll_len_ = this._SimJaguar.Length;
                SimRobot[] target_coll = new SimRobot[coll_len_];
                for (int i = 0; (i < coll_len_); i = (i + 1))
                {
                    SimRobot value = null;
                    if ((this._SimJaguar[i] != null))
                    {
                        SimRobot valueCopy = new SimRobot();
                        this._SimJaguar[i].CopyTo(valueCopy);
                        value = valueCopy;
                    }
                    target_coll[i] = value;
                }
                // The array is assigned only after every element is built, so the target's field
                // is not replaced if a nested CopyTo throws partway through.
                targetInstance._SimJaguar = target_coll;
            }
        }
        
        /// <summary>
        /// Starting from an empty instance keeps fields that are null in the source null in the
        /// clone, and CopyTo does the deep copy. The result is typed object, so callers must cast
        /// it back.
        /// </summary>
        public virtual object Clone()
        {
            SimJaguarsControlState clone = new SimJaguarsControlState();
            this.CopyTo(clone);
            return clone;
        }
        
        /// <summary>
        /// Writes the layout that Deserialize expects: a presence byte, then for a non-null array
        /// the integer 1, the length, and for each element a presence byte followed by that robot's
        /// own bytes. For example, two robots with the second one null produce 01, int 1, int 2,
        /// 01, robot bytes, 00.
        /// </summary>
        public virtual void Serialize(IO.BinaryWriter writer)
        {
            if ((this._SimJaguar == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                // This integer 1 is written before the length. Deserialize reads it with its first
                // ReadInt32 and takes the element count from the second, so these two writes must
                // stay in this order.
                writer.Write(1);
                writer.Write(this._SimJaguar.Length);
                for (int i = 0; (i < this._SimJaguar.Length); i = (i + 1))
                {
                    // Each element carries its own flag, so a null slot survives the round trip
                    // and later elements keep their indices.
                    if ((this._SimJaguar[i] == null))
                    {
                        writer.Write(((byte)(0)));
                    }
                    else
                    {
                        writer.Write(((byte)(1)));
                        this._SimJaguar[i].Serialize(writer);
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads the layout written by Serialize and returns this same instance filled in. If the
        /// presence byte is zero, nothing more is read and the existing array is kept. A stream
        /// that ends early makes BinaryReader throw EndOfStreamException.
        /// </summary>
        public virtual object Deserialize(IO.BinaryReader reader)
        {
            if ((reader.ReadByte() != 0))
            {
                int arraylen = reader.ReadInt32();
                // The second integer is the element count, and it sizes the new array, so a
                // negative value from a corrupt stream makes the allocation throw
                // OverflowException.
                int collectioncount = reader.ReadInt32();
                this._SimJaguar = new SimRobot[collectioncount];
                for (int i = 0; (i < collectioncount); i = (i + 1))
                {
                    // A zero flag leaves the slot at its default null, which matches a null
                    // element on the writing side.
                    if ((reader.ReadByte() != 0))
                    {
                        this._SimJaguar[i] = ((SimRobot)(new SimRobot().Deserialize(reader)));
                    }
                }
            }
            return this;
        }
    }
    
    /// <summary>
    /// Holds one robot's record as five parts that can each be null independently: sensors, pose,
    /// map settings, VFH settings and waypoints. The copy and binary methods visit the parts in the
    /// same order (Sensors, Pose, MAP, VFH, Waypoints), and each one delegates to the part's own
    /// method.
    /// </summary>
    [XmlRoot(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html", ElementName = "SimRobot")]
    [DataContractAttribute(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html")]
    public class SimRobot : IDssSerializable, ICloneable
    {
        
        /// <summary>
        ///The information from the sensors of the robot
        ///</summary>
        private SimSensors _Sensors;
        
        /// <summary>
        ///Position of the robot and its speeds of each wheel
        ///</summary>
        private Physics _Pose;
        
        /// <summary>
        ///Map options
        ///</summary>
        private Map _MAP;
        
        /// <summary>
        ///VFH options
        ///</summary>
        private VFH _VFH;
        
        /// <summary>
        ///Waypoints of the robot path
        ///</summary>
        private Waypoints _Waypoints;
        
        /// <summary>
        ///Default Constructor
        ///</summary>
        public SimRobot()
        {
        }
        
        /// <summary>
        ///The information from the sensors of the robot
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public SimSensors Sensors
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
        
        /// <summary>
        ///Position of the robot and its speeds of each wheel
        ///</summary>
        [DataMemberAttribute(Order=-1)]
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
        ///Map options
        ///</summary>
        [System.ComponentModel.DescriptionAttribute("The objects related to simultaneous localization and mapping")]
        [DataMemberAttribute(Order=-1)]
        public Map MAP
        {
            get
            {
                return this._MAP;
            }
            set
            {
                this._MAP = value;
            }
        }
        
        /// <summary>
        ///VFH options
        ///</summary>
        [System.ComponentModel.DescriptionAttribute("The objects related to VFH")]
        [DataMemberAttribute(Order=-1)]
        public VFH VFH
        {
            get
            {
                return this._VFH;
            }
            set
            {
                this._VFH = value;
            }
        }
        
        /// <summary>
        ///Waypoints of the robot path
        ///</summary>
        [System.ComponentModel.DescriptionAttribute("For determining the traversed path and having a count of the times passed over it")]
        [DataMemberAttribute(Order=-1)]
        public Waypoints Waypoints
        {
            get
            {
                return this._Waypoints;
            }
            set
            {
                this._Waypoints = value;
            }
        }
        
        /// <summary>
        /// Copies each non-null part by building a new instance and calling its CopyTo. A part that
        /// is null in the source leaves the target's matching field untouched, so copying onto a
        /// reused instance can keep that instance's old values.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            SimRobot targetInstance = ((SimRobot)(target));
            if ((this._Sensors != null))
            {
                SimSensors Sensorsvalue = new SimSensors();
                this._Sensors.CopyTo(Sensorsvalue);
                targetInstance._Sensors = Sensorsvalue;
            }
            if ((this._Pose != null))
            {
                Physics Posevalue = new Physics();
                this._Pose.CopyTo(Posevalue);
                targetInstance._Pose = Posevalue;
            }
            if ((this._MAP != null))
            {
                Map MAPvalue = new Map();
                this._MAP.CopyTo(MAPvalue);
                targetInstance._MAP = MAPvalue;
            }
            if ((this._VFH != null))
            {
                VFH VFHvalue = new VFH();
                this._VFH.CopyTo(VFHvalue);
                targetInstance._VFH = VFHvalue;
            }
            if ((this._Waypoints != null))
            {
                Waypoints Waypointsvalue = new Waypoints();
                this._Waypoints.CopyTo(Waypointsvalue);
                targetInstance._Waypoints = Waypointsvalue;
            }
        }
        
        /// <summary>
        /// A new instance plus CopyTo gives a deep copy in which parts that are null in the source
        /// stay null.
        /// </summary>
        public virtual object Clone()
        {
            SimRobot clone = new SimRobot();
            this.CopyTo(clone);
            return clone;
        }
        
        /// <summary>
        /// For each part, writes a zero byte when the part is null, otherwise a one byte followed
        /// by the part's own Serialize output. The five blocks run in the order Deserialize reads
        /// them; reordering either side misaligns every part after the change.
        /// </summary>
        public virtual void Serialize(IO.BinaryWriter writer)
        {
            if ((this._Sensors == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._Sensors.Serialize(writer);
            }
            if ((this._Pose == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._Pose.Serialize(writer);
            }
            if ((this._MAP == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._MAP.Serialize(writer);
            }
            if ((this._VFH == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._VFH.Serialize(writer);
            }
            if ((this._Waypoints == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._Waypoints.Serialize(writer);
            }
        }
        
        /// <summary>
        /// Mirrors Serialize: each flag byte decides whether the next part is read. A zero flag
        /// leaves that field as it was, which is null on a newly constructed SimRobot. The method
        /// returns this instance for the caller to cast.
        /// </summary>
        public virtual object Deserialize(IO.BinaryReader reader)
        {
            if ((reader.ReadByte() != 0))
            {
                this._Sensors = ((SimSensors)(new SimSensors().Deserialize(reader)));
            }
            if ((reader.ReadByte() != 0))
            {
                this._Pose = ((Physics)(new Physics().Deserialize(reader)));
            }
            if ((reader.ReadByte() != 0))
            {
                this._MAP = ((Map)(new Map().Deserialize(reader)));
            }
            if ((reader.ReadByte() != 0))
            {
                this._VFH = ((VFH)(new VFH().Deserialize(reader)));
            }
            if ((reader.ReadByte() != 0))
            {
                this._Waypoints = ((Waypoints)(new Waypoints().Deserialize(reader)));
            }
            return this;
        }
    }
    
    /// <summary>
    ///Sensors for the jaguar robot
    ///</summary>
    [XmlRoot(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html", ElementName = "SimSensors")]
    [DataContractAttribute(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html")]
    public class SimSensors : IDssSerializable, ICloneable
    {
        
        /// <summary>
        ///Web Cam
        ///</summary>
        private QueryFrameResponse _WebcamData;
        
        /// <summary>
        ///Image from webcam to bitmap
        ///</summary>
        private Drawing.Image _WebcamBitmap;
        
        /// <summary>
        ///Hokuyo laser
        ///</summary>
        private LrfState _laserData;
        
        /// <summary>
        ///Default Constructor
        ///</summary>
        public SimSensors()
        {
        }
        
        /// <summary>
        ///Web Cam
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public QueryFrameResponse WebcamData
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
        
        /// <summary>
        ///Image from webcam to bitmap
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public Drawing.Image WebcamBitmap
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
        
        /// <summary>
        ///Hokuyo laser
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public LrfState laserData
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
        /// Copies the three sensor fields when they are present. The frame response and the laser
        /// state go through their own CopyTo into new instances, and the image goes through
        /// Image.Clone. Null source fields leave the target's fields unchanged.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            SimSensors targetInstance = ((SimSensors)(target));
            if ((this._WebcamData != null))
            {
                QueryFrameResponse WebcamDatavalue = new QueryFrameResponse();
                this._WebcamData.CopyTo(WebcamDatavalue);
                targetInstance._WebcamData = WebcamDatavalue;
            }
            if ((this._WebcamBitmap != null))
            {
                // Image.Clone returns object, hence the cast. The target receives a separate image
                // object rather than the source's reference.
                targetInstance._WebcamBitmap = ((Drawing.Image)(this._WebcamBitmap.Clone()));
            }
            if ((this._laserData != null))
            {
                LrfState laserDatavalue = new LrfState();
                this._laserData.CopyTo(laserDatavalue);
                targetInstance._laserData = laserDatavalue;
            }
        }
        
        public virtual object Clone()
        {
            SimSensors clone = new SimSensors();
            this.CopyTo(clone);
            return clone;
        }
        
        /// <summary>
        /// Uses the same flag-then-body layout as the other reference fields, in this order: frame
        /// response, image, laser state.
        /// </summary>
        public virtual void Serialize(IO.BinaryWriter writer)
        {
            if ((this._WebcamData == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._WebcamData.Serialize(writer);
            }
            if ((this._WebcamBitmap == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                // The image type does not implement IDssSerializable, so it goes through the XML
                // helper. Deserialize reads it back with the matching DeserializeXml call at the
                // same position.
                BinarySerializationHelper.SerializeAsXml(writer, this._WebcamBitmap);
            }
            if ((this._laserData == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._laserData.Serialize(writer);
            }
        }
        
        /// <summary>
        /// Reads the three flagged fields in the order Serialize wrote them and returns this
        /// instance. A zero flag leaves the corresponding field untouched.
        /// </summary>
        public virtual object Deserialize(IO.BinaryReader reader)
        {
            if ((reader.ReadByte() != 0))
            {
                this._WebcamData = ((QueryFrameResponse)(new QueryFrameResponse().Deserialize(reader)));
            }
            if ((reader.ReadByte() != 0))
            {
                // The helper takes the target type and returns object, so the result is cast back
                // to Image.
                this._WebcamBitmap = ((Drawing.Image)(BinarySerializationHelper.DeserializeXml(reader, typeof(Drawing.Image))));
            }
            if ((reader.ReadByte() != 0))
            {
                this._laserData = ((LrfState)(new LrfState().Deserialize(reader)));
            }
            return this;
        }
    }
    
    /// <summary>
    ///2D pose and speeds of the robot
    ///</summary>
    [XmlRoot(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html", ElementName = "Physics")]
    [DataContractAttribute(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html")]
    public class Physics : IDssSerializable, ICloneable
    {
        
        /// <summary>
        ///Speed of robot
        ///</summary>
        private double _Speed;
        
        /// <summary>
        ///Roll
        ///</summary>
        private double _Roll;
        
        /// <summary>
        ///Pitch
        ///</summary>
        private double _Pitch;
        
        /// <summary>
        ///Yaw/heading
        ///</summary>
        private double _Yaw;
        
        /// <summary>
        ///X coor
        ///</summary>
        private double _X_pose;
        
        /// <summary>
        ///Y coor
        ///</summary>
        private double _Y_pose;
        
        /// <summary>
        ///Z coor
        ///</summary>
        private double _Z_pose;
        
        /// <summary>
        ///Front Left
        ///</summary>
        private double _LeftFrontSpeed;
        
        /// <summary>
        ///Rear Left
        ///</summary>
        private double _LeftRearSpeed;
        
        /// <summary>
        ///Front Right
        ///</summary>
        private double _RightFrontSpeed;
        
        /// <summary>
        ///Rear Right
        ///</summary>
        private double _RightRearSpeed;
        
        /// <summary>
        ///Default Constructor
        ///</summary>
        public Physics()
        {
        }
        
        /// <summary>
        ///Speed of robot
        ///</summary>
        [DataMemberAttribute(Order=-1)]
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
        
        /// <summary>
        ///Roll
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public double Roll
        {
            get
            {
                return this._Roll;
            }
            set
            {
                this._Roll = value;
            }
        }
        
        /// <summary>
        ///Pitch
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public double Pitch
        {
            get
            {
                return this._Pitch;
            }
            set
            {
                this._Pitch = value;
            }
        }
        
        /// <summary>
        ///Yaw/heading
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public double Yaw
        {
            get
            {
                return this._Yaw;
            }
            set
            {
                this._Yaw = value;
            }
        }
        
        /// <summary>
        ///X coor
        ///</summary>
        [DataMemberAttribute(Order=-1)]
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
        
        /// <summary>
        ///Y coor
        ///</summary>
        [DataMemberAttribute(Order=-1)]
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
        
        /// <summary>
        ///Z coor
        ///</summary>
        [DataMemberAttribute(Order=-1)]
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
        
        /// <summary>
        ///Front Left
        ///</summary>
        [DataMemberAttribute(Order=-1)]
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
        
        /// <summary>
        ///Rear Left
        ///</summary>
        [DataMemberAttribute(Order=-1)]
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
        
        /// <summary>
        ///Front Right
        ///</summary>
        [DataMemberAttribute(Order=-1)]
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
        
        /// <summary>
        ///Rear Right
        ///</summary>
        [DataMemberAttribute(Order=-1)]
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
        
        /// <summary>
        /// All eleven fields are doubles held by value, so plain assignment gives a fully
        /// independent copy with no null checks needed. The target must be a Physics or the cast
        /// throws.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            Physics targetInstance = ((Physics)(target));
            targetInstance._Speed = this._Speed;
            targetInstance._Roll = this._Roll;
            targetInstance._Pitch = this._Pitch;
            targetInstance._Yaw = this._Yaw;
            targetInstance._X_pose = this._X_pose;
            targetInstance._Y_pose = this._Y_pose;
            targetInstance._Z_pose = this._Z_pose;
            targetInstance._LeftFrontSpeed = this._LeftFrontSpeed;
            targetInstance._LeftRearSpeed = this._LeftRearSpeed;
            targetInstance._RightFrontSpeed = this._RightFrontSpeed;
            targetInstance._RightRearSpeed = this._RightRearSpeed;
        }
        
        public virtual object Clone()
        {
            Physics clone = new Physics();
            this.CopyTo(clone);
            return clone;
        }
        
        /// <summary>
        /// Writes the eleven doubles with no flags, 8 bytes each, for a fixed 88-byte block.
        /// Deserialize reads them back in this exact order, so swapping two lines on only one side
        /// silently swaps those values, for example X_pose and Y_pose.
        /// </summary>
        public virtual void Serialize(IO.BinaryWriter writer)
        {
            writer.Write(this._Speed);
            writer.Write(this._Roll);
            writer.Write(this._Pitch);
            writer.Write(this._Yaw);
            writer.Write(this._X_pose);
            writer.Write(this._Y_pose);
            writer.Write(this._Z_pose);
            writer.Write(this._LeftFrontSpeed);
            writer.Write(this._LeftRearSpeed);
            writer.Write(this._RightFrontSpeed);
            writer.Write(this._RightRearSpeed);
        }
        
        /// <summary>
        /// Consumes exactly 88 bytes in the order Serialize wrote them. There is no presence byte
        /// here because SimRobot reads that flag before calling this method.
        /// </summary>
        public virtual object Deserialize(IO.BinaryReader reader)
        {
            this._Speed = reader.ReadDouble();
            this._Roll = reader.ReadDouble();
            this._Pitch = reader.ReadDouble();
            this._Yaw = reader.ReadDouble();
            this._X_pose = reader.ReadDouble();
            this._Y_pose = reader.ReadDouble();
            this._Z_pose = reader.ReadDouble();
            this._LeftFrontSpeed = reader.ReadDouble();
            this._LeftRearSpeed = reader.ReadDouble();
            this._RightFrontSpeed = reader.ReadDouble();
            this._RightRearSpeed = reader.ReadDouble();
            return this;
        }
    }
    
    /// <summary>
    ///Map of the robot world
    ///</summary>
    [XmlRoot(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html", ElementName = "Map")]
    [DataContractAttribute(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html")]
    public class Map : IDssSerializable, ICloneable
    {
        
        /// <summary>
        ///Width of the world
        ///</summary>
        private double _MapWidth;
        
        /// <summary>
        ///Height of the world
        ///</summary>
        private double _MapHeight;
        
        /// <summary>
        ///Map's resolution
        ///</summary>
        private double _MapResolution;
        
        /// <summary>
        ///Range at which the robot will detect walls
        ///</summary>
        private double _MapMaxRange;
        
        /// <summary>
        ///Draws world's borders
        ///</summary>
        private bool _DrawMap;
        
        /// <summary>
        ///Mode in which the map is displayed
        ///</summary>
        private MapMode _DrawingMode;
        
        /// <summary>
        ///Default Constructor
        ///</summary>
        public Map()
        {
        }
        
        /// <summary>
        ///Width of the world
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public double MapWidth
        {
            get
            {
                return this._MapWidth;
            }
            set
            {
                this._MapWidth = value;
            }
        }
        
        /// <summary>
        ///Height of the world
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public double MapHeight
        {
            get
            {
                return this._MapHeight;
            }
            set
            {
                this._MapHeight = value;
            }
        }
        
        /// <summary>
        ///Map's resolution
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public double MapResolution
        {
            get
            {
                return this._MapResolution;
            }
            set
            {
                this._MapResolution = value;
            }
        }
        
        /// <summary>
        ///Range at which the robot will detect walls
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public double MapMaxRange
        {
            get
            {
                return this._MapMaxRange;
            }
            set
            {
                this._MapMaxRange = value;
            }
        }
        
        /// <summary>
        ///Draws world's borders
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public bool DrawMap
        {
            get
            {
                return this._DrawMap;
            }
            set
            {
                this._DrawMap = value;
            }
        }
        
        /// <summary>
        ///Mode in which the map is displayed
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public MapMode DrawingMode
        {
            get
            {
                return this._DrawingMode;
            }
            set
            {
                this._DrawingMode = value;
            }
        }
        
        /// <summary>
        /// Every field is a number, a bool or an enum, so assignment copies them all by value and
        /// the target shares nothing with the source.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            Map targetInstance = ((Map)(target));
            targetInstance._MapWidth = this._MapWidth;
            targetInstance._MapHeight = this._MapHeight;
            targetInstance._MapResolution = this._MapResolution;
            targetInstance._MapMaxRange = this._MapMaxRange;
            targetInstance._DrawMap = this._DrawMap;
            targetInstance._DrawingMode = this._DrawingMode;
        }
        
        public virtual object Clone()
        {
            Map clone = new Map();
            this.CopyTo(clone);
            return clone;
        }
        
        /// <summary>
        /// Writes four doubles, one byte for the bool and the enum as a 4-byte int: 8 × 4 + 1 + 4 =
        /// 37 bytes, with no presence flag.
        /// </summary>
        public virtual void Serialize(IO.BinaryWriter writer)
        {
            writer.Write(this._MapWidth);
            writer.Write(this._MapHeight);
            writer.Write(this._MapResolution);
            writer.Write(this._MapMaxRange);
            writer.Write(this._DrawMap);
            // The enum is written as its underlying int value, so renumbering MapMode members
            // would change how existing streams are read back.
            writer.Write(((int)(this._DrawingMode)));
        }
        
        public virtual object Deserialize(IO.BinaryReader reader)
        {
            this._MapWidth = reader.ReadDouble();
            this._MapHeight = reader.ReadDouble();
            this._MapResolution = reader.ReadDouble();
            this._MapMaxRange = reader.ReadDouble();
            this._DrawMap = reader.ReadBoolean();
            // Casting an int to MapMode does not check that the value names a defined member, so
            // an unknown number is kept as it is rather than rejected.
            this._DrawingMode = ((MapMode)(reader.ReadInt32()));
            return this;
        }
    }

    /// <summary>
    /// Holds the VFH settings: a drawing switch and two integer thresholds. The copy, serialize and
    /// deserialize methods all handle the three fields in the same order: DrawVFH, Thresh,
    /// Min4Candid.
    /// </summary>
    [XmlRoot(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html", ElementName = "VFH")]
    [DataContractAttribute(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html")]
    public class VFH : IDssSerializable, ICloneable
    {
        /// <summary>
        ///Draws where the robot should concentrate its path planning
        ///</summary>
        private bool _DrawVFH;
        
        /// <summary>
        ///Points to deduce if there is an obstacle
        ///</summary>
        private int _Thresh;
        
        /// <summary>
        ///Points to consider an angle to be a valid candidate
        ///</summary>
        private int _Min4Candid;
        
        /// <summary>
        ///Default Constructor
        ///</summary>
        public VFH()
        {
        }
        
        /// <summary>
        ///Draws where the robot should concentrate its path planning
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public bool DrawVFH
        {
            get
            {
                return this._DrawVFH;
            }
            set
            {
                this._DrawVFH = value;
            }
        }
        
        /// <summary>
        ///Points to deduce if there is an obstacle
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public int Thresh
        {
            get
            {
                return this._Thresh;
            }
            set
            {
                this._Thresh = value;
            }
        }
        
        /// <summary>
        ///Points to consider an angle to be a valid candidate
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public int Min4Candid
        {
            get
            {
                return this._Min4Candid;
            }
            set
            {
                this._Min4Candid = value;
            }
        }
        
        /// <summary>
        /// All three fields are value types, so assignment gives an independent copy.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            VFH targetInstance = ((VFH)(target));
            targetInstance._DrawVFH = this._DrawVFH;
            targetInstance._Thresh = this._Thresh;
            targetInstance._Min4Candid = this._Min4Candid;
        }
        
        public virtual object Clone()
        {
            VFH clone = new VFH();
            this.CopyTo(clone);
            return clone;
        }
        
        /// <summary>
        /// Writes a fixed 9-byte block: one byte for the bool, followed by two 4-byte ints.
        /// </summary>
        public virtual void Serialize(IO.BinaryWriter writer)
        {
            writer.Write(this._DrawVFH);
            writer.Write(this._Thresh);
            writer.Write(this._Min4Candid);
        }
        
        /// <summary>
        /// Reads exactly the 9 bytes written by Serialize, in the same order, and returns this
        /// instance.
        /// </summary>
        public virtual object Deserialize(IO.BinaryReader reader)
        {
            this._DrawVFH = reader.ReadBoolean();
            this._Thresh = reader.ReadInt32();
            this._Min4Candid = reader.ReadInt32();
            return this;
        }
    }

    /// <summary>
    ///Waypoints of the traversed path
    ///</summary>
    [XmlRoot(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html", ElementName = "Waypoints")]
    [DataContractAttribute(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html")]
    public class Waypoints : IDssSerializable, ICloneable
    {
        
        /// <summary>
        ///To save points for only 2 mins
        ///</summary>
        private System.DateTime _LastTime;
        
        /// <summary>
        ///List of points enumerated
        ///</summary>
        private List<Points> _Points;
        
        /// <summary>
        ///To know if the robot has reached an already visited point
        ///</summary>
        private Microsoft.Ccr.Core.Tuple<bool, int> _LastPoint;
        
        /// <summary>
        ///Default Constructor
        ///</summary>
        public Waypoints()
        {
        }
        
        /// <summary>
        ///To save points for only 2 mins
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public System.DateTime LastTime
        {
            get
            {
                return this._LastTime;
            }
            set
            {
                this._LastTime = value;
            }
        }
        
        /// <summary>
        ///List of points enumerated
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public List<Points> Points
        {
            get
            {
                return this._Points;
            }
            set
            {
                this._Points = value;
            }
        }
        
        /// <summary>
        ///To know if the robot has reached an already visited point
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public Microsoft.Ccr.Core.Tuple<bool, int> LastPoint
        {
            get
            {
                return this._LastPoint;
            }
            set
            {
                this._LastPoint = value;
            }
        }
        
        /// <summary>
        /// Copies the timestamp by value and rebuilds the Points list, creating a new Points for
        /// each non-null entry and keeping null entries in place. The LastPoint tuple reference is
        /// assigned directly, so the source and the copy refer to the same tuple object. A null
        /// source list leaves the target's list as it was.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            Waypoints targetInstance = ((Waypoints)(target));
            targetInstance._LastTime = this._LastTime;
            if ((this._Points != null))
            {
                int coll_len_1 = this._Points.Count;
                // Presizing with the source count avoids regrowth, and adding in order keeps the
                // indices matching the source.
                List<Points> target_coll = new List<Points>(coll_len_1);
                for (int i = 0; (i < coll_len_1); i = (i + 1))
                {
                    Points value = null;
                    if ((this._Points[i] != null))
                    {
                        Points valueCopy = new Points();
                        this._Points[i].CopyTo(valueCopy);
                        value = valueCopy;
                    }
                    target_coll.Add(value);
                }
                targetInstance._Points = target_coll;
            }
            targetInstance._LastPoint = this._LastPoint;
        }
        
        /// <summary>
        /// The clone gets its own Points list but, through CopyTo, the same LastPoint tuple as the
        /// source.
        /// </summary>
        public virtual object Clone()
        {
            Waypoints clone = new Waypoints();
            this.CopyTo(clone);
            return clone;
        }
        
        /// <summary>
        /// Layout: the timestamp through the DateTime helper, then a flag byte, the count, and for
        /// each point a flag plus 12 bytes, then a flag and the tuple as XML. For three non-null
        /// points, the count is followed by 3 × (1 + 12) = 39 bytes. Unlike the robot array, no
        /// extra integer comes before the count.
        /// </summary>
        public virtual void Serialize(IO.BinaryWriter writer)
        {
            // The timestamp is written without a flag because DateTime is a value type and cannot
            // be null.
            BinarySerializationHelper.SerializeDateTime(this._LastTime, writer);
            if ((this._Points == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                // Only the count is written here, and the reader's single ReadInt32 must stay in
                // step with it.
                writer.Write(this._Points.Count);
                for (int i = 0; (i < this._Points.Count); i = (i + 1))
                {
                    if ((this._Points[i] == null))
                    {
                        writer.Write(((byte)(0)));
                    }
                    else
                    {
                        writer.Write(((byte)(1)));
                        this._Points[i].Serialize(writer);
                    }
                }
            }
            if ((this._LastPoint == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                BinarySerializationHelper.SerializeAsXml(writer, this._LastPoint);
            }
        }
        
        /// <summary>
        /// Reads the timestamp, the list and the tuple in the order Serialize wrote them, and
        /// returns this instance.
        /// </summary>
        public virtual object Deserialize(IO.BinaryReader reader)
        {
            this._LastTime = BinarySerializationHelper.DeserializeDateTime(reader);
            if ((reader.ReadByte() != 0))
            {
                int collectioncount = reader.ReadInt32();
                // A negative count from a corrupt stream makes the List constructor throw
                // ArgumentOutOfRangeException.
                this._Points = new List<Points>(collectioncount);
                for (int i = 0; (i < collectioncount); i = (i + 1))
                {
                    // A placeholder is added first so that index i exists; assigning
                    // this._Points[i] on a list holding only i items would throw
                    // ArgumentOutOfRangeException. A zero flag leaves the placeholder null.
                    this._Points.Add(null);
                    if ((reader.ReadByte() != 0))
                    {
                        this._Points[i] = ((Points)(new Points().Deserialize(reader)));
                    }
                }
            }
            // A zero flag leaves LastPoint unchanged. Otherwise the tuple is rebuilt by the XML
            // helper and cast to Tuple<bool, int>.
            if ((reader.ReadByte() != 0))
            {
                this._LastPoint = ((Microsoft.Ccr.Core.Tuple<bool, int>)(BinarySerializationHelper.DeserializeXml(reader, typeof(Microsoft.Ccr.Core.Tuple<bool, int>))));
            }
            return this;
        }
    }
    
    /// <summary>
    /// Holds one entry of the waypoint list: two integer coordinates and a step count. It is copied
    /// and serialized as a fixed 12-byte block of three ints in the order X, Z, Steps.
    /// </summary>
    [XmlRoot(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html", ElementName = "Points")]
    [DataContractAttribute(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html")]
    public class Points : IDssSerializable, ICloneable
    {
        /// <summary>
        ///Coordinates and number of times visited
        ///</summary>
        private int _X;
        /// <summary>
        /// Second coordinate of the point, serialized right after _X.
        /// </summary>
        private int _Z;
        /// <summary>
        /// Stored alongside the coordinates and serialized last, after _Z.
        /// </summary>
        private int _Steps;
        
        /// <summary>
        ///Default Constructor
        ///</summary>
        public Points()
        {
        }
        
        /// <summary>
        ///X coordinate
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public int X
        {
            get
            {
                return this._X;
            }
            set
            {
                this._X = value;
            }
        }
        
        /// <summary>
        ///Z coordinate
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public int Z
        {
            get
            {
                return this._Z;
            }
            set
            {
                this._Z = value;
            }
        }
        
        /// <summary>
        ///Number of times a particular has been visited
        ///</summary>
        [DataMemberAttribute(Order=-1)]
        public int Steps
        {
            get
            {
                return this._Steps;
            }
            set
            {
                this._Steps = value;
            }
        }
        
        /// <summary>
        /// All three fields are ints, so assignment gives a fully independent copy.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            Points targetInstance = ((Points)(target));
            targetInstance._X = this._X;
            targetInstance._Z = this._Z;
            targetInstance._Steps = this._Steps;
        }
        
        public virtual object Clone()
        {
            Points clone = new Points();
            this.CopyTo(clone);
            return clone;
        }
        
        /// <summary>
        /// No presence flag is written here, because Waypoints.Serialize writes the flag before
        /// calling this method.
        /// </summary>
        public virtual void Serialize(IO.BinaryWriter writer)
        {
            writer.Write(this._X);
            writer.Write(this._Z);
            writer.Write(this._Steps);
        }
        
        /// <summary>
        /// Reads 12 bytes as three ints in the order Serialize wrote them. The flag byte before
        /// each entry is consumed by Waypoints.Deserialize, not here.
        /// </summary>
        public virtual object Deserialize(IO.BinaryReader reader)
        {
            this._X = reader.ReadInt32();
            this._Z = reader.ReadInt32();
            this._Steps = reader.ReadInt32();
            return this;
        }
    }

    /// <summary>
    /// Request body carrying a single DateTime. Its binary form is just the timestamp written
    /// through the DateTime helper, with no presence flag because DateTime cannot be null.
    /// </summary>
    [XmlRoot(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html", ElementName = "WatchDogUpdateRequest")]
    [DataContractAttribute(Namespace = "http://robots.example/simjaguarscontrol/2011/09/simjaguarscontrol.html")]
    public class WatchDogUpdateRequest : IDssSerializable, ICloneable
    {
        
        /// <summary>
        ///Need to know the time when it happened
        ///</summary>
        private System.DateTime _TimeStamp;
        
        /// <summary>
        ///Default Constructor
        ///</summary>
        public WatchDogUpdateRequest()
        {
        }
        
        /// <summary>
        ///Indicates the time of the reading (in ms).
        ///</summary>
        [System.ComponentModel.DescriptionAttribute("Indicates the time of the reading (in ms).")]
        [DataMemberAttribute(Order=-1)]
        public System.DateTime TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                this._TimeStamp = value;
            }
        }
        
        /// <summary>
        /// The one field is a DateTime value, so assignment copies it completely.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            WatchDogUpdateRequest targetInstance = ((WatchDogUpdateRequest)(target));
            targetInstance._TimeStamp = this._TimeStamp;
        }
        
        public virtual object Clone()
        {
            WatchDogUpdateRequest clone = new WatchDogUpdateRequest();
            this.CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize(IO.BinaryWriter writer)
        {
            BinarySerializationHelper.SerializeDateTime(this._TimeStamp, writer);
        }
        
        /// <summary>
        /// Reads the timestamp back through the helper that matches SerializeDateTime and returns
        /// this instance.
        /// </summary>
        public virtual object Deserialize(IO.BinaryReader reader)
        {
            this._TimeStamp = BinarySerializationHelper.DeserializeDateTime(reader);
            return this;
        }
    }

    /// <summary>
    ///The DSS operation Get
    ///</summary>
    [XmlType(IncludeInSchema=false)]
    public class Get : Microsoft.Dss.ServiceModel.Dssp.Get<GetRequestType, PortSet<SimJaguarsControlState, W3C.Soap.Fault>>
    {
        /// <summary>
        /// Builds the message with the base class defaults for the body and the response port.
        /// </summary>
        public Get()
        {
        }
        
        public Get(GetRequestType body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// Passing a response port lets the caller choose where the reply is posted; it arrives
        /// there as either a SimJaguarsControlState or a Fault.
        /// </summary>
        public Get(GetRequestType body, PortSet<SimJaguarsControlState, W3C.Soap.Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }

    /// <summary>
    ///The DSS operation Replace
    ///</summary>
    [XmlType(IncludeInSchema=false)]
    public class Replace : Microsoft.Dss.ServiceModel.Dssp.Replace<SimJaguarsControlState, PortSet<DefaultReplaceResponseType, W3C.Soap.Fault>>
    {
        public Replace()
        {
        }
        
        /// <summary>
        /// The body is the whole new state, handed to the base operation unchanged.
        /// </summary>
        public Replace(SimJaguarsControlState body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// The reply arrives on responsePort as either a DefaultReplaceResponseType or a Fault.
        /// </summary>
        public Replace(SimJaguarsControlState body, PortSet<DefaultReplaceResponseType, W3C.Soap.Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }

    /// <summary>
    ///The DSS operation Subscribe
    ///</summary>
    [XmlType(IncludeInSchema=false)]
    public class Subscribe : Microsoft.Dss.ServiceModel.Dssp.Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, W3C.Soap.Fault>>
    {
        public Subscribe()
        {
        }
        
        public Subscribe(SubscribeRequestType body) : 
                base(body)
        {
        }
        
        /// <summary>
        /// The reply arrives on responsePort as either a SubscribeResponseType or a Fault.
        /// </summary>
        public Subscribe(SubscribeRequestType body, PortSet<SubscribeResponseType, W3C.Soap.Fault> responsePort) : 
                base(body, responsePort)
        {
        }
    }
}
