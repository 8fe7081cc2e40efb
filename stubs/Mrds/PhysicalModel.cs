// Stand-in for the physical model types (vectors, quaternions, poses, joints, springs, tire
// functions) of the simulator and their proxies, with the members the solution uses.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;

namespace Microsoft.Robotics.PhysicalModel
{
    [DataContract]
    public struct Vector2
    {
        public Vector2(float x, float y) { X = x; Y = y; }
        [DataMember] public float X;
        [DataMember] public float Y;
    }

    [DataContract]
    public struct Vector3
    {
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
        [DataMember] public float X;
        [DataMember] public float Y;
        [DataMember] public float Z;
    }

    [DataContract]
    public struct Vector4
    {
        public Vector4(float x, float y, float z, float w) { X = x; Y = y; Z = z; W = w; }
        [DataMember] public float X;
        [DataMember] public float Y;
        [DataMember] public float Z;
        [DataMember] public float W;
    }

    [DataContract]
    public struct Quaternion
    {
        [DataMember] public float X;
        [DataMember] public float Y;
        [DataMember] public float Z;
        [DataMember] public float W;
    }

    [DataContract]
    public struct Pose
    {
        [DataMember] public Vector3 Position;
        [DataMember] public Quaternion Orientation;
    }

    [DataContract]
    public class SpringProperties
    {
        [DataMember] public float SpringCoefficient { get; set; }
        [DataMember] public float DamperCoefficient { get; set; }
        [DataMember] public float EquilibriumPosition { get; set; }
    }

    [DataContract]
    public class TireForceFunctionDescription
    {
        [DataMember] public float ExtremumSlip { get; set; }
        [DataMember] public float ExtremumValue { get; set; }
        [DataMember] public float AsymptoteSlip { get; set; }
        [DataMember] public float AsymptoteValue { get; set; }
        [DataMember] public float StiffnessFactor { get; set; }
    }

    [DataContract]
    public class EntityJointConnector
    {
        [DataMember] public string EntityName { get; set; }
        [DataMember] public Vector3 JointNormal { get; set; }
        [DataMember] public Vector3 JointAxis { get; set; }
        [DataMember] public Vector3 JointConnectPoint { get; set; }
    }

    [DataContract]
    public class Joint
    {
        [DataMember] public JointProperties State { get; set; }
    }

    [DataContract]
    public class JointProperties
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public EntityJointConnector[] Connectors { get; set; }
        [DataMember] public float MaximumForce { get; set; }
        [DataMember] public float MaximumTorque { get; set; }
        [DataMember] public bool EnableCollisions { get; set; }
        [DataMember] public JointProjectionProperties Projection { get; set; }
        [DataMember] public JointLinearProperties Linear { get; set; }
        [DataMember] public JointAngularProperties Angular { get; set; }
    }

    [DataContract]
    public class JointProjectionProperties
    {
        [DataMember] public int ProjectionMode { get; set; }
        [DataMember] public float ProjectionDistanceThreshold { get; set; }
        [DataMember] public float ProjectionAngleThreshold { get; set; }
    }

    [DataContract]
    public class JointLinearProperties
    {
        [DataMember] public int XMotionMode { get; set; }
        [DataMember] public int YMotionMode { get; set; }
        [DataMember] public int ZMotionMode { get; set; }
        [DataMember] public JointDriveProperties XDrive { get; set; }
        [DataMember] public JointDriveProperties YDrive { get; set; }
        [DataMember] public JointDriveProperties ZDrive { get; set; }
        [DataMember] public JointLimitProperties MotionLimit { get; set; }
        [DataMember] public Vector3 DriveTargetPosition { get; set; }
        [DataMember] public Vector3 DriveTargetVelocity { get; set; }
    }

    [DataContract]
    public class JointDriveProperties
    {
        [DataMember] public int Mode { get; set; }
        [DataMember] public SpringProperties Spring { get; set; }
        [DataMember] public float ForceLimit { get; set; }
    }

    [DataContract]
    public class JointLimitProperties
    {
        [DataMember] public float LimitThreshold { get; set; }
        [DataMember] public float Restitution { get; set; }
        [DataMember] public SpringProperties Spring { get; set; }
    }

    [DataContract]
    public class JointAngularProperties
    {
        [DataMember] public int TwistMode { get; set; }
        [DataMember] public int Swing1Mode { get; set; }
        [DataMember] public int Swing2Mode { get; set; }
        [DataMember] public JointLimitProperties UpperTwistLimit { get; set; }
        [DataMember] public JointLimitProperties LowerTwistLimit { get; set; }
        [DataMember] public JointLimitProperties Swing1Limit { get; set; }
        [DataMember] public JointLimitProperties Swing2Limit { get; set; }
        [DataMember] public JointDriveProperties TwistDrive { get; set; }
        [DataMember] public JointDriveProperties SwingDrive { get; set; }
        [DataMember] public JointDriveProperties SlerpDrive { get; set; }
        [DataMember] public Quaternion DriveTargetOrientation { get; set; }
        [DataMember] public Vector3 DriveTargetVelocity { get; set; }
        [DataMember] public float GearRatio { get; set; }
    }
}

namespace Microsoft.Robotics.PhysicalModel.Proxy
{
    /// <summary>Lets CopyTo fill a boxed value-type target in place.</summary>
    internal interface IValueTarget<T>
    {
        void Assign(T value);
    }

    /// <summary>
    /// What the proxy data contracts of the stand-in share for copying and for binary
    /// serialization: a presence byte before each reference, -1 as the count of a null list.
    /// </summary>
    internal static class ProxyData
    {
        public static T Copy<T>(T source) where T : class, IDssSerializable
        {
            return source == null ? null : (T)source.Clone();
        }

        public static List<T> Copy<T>(List<T> source) where T : class, IDssSerializable
        {
            if (source == null) return null;
            List<T> copy = new List<T>(source.Count);
            foreach (T item in source) copy.Add(Copy(item));
            return copy;
        }

        public static T[] Copy<T>(T[] source) where T : class, IDssSerializable
        {
            if (source == null) return null;
            T[] copy = new T[source.Length];
            for (int i = 0; i < source.Length; i++) copy[i] = Copy(source[i]);
            return copy;
        }

        public static void Write(BinaryWriter writer, IDssSerializable value)
        {
            writer.Write((byte)(value == null ? 0 : 1));
            if (value != null) value.Serialize(writer);
        }

        public static T Read<T>(BinaryReader reader) where T : class, IDssSerializable, new()
        {
            return reader.ReadByte() == 0 ? null : (T)new T().Deserialize(reader);
        }

        public static T ReadValue<T>(BinaryReader reader) where T : struct, IDssSerializable
        {
            return (T)new T().Deserialize(reader);
        }

        public static void Write(BinaryWriter writer, string value)
        {
            writer.Write(value != null);
            if (value != null) writer.Write(value);
        }

        public static string ReadString(BinaryReader reader)
        {
            return reader.ReadBoolean() ? reader.ReadString() : null;
        }

        public static void Write(BinaryWriter writer, List<string> values)
        {
            writer.Write(values == null ? -1 : values.Count);
            if (values != null) foreach (string value in values) Write(writer, value);
        }

        public static List<string> ReadStrings(BinaryReader reader)
        {
            int count = reader.ReadInt32();
            if (count < 0) return null;
            List<string> values = new List<string>(count);
            for (int i = 0; i < count; i++) values.Add(ReadString(reader));
            return values;
        }

        public static void Write<T>(BinaryWriter writer, IList<T> values) where T : class, IDssSerializable
        {
            writer.Write(values == null ? -1 : values.Count);
            if (values != null) foreach (T value in values) Write(writer, value);
        }

        public static List<T> ReadList<T>(BinaryReader reader) where T : class, IDssSerializable, new()
        {
            int count = reader.ReadInt32();
            if (count < 0) return null;
            List<T> values = new List<T>(count);
            for (int i = 0; i < count; i++) values.Add(Read<T>(reader));
            return values;
        }

        public static T[] ReadArray<T>(BinaryReader reader) where T : class, IDssSerializable, new()
        {
            List<T> values = ReadList<T>(reader);
            return values == null ? null : values.ToArray();
        }
    }

    [DataContract]
    public struct Vector2 : IDssSerializable, IValueTarget<Vector2>
    {
        [DataMember] public float X;
        [DataMember] public float Y;

        void IValueTarget<Vector2>.Assign(Vector2 value) { this = value; }
        public void CopyTo(IDssSerializable target) { ((IValueTarget<Vector2>)target).Assign(this); }
        public object Clone() { return this; }
        public void Serialize(BinaryWriter writer) { writer.Write(X); writer.Write(Y); }
        public object Deserialize(BinaryReader reader) { X = reader.ReadSingle(); Y = reader.ReadSingle(); return this; }
    }

    [DataContract]
    public struct Vector3 : IDssSerializable, IValueTarget<Vector3>
    {
        [DataMember] public float X;
        [DataMember] public float Y;
        [DataMember] public float Z;

        void IValueTarget<Vector3>.Assign(Vector3 value) { this = value; }
        public void CopyTo(IDssSerializable target) { ((IValueTarget<Vector3>)target).Assign(this); }
        public object Clone() { return this; }
        public void Serialize(BinaryWriter writer) { writer.Write(X); writer.Write(Y); writer.Write(Z); }
        public object Deserialize(BinaryReader reader) { X = reader.ReadSingle(); Y = reader.ReadSingle(); Z = reader.ReadSingle(); return this; }
    }

    [DataContract]
    public struct Vector4 : IDssSerializable, IValueTarget<Vector4>
    {
        [DataMember] public float X;
        [DataMember] public float Y;
        [DataMember] public float Z;
        [DataMember] public float W;

        void IValueTarget<Vector4>.Assign(Vector4 value) { this = value; }
        public void CopyTo(IDssSerializable target) { ((IValueTarget<Vector4>)target).Assign(this); }
        public object Clone() { return this; }
        public void Serialize(BinaryWriter writer) { writer.Write(X); writer.Write(Y); writer.Write(Z); writer.Write(W); }
        public object Deserialize(BinaryReader reader)
        {
            X = reader.ReadSingle(); Y = reader.ReadSingle(); Z = reader.ReadSingle(); W = reader.ReadSingle();
            return this;
        }
    }

    [DataContract]
    public struct Quaternion : IDssSerializable, IValueTarget<Quaternion>
    {
        [DataMember] public float X;
        [DataMember] public float Y;
        [DataMember] public float Z;
        [DataMember] public float W;

        void IValueTarget<Quaternion>.Assign(Quaternion value) { this = value; }
        public void CopyTo(IDssSerializable target) { ((IValueTarget<Quaternion>)target).Assign(this); }
        public object Clone() { return this; }
        public void Serialize(BinaryWriter writer) { writer.Write(X); writer.Write(Y); writer.Write(Z); writer.Write(W); }
        public object Deserialize(BinaryReader reader)
        {
            X = reader.ReadSingle(); Y = reader.ReadSingle(); Z = reader.ReadSingle(); W = reader.ReadSingle();
            return this;
        }
    }

    [DataContract]
    public struct Pose : IDssSerializable, IValueTarget<Pose>
    {
        [DataMember] public Vector3 Position;
        [DataMember] public Quaternion Orientation;

        void IValueTarget<Pose>.Assign(Pose value) { this = value; }
        public void CopyTo(IDssSerializable target) { ((IValueTarget<Pose>)target).Assign(this); }
        public object Clone() { return this; }
        public void Serialize(BinaryWriter writer) { Position.Serialize(writer); Orientation.Serialize(writer); }
        public object Deserialize(BinaryReader reader)
        {
            Position.Deserialize(reader);
            Orientation.Deserialize(reader);
            return this;
        }
    }

    [DataContract]
    public class SpringProperties : IDssSerializable, ICloneable
    {
        [DataMember] public float SpringCoefficient { get; set; }
        [DataMember] public float DamperCoefficient { get; set; }
        [DataMember] public float EquilibriumPosition { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            SpringProperties to = (SpringProperties)target;
            to.SpringCoefficient = SpringCoefficient;
            to.DamperCoefficient = DamperCoefficient;
            to.EquilibriumPosition = EquilibriumPosition;
        }
        public virtual object Clone() { SpringProperties clone = new SpringProperties(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(SpringCoefficient); writer.Write(DamperCoefficient); writer.Write(EquilibriumPosition);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            SpringCoefficient = reader.ReadSingle(); DamperCoefficient = reader.ReadSingle(); EquilibriumPosition = reader.ReadSingle();
            return this;
        }
    }

    [DataContract]
    public class TireForceFunctionDescription : IDssSerializable, ICloneable
    {
        [DataMember] public float ExtremumSlip { get; set; }
        [DataMember] public float ExtremumValue { get; set; }
        [DataMember] public float AsymptoteSlip { get; set; }
        [DataMember] public float AsymptoteValue { get; set; }
        [DataMember] public float StiffnessFactor { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            TireForceFunctionDescription to = (TireForceFunctionDescription)target;
            to.ExtremumSlip = ExtremumSlip;
            to.ExtremumValue = ExtremumValue;
            to.AsymptoteSlip = AsymptoteSlip;
            to.AsymptoteValue = AsymptoteValue;
            to.StiffnessFactor = StiffnessFactor;
        }
        public virtual object Clone() { TireForceFunctionDescription clone = new TireForceFunctionDescription(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(ExtremumSlip); writer.Write(ExtremumValue); writer.Write(AsymptoteSlip);
            writer.Write(AsymptoteValue); writer.Write(StiffnessFactor);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            ExtremumSlip = reader.ReadSingle(); ExtremumValue = reader.ReadSingle(); AsymptoteSlip = reader.ReadSingle();
            AsymptoteValue = reader.ReadSingle(); StiffnessFactor = reader.ReadSingle();
            return this;
        }
    }

    [DataContract]
    public class EntityJointConnector : IDssSerializable, ICloneable
    {
        [DataMember] public string EntityName { get; set; }
        [DataMember] public Vector3 JointNormal { get; set; }
        [DataMember] public Vector3 JointAxis { get; set; }
        [DataMember] public Vector3 JointConnectPoint { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            EntityJointConnector to = (EntityJointConnector)target;
            to.EntityName = EntityName;
            to.JointNormal = JointNormal;
            to.JointAxis = JointAxis;
            to.JointConnectPoint = JointConnectPoint;
        }
        public virtual object Clone() { EntityJointConnector clone = new EntityJointConnector(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            ProxyData.Write(writer, EntityName);
            JointNormal.Serialize(writer); JointAxis.Serialize(writer); JointConnectPoint.Serialize(writer);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            EntityName = ProxyData.ReadString(reader);
            JointNormal = ProxyData.ReadValue<Vector3>(reader);
            JointAxis = ProxyData.ReadValue<Vector3>(reader);
            JointConnectPoint = ProxyData.ReadValue<Vector3>(reader);
            return this;
        }
    }

    [DataContract]
    public class Joint : IDssSerializable, ICloneable
    {
        [DataMember] public JointProperties State { get; set; }

        public virtual void CopyTo(IDssSerializable target) { ((Joint)target).State = ProxyData.Copy(State); }
        public virtual object Clone() { Joint clone = new Joint(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer) { ProxyData.Write(writer, State); }
        public virtual object Deserialize(BinaryReader reader) { State = ProxyData.Read<JointProperties>(reader); return this; }
    }

    [DataContract]
    public class JointProperties : IDssSerializable, ICloneable
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public EntityJointConnector[] Connectors { get; set; }
        [DataMember] public float MaximumForce { get; set; }
        [DataMember] public float MaximumTorque { get; set; }
        [DataMember] public bool EnableCollisions { get; set; }
        [DataMember] public JointProjectionProperties Projection { get; set; }
        [DataMember] public JointLinearProperties Linear { get; set; }
        [DataMember] public JointAngularProperties Angular { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            JointProperties to = (JointProperties)target;
            to.Name = Name;
            to.Connectors = ProxyData.Copy(Connectors);
            to.MaximumForce = MaximumForce;
            to.MaximumTorque = MaximumTorque;
            to.EnableCollisions = EnableCollisions;
            to.Projection = ProxyData.Copy(Projection);
            to.Linear = ProxyData.Copy(Linear);
            to.Angular = ProxyData.Copy(Angular);
        }
        public virtual object Clone() { JointProperties clone = new JointProperties(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            ProxyData.Write(writer, Name);
            ProxyData.Write(writer, Connectors);
            writer.Write(MaximumForce); writer.Write(MaximumTorque); writer.Write(EnableCollisions);
            ProxyData.Write(writer, Projection); ProxyData.Write(writer, Linear); ProxyData.Write(writer, Angular);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            Name = ProxyData.ReadString(reader);
            Connectors = ProxyData.ReadArray<EntityJointConnector>(reader);
            MaximumForce = reader.ReadSingle(); MaximumTorque = reader.ReadSingle(); EnableCollisions = reader.ReadBoolean();
            Projection = ProxyData.Read<JointProjectionProperties>(reader);
            Linear = ProxyData.Read<JointLinearProperties>(reader);
            Angular = ProxyData.Read<JointAngularProperties>(reader);
            return this;
        }
    }

    [DataContract]
    public class JointProjectionProperties : IDssSerializable, ICloneable
    {
        [DataMember] public int ProjectionMode { get; set; }
        [DataMember] public float ProjectionDistanceThreshold { get; set; }
        [DataMember] public float ProjectionAngleThreshold { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            JointProjectionProperties to = (JointProjectionProperties)target;
            to.ProjectionMode = ProjectionMode;
            to.ProjectionDistanceThreshold = ProjectionDistanceThreshold;
            to.ProjectionAngleThreshold = ProjectionAngleThreshold;
        }
        public virtual object Clone() { JointProjectionProperties clone = new JointProjectionProperties(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(ProjectionMode); writer.Write(ProjectionDistanceThreshold); writer.Write(ProjectionAngleThreshold);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            ProjectionMode = reader.ReadInt32(); ProjectionDistanceThreshold = reader.ReadSingle(); ProjectionAngleThreshold = reader.ReadSingle();
            return this;
        }
    }

    [DataContract]
    public class JointLinearProperties : IDssSerializable, ICloneable
    {
        [DataMember] public int XMotionMode { get; set; }
        [DataMember] public int YMotionMode { get; set; }
        [DataMember] public int ZMotionMode { get; set; }
        [DataMember] public JointDriveProperties XDrive { get; set; }
        [DataMember] public JointDriveProperties YDrive { get; set; }
        [DataMember] public JointDriveProperties ZDrive { get; set; }
        [DataMember] public JointLimitProperties MotionLimit { get; set; }
        [DataMember] public Vector3 DriveTargetPosition { get; set; }
        [DataMember] public Vector3 DriveTargetVelocity { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            JointLinearProperties to = (JointLinearProperties)target;
            to.XMotionMode = XMotionMode;
            to.YMotionMode = YMotionMode;
            to.ZMotionMode = ZMotionMode;
            to.XDrive = ProxyData.Copy(XDrive);
            to.YDrive = ProxyData.Copy(YDrive);
            to.ZDrive = ProxyData.Copy(ZDrive);
            to.MotionLimit = ProxyData.Copy(MotionLimit);
            to.DriveTargetPosition = DriveTargetPosition;
            to.DriveTargetVelocity = DriveTargetVelocity;
        }
        public virtual object Clone() { JointLinearProperties clone = new JointLinearProperties(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(XMotionMode); writer.Write(YMotionMode); writer.Write(ZMotionMode);
            ProxyData.Write(writer, XDrive); ProxyData.Write(writer, YDrive); ProxyData.Write(writer, ZDrive);
            ProxyData.Write(writer, MotionLimit);
            DriveTargetPosition.Serialize(writer); DriveTargetVelocity.Serialize(writer);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            XMotionMode = reader.ReadInt32(); YMotionMode = reader.ReadInt32(); ZMotionMode = reader.ReadInt32();
            XDrive = ProxyData.Read<JointDriveProperties>(reader);
            YDrive = ProxyData.Read<JointDriveProperties>(reader);
            ZDrive = ProxyData.Read<JointDriveProperties>(reader);
            MotionLimit = ProxyData.Read<JointLimitProperties>(reader);
            DriveTargetPosition = ProxyData.ReadValue<Vector3>(reader);
            DriveTargetVelocity = ProxyData.ReadValue<Vector3>(reader);
            return this;
        }
    }

    [DataContract]
    public class JointDriveProperties : IDssSerializable, ICloneable
    {
        [DataMember] public int Mode { get; set; }
        [DataMember] public SpringProperties Spring { get; set; }
        [DataMember] public float ForceLimit { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            JointDriveProperties to = (JointDriveProperties)target;
            to.Mode = Mode;
            to.Spring = ProxyData.Copy(Spring);
            to.ForceLimit = ForceLimit;
        }
        public virtual object Clone() { JointDriveProperties clone = new JointDriveProperties(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Mode); ProxyData.Write(writer, Spring); writer.Write(ForceLimit);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            Mode = reader.ReadInt32(); Spring = ProxyData.Read<SpringProperties>(reader); ForceLimit = reader.ReadSingle();
            return this;
        }
    }

    [DataContract]
    public class JointLimitProperties : IDssSerializable, ICloneable
    {
        [DataMember] public float LimitThreshold { get; set; }
        [DataMember] public float Restitution { get; set; }
        [DataMember] public SpringProperties Spring { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            JointLimitProperties to = (JointLimitProperties)target;
            to.LimitThreshold = LimitThreshold;
            to.Restitution = Restitution;
            to.Spring = ProxyData.Copy(Spring);
        }
        public virtual object Clone() { JointLimitProperties clone = new JointLimitProperties(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(LimitThreshold); writer.Write(Restitution); ProxyData.Write(writer, Spring);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            LimitThreshold = reader.ReadSingle(); Restitution = reader.ReadSingle(); Spring = ProxyData.Read<SpringProperties>(reader);
            return this;
        }
    }

    [DataContract]
    public class JointAngularProperties : IDssSerializable, ICloneable
    {
        [DataMember] public int TwistMode { get; set; }
        [DataMember] public int Swing1Mode { get; set; }
        [DataMember] public int Swing2Mode { get; set; }
        [DataMember] public JointLimitProperties UpperTwistLimit { get; set; }
        [DataMember] public JointLimitProperties LowerTwistLimit { get; set; }
        [DataMember] public JointLimitProperties Swing1Limit { get; set; }
        [DataMember] public JointLimitProperties Swing2Limit { get; set; }
        [DataMember] public JointDriveProperties TwistDrive { get; set; }
        [DataMember] public JointDriveProperties SwingDrive { get; set; }
        [DataMember] public JointDriveProperties SlerpDrive { get; set; }
        [DataMember] public Quaternion DriveTargetOrientation { get; set; }
        [DataMember] public Vector3 DriveTargetVelocity { get; set; }
        [DataMember] public float GearRatio { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            JointAngularProperties to = (JointAngularProperties)target;
            to.TwistMode = TwistMode;
            to.Swing1Mode = Swing1Mode;
            to.Swing2Mode = Swing2Mode;
            to.UpperTwistLimit = ProxyData.Copy(UpperTwistLimit);
            to.LowerTwistLimit = ProxyData.Copy(LowerTwistLimit);
            to.Swing1Limit = ProxyData.Copy(Swing1Limit);
            to.Swing2Limit = ProxyData.Copy(Swing2Limit);
            to.TwistDrive = ProxyData.Copy(TwistDrive);
            to.SwingDrive = ProxyData.Copy(SwingDrive);
            to.SlerpDrive = ProxyData.Copy(SlerpDrive);
            to.DriveTargetOrientation = DriveTargetOrientation;
            to.DriveTargetVelocity = DriveTargetVelocity;
            to.GearRatio = GearRatio;
        }
        public virtual object Clone() { JointAngularProperties clone = new JointAngularProperties(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(TwistMode); writer.Write(Swing1Mode); writer.Write(Swing2Mode);
            ProxyData.Write(writer, UpperTwistLimit); ProxyData.Write(writer, LowerTwistLimit);
            ProxyData.Write(writer, Swing1Limit); ProxyData.Write(writer, Swing2Limit);
            ProxyData.Write(writer, TwistDrive); ProxyData.Write(writer, SwingDrive); ProxyData.Write(writer, SlerpDrive);
            DriveTargetOrientation.Serialize(writer); DriveTargetVelocity.Serialize(writer);
            writer.Write(GearRatio);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            TwistMode = reader.ReadInt32(); Swing1Mode = reader.ReadInt32(); Swing2Mode = reader.ReadInt32();
            UpperTwistLimit = ProxyData.Read<JointLimitProperties>(reader);
            LowerTwistLimit = ProxyData.Read<JointLimitProperties>(reader);
            Swing1Limit = ProxyData.Read<JointLimitProperties>(reader);
            Swing2Limit = ProxyData.Read<JointLimitProperties>(reader);
            TwistDrive = ProxyData.Read<JointDriveProperties>(reader);
            SwingDrive = ProxyData.Read<JointDriveProperties>(reader);
            SlerpDrive = ProxyData.Read<JointDriveProperties>(reader);
            DriveTargetOrientation = ProxyData.ReadValue<Quaternion>(reader);
            DriveTargetVelocity = ProxyData.ReadValue<Vector3>(reader);
            GearRatio = reader.ReadSingle();
            return this;
        }
    }
}
