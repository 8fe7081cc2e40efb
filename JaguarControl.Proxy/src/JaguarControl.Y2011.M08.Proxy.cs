/*
 * Defines the state tree a robot-control service exchanges, with a root that holds one Robot, and
 * Robot grouping coordination, sensor, pose, map and VFH members. Every class here uses the same
 * scheme. CopyTo copies fields into a target of the same type and builds fresh instances for
 * nested objects. Clone creates an empty object and calls CopyTo. Serialize writes fields in a
 * fixed order, with a presence byte before each reference that may be null. Deserialize reads the
 * same order back, so any change to one method's field order must be repeated in its partner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using W3C.Soap;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Serializer;
using Microsoft.Ccr.Core;
using RM = Microsoft.Ccr.Core;
using Interleave = Microsoft.Ccr.Core.Interleave;
using Microsoft.Dss.Core;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using dssphttp = Microsoft.Dss.Core.DsspHttp;
namespace JaguarControl.Proxy
{
    #region JaguarControlState
    /// <summary>
    /// Service State
    /// </summary>
	[DataContract(Namespace="http://robotics.example/2011/08/jaguarcontrol.html")]
	[XmlRoot(Namespace="http://robotics.example/2011/08/jaguarcontrol.html",ElementName="JaguarControlState")]
    public class JaguarControlState:IDssSerializable,System.ICloneable
		{
		/// <summary>
		/// Root of the whole state; it may be null, in which case Serialize writes only a single
		/// zero byte.
		/// </summary>
		private Robot _Jaguar;
		public JaguarControlState(){}
		[DataMember(Order=-1)]
		public Robot Jaguar
			{
			get { return _Jaguar; }
			set { _Jaguar = value; }
			}
		// IDssSerializable Implementation
		///<summary>
		/// CopyTo Implementation
		///</summary>
		public virtual void CopyTo(
			IDssSerializable target)
			{
			// The cast throws InvalidCastException unless target is a JaguarControlState. A null
			// _Jaguar is skipped, so the target keeps whatever robot it already had rather than
			// being cleared.
			JaguarControlState targetT = (JaguarControlState)target;
			if (_Jaguar != null)
				{
				Robot _JagTarget;
				_JagTarget = new Robot();
				// Copying into a newly created Robot gives the target its own Robot instance
				// instead of a reference to this one.
				_Jaguar.CopyTo(_JagTarget);
				targetT._Jaguar = _JagTarget;
				}
			}
		///<summary>
		/// Clone Implementation
		///</summary>
		public virtual object Clone()
			{
			// Because the target starts empty, any member that is null here stays null in the
			// clone.
			JaguarControlState target = new JaguarControlState();
			this.CopyTo(target);
			return target;
			}
		///<summary>
		/// Serialize Implementation
		///</summary>
		public virtual void Serialize(
			BinaryWriter writer)
			{
			// A one-byte presence flag comes first: 0x00 for null, or 0x01 followed by the robot's
			// own bytes. Deserialize reads this flag before anything else, so the two methods must
			// change together.
			if (_Jaguar == null)
				writer.Write((byte)0x00);
			else
				{
				writer.Write((byte)0x01);
				_Jaguar.Serialize(writer);
				}
			}
		///<summary>
		/// Deserialize Implementation
		///</summary>
		public virtual object Deserialize(
			BinaryReader reader)
			{
			// Any nonzero flag counts as present. When the flag is 0x00, _Jaguar keeps the value
			// this instance already had and is not reset to null.
			if (reader.ReadByte() != 0x00)
				{
				_Jaguar = (Robot)((IDssSerializable)new Robot()).Deserialize(reader);
				}
			// Nested readers cast and store this return value, as Robot does for each of its
			// members.
			return this;
			}
		}
	#endregion JaguarControlState
    #region Robot
    /// <summary>
    /// Robot
    /// </summary>
	[DataContract(Namespace="http://robotics.example/2011/08/jaguarcontrol.html")]
	[XmlRoot(Namespace="http://robotics.example/2011/08/jaguarcontrol.html",ElementName="Robot")]
    public class Robot:IDssSerializable,System.ICloneable
		{
		/// <summary>
		/// Five optional sub-objects, each of which may be null on its own. They are written and
		/// read in the order Coordination, Sensors, Pose, MAP, VFH.
		/// </summary>
		private Coordination _Coordination;
		private Sensors _Sensors;
		private Physics _Pose;
		private Map _MAP;
		private VFH _VFH;
		public Robot(){}
		[DataMember(Order=-1)]
		public Coordination Coordination
			{
			get { return _Coordination; }
			set { _Coordination = value; }
			}
		[DataMember(Order=-1)]
		public Sensors Sensors
			{
			get { return _Sensors; }
			set { _Sensors = value; }
			}
		[DataMember(Order=-1)]
		public Physics Pose
			{
			get { return _Pose; }
			set { _Pose = value; }
			}
		[System.ComponentModel.Description(@"The objects related to simultaneous localization and mapping")]
		[DataMember(Order=-1)]
		public Map MAP
			{
			get { return _MAP; }
			set { _MAP = value; }
			}
		[System.ComponentModel.Description(@"The objects related to VFH")]
		[DataMember(Order=-1)]
		public VFH VFH
			{
			get { return _VFH; }
			set { _VFH = value; }
			}
		// IDssSerializable Implementation
		///<summary>
		/// CopyTo Implementation
		///</summary>
		public virtual void CopyTo(
			IDssSerializable target)
			{
			// Each non-null member is copied into a newly created instance of its type, so the
			// target gets its own sub-objects. Null members are skipped and leave the target's
			// previous values in place.
			Robot targetT = (Robot)target;
			if (_Coordination != null)
				{
				Coordination _CoordinationTarget;
				_CoordinationTarget = new Coordination();
				_Coordination.CopyTo(_CoordinationTarget);
				targetT._Coordination = _CoordinationTarget;
				}
			if (_Sensors != null)
				{
				Sensors _SensorsTarget;
				_SensorsTarget = new Sensors();
				_Sensors.CopyTo(_SensorsTarget);
				targetT._Sensors = _SensorsTarget;
				}
			if (_Pose != null)
				{
				Physics _PoseTarget;
				_PoseTarget = new Physics();
				_Pose.CopyTo(_PoseTarget);
				targetT._Pose = _PoseTarget;
				}
			if (_MAP != null)
				{
				Map _MAPTarget;
				_MAPTarget = new Map();
				_MAP.CopyTo(_MAPTarget);
				targetT._MAP = _MAPTarget;
				}
			if (_VFH != null)
				{
				VFH _VFHTarget;
				_VFHTarget = new VFH();
				_VFH.CopyTo(_VFHTarget);
				targetT._VFH = _VFHTarget;
				}
			}
		///<summary>
		/// Clone Implementation
		///</summary>
		public virtual object Clone()
			{
			Robot target = new Robot();
			this.CopyTo(target);
			return target;
			}
		///<summary>
		/// Serialize Implementation
		///</summary>
		public virtual void Serialize(
			BinaryWriter writer)
			{
			// Each member gets its own presence byte. For example, with only Sensors and VFH set
			// the stream is 00, then 01 plus the Sensors bytes, then 00, 00, then 01 plus the VFH
			// bytes.
			if (_Coordination == null)
				writer.Write((byte)0x00);
			else
				{
				writer.Write((byte)0x01);
				_Coordination.Serialize(writer);
				}
			if (_Sensors == null)
				writer.Write((byte)0x00);
			else
				{
				writer.Write((byte)0x01);
				_Sensors.Serialize(writer);
				}
			if (_Pose == null)
				writer.Write((byte)0x00);
			else
				{
				writer.Write((byte)0x01);
				_Pose.Serialize(writer);
				}
			if (_MAP == null)
				writer.Write((byte)0x00);
			else
				{
				writer.Write((byte)0x01);
				_MAP.Serialize(writer);
				}
			if (_VFH == null)
				writer.Write((byte)0x00);
			else
				{
				writer.Write((byte)0x01);
				_VFH.Serialize(writer);
				}
			}
		///<summary>
		/// Deserialize Implementation
		///</summary>
		public virtual object Deserialize(
			BinaryReader reader)
			{
			// Flags are read in exactly the order Serialize wrote them. Reordering either method
			// shifts every later read onto the wrong bytes.
			if (reader.ReadByte() != 0x00)
				{
				_Coordination = (Coordination)((IDssSerializable)new Coordination()).Deserialize(reader);
				}
			if (reader.ReadByte() != 0x00)
				{
				_Sensors = (Sensors)((IDssSerializable)new Sensors()).Deserialize(reader);
				}
			if (reader.ReadByte() != 0x00)
				{
				_Pose = (Physics)((IDssSerializable)new Physics()).Deserialize(reader);
				}
			if (reader.ReadByte() != 0x00)
				{
				_MAP = (Map)((IDssSerializable)new Map()).Deserialize(reader);
				}
			if (reader.ReadByte() != 0x00)
				{
				_VFH = (VFH)((IDssSerializable)new VFH()).Deserialize(reader);
				}
			return this;
			}
		}
	#endregion Robot
    #region Coordination
    /// <summary>
    /// Coordination
    /// </summary>
	[XmlRoot(Namespace="http://robotics.example/2011/08/jaguarcontrol.html",ElementName="Coordination")]
	[DataContract(Namespace="http://robotics.example/2011/08/jaguarcontrol.html")]
    public class Coordination:IDssSerializable,System.ICloneable
		{
		/// <summary>
		/// Task, TaskStatus, Status, Role, Behavior and FSMstate are stored as Int32 values on the
		/// wire. None of these fields carries a presence byte.
		/// </summary>
		private Task _Task;
		private TaskStatus _TaskStatus;
		private GlobalStatus _Status;
		private Role _Role;
		private bool _OCU_Override;
		private int _ID;
		private ActiveBehavior _Behavior;
		private OperationsState _FSMstate;
		private int _BehaviorCount;
		private int _TaskCount;
		private bool _DriveInProcess;
		private bool _InGoal;
		private bool _IsDocked;
		private Microsoft.Robotics.PhysicalModel.Proxy.Vector2 _ID2Pose;
		public Coordination(){}
		[System.ComponentModel.Description(@"Contains enum value for the current active task")]
		[DataMember(Order=-1)]
		public Task Task
			{
			get { return _Task; }
			set { _Task = value; }
			}
		[System.ComponentModel.Description(@"Contains enum value for the current active task's status")]
		[DataMember(Order=-1)]
		public TaskStatus TaskStatus
			{
			get { return _TaskStatus; }
			set { _TaskStatus = value; }
			}
		[System.ComponentModel.Description(@"Contains enum value for the current global/overall robot status")]
		[DataMember(Order=-1)]
		public GlobalStatus Status
			{
			get { return _Status; }
			set { _Status = value; }
			}
		[System.ComponentModel.Description(@"Contains enum value for the current active role")]
		[DataMember(Order=-1)]
		public Role Role
			{
			get { return _Role; }
			set { _Role = value; }
			}
		[System.ComponentModel.Description(@"For System element communications in a JAUS-like architecture")]
		[DataMember(Order=-1)]
		public bool OCU_Override
			{
			get { return _OCU_Override; }
			set { _OCU_Override = value; }
			}
		[System.ComponentModel.Description(@"For identyfying the robot from robot peers")]
		[DataMember(Order=-1)]
		public int ID
			{
			get { return _ID; }
			set { _ID = value; }
			}
		[System.ComponentModel.Description(@"Contains enum value for the current active robot behavior")]
		[DataMember(Order=-1)]
		public ActiveBehavior Behavior
			{
			get { return _Behavior; }
			set { _Behavior = value; }
			}
		[System.ComponentModel.Description(@"Contains enum value for the current active robot fsm state")]
		[DataMember(Order=-1)]
		public OperationsState FSMstate
			{
			get { return _FSMstate; }
			set { _FSMstate = value; }
			}
		[System.ComponentModel.Description(@"For measuring the constant steps using the same active behavior")]
		[DataMember(Order=-1)]
		public int BehaviorCount
			{
			get { return _BehaviorCount; }
			set { _BehaviorCount = value; }
			}
		[System.ComponentModel.Description(@"For measuring the constant steps using the same active task")]
		[DataMember(Order=-1)]
		public int TaskCount
			{
			get { return _TaskCount; }
			set { _TaskCount = value; }
			}
		[System.ComponentModel.Description(@"For determining if the drive is pending a turning or translating operation")]
		[DataMember(Order=-1)]
		public bool DriveInProcess
			{
			get { return _DriveInProcess; }
			set { _DriveInProcess = value; }
			}
		[System.ComponentModel.Description(@"For determining if going towards a location has been achieved")]
		[DataMember(Order=-1)]
		public bool InGoal
			{
			get { return _InGoal; }
			set { _InGoal = value; }
			}
		[System.ComponentModel.Description(@"For determining if the robot is in formation required position")]
		[DataMember(Order=-1)]
		public bool IsDocked
			{
			get { return _IsDocked; }
			set { _IsDocked = value; }
			}
		[DataMember(Order=-1)]
		public Microsoft.Robotics.PhysicalModel.Proxy.Vector2 ID2Pose
			{
			get { return _ID2Pose; }
			set { _ID2Pose = value; }
			}
		// IDssSerializable Implementation
		///<summary>
		/// CopyTo Implementation
		///</summary>
		public virtual void CopyTo(
			IDssSerializable target)
			{
			// All fourteen fields are assigned straight across. Unlike Robot's members, nothing is
			// skipped, so the target is fully overwritten.
			Coordination targetT = (Coordination)target;
			targetT._Task = _Task;
			targetT._TaskStatus = _TaskStatus;
			targetT._Status = _Status;
			targetT._Role = _Role;
			targetT._OCU_Override = _OCU_Override;
			targetT._ID = _ID;
			targetT._Behavior = _Behavior;
			targetT._FSMstate = _FSMstate;
			targetT._BehaviorCount = _BehaviorCount;
			targetT._TaskCount = _TaskCount;
			targetT._DriveInProcess = _DriveInProcess;
			targetT._InGoal = _InGoal;
			targetT._IsDocked = _IsDocked;
			targetT._ID2Pose = _ID2Pose;
			}
		///<summary>
		/// Clone Implementation
		///</summary>
		public virtual object Clone()
			{
			Coordination target = new Coordination();
			this.CopyTo(target);
			return target;
			}
		///<summary>
		/// Serialize Implementation
		///</summary>
		public virtual void Serialize(
			BinaryWriter writer)
			{
			// Widths are fixed: each cast or int value takes 4 bytes and each bool takes 1. Four
			// Int32s (16), a bool (17), ID (21), two more Int32s (29), two counts (37) and three
			// bools make 40 bytes before ID2Pose appends its own.
			writer.Write((Int32)_Task);
			writer.Write((Int32)_TaskStatus);
			writer.Write((Int32)_Status);
			writer.Write((Int32)_Role);
			writer.Write(_OCU_Override);
			writer.Write(_ID);
			writer.Write((Int32)_Behavior);
			writer.Write((Int32)_FSMstate);
			writer.Write(_BehaviorCount);
			writer.Write(_TaskCount);
			writer.Write(_DriveInProcess);
			writer.Write(_InGoal);
			writer.Write(_IsDocked);
			_ID2Pose.Serialize(writer);
			}
		///<summary>
		/// Deserialize Implementation
		///</summary>
		public virtual object Deserialize(
			BinaryReader reader)
			{
			// Fields are read in the same order and widths Serialize used. ReadBoolean treats any
			// nonzero byte as true.
			_Task = (Task)reader.ReadInt32();
			_TaskStatus = (TaskStatus)reader.ReadInt32();
			_Status = (GlobalStatus)reader.ReadInt32();
			_Role = (Role)reader.ReadInt32();
			_OCU_Override = (Boolean)reader.ReadBoolean();
			_ID = (Int32)reader.ReadInt32();
			_Behavior = (ActiveBehavior)reader.ReadInt32();
			_FSMstate = (OperationsState)reader.ReadInt32();
			_BehaviorCount = (Int32)reader.ReadInt32();
			_TaskCount = (Int32)reader.ReadInt32();
			_DriveInProcess = (Boolean)reader.ReadBoolean();
			_InGoal = (Boolean)reader.ReadBoolean();
			_IsDocked = (Boolean)reader.ReadBoolean();
			// ID2Pose is read last through its own Deserialize, matching the final write in
			// Serialize.
			_ID2Pose = (Microsoft.Robotics.PhysicalModel.Proxy.Vector2)((IDssSerializable)new Microsoft.Robotics.PhysicalModel.Proxy.Vector2()).Deserialize(reader);
			return this;
			}
		}
	#endregion Coordination
    #region Sensors
    /// <summary>
    /// Sensors
    /// </summary>
	[DataContract(Namespace="http://robotics.example/2011/08/jaguarcontrol.html")]
	[XmlRoot(Namespace="http://robotics.example/2011/08/jaguarcontrol.html",ElementName="Sensors")]
    public class Sensors:IDssSerializable,System.ICloneable
		{
		/// <summary>
		/// CameraData and LaserData are optional references with presence bytes. The other three
		/// are plain values that are always written.
		/// </summary>
		private Image _CameraData;
		private Int32[] _LaserData;
		private bool _StuckDetect;
		private bool _TempDetect;
		private Double _BatteryVoltage;
		public Sensors(){}
		[DataMember(Order=-1)]
		public Image CameraData
			{
			get { return _CameraData; }
			set { _CameraData = value; }
			}
		[DataMember(Order=-1)]
		public Int32[] LaserData
			{
			get { return _LaserData; }
			set { _LaserData = value; }
			}
		[DataMember(Order=-1)]
		public bool StuckDetect
			{
			get { return _StuckDetect; }
			set { _StuckDetect = value; }
			}
		[DataMember(Order=-1)]
		public bool TempDetect
			{
			get { return _TempDetect; }
			set { _TempDetect = value; }
			}
		[DataMember(Order=-1)]
		public Double BatteryVoltage
			{
			get { return _BatteryVoltage; }
			set { _BatteryVoltage = value; }
			}
		// IDssSerializable Implementation
		///<summary>
		/// CopyTo Implementation
		///</summary>
		public virtual void CopyTo(
			IDssSerializable target)
			{
			Sensors targetT = (Sensors)target;
			if (_CameraData != null)
				targetT._CameraData = (Image)_CameraData.Clone();
			if (_LaserData != null)
				{
				Int32  _LaserDataElementCount;
				Int32[] _LaserDataTarget;
				_LaserDataElementCount = _LaserData.Length;
				_LaserDataTarget = new Int32[_LaserDataElementCount];
				// BlockCopy takes a byte count, not an element count: a 360-element array copies
				// 1440 bytes. An empty array yields an empty target array, not null.
				Buffer.BlockCopy(_LaserData, 0, _LaserDataTarget, 0,  Buffer.ByteLength(_LaserData));
				targetT._LaserData = _LaserDataTarget;
				}
			targetT._StuckDetect = _StuckDetect;
			targetT._TempDetect = _TempDetect;
			targetT._BatteryVoltage = _BatteryVoltage;
			}
		///<summary>
		/// Clone Implementation
		///</summary>
		public virtual object Clone()
			{
			Sensors target = new Sensors();
			this.CopyTo(target);
			return target;
			}
		///<summary>
		/// Serialize Implementation
		///</summary>
		public virtual void Serialize(
			BinaryWriter writer)
			{
			if (_CameraData == null)
				writer.Write((byte)0x00);
			else
				{
				writer.Write((byte)0x01);
				// The image goes through the helper's XML path instead of a field-by-field binary
				// write. Deserialize must read it back with DeserializeXml and the same type.
				BinarySerializationHelper.SerializeAsXml(writer, _CameraData);
				}
			if (_LaserData == null)
				writer.Write((byte)0x00);
			else
				{
				writer.Write((byte)0x01);
				// The literal 0x01 is an int, so this writes a four-byte Int32 1 ahead of the
				// length, and Deserialize reads and discards it. Example: [5, 7] becomes flag 01,
				// Int32 1, Int32 2, 5, 7, for 1 + 4 + 4 + 8 = 17 bytes.
				writer.Write(0x01);
				writer.Write((Int32)_LaserData.Length);
				for (Int32 _LaserDataIndex = 0;
					_LaserDataIndex < _LaserData.Length;
					_LaserDataIndex++)
					{
					writer.Write((Int32)_LaserData[_LaserDataIndex]);
					}
				}
			writer.Write(_StuckDetect);
			writer.Write(_TempDetect);
			writer.Write(_BatteryVoltage);
			}
		///<summary>
		/// Deserialize Implementation
		///</summary>
		public virtual object Deserialize(
			BinaryReader reader)
			{
			if (reader.ReadByte() != 0x00)
				{
				_CameraData = (Image)BinarySerializationHelper.DeserializeXml(reader, typeof(Image));
				}
			if (reader.ReadByte() != 0x00)
				{
				// Reads and discards the Int32 written before the length; its value is not
				// checked.
				reader.ReadInt32();
				Int32 _LaserDataLength0;
				_LaserDataLength0 = reader.ReadInt32();
				// A negative length makes this allocation throw OverflowException. A zero length
				// yields an empty array.
				_LaserData = new Int32[_LaserDataLength0];
				for (Int32 _LaserDataIndex = 0;
					_LaserDataIndex < _LaserDataLength0;
					 _LaserDataIndex++)
					_LaserData[_LaserDataIndex] = (Int32)reader.ReadInt32();
				}
			// When either optional flag was 0x00, that field keeps its old value. These three
			// value fields are always overwritten.
			_StuckDetect = (Boolean)reader.ReadBoolean();
			_TempDetect = (Boolean)reader.ReadBoolean();
			_BatteryVoltage = (Double)reader.ReadDouble();
			return this;
			}
		}
	#endregion Sensors
    #region Physics
    /// <summary>
    /// Physics
    /// </summary>
	[XmlRoot(Namespace="http://robotics.example/2011/08/jaguarcontrol.html",ElementName="Physics")]
	[DataContract(Namespace="http://robotics.example/2011/08/jaguarcontrol.html")]
    public class Physics:IDssSerializable,System.ICloneable
		{
		/// <summary>
		/// Only _Waypoints is optional and gets a presence byte. The seven doubles and the two
		/// vectors are written unconditionally.
		/// </summary>
		private Waypoints _Waypoints;
		private Double _Speed;
		private Double _LeftSpeed;
		private Double _RightSpeed;
		private Double _Heading;
		private Double _X_pose;
		private Double _Y_pose;
		private Double _Z_pose;
		private Microsoft.Robotics.PhysicalModel.Proxy.Vector3 _OrientationVector;
		private Microsoft.Robotics.PhysicalModel.Proxy.Vector3 _Target;
		public Physics(){}
		[System.ComponentModel.Description(@"For determining the traversed path and having a count of the times passed over it")]
		[DataMember(Order=-1)]
		public Waypoints Waypoints
			{
			get { return _Waypoints; }
			set { _Waypoints = value; }
			}
		[DataMember(Order=-1)]
		public Double Speed
			{
			get { return _Speed; }
			set { _Speed = value; }
			}
		[DataMember(Order=-1)]
		public Double LeftSpeed
			{
			get { return _LeftSpeed; }
			set { _LeftSpeed = value; }
			}
		[DataMember(Order=-1)]
		public Double RightSpeed
			{
			get { return _RightSpeed; }
			set { _RightSpeed = value; }
			}
		[DataMember(Order=-1)]
		public Double Heading
			{
			get { return _Heading; }
			set { _Heading = value; }
			}
		[DataMember(Order=-1)]
		public Double X_pose
			{
			get { return _X_pose; }
			set { _X_pose = value; }
			}
		[DataMember(Order=-1)]
		public Double Y_pose
			{
			get { return _Y_pose; }
			set { _Y_pose = value; }
			}
		[DataMember(Order=-1)]
		public Double Z_pose
			{
			get { return _Z_pose; }
			set { _Z_pose = value; }
			}
		[DataMember(Order=-1)]
		public Microsoft.Robotics.PhysicalModel.Proxy.Vector3 OrientationVector
			{
			get { return _OrientationVector; }
			set { _OrientationVector = value; }
			}
		[DataMember(Order=-1)]
		public Microsoft.Robotics.PhysicalModel.Proxy.Vector3 Target
			{
			get { return _Target; }
			set { _Target = value; }
			}
		// IDssSerializable Implementation
		///<summary>
		/// CopyTo Implementation
		///</summary>
		public virtual void CopyTo(
			IDssSerializable target)
			{
			Physics targetT = (Physics)target;
			// Waypoints is copied through its own CopyTo into a fresh instance. The remaining
			// fields are assigned directly.
			if (_Waypoints != null)
				{
				Waypoints _WaypointsTarget;
				_WaypointsTarget = new Waypoints();
				_Waypoints.CopyTo(_WaypointsTarget);
				targetT._Waypoints = _WaypointsTarget;
				}
			targetT._Speed = _Speed;
			targetT._LeftSpeed = _LeftSpeed;
			targetT._RightSpeed = _RightSpeed;
			targetT._Heading = _Heading;
			targetT._X_pose = _X_pose;
			targetT._Y_pose = _Y_pose;
			targetT._Z_pose = _Z_pose;
			targetT._OrientationVector = _OrientationVector;
			targetT._Target = _Target;
			}
		///<summary>
		/// Clone Implementation
		///</summary>
		public virtual object Clone()
			{
			Physics target = new Physics();
			this.CopyTo(target);
			return target;
			}
		///<summary>
		/// Serialize Implementation
		///</summary>
		public virtual void Serialize(
			BinaryWriter writer)
			{
			if (_Waypoints == null)
				writer.Write((byte)0x00);
			else
				{
				writer.Write((byte)0x01);
				_Waypoints.Serialize(writer);
				}
			// After the Waypoints flag block come seven doubles taking 56 bytes, then
			// OrientationVector, then Target.
			writer.Write(_Speed);
			writer.Write(_LeftSpeed);
			writer.Write(_RightSpeed);
			writer.Write(_Heading);
			writer.Write(_X_pose);
			writer.Write(_Y_pose);
			writer.Write(_Z_pose);
			_OrientationVector.Serialize(writer);
			_Target.Serialize(writer);
			}
		///<summary>
		/// Deserialize Implementation
		///</summary>
		public virtual object Deserialize(
			BinaryReader reader)
			{
			if (reader.ReadByte() != 0x00)
				{
				_Waypoints = (Waypoints)((IDssSerializable)new Waypoints()).Deserialize(reader);
				}
			_Speed = (Double)reader.ReadDouble();
			_LeftSpeed = (Double)reader.ReadDouble();
			_RightSpeed = (Double)reader.ReadDouble();
			_Heading = (Double)reader.ReadDouble();
			_X_pose = (Double)reader.ReadDouble();
			_Y_pose = (Double)reader.ReadDouble();
			_Z_pose = (Double)reader.ReadDouble();
			// Both vectors have the same type and layout, so swapping these two reads would
			// silently exchange orientation and target.
			_OrientationVector = (Microsoft.Robotics.PhysicalModel.Proxy.Vector3)((IDssSerializable)new Microsoft.Robotics.PhysicalModel.Proxy.Vector3()).Deserialize(reader);
			_Target = (Microsoft.Robotics.PhysicalModel.Proxy.Vector3)((IDssSerializable)new Microsoft.Robotics.PhysicalModel.Proxy.Vector3()).Deserialize(reader);
			return this;
			}
		}
	#endregion Physics
    #region Waypoints
    /// <summary>
    /// Waypoints
    /// </summary>
	[XmlRoot(Namespace="http://robotics.example/2011/08/jaguarcontrol.html",ElementName="Waypoints")]
	[DataContract(Namespace="http://robotics.example/2011/08/jaguarcontrol.html")]
    public class Waypoints:IDssSerializable,System.ICloneable
		{
		/// <summary>
		/// _Points may hold null entries, and their positions are kept through both copying and
		/// serialization.
		/// </summary>
		private DateTime _LastTime;
		private List<Points> _Points;
		private Microsoft.Ccr.Core.Tuple<bool,int> _LastPoint;
		public Waypoints(){}
		[DataMember(Order=-1)]
		public DateTime LastTime
			{
			get { return _LastTime; }
			set { _LastTime = value; }
			}
		[DataMember(Order=-1)]
		public List<Points> Points
			{
			get { return _Points; }
			set { _Points = value; }
			}
		[DataMember(Order=-1)]
		public  Microsoft.Ccr.Core.Tuple<bool,int> LastPoint
			{
			get { return _LastPoint; }
			set { _LastPoint = value; }
			}
		// IDssSerializable Implementation
		///<summary>
		/// CopyTo Implementation
		///</summary>
		public virtual void CopyTo(
			IDssSerializable target)
			{
			Waypoints targetT = (Waypoints)target;
			targetT._LastTime = _LastTime;
			// The new list is sized to the source count. Each element is copied into a fresh
			// Points, and null entries are added as null so indexes stay aligned with the source.
			if (_Points != null)
				{
				Int32 _PointsElementCount;
				List<Points> _PointsTarget;
				_PointsElementCount = _Points.Count;
				_PointsTarget = new List<Points>(_PointsElementCount);
				for (Int32 _PointsIndex = 0;
						_PointsIndex < _PointsElementCount;
						 _PointsIndex++)
					{
					Points _PointsInstanceTarget = null;
					if (_Points[_PointsIndex] != null)
						{
						Points _PointsInstanceTargetT;
						_PointsInstanceTargetT = new Points();
						_Points[_PointsIndex].CopyTo(_PointsInstanceTargetT);
						_PointsInstanceTarget = _PointsInstanceTargetT;
						}
					_PointsTarget.Add(_PointsInstanceTarget);
					}
				targetT._Points = _PointsTarget;
				}
				targetT._LastPoint = _LastPoint;
			}
		///<summary>
		/// Clone Implementation
		///</summary>
		public virtual object Clone()
			{
			Waypoints target = new Waypoints();
			this.CopyTo(target);
			return target;
			}
		///<summary>
		/// Serialize Implementation
		///</summary>
		public virtual void Serialize(
			BinaryWriter writer)
			{
			// The DateTime goes through the helper pair SerializeDateTime and DeserializeDateTime,
			// which must stay matched.
			BinarySerializationHelper.SerializeDateTime(_LastTime, writer);
			if (_Points == null)
				writer.Write((byte)0x00);
			else
				{
				writer.Write((byte)0x01);
				// Every element has its own presence byte after the count. Example: [p, null] with
				// p = (3, 4, 1) writes 01, Int32 2, 01 plus 12 bytes for p, then 00, for 1 + 4 +
				// 13 + 1 = 19 bytes.
				writer.Write((Int32)_Points.Count);
				for (Int32 _PointsIndex = 0;
						_PointsIndex < _Points.Count;
						_PointsIndex++)
					{
					if (_Points[_PointsIndex] == null)
						writer.Write((byte)0x00);
					else
						{
						writer.Write((byte)0x01);
						_Points[_PointsIndex].Serialize(writer);
						}
					}
				}
				// Like the camera image, _LastPoint travels through the helper's XML form behind
				// its own presence byte.
				if ((_LastPoint) == null)
					{
					writer.Write((byte)0x00);
					}
				else
					{
					writer.Write((byte)0x01);
					BinarySerializationHelper.SerializeAsXml(writer, _LastPoint);
					}
			}
		///<summary>
		/// Deserialize Implementation
		///</summary>
		public virtual object Deserialize(
			BinaryReader reader)
			{
			_LastTime = BinarySerializationHelper.DeserializeDateTime(reader);
			if (reader.ReadByte() != 0x00)
				{
				Int32 _PointsLength0;
				_PointsLength0 = reader.ReadInt32();
				// A negative count makes this List constructor throw ArgumentOutOfRangeException
				// before any element is read.
				_Points = new List<Points>(_PointsLength0);
				for (Int32 _PointsIndex = 0;
						_PointsIndex < _PointsLength0;
						 _PointsIndex++)
					{
					 // A null placeholder is added first so that index _PointsIndex exists. It is
					 // replaced only when the element's flag is nonzero, which keeps null entries
					 // at their original positions.
					 _Points.Add((Points)null);
					if (reader.ReadByte() != 0x00)
						{
						_Points[_PointsIndex] = (Points)((IDssSerializable)new Points()).Deserialize(reader);
						}
					}
				}
			// When the flag is 0x00, _LastPoint keeps its existing value.
			if (reader.ReadByte() != 0x00)
				{
				_LastPoint = (Microsoft.Ccr.Core.Tuple<bool,int>)BinarySerializationHelper.DeserializeXml(reader, typeof(Microsoft.Ccr.Core.Tuple<bool,int>));
				}
			return this;
			}
		}
	#endregion Waypoints
    #region Points
    /// <summary>
    /// Points
    /// </summary>
	[XmlRoot(Namespace="http://robotics.example/2011/08/jaguarcontrol.html",ElementName="Points")]
	[DataContract(Namespace="http://robotics.example/2011/08/jaguarcontrol.html")]
    public class Points:IDssSerializable,System.ICloneable
		{
		/// <summary>
		/// Three Int32 fields with no optional members, so each instance serializes to exactly 12
		/// bytes in the order X, Z, Steps.
		/// </summary>
		private Int32 _X;
		private Int32 _Z;
		private Int32 _Steps;
		public Points(){}
		[DataMember(Order=-1)]
		public Int32 X
			{
			get { return _X; }
			set { _X = value; }
			}
		[DataMember(Order=-1)]
		public Int32 Z
			{
			get { return _Z; }
			set { _Z = value; }
			}
		[DataMember(Order=-1)]
		public Int32 Steps
			{
			get { return _Steps; }
			set { _Steps = value; }
			}
		// IDssSerializable Implementation
		///<summary>
		/// CopyTo Implementation
		///</summary>
		public virtual void CopyTo(
			IDssSerializable target)
			{
			// All three fields are overwritten, so copying into a reused instance leaves none of
			// its earlier contents.
			Points targetT = (Points)target;
			targetT._X = _X;
			targetT._Z = _Z;
			targetT._Steps = _Steps;
			}
		///<summary>
		/// Clone Implementation
		///</summary>
		public virtual object Clone()
			{
			Points target = new Points();
			this.CopyTo(target);
			return target;
			}
		///<summary>
		/// Serialize Implementation
		///</summary>
		public virtual void Serialize(
			BinaryWriter writer)
			{
			writer.Write(_X);
			writer.Write(_Z);
			writer.Write(_Steps);
			}
		///<summary>
		/// Deserialize Implementation
		///</summary>
		public virtual object Deserialize(
			BinaryReader reader)
			{
			// X, Z and Steps are read back in the order written. For example, the bytes for (3, 4,
			// 1) restore X = 3, Z = 4 and Steps = 1.
			_X = (Int32)reader.ReadInt32();
			_Z = (Int32)reader.ReadInt32();
			_Steps = (Int32)reader.ReadInt32();
			return this;
			}
		}
	#endregion Points
}
