// Stand-in for the generic motor contract's proxy: the state of one wheel of a drive.
using System;
using System.IO;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;

namespace Microsoft.Robotics.Services.Motor.Proxy
{
    [DataContract]
    public class WheeledMotorState : IDssSerializable, ICloneable
    {
        /// <summary>Speed of the wheel rim, in m/s.</summary>
        [DataMember] public double WheelSpeed { get; set; }

        public virtual void CopyTo(IDssSerializable target) { ((WheeledMotorState)target).WheelSpeed = WheelSpeed; }
        public virtual object Clone() { WheeledMotorState clone = new WheeledMotorState(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer) { writer.Write(WheelSpeed); }
        public virtual object Deserialize(BinaryReader reader) { WheelSpeed = reader.ReadDouble(); return this; }
    }
}
