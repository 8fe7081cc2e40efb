/*
 * Defines the proxy-side contract for a simulated four-wheel differential drive. It has a state
 * type that extends the two-wheel drive state with two rear wheel states and a position, a request
 * body holding a pose, and the SetPose and Replace operation messages that carry them. Both data
 * types implement IDssSerializable by hand: Clone creates an empty instance and fills it through
 * CopyTo, and Serialize and Deserialize must write and read the fields in the same order. Replace
 * sends a whole DriveDifferentialFourWheelState, while SetPose sends a SetPoseRequestType and is
 * answered on a port with DefaultUpdateResponseType or Fault.
 */
using System;
using System.IO;
using System.ComponentModel;
using W3C.Soap;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using System.Xml.Serialization;
using Drive = Microsoft.Robotics.Services.Drive.Proxy;
using Motor = Microsoft.Robotics.Services.Motor.Proxy;
using W3CLibrary = Microsoft.Robotics.PhysicalModel.Proxy;
using Microsoft.Ccr.Core;
namespace SimJaguar.QuadDifferentialDrive.Proxy
{
    /// <summary>
    /// SimQuadDifferentialDriveContract class
    /// </summary>
    public sealed class Contract
    {
        /// <summary>
        /// Service Contract Identifier
        /// </summary>
        public const string Identifier = "http://quadsim.example/2011/09/simulatedquaddifferentialdrive.html";
    }
}namespace SimJaguar.QuadDifferentialDrive.Proxy
{
    /// <summary>
    /// Differential Drive State
    /// </summary>
    [DataContract(Namespace = Contract.Identifier)]
    [XmlRoot(ElementName = "DriveDifferentialFourWheelState", Namespace = Contract.Identifier)]
    public class DriveDifferentialFourWheelState : Drive.DriveDifferentialTwoWheelState, IDssSerializable, ICloneable
    {
        #region Private State

        /// <summary>
        /// Either rear wheel may be null. Serialize records whether each one is present with a flag
        /// byte, and CopyTo skips a null wheel.
        /// </summary>
        private Motor.WheeledMotorState _RearLeftWheel;
        private Motor.WheeledMotorState _RearRightWheel;
        /// <summary>
        /// Position has no presence flag: Serialize and Deserialize always write and read it after
        /// the rear wheels.
        /// </summary>
        private W3CLibrary.Vector3 _Position;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Default Constructor for <see cref="DriveDifferentialFourWheelState"/>
        /// </summary>
        public DriveDifferentialFourWheelState()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Rear Left Wheel.
        /// </summary>        
        [DataMember(Order=-1)]
        [Description(@"The rear left wheel's state.")]
        public Motor.WheeledMotorState RearLeftWheel
        {
            get { return _RearLeftWheel; }
            set { _RearLeftWheel = value; }
        }

        /// <summary>
        /// Rear Right Wheel.
        /// </summary>        
        [Description("The rear right wheel's state.")]
        [DataMember(Order=-1)]
        public Motor.WheeledMotorState RearRightWheel
        {
            get { return _RearRightWheel; }
            set { _RearRightWheel = value; }
        }


        /// <summary>
        /// Position
        /// </summary>        
        [Description("The current position of the entity.")]
        [DataMember(Order=-1)]
        public W3CLibrary.Vector3 Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        #endregion

        #region IDssSerializable Members
        /// <summary>
        /// Copy to
        /// </summary>
        /// <param name="target"></param>
        public override void CopyTo(IDssSerializable target)
        {
            // The inherited fields are copied first, so the rest of this method only handles the
            // members this subclass adds.
            base.CopyTo(target);

            // The target must be a DriveDifferentialFourWheelState, or this cast throws
            // InvalidCastException.
            DriveDifferentialFourWheelState typedTarget = (DriveDifferentialFourWheelState)target;
	        
	        // When the source wheel is null the target is not changed, so the target keeps any
	        // rear left wheel it already had instead of being set to null.
	        if(this._RearLeftWheel != null)
	        {
	            // Copying into a newly created WheeledMotorState means the target gets its own
	            // wheel object rather than a reference to this instance's wheel.
	            Motor.WheeledMotorState targetRearLeftWheel = new Motor.WheeledMotorState();
	            ((IDssSerializable)this._RearLeftWheel).CopyTo(targetRearLeftWheel);
	            typedTarget._RearLeftWheel = targetRearLeftWheel;
	        }
	        
	        // Same rule as the left wheel: a null source leaves the target's rear right wheel as
	        // it was.
	        if(this._RearRightWheel != null)
	        {
	            Motor.WheeledMotorState targetRearRightWheel = new Motor.WheeledMotorState();
	            ((IDssSerializable)this._RearRightWheel).CopyTo(targetRearRightWheel);
	            typedTarget._RearRightWheel = targetRearRightWheel;
	        }
	        // Position is assigned directly, not copied through CopyTo as the wheels are.
	        typedTarget._Position = this._Position;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Clone depends on CopyTo, so any field added to CopyTo is also carried into clones.
            DriveDifferentialFourWheelState retVal = new DriveDifferentialFourWheelState();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public override void Serialize(BinaryWriter writer)
        {
            // The base fields are written first and must be read back first; the order is base,
            // left flag and wheel, right flag and wheel, then Position.
            base.Serialize(writer);
	        // A flag byte of 0 means the wheel is null, and 1 means the wheel's data follows. For
	        // example, with the left wheel null and the right wheel set, the stream after the base
	        // data is 0, 1, the right wheel's data, then Position.
	        if (this._RearLeftWheel == null)
	        {
	            writer.Write((Byte)(0));
	        }
	        else
	        {
	            writer.Write((Byte)(1));
	            ((IDssSerializable)_RearLeftWheel).Serialize(writer);
	        }
	        // The same flag layout is used for the rear right wheel.
	        if (this._RearRightWheel == null)
	        {
	            writer.Write((Byte)(0));
	        }
	        else
	        {
	            writer.Write((Byte)(1));
	            ((IDssSerializable)_RearRightWheel).Serialize(writer);
	        }
	        ((IDssSerializable)(object)this._Position).Serialize(writer);
        }
        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override object Deserialize(BinaryReader reader)
        {
            // The base data is read first so the reader is positioned at the left wheel's flag
            // byte, mirroring Serialize.
            base.Deserialize(reader);
            // Any nonzero flag is treated as present. On 0 the field is left as it was, not
            // cleared, so deserializing into a reused instance can keep an old wheel.
            if (reader.ReadByte() != 0)
            {
                _RearLeftWheel = (Motor.WheeledMotorState)((IDssSerializable)new Motor.WheeledMotorState()).Deserialize(reader);
            }
            // This reads the right wheel's flag, which is only in the right place if the left
            // wheel's data was fully read.
            if (reader.ReadByte() != 0)
            {
                _RearRightWheel = (Motor.WheeledMotorState)((IDssSerializable)new Motor.WheeledMotorState()).Deserialize(reader);
            }
            // Position is read without a flag because Serialize writes it unconditionally.
            _Position = (W3CLibrary.Vector3)((IDssSerializable)new W3CLibrary.Vector3()).Deserialize(reader);

            // Returns the same instance it filled, not a new object.
            return this;
        }
        #endregion
    }
    /// <summary>
    /// SetPoseRequest
    /// </summary>
    [DataContract(Namespace = Contract.Identifier)]
    [XmlRoot(ElementName = "SetPoseRequestType", Namespace = Contract.Identifier)]
    public class SetPoseRequestType : IDssSerializable, ICloneable
    {
        #region Private State

        /// <summary>
        /// The pose the SetPose operation asks for; it is the only field this request serializes or
        /// copies.
        /// </summary>
        private W3CLibrary.Pose _EntityPose;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Default Constructor for <see cref="SetPoseRequestType"/>
        /// </summary>
        public SetPoseRequestType()
        {
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="entityPose"></param>
        public SetPoseRequestType(
            W3CLibrary.Pose entityPose)
        {
            // The constructor just stores the pose; DataMemberConstructor(Order=1) on EntityPose
            // matches it as the first constructor argument.
            _EntityPose = entityPose;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// EntityPose
        /// </summary>        
        [DataMember(Order=-1)]
        [DataMemberConstructor(Order=1)]
        public W3CLibrary.Pose EntityPose
        {
            get { return _EntityPose; }
            set { _EntityPose = value; }
        }

        #endregion

        #region IDssSerializable Members
        /// <summary>
        /// Copy to
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The target must be a SetPoseRequestType, or this cast throws InvalidCastException.
            SetPoseRequestType typedTarget = (SetPoseRequestType)target;
	        // The pose is assigned directly rather than copied member by member.
	        typedTarget._EntityPose = this._EntityPose;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Like the drive state, Clone creates an empty request and fills it through CopyTo.
            SetPoseRequestType retVal = new SetPoseRequestType();
            this.CopyTo(retVal);
            return retVal;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(BinaryWriter writer)
        {
	        ((IDssSerializable)(object)this._EntityPose).Serialize(writer);
        }
        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(BinaryReader reader)
        {
            // The stream holds only the pose, so this single read matches what Serialize writes.
            // The result is cast from the object returned by Deserialize on a new Pose.
            _EntityPose = (W3CLibrary.Pose)((IDssSerializable)new W3CLibrary.Pose()).Deserialize(reader);

            // Returns this instance after filling it in place.
            return this;
        }
        #endregion
    }

	/// <summary>
	/// SimQuadDifferentialDrive SetPose Operation
    /// Sets the pose of the quadDifferentialDrive entity.
	/// </summary>
	[Description("Sets the pose of the quadDifferentialDrive entity.")]
    [XmlType(IncludeInSchema = false)]
	public class SetPose : Update<SetPoseRequestType, PortSet<DefaultUpdateResponseType, Fault>>
	{
		/// <summary>
		/// Constructs a SetPose Operation
		/// </summary>
        public SetPose()
            : 
            base()
		{
		}

		/// <summary>
		/// Constructs a SetPose Operation
		/// </summary>
        public SetPose(
            SetPoseRequestType body
            )
            : 
            base(body)
		{
		}

		/// <summary>
		/// Constructs a SetPose Operation
		/// </summary>
        public SetPose(
            SetPoseRequestType body,
            PortSet<DefaultUpdateResponseType, Fault> responsePort) :
                base(
                body,
                responsePort)
		{
		}
    }
    /// <summary>
    /// SimQuadDifferentialDrive Replace Operation
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class Replace : Replace<DriveDifferentialFourWheelState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        /// <summary>
        /// Constructs a Replace Operation
        /// </summary>
        public Replace()
            :
            base()
        {
        }

        /// <summary>
        /// Constructs a Replace Operation
        /// </summary>
        public Replace(
            DriveDifferentialFourWheelState body)
            :
            base(body)
        {
        }

        /// <summary>
        /// Constructs a Replace Operation
        /// </summary>
        public Replace(
            DriveDifferentialFourWheelState body,
            PortSet<DefaultReplaceResponseType, Fault> responsePort) :
                base(
                body,
                responsePort)
        {
        }
    }
}
