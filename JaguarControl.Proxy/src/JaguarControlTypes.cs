/*
 * Defines the message types a JaguarControl DSS service exchanges: plain data contracts for map
 * settings, VFH settings, a watchdog timestamp and a block of boolean flags, plus operation
 * classes that wrap the standard DSSP Get, Replace, Update and Subscribe messages. Each contract
 * type implements IDssSerializable and ICloneable by hand. CopyTo copies every backing field onto
 * a target of the same type, and Clone builds a fresh instance and fills it through CopyTo.
 * Serialize writes the fields to a BinaryWriter in a fixed order, and Deserialize reads them back
 * in that same order into the current instance. The write and read sequences of each type must
 * stay in step, because the binary form carries no field names or lengths.
 */
using System;
using System.IO;

using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Services.Serializer;
using W3C.Soap;

using dssphttp = Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Ccr.Core;

using System.ComponentModel;
using System.Xml.Serialization;


namespace JaguarControl.Proxy
{
    /// <summary>
    /// JaguarControl contract class
    /// </summary>
    [XmlRoot(Namespace="http://robotics.example/2011/08/jaguarcontrol.html", ElementName="Map")]
    [DataContract(Namespace = "http://robotics.example/2011/08/jaguarcontrol.html")]
    public class Map : IDssSerializable, ICloneable
    {
        #region Properties
        /// <summary>
        /// Backing field for MapWidth. CopyTo, Serialize and Deserialize use the field directly
        /// rather than the property. In the binary form it is the first of six values; a Map record
        /// is 4 doubles × 8 bytes + 1 bool byte + 4 enum bytes = 37 bytes.
        /// </summary>
        double _MapWidth;
        /// <summary>
        /// MapWidth
        /// </summary>
        [DataMember(Order = -1)]
        public double MapWidth
        {
            // Returns the stored value unchanged. The contract serializers read values through
            // this property, while the binary path bypasses it.
            get { return _MapWidth; }
            // No validation: any double, including negative values, zero or NaN, is stored as
            // given and passes through copy and serialization as is.
            set { _MapWidth = value; }
        }

        /// <summary>
        /// Backing field for MapHeight. It is written second, at byte offset 8 of the binary
        /// record, right after MapWidth.
        /// </summary>
        double _MapHeight;
        /// <summary>
        /// MapHeight
        /// </summary>
        [DataMember(Order = -1)]
        public double MapHeight
        {
            // Plain accessor; the value is not derived from any other field.
            get { return _MapHeight; }
            set { _MapHeight = value; }
        }

        /// <summary>
        /// Backing field for MapResolution, at binary offset 16. Nothing in this class ties it to
        /// MapWidth or MapHeight or checks it, so a zero value is accepted and stored.
        /// </summary>
        double _MapResolution;
        /// <summary>
        /// MapResolution
        /// </summary>
        [DataMember(Order = -1)]
        public double MapResolution
        {
            // Plain accessor with no computation.
            get { return _MapResolution; }
            set { _MapResolution = value; }
        }

        /// <summary>
        /// Backing field for MapMaxRange, the last of the four doubles, at binary offset 24.
        /// </summary>
        double _MapMaxRange;
        /// <summary>
        /// MapMaxRange
        /// </summary>
        [DataMember(Order = -1)]
        public double MapMaxRange
        {
            // Plain accessor; no range is enforced.
            get { return _MapMaxRange; }
            set { _MapMaxRange = value; }
        }

        /// <summary>
        /// Backing field for DrawMap. BinaryWriter writes a bool as one byte, so it sits at offset
        /// 32 of the 37-byte record.
        /// </summary>
        bool _DrawMap;
        /// <summary>
        /// DrawMap
        /// </summary>
        [DataMember(Order = -1)]
        public bool DrawMap
        {
            // Plain accessor returning the stored flag.
            get { return _DrawMap; }
            set { _DrawMap = value; }
        }

        /// <summary>
        /// Backing field for DrawingMode, of type MapMode. It travels in binary as a 4-byte int at
        /// offset 33. Because the cast back from int does no range check, any int read from the
        /// stream lands here even if MapMode names no member for it.
        /// </summary>
        MapMode _DrawingMode;
        /// <summary>
        /// DrawingMode
        /// </summary>
        [DataMember(Order = -1)]
        public MapMode DrawingMode
        {
            // Plain accessor for the enum value.
            get { return _DrawingMode; }
            // Any MapMode value, named or not, is stored without checks.
            set { _DrawingMode = value; }
        }
        #endregion

        #region IDssSerializable Members

        /// <summary>
        /// CopyTo
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The cast throws InvalidCastException when the target is not a Map. A null target
            // passes the cast as null and then fails with NullReferenceException on the next line.
            Map targetTyped = (Map)target;
            // Every copied field is a value type, so after this method the target shares no state
            // with the source and either can change freely.
            targetTyped._MapWidth = this._MapWidth;
            targetTyped._MapHeight = this._MapHeight;
            targetTyped._MapResolution = this._MapResolution;
            targetTyped._MapMaxRange = this._MapMaxRange;
            targetTyped._DrawMap = this._DrawMap;
            // The enum is copied as a value. This is the last field, so the target ends up equal
            // to this instance field for field.
            targetTyped._DrawingMode = this._DrawingMode;
        }

        /// <summary>
        /// Creates a generic clone of this object
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Clone always constructs the base Map type, so a derived class that needs its own
            // type back has to override Clone.
            Map newcopy = new Map();
            // Reuses CopyTo, so any field added to CopyTo is picked up by Clone without further
            // changes.
            CopyTo(newcopy);
            // Returned as object to satisfy ICloneable; callers cast it back to Map.
            return newcopy;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // The write order here is the wire format. Deserialize reads the same six values in
            // the same order, so inserting, removing or reordering a field must be done
            // identically in both methods, or every later value is misread.
            writer.Write(_MapWidth);
            writer.Write(_MapHeight);
            writer.Write(_MapResolution);
            writer.Write(_MapMaxRange);
            // Written as a single byte: 1 for true, 0 for false.
            writer.Write(_DrawMap);
            // The enum is written as its underlying int (4 bytes) so that Deserialize can read it
            // with ReadInt32 and cast it back.
            writer.Write((int)_DrawingMode);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Reads in exactly the order Serialize wrote. If the stream ends early, ReadDouble
            // throws EndOfStreamException, and any fields already assigned before that point keep
            // their new values.
            _MapWidth = reader.ReadDouble();
            _MapHeight = reader.ReadDouble();
            _MapResolution = reader.ReadDouble();
            _MapMaxRange = reader.ReadDouble();
            // ReadBoolean treats any non-zero byte as true, so only a 0 byte yields false.
            _DrawMap = reader.ReadBoolean();
            // No check that the int is a defined MapMode; the cast accepts any value.
            _DrawingMode = (MapMode)reader.ReadInt32();
            // Fills this instance in place and returns it, rather than allocating a new Map.
            return this;
        }

        #endregion
    }
    /// <summary>
    /// JaguarControl contract class
    /// </summary>
    [DataContract(Namespace = "http://robotics.example/2011/08/jaguarcontrol.html")]
    [XmlRoot(Namespace="http://robotics.example/2011/08/jaguarcontrol.html", ElementName="VFH")]
    public class VFH : IDssSerializable, ICloneable
    {
        #region Properties
        /// <summary>
        /// Backing field for DrawVFH. The VFH binary record is 1 bool byte + 2 ints × 4 bytes = 9
        /// bytes, and this flag is byte 0.
        /// </summary>
        bool _DrawVFH;
        /// <summary>
        /// DrawVFH
        /// </summary>
        [DataMember(Order = -1)]
        public bool DrawVFH
        {
            // Plain accessor.
            get { return _DrawVFH; }
            set { _DrawVFH = value; }
        }

        /// <summary>
        /// Backing field for Thresh, an int at binary offset 1. No bounds are applied here, so
        /// negative values are stored and sent as is.
        /// </summary>
        int _Thresh;
        /// <summary>
        /// Thresh
        /// </summary>
        [DataMember(Order = -1)]
        public int Thresh
        {
            // Returns the stored threshold unchanged.
            get { return _Thresh; }
            set { _Thresh = value; }
        }

        /// <summary>
        /// Backing field for Min4Candid, the last value in the VFH record, at offset 5.
        /// </summary>
        int _Min4Candid;
        /// <summary>
        /// Min4Candid
        /// </summary>
        [DataMember(Order = -1)]
        public int Min4Candid
        {
            // Plain accessor with no validation.
            get { return _Min4Candid; }
            set { _Min4Candid = value; }
        }
        #endregion

        #region IDssSerializable Members

        /// <summary>
        /// CopyTo
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(IDssSerializable target)
        {
            // Same cast rules as in Map: a wrong type throws InvalidCastException, and a null
            // target fails on the first assignment.
            VFH targetTyped = (VFH)target;
            targetTyped._DrawVFH = this._DrawVFH;
            targetTyped._Thresh = this._Thresh;
            // All three fields are value types, so the copy is fully independent of the source.
            targetTyped._Min4Candid = this._Min4Candid;
        }

        /// <summary>
        /// Creates a generic clone of this object
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Always creates a base VFH, then fills it through CopyTo.
            VFH newcopy = new VFH();
            CopyTo(newcopy);
            return newcopy;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Write order: flag, then Thresh, then Min4Candid. Deserialize must match this
            // sequence byte for byte.
            writer.Write(_DrawVFH);
            writer.Write(_Thresh);
            writer.Write(_Min4Candid);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Reads the 9 bytes back in write order. A short stream throws EndOfStreamException
            // partway through and leaves the fields read so far updated.
            _DrawVFH = reader.ReadBoolean();
            _Thresh = reader.ReadInt32();
            _Min4Candid = reader.ReadInt32();
            // Returns the same instance it filled.
            return this;
        }

        #endregion
    }
    /// <summary>
    /// JaguarControl contract class
    /// </summary>
    [XmlRoot(Namespace="http://robotics.example/2011/08/jaguarcontrol.html", ElementName="WatchDogUpdateRequest")]
    [DataContract(Namespace = "http://robotics.example/2011/08/jaguarcontrol.html")]
    public class WatchDogUpdateRequest : IDssSerializable, ICloneable
    {
        #region Properties
        /// <summary>
        /// Backing field for TimeStamp, a DateTime value. If it is never set, it holds the default
        /// DateTime and serializes that value.
        /// </summary>
        DateTime _TimeStamp;
        /// <summary>
        /// TimeStamp
        /// </summary>
        [DataMember(Order = -1)]
        [Description("Indicates the time of the reading (in ms).")]
        public DateTime TimeStamp
        {
            // Plain accessor with no conversion between time units.
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }
        #endregion

        #region IDssSerializable Members

        /// <summary>
        /// CopyTo
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(IDssSerializable target)
        {
            WatchDogUpdateRequest targetTyped = (WatchDogUpdateRequest)target;
            // DateTime is a value type, so the target gets its own copy of the timestamp.
            targetTyped._TimeStamp = this._TimeStamp;
        }

        /// <summary>
        /// Creates a generic clone of this object
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Builds a new request and copies the timestamp into it.
            WatchDogUpdateRequest newcopy = new WatchDogUpdateRequest();
            CopyTo(newcopy);
            return newcopy;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // BinaryWriter has no overload for DateTime, so the DSS BinarySerializationHelper
            // writes it. The matching helper call in Deserialize is needed to read the same
            // encoding back.
            BinarySerializationHelper.SerializeDateTime(_TimeStamp, writer);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Must use the helper paired with SerializeDateTime; reading the bytes any other way
            // would not follow the format it wrote.
            _TimeStamp = BinarySerializationHelper.DeserializeDateTime(reader);
            // Returns this instance after setting its only field.
            return this;
        }

        #endregion
    }
    /// <summary>
    /// JaguarControl contract class
    /// </summary>
    [XmlRoot(Namespace="http://robotics.example/2011/08/jaguarcontrol.html", ElementName="Flags")]
    [DataContract(Namespace = "http://robotics.example/2011/08/jaguarcontrol.html")]
    public class Flags : IDssSerializable, ICloneable
    {
        #region Properties
        /// <summary>
        /// First of the 40 boolean fields in Flags. A new Flags starts with all of them false. In
        /// binary each flag is one byte in declaration order, so the record is 40 bytes and
        /// _WakeUpRequest is byte 0.
        /// </summary>
        bool _WakeUpRequest;
        /// <summary>
        /// WakeUpRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool WakeUpRequest
        {
            // Plain accessor; no flag in this class reads or changes any other.
            get { return _WakeUpRequest; }
            set { _WakeUpRequest = value; }
        }

        bool _ResumeRequest;
        /// <summary>
        /// ResumeRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool ResumeRequest
        {
            get { return _ResumeRequest; }
            set { _ResumeRequest = value; }
        }

        bool _WaitRequest;
        /// <summary>
        /// WaitRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool WaitRequest
        {
            get { return _WaitRequest; }
            set { _WaitRequest = value; }
        }

        bool _HandleCollisionRequest;
        /// <summary>
        /// HandleCollisionRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool HandleCollisionRequest
        {
            get { return _HandleCollisionRequest; }
            set { _HandleCollisionRequest = value; }
        }

        /// <summary>
        /// _WaypointsOverload is byte 4 of the binary record. Like every flag here, it is stored
        /// and transmitted independently of the others.
        /// </summary>
        bool _WaypointsOverload;
        /// <summary>
        /// WaypointsOverload
        /// </summary>
        [DataMember(Order = -1)]
        public bool WaypointsOverload
        {
            get { return _WaypointsOverload; }
            set { _WaypointsOverload = value; }
        }

        bool _LocateRequest;
        /// <summary>
        /// LocateRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool LocateRequest
        {
            get { return _LocateRequest; }
            set { _LocateRequest = value; }
        }

        bool _DriveTowardsRequest;
        /// <summary>
        /// DriveTowardsRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool DriveTowardsRequest
        {
            get { return _DriveTowardsRequest; }
            set { _DriveTowardsRequest = value; }
        }

        bool _SafeWanderRequest;
        /// <summary>
        /// SafeWanderRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool SafeWanderRequest
        {
            get { return _SafeWanderRequest; }
            set { _SafeWanderRequest = value; }
        }

        bool _SeekRequest;
        /// <summary>
        /// SeekRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool SeekRequest
        {
            get { return _SeekRequest; }
            set { _SeekRequest = value; }
        }

        /// <summary>
        /// _PathPlanRequest is byte 9 of the binary record.
        /// </summary>
        bool _PathPlanRequest;
        /// <summary>
        /// PathPlanRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool PathPlanRequest
        {
            get { return _PathPlanRequest; }
            set { _PathPlanRequest = value; }
        }

        /// <summary>
        /// _EnoughMap is byte 10: counting from 0, it follows the ten flags declared above it.
        /// </summary>
        bool _EnoughMap;
        /// <summary>
        /// EnoughMap
        /// </summary>
        [DataMember(Order = -1)]
        public bool EnoughMap
        {
            get { return _EnoughMap; }
            set { _EnoughMap = value; }
        }

        bool _AggregateRequest;
        /// <summary>
        /// AggregateRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool AggregateRequest
        {
            get { return _AggregateRequest; }
            set { _AggregateRequest = value; }
        }

        /// <summary>
        /// Nothing in this class makes the formation flags mutually exclusive. For example,
        /// LineFormRequest and ColumnFormRequest can both be true at once, and both are copied and
        /// serialized that way.
        /// </summary>
        bool _LineFormRequest;
        /// <summary>
        /// LineFormRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool LineFormRequest
        {
            get { return _LineFormRequest; }
            set { _LineFormRequest = value; }
        }

        bool _ColumnFormRequest;
        /// <summary>
        /// ColumnFormRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool ColumnFormRequest
        {
            get { return _ColumnFormRequest; }
            set { _ColumnFormRequest = value; }
        }

        bool _DiamondFormRequest;
        /// <summary>
        /// DiamondFormRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool DiamondFormRequest
        {
            get { return _DiamondFormRequest; }
            set { _DiamondFormRequest = value; }
        }

        bool _WedgeFormRequest;
        /// <summary>
        /// WedgeFormRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool WedgeFormRequest
        {
            get { return _WedgeFormRequest; }
            set { _WedgeFormRequest = value; }
        }

        bool _HoldFormationRequest;
        /// <summary>
        /// HoldFormationRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool HoldFormationRequest
        {
            get { return _HoldFormationRequest; }
            set { _HoldFormationRequest = value; }
        }

        bool _LostRequest;
        /// <summary>
        /// LostRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool LostRequest
        {
            get { return _LostRequest; }
            set { _LostRequest = value; }
        }

        bool _FlockRequest;
        /// <summary>
        /// FlockRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool FlockRequest
        {
            get { return _FlockRequest; }
            set { _FlockRequest = value; }
        }

        /// <summary>
        /// FlockIsReady is a separate field from FlockRequest. Setting one does not touch the other
        /// within this class.
        /// </summary>
        bool _FlockIsReady;
        /// <summary>
        /// FlockIsReady
        /// </summary>
        [DataMember(Order = -1)]
        public bool FlockIsReady
        {
            get { return _FlockIsReady; }
            set { _FlockIsReady = value; }
        }

        bool _DisperseRequest;
        /// <summary>
        /// DisperseRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool DisperseRequest
        {
            get { return _DisperseRequest; }
            set { _DisperseRequest = value; }
        }

        bool _FieldCoverRequest;
        /// <summary>
        /// FieldCoverRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool FieldCoverRequest
        {
            get { return _FieldCoverRequest; }
            set { _FieldCoverRequest = value; }
        }

        /// <summary>
        /// FieldCoverIsReady, like FlockIsReady, is not linked to its matching request flag by any
        /// code here.
        /// </summary>
        bool _FieldCoverIsReady;
        /// <summary>
        /// FieldCoverIsReady
        /// </summary>
        [DataMember(Order = -1)]
        public bool FieldCoverIsReady
        {
            get { return _FieldCoverIsReady; }
            set { _FieldCoverIsReady = value; }
        }

        bool _WallFollowRequest;
        /// <summary>
        /// WallFollowRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool WallFollowRequest
        {
            get { return _WallFollowRequest; }
            set { _WallFollowRequest = value; }
        }

        bool _InsideRoom;
        /// <summary>
        /// InsideRoom
        /// </summary>
        [DataMember(Order = -1)]
        public bool InsideRoom
        {
            get { return _InsideRoom; }
            set { _InsideRoom = value; }
        }

        bool _InLocalMinima;
        /// <summary>
        /// InLocalMinima
        /// </summary>
        [DataMember(Order = -1)]
        public bool InLocalMinima
        {
            get { return _InLocalMinima; }
            set { _InLocalMinima = value; }
        }

        bool _EscapeRequest;
        /// <summary>
        /// EscapeRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool EscapeRequest
        {
            get { return _EscapeRequest; }
            set { _EscapeRequest = value; }
        }

        bool _ReportRequest;
        /// <summary>
        /// ReportRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool ReportRequest
        {
            get { return _ReportRequest; }
            set { _ReportRequest = value; }
        }

        bool _TrackRequest;
        /// <summary>
        /// TrackRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool TrackRequest
        {
            get { return _TrackRequest; }
            set { _TrackRequest = value; }
        }

        bool _InspectRequest;
        /// <summary>
        /// InspectRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool InspectRequest
        {
            get { return _InspectRequest; }
            set { _InspectRequest = value; }
        }

        bool _VictimDetected;
        /// <summary>
        /// VictimDetected
        /// </summary>
        [DataMember(Order = -1)]
        public bool VictimDetected
        {
            get { return _VictimDetected; }
            set { _VictimDetected = value; }
        }

        bool _ThreatDetected;
        /// <summary>
        /// ThreatDetected
        /// </summary>
        [DataMember(Order = -1)]
        public bool ThreatDetected
        {
            get { return _ThreatDetected; }
            set { _ThreatDetected = value; }
        }

        bool _KinHelpRequest;
        /// <summary>
        /// KinHelpRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool KinHelpRequest
        {
            get { return _KinHelpRequest; }
            set { _KinHelpRequest = value; }
        }

        bool _GiveAidRequest;
        /// <summary>
        /// GiveAidRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool GiveAidRequest
        {
            get { return _GiveAidRequest; }
            set { _GiveAidRequest = value; }
        }

        bool _AidTransportRequest;
        /// <summary>
        /// AidTransportRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool AidTransportRequest
        {
            get { return _AidTransportRequest; }
            set { _AidTransportRequest = value; }
        }

        bool _AidDisplayInfoRequest;
        /// <summary>
        /// AidDisplayInfoRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool AidDisplayInfoRequest
        {
            get { return _AidDisplayInfoRequest; }
            set { _AidDisplayInfoRequest = value; }
        }

        bool _AidExtinguishFireRequest;
        /// <summary>
        /// AidExtinguishFireRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool AidExtinguishFireRequest
        {
            get { return _AidExtinguishFireRequest; }
            set { _AidExtinguishFireRequest = value; }
        }

        bool _AidAlertHumansRequest;
        /// <summary>
        /// AidAlertHumansRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool AidAlertHumansRequest
        {
            get { return _AidAlertHumansRequest; }
            set { _AidAlertHumansRequest = value; }
        }

        bool _AcquiescentRequest;
        /// <summary>
        /// AcquiescentRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool AcquiescentRequest
        {
            get { return _AcquiescentRequest; }
            set { _AcquiescentRequest = value; }
        }

        /// <summary>
        /// _SysError is the 40th and last flag, byte 39 of the binary record.
        /// </summary>
        bool _SysError;
        /// <summary>
        /// SysError
        /// </summary>
        [DataMember(Order = -1)]
        public bool SysError
        {
            get { return _SysError; }
            set { _SysError = value; }
        }
        #endregion

        #region IDssSerializable Members

        /// <summary>
        /// CopyTo
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The cast throws InvalidCastException if the target is not a Flags instance, before
            // any field is copied.
            Flags targetTyped = (Flags)target;
            // The 40 assignments follow declaration order. A new flag must be added here as well
            // as in Serialize and Deserialize, or Clone will silently drop it.
            targetTyped._WakeUpRequest = this._WakeUpRequest;
            targetTyped._ResumeRequest = this._ResumeRequest;
            targetTyped._WaitRequest = this._WaitRequest;
            targetTyped._HandleCollisionRequest = this._HandleCollisionRequest;
            targetTyped._WaypointsOverload = this._WaypointsOverload;
            targetTyped._LocateRequest = this._LocateRequest;
            targetTyped._DriveTowardsRequest = this._DriveTowardsRequest;
            targetTyped._SafeWanderRequest = this._SafeWanderRequest;
            targetTyped._SeekRequest = this._SeekRequest;
            targetTyped._PathPlanRequest = this._PathPlanRequest;
            targetTyped._EnoughMap = this._EnoughMap;
            targetTyped._AggregateRequest = this._AggregateRequest;
            targetTyped._LineFormRequest = this._LineFormRequest;
            targetTyped._ColumnFormRequest = this._ColumnFormRequest;
            targetTyped._DiamondFormRequest = this._DiamondFormRequest;
            targetTyped._WedgeFormRequest = this._WedgeFormRequest;
            targetTyped._HoldFormationRequest = this._HoldFormationRequest;
            targetTyped._LostRequest = this._LostRequest;
            targetTyped._FlockRequest = this._FlockRequest;
            targetTyped._FlockIsReady = this._FlockIsReady;
            targetTyped._DisperseRequest = this._DisperseRequest;
            targetTyped._FieldCoverRequest = this._FieldCoverRequest;
            targetTyped._FieldCoverIsReady = this._FieldCoverIsReady;
            targetTyped._WallFollowRequest = this._WallFollowRequest;
            targetTyped._InsideRoom = this._InsideRoom;
            targetTyped._InLocalMinima = this._InLocalMinima;
            targetTyped._EscapeRequest = this._EscapeRequest;
            targetTyped._ReportRequest = this._ReportRequest;
            targetTyped._TrackRequest = this._TrackRequest;
            targetTyped._InspectRequest = this._InspectRequest;
            targetTyped._VictimDetected = this._VictimDetected;
            targetTyped._ThreatDetected = this._ThreatDetected;
            targetTyped._KinHelpRequest = this._KinHelpRequest;
            targetTyped._GiveAidRequest = this._GiveAidRequest;
            targetTyped._AidTransportRequest = this._AidTransportRequest;
            targetTyped._AidDisplayInfoRequest = this._AidDisplayInfoRequest;
            targetTyped._AidExtinguishFireRequest = this._AidExtinguishFireRequest;
            targetTyped._AidAlertHumansRequest = this._AidAlertHumansRequest;
            targetTyped._AcquiescentRequest = this._AcquiescentRequest;
            // After the final assignment the target holds all 40 values. None are references, so
            // the two objects share nothing.
            targetTyped._SysError = this._SysError;
        }

        /// <summary>
        /// Creates a generic clone of this object
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Always constructs a base Flags and fills it through CopyTo.
            Flags newcopy = new Flags();
            CopyTo(newcopy);
            return newcopy;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Each Write(bool) emits one byte, 1 or 0, in declaration order. Deserialize reads the
            // same 40 positions back, so the two lists must stay identical in order and length.
            writer.Write(_WakeUpRequest);
            writer.Write(_ResumeRequest);
            writer.Write(_WaitRequest);
            writer.Write(_HandleCollisionRequest);
            writer.Write(_WaypointsOverload);
            writer.Write(_LocateRequest);
            writer.Write(_DriveTowardsRequest);
            writer.Write(_SafeWanderRequest);
            writer.Write(_SeekRequest);
            writer.Write(_PathPlanRequest);
            writer.Write(_EnoughMap);
            writer.Write(_AggregateRequest);
            writer.Write(_LineFormRequest);
            writer.Write(_ColumnFormRequest);
            writer.Write(_DiamondFormRequest);
            writer.Write(_WedgeFormRequest);
            writer.Write(_HoldFormationRequest);
            writer.Write(_LostRequest);
            writer.Write(_FlockRequest);
            writer.Write(_FlockIsReady);
            writer.Write(_DisperseRequest);
            writer.Write(_FieldCoverRequest);
            writer.Write(_FieldCoverIsReady);
            writer.Write(_WallFollowRequest);
            writer.Write(_InsideRoom);
            writer.Write(_InLocalMinima);
            writer.Write(_EscapeRequest);
            writer.Write(_ReportRequest);
            writer.Write(_TrackRequest);
            writer.Write(_InspectRequest);
            writer.Write(_VictimDetected);
            writer.Write(_ThreatDetected);
            writer.Write(_KinHelpRequest);
            writer.Write(_GiveAidRequest);
            writer.Write(_AidTransportRequest);
            writer.Write(_AidDisplayInfoRequest);
            writer.Write(_AidExtinguishFireRequest);
            writer.Write(_AidAlertHumansRequest);
            writer.Write(_AcquiescentRequest);
            // Last byte of the 40-byte record, at index 39.
            writer.Write(_SysError);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Reads flags by position only. Byte 0 becomes _WakeUpRequest, byte 10 becomes
            // _EnoughMap, and any non-zero byte reads as true.
            _WakeUpRequest = reader.ReadBoolean();
            _ResumeRequest = reader.ReadBoolean();
            _WaitRequest = reader.ReadBoolean();
            _HandleCollisionRequest = reader.ReadBoolean();
            _WaypointsOverload = reader.ReadBoolean();
            _LocateRequest = reader.ReadBoolean();
            _DriveTowardsRequest = reader.ReadBoolean();
            _SafeWanderRequest = reader.ReadBoolean();
            _SeekRequest = reader.ReadBoolean();
            _PathPlanRequest = reader.ReadBoolean();
            _EnoughMap = reader.ReadBoolean();
            _AggregateRequest = reader.ReadBoolean();
            _LineFormRequest = reader.ReadBoolean();
            _ColumnFormRequest = reader.ReadBoolean();
            _DiamondFormRequest = reader.ReadBoolean();
            _WedgeFormRequest = reader.ReadBoolean();
            _HoldFormationRequest = reader.ReadBoolean();
            _LostRequest = reader.ReadBoolean();
            _FlockRequest = reader.ReadBoolean();
            _FlockIsReady = reader.ReadBoolean();
            _DisperseRequest = reader.ReadBoolean();
            _FieldCoverRequest = reader.ReadBoolean();
            _FieldCoverIsReady = reader.ReadBoolean();
            _WallFollowRequest = reader.ReadBoolean();
            _InsideRoom = reader.ReadBoolean();
            _InLocalMinima = reader.ReadBoolean();
            _EscapeRequest = reader.ReadBoolean();
            _ReportRequest = reader.ReadBoolean();
            _TrackRequest = reader.ReadBoolean();
            _InspectRequest = reader.ReadBoolean();
            _VictimDetected = reader.ReadBoolean();
            _ThreatDetected = reader.ReadBoolean();
            _KinHelpRequest = reader.ReadBoolean();
            _GiveAidRequest = reader.ReadBoolean();
            _AidTransportRequest = reader.ReadBoolean();
            _AidDisplayInfoRequest = reader.ReadBoolean();
            _AidExtinguishFireRequest = reader.ReadBoolean();
            _AidAlertHumansRequest = reader.ReadBoolean();
            _AcquiescentRequest = reader.ReadBoolean();
            // If the stream holds fewer than 40 bytes, ReadBoolean throws EndOfStreamException
            // before this point, and the flags already read keep their new values.
            _SysError = reader.ReadBoolean();
            // Returns the instance filled in place.
            return this;
        }

        #endregion
    }
    

    /// <summary>
    /// JaguarControl Get operation
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Get : Microsoft.Dss.ServiceModel.Dssp.Get<Microsoft.Dss.ServiceModel.Dssp.GetRequestType, PortSet<JaguarControlState, W3C.Soap.Fault>>
    {
        /// <summary>
        /// Default Get Constructor
        /// </summary>
        public Get():
            base()
        {
        }
        
        
        /// <summary>
        /// Get Constructor with request arguments
        /// </summary>
        public Get(Microsoft.Dss.ServiceModel.Dssp.GetRequestType body):
            base(body)
        {
        }
        
        /// <summary>
        /// Get Constructor with request arguments and response port
        /// </summary>
        public Get(Microsoft.Dss.ServiceModel.Dssp.GetRequestType body, PortSet<JaguarControlState, W3C.Soap.Fault> responsePort):
            base(body, responsePort)
        {
        }
    }

/// <summary>
    /// JaguarControl Replace operation
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Replace : Microsoft.Dss.ServiceModel.Dssp.Replace<JaguarControlState, PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultReplaceResponseType, W3C.Soap.Fault>>
    {
        /// <summary>
        /// Default Replace Constructor
        /// </summary>
        public Replace():
            base()
        {
        }
        
        
        /// <summary>
        /// Replace Constructor with request arguments
        /// </summary>
        public Replace(JaguarControlState body):
            base(body)
        {
        }
        
        /// <summary>
        /// Replace Constructor with request arguments and response port
        /// </summary>
        public Replace(JaguarControlState body, PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultReplaceResponseType, W3C.Soap.Fault> responsePort):
            base(body, responsePort)
        {
        }
    }

/// <summary>
    /// JaguarControl Update operation
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Update : Microsoft.Dss.ServiceModel.Dssp.Update<JaguarControlState, PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultReplaceResponseType, W3C.Soap.Fault>>
    {
        /// <summary>
        /// Default Update Constructor
        /// </summary>
        public Update():
            base()
        {
        }
        
        
        /// <summary>
        /// Update Constructor with request arguments
        /// </summary>
        public Update(JaguarControlState body):
            base(body)
        {
        }
        
        /// <summary>
        /// Update Constructor with request arguments and response port
        /// </summary>
        public Update(JaguarControlState body, PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultReplaceResponseType, W3C.Soap.Fault> responsePort):
            base(body, responsePort)
        {
        }
    }

/// <summary>
    /// JaguarControl WatchDogUpdate operation
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    [Description("Provides an update to the watchdog state.")]
    public class WatchDogUpdate : Microsoft.Dss.ServiceModel.Dssp.Update<WatchDogUpdateRequest, PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault>>
    {
        /// <summary>
        /// Default Update Constructor
        /// </summary>
        public WatchDogUpdate():
            base()
        {
        }
        
        
        /// <summary>
        /// Update Constructor with request arguments
        /// </summary>
        public WatchDogUpdate(WatchDogUpdateRequest body):
            base(body)
        {
        }
        
        /// <summary>
        /// Update Constructor with request arguments and response port
        /// </summary>
        public WatchDogUpdate(WatchDogUpdateRequest body, PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault> responsePort):
            base(body, responsePort)
        {
        }
    }

/// <summary>
    /// JaguarControl Subscribe operation
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    public class Subscribe : Microsoft.Dss.ServiceModel.Dssp.Subscribe<Microsoft.Dss.ServiceModel.Dssp.SubscribeRequestType, PortSet<Microsoft.Dss.ServiceModel.Dssp.SubscribeResponseType, W3C.Soap.Fault>>
    {
        /// <summary>
        /// Default Subscribe Constructor
        /// </summary>
        public Subscribe():
            base()
        {
        }
        
        
        /// <summary>
        /// Subscribe Constructor with request arguments
        /// </summary>
        public Subscribe(Microsoft.Dss.ServiceModel.Dssp.SubscribeRequestType body):
            base(body)
        {
        }
        
        /// <summary>
        /// Subscribe Constructor with request arguments and response port
        /// </summary>
        public Subscribe(Microsoft.Dss.ServiceModel.Dssp.SubscribeRequestType body, PortSet<Microsoft.Dss.ServiceModel.Dssp.SubscribeResponseType, W3C.Soap.Fault> responsePort):
            base(body, responsePort)
        {
        }
    }
}
