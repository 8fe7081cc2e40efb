/*
 * Holds 40 boolean behaviour flags as a DSS data contract, with hand-written copy, clone and
 * binary serialization. Each flag is a private field behind a plain get/set property, and all four
 * methods visit the fields in the same declaration order. Serialize writes one byte per flag, 40
 * bytes in all, and Deserialize reads them back in that order into the existing object. Adding,
 * removing or moving a flag therefore means changing all four methods at the same position. Clone
 * builds a new Flags and fills it through CopyTo.
 */
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core;
using System.Xml.Serialization;
using System;

namespace SimPioneersControl.Proxy
{
    /// <summary>
    /// SimP3DX behaviour flags
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2010/07/simpioneerscontrol.html")]
    [XmlRoot(Namespace = "http://contracts.example/2010/07/simpioneerscontrol.html", ElementName = "Flags")]
    public class Flags : IDssSerializable, ICloneable
    {
        /// <summary>
        /// All 40 fields default to false, so new Flags() has every flag off until something sets
        /// it.
        /// </summary>
        bool _WakeUpRequest;
        bool _ResumeRequest;
        bool _WaitRequest;
        bool _HandleCollisionRequest;
        bool _WaypointsOverload;
        bool _LocateRequest;
        bool _DriveTowardsRequest;
        bool _SafeWanderRequest;
        bool _SeekRequest;
        bool _PathPlanRequest;
        bool _EnoughMap;
        bool _AggregateRequest;
        bool _LineFormRequest;
        bool _ColumnFormRequest;
        bool _DiamondFormRequest;
        bool _WedgeFormRequest;
        bool _HoldFormationRequest;
        bool _LostRequest;
        bool _FlockRequest;
        bool _FlockIsReady;
        bool _DisperseRequest;
        bool _FieldCoverRequest;
        bool _FieldCoverIsReady;
        bool _WallFollowRequest;
        bool _InsideRoom;
        bool _InLocalMinima;
        bool _EscapeRequest;
        bool _ReportRequest;
        bool _TrackRequest;
        bool _InspectRequest;
        bool _VictimDetected;
        bool _ThreatDetected;
        bool _KinHelpRequest;
        bool _GiveAidRequest;
        bool _AidTransportRequest;
        bool _AidDisplayInfoRequest;
        bool _AidExtinguishFireRequest;
        bool _AidAlertHumansRequest;
        bool _AcquiescentRequest;
        bool _SysError;

        /// <summary>
        /// WakeUpRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool WakeUpRequest
        {
            // Each property reads or writes only its own field; setting one flag never sets or
            // clears another, so any rule linking flags lives with the callers. WakeUpRequest is
            // byte 0 of the binary form.
            get { return _WakeUpRequest; }
            set { _WakeUpRequest = value; }
        }

        /// <summary>
        /// ResumeRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool ResumeRequest
        {
            get { return _ResumeRequest; }
            set { _ResumeRequest = value; }
        }

        /// <summary>
        /// WaitRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool WaitRequest
        {
            get { return _WaitRequest; }
            set { _WaitRequest = value; }
        }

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
        /// WaypointsOverload
        /// </summary>
        [DataMember(Order = -1)]
        public bool WaypointsOverload
        {
            // WaypointsOverload is byte 4 of the binary form.
            get { return _WaypointsOverload; }
            set { _WaypointsOverload = value; }
        }

        /// <summary>
        /// LocateRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool LocateRequest
        {
            get { return _LocateRequest; }
            set { _LocateRequest = value; }
        }

        /// <summary>
        /// DriveTowardsRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool DriveTowardsRequest
        {
            get { return _DriveTowardsRequest; }
            set { _DriveTowardsRequest = value; }
        }

        /// <summary>
        /// SafeWanderRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool SafeWanderRequest
        {
            get { return _SafeWanderRequest; }
            set { _SafeWanderRequest = value; }
        }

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
        /// PathPlanRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool PathPlanRequest
        {
            get { return _PathPlanRequest; }
            set { _PathPlanRequest = value; }
        }

        /// <summary>
        /// EnoughMap
        /// </summary>
        [DataMember(Order = -1)]
        public bool EnoughMap
        {
            get { return _EnoughMap; }
            set { _EnoughMap = value; }
        }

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
        /// LineFormRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool LineFormRequest
        {
            // LineForm, ColumnForm, DiamondForm and WedgeForm are four independent bools, bytes 12
            // to 15. Nothing here stops more than one of them being true at once, and each is
            // copied and serialized on its own.
            get { return _LineFormRequest; }
            set { _LineFormRequest = value; }
        }

        /// <summary>
        /// ColumnFormRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool ColumnFormRequest
        {
            get { return _ColumnFormRequest; }
            set { _ColumnFormRequest = value; }
        }

        /// <summary>
        /// DiamondFormRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool DiamondFormRequest
        {
            get { return _DiamondFormRequest; }
            set { _DiamondFormRequest = value; }
        }

        /// <summary>
        /// WedgeFormRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool WedgeFormRequest
        {
            get { return _WedgeFormRequest; }
            set { _WedgeFormRequest = value; }
        }

        /// <summary>
        /// HoldFormationRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool HoldFormationRequest
        {
            // HoldFormationRequest is a separate field, byte 16, and does not change when the four
            // formation flags above change.
            get { return _HoldFormationRequest; }
            set { _HoldFormationRequest = value; }
        }

        /// <summary>
        /// LostRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool LostRequest
        {
            get { return _LostRequest; }
            set { _LostRequest = value; }
        }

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
        /// FlockIsReady
        /// </summary>
        [DataMember(Order = -1)]
        public bool FlockIsReady
        {
            // FlockIsReady is stored apart from FlockRequest, byte 19 after it at 18. Setting
            // FlockRequest leaves this flag as it was, so a true value stays until something
            // writes false.
            get { return _FlockIsReady; }
            set { _FlockIsReady = value; }
        }

        /// <summary>
        /// DisperseRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool DisperseRequest
        {
            get { return _DisperseRequest; }
            set { _DisperseRequest = value; }
        }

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
        /// FieldCoverIsReady
        /// </summary>
        [DataMember(Order = -1)]
        public bool FieldCoverIsReady
        {
            // Likewise independent of FieldCoverRequest; FieldCoverIsReady is byte 22 of the
            // binary form.
            get { return _FieldCoverIsReady; }
            set { _FieldCoverIsReady = value; }
        }

        /// <summary>
        /// WallFollowRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool WallFollowRequest
        {
            get { return _WallFollowRequest; }
            set { _WallFollowRequest = value; }
        }

        /// <summary>
        /// InsideRoom
        /// </summary>
        [DataMember(Order = -1)]
        public bool InsideRoom
        {
            // InsideRoom and InLocalMinima, bytes 24 and 25, are stored like every request flag.
            // Nothing in this class sets them from other data.
            get { return _InsideRoom; }
            set { _InsideRoom = value; }
        }

        /// <summary>
        /// InLocalMinima
        /// </summary>
        [DataMember(Order = -1)]
        public bool InLocalMinima
        {
            get { return _InLocalMinima; }
            set { _InLocalMinima = value; }
        }

        /// <summary>
        /// EscapeRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool EscapeRequest
        {
            get { return _EscapeRequest; }
            set { _EscapeRequest = value; }
        }

        /// <summary>
        /// ReportRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool ReportRequest
        {
            get { return _ReportRequest; }
            set { _ReportRequest = value; }
        }

        /// <summary>
        /// TrackRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool TrackRequest
        {
            get { return _TrackRequest; }
            set { _TrackRequest = value; }
        }

        /// <summary>
        /// InspectRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool InspectRequest
        {
            get { return _InspectRequest; }
            set { _InspectRequest = value; }
        }

        /// <summary>
        /// VictimDetected
        /// </summary>
        [DataMember(Order = -1)]
        public bool VictimDetected
        {
            // VictimDetected and ThreatDetected, bytes 30 and 31, are ordinary settable bools.
            // Only the caller decides when they become true or false.
            get { return _VictimDetected; }
            set { _VictimDetected = value; }
        }

        /// <summary>
        /// ThreatDetected
        /// </summary>
        [DataMember(Order = -1)]
        public bool ThreatDetected
        {
            get { return _ThreatDetected; }
            set { _ThreatDetected = value; }
        }

        /// <summary>
        /// KinHelpRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool KinHelpRequest
        {
            get { return _KinHelpRequest; }
            set { _KinHelpRequest = value; }
        }

        /// <summary>
        /// GiveAidRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool GiveAidRequest
        {
            // GiveAidRequest and the four Aid flags after it are separate fields, bytes 33 to 37.
            // Turning this one off leaves the others as they were.
            get { return _GiveAidRequest; }
            set { _GiveAidRequest = value; }
        }

        /// <summary>
        /// AidTransportRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool AidTransportRequest
        {
            get { return _AidTransportRequest; }
            set { _AidTransportRequest = value; }
        }

        /// <summary>
        /// AidDisplayInfoRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool AidDisplayInfoRequest
        {
            get { return _AidDisplayInfoRequest; }
            set { _AidDisplayInfoRequest = value; }
        }

        /// <summary>
        /// AidExtinguishFireRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool AidExtinguishFireRequest
        {
            get { return _AidExtinguishFireRequest; }
            set { _AidExtinguishFireRequest = value; }
        }

        /// <summary>
        /// AidAlertHumansRequest
        /// </summary>
        [DataMember(Order = -1)]
        public bool AidAlertHumansRequest
        {
            get { return _AidAlertHumansRequest; }
            set { _AidAlertHumansRequest = value; }
        }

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
        /// SysError
        /// </summary>
        [DataMember(Order = -1)]
        public bool SysError
        {
            // SysError is the last field in every method: byte 39, the final byte Serialize writes
            // and Deserialize reads.
            get { return _SysError; }
            set { _SysError = value; }
        }

        /// <summary>
        /// Copy method
        /// </summary>
        /// <param name="target">generic obj</param>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The cast throws InvalidCastException when target is not a Flags. A null target casts
            // to null, and the next line then throws NullReferenceException before anything is
            // copied.
            Flags obj = (Flags)target;
            // Overwrites all 40 fields of the existing target instead of creating one, so the
            // target's earlier values are lost. A new flag needs a line here as well, or copies
            // keep the target's old value for it.
            obj._WakeUpRequest = this._WakeUpRequest;
            obj._ResumeRequest = this._ResumeRequest;
            obj._WaitRequest = this._WaitRequest;
            obj._HandleCollisionRequest = this._HandleCollisionRequest;
            obj._WaypointsOverload = this._WaypointsOverload;
            obj._LocateRequest = this._LocateRequest;
            obj._DriveTowardsRequest = this._DriveTowardsRequest;
            obj._SafeWanderRequest = this._SafeWanderRequest;
            obj._SeekRequest = this._SeekRequest;
            obj._PathPlanRequest = this._PathPlanRequest;
            obj._EnoughMap = this._EnoughMap;
            obj._AggregateRequest = this._AggregateRequest;
            obj._LineFormRequest = this._LineFormRequest;
            obj._ColumnFormRequest = this._ColumnFormRequest;
            obj._DiamondFormRequest = this._DiamondFormRequest;
            obj._WedgeFormRequest = this._WedgeFormRequest;
            obj._HoldFormationRequest = this._HoldFormationRequest;
            obj._LostRequest = this._LostRequest;
            obj._FlockRequest = this._FlockRequest;
            obj._FlockIsReady = this._FlockIsReady;
            obj._DisperseRequest = this._DisperseRequest;
            obj._FieldCoverRequest = this._FieldCoverRequest;
            obj._FieldCoverIsReady = this._FieldCoverIsReady;
            obj._WallFollowRequest = this._WallFollowRequest;
            obj._InsideRoom = this._InsideRoom;
            obj._InLocalMinima = this._InLocalMinima;
            obj._EscapeRequest = this._EscapeRequest;
            obj._ReportRequest = this._ReportRequest;
            obj._TrackRequest = this._TrackRequest;
            obj._InspectRequest = this._InspectRequest;
            obj._VictimDetected = this._VictimDetected;
            obj._ThreatDetected = this._ThreatDetected;
            obj._KinHelpRequest = this._KinHelpRequest;
            obj._GiveAidRequest = this._GiveAidRequest;
            obj._AidTransportRequest = this._AidTransportRequest;
            obj._AidDisplayInfoRequest = this._AidDisplayInfoRequest;
            obj._AidExtinguishFireRequest = this._AidExtinguishFireRequest;
            obj._AidAlertHumansRequest = this._AidAlertHumansRequest;
            obj._AcquiescentRequest = this._AcquiescentRequest;
            obj._SysError = this._SysError;
        }

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>a clone of this object</returns>
        public virtual object Clone()
        {
            // Builds a plain Flags, so cloning a subclass instance through this method returns a
            // Flags unless the subclass overrides Clone.
            Flags obj = new Flags();
            // Reuses CopyTo, so a clone carries exactly the fields that CopyTo lists.
            this.CopyTo(obj);
            // Returned as object for ICloneable, so callers cast it back to Flags.
            return obj;
        }

        /// <summary>
        /// Serialize method
        /// </summary>
        /// <param name="writer">Serialization object</param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // BinaryWriter.Write(bool) writes one byte, 0 or 1, so this is byte 0 of a 40-byte
            // record. The order below is the wire format and must match Deserialize line for line.
            writer.Write(this._WakeUpRequest);
            writer.Write(this._ResumeRequest);
            writer.Write(this._WaitRequest);
            writer.Write(this._HandleCollisionRequest);
            writer.Write(this._WaypointsOverload);
            writer.Write(this._LocateRequest);
            writer.Write(this._DriveTowardsRequest);
            writer.Write(this._SafeWanderRequest);
            writer.Write(this._SeekRequest);
            writer.Write(this._PathPlanRequest);
            // EnoughMap is byte 10.
            writer.Write(this._EnoughMap);
            writer.Write(this._AggregateRequest);
            writer.Write(this._LineFormRequest);
            writer.Write(this._ColumnFormRequest);
            writer.Write(this._DiamondFormRequest);
            writer.Write(this._WedgeFormRequest);
            writer.Write(this._HoldFormationRequest);
            writer.Write(this._LostRequest);
            writer.Write(this._FlockRequest);
            writer.Write(this._FlockIsReady);
            // DisperseRequest is byte 20, the first byte of the second half of the record.
            writer.Write(this._DisperseRequest);
            writer.Write(this._FieldCoverRequest);
            writer.Write(this._FieldCoverIsReady);
            writer.Write(this._WallFollowRequest);
            writer.Write(this._InsideRoom);
            writer.Write(this._InLocalMinima);
            writer.Write(this._EscapeRequest);
            writer.Write(this._ReportRequest);
            writer.Write(this._TrackRequest);
            writer.Write(this._InspectRequest);
            // VictimDetected is byte 30.
            writer.Write(this._VictimDetected);
            writer.Write(this._ThreatDetected);
            writer.Write(this._KinHelpRequest);
            writer.Write(this._GiveAidRequest);
            writer.Write(this._AidTransportRequest);
            writer.Write(this._AidDisplayInfoRequest);
            writer.Write(this._AidExtinguishFireRequest);
            writer.Write(this._AidAlertHumansRequest);
            writer.Write(this._AcquiescentRequest);
            // SysError is byte 39, the last. After this call the writer has advanced exactly 40
            // bytes.
            writer.Write(this._SysError);
        }

        /// <summary>
        /// Deserialize method
        /// </summary>
        /// <param name="reader">deserialization object</param>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // ReadBoolean consumes one byte and returns true for any nonzero value. Reads follow
            // the Serialize order, so a stream written in another field order would put each value
            // into the wrong flag without raising an error.
            this._WakeUpRequest = reader.ReadBoolean();
            this._ResumeRequest = reader.ReadBoolean();
            this._WaitRequest = reader.ReadBoolean();
            this._HandleCollisionRequest = reader.ReadBoolean();
            this._WaypointsOverload = reader.ReadBoolean();
            this._LocateRequest = reader.ReadBoolean();
            this._DriveTowardsRequest = reader.ReadBoolean();
            this._SafeWanderRequest = reader.ReadBoolean();
            this._SeekRequest = reader.ReadBoolean();
            this._PathPlanRequest = reader.ReadBoolean();
            // Byte 10, matching the EnoughMap write in Serialize.
            this._EnoughMap = reader.ReadBoolean();
            this._AggregateRequest = reader.ReadBoolean();
            this._LineFormRequest = reader.ReadBoolean();
            this._ColumnFormRequest = reader.ReadBoolean();
            this._DiamondFormRequest = reader.ReadBoolean();
            this._WedgeFormRequest = reader.ReadBoolean();
            this._HoldFormationRequest = reader.ReadBoolean();
            this._LostRequest = reader.ReadBoolean();
            this._FlockRequest = reader.ReadBoolean();
            this._FlockIsReady = reader.ReadBoolean();
            // Byte 20, matching the DisperseRequest write in Serialize.
            this._DisperseRequest = reader.ReadBoolean();
            this._FieldCoverRequest = reader.ReadBoolean();
            this._FieldCoverIsReady = reader.ReadBoolean();
            this._WallFollowRequest = reader.ReadBoolean();
            this._InsideRoom = reader.ReadBoolean();
            this._InLocalMinima = reader.ReadBoolean();
            this._EscapeRequest = reader.ReadBoolean();
            this._ReportRequest = reader.ReadBoolean();
            this._TrackRequest = reader.ReadBoolean();
            this._InspectRequest = reader.ReadBoolean();
            this._VictimDetected = reader.ReadBoolean();
            this._ThreatDetected = reader.ReadBoolean();
            this._KinHelpRequest = reader.ReadBoolean();
            this._GiveAidRequest = reader.ReadBoolean();
            this._AidTransportRequest = reader.ReadBoolean();
            this._AidDisplayInfoRequest = reader.ReadBoolean();
            this._AidExtinguishFireRequest = reader.ReadBoolean();
            this._AidAlertHumansRequest = reader.ReadBoolean();
            this._AcquiescentRequest = reader.ReadBoolean();
            // If the stream ends before this byte, ReadBoolean throws EndOfStreamException. The
            // fields already read keep their new values, leaving the object partly updated.
            this._SysError = reader.ReadBoolean();
            // Returns this rather than a new object, so the instance that Deserialize was called
            // on is the one filled in.
            return this;
        }
    }
}
