// Stand-in for the simulator's entity data types (entity, entity state, rendering assets) and the
// proxies of the visual and wheel entities, with the members the solution uses.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Robotics.PhysicalModel;

namespace Microsoft.Robotics.Simulation
{
    [DataContract]
    public class RenderingAssets
    {
        [DataMember] public string Mesh { get; set; }
        [DataMember] public string DefaultTexture { get; set; }
        [DataMember] public string Effect { get; set; }
    }

    [DataContract]
    public class EntityState
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public RenderingAssets Assets { get; set; }
        [DataMember] public Pose Pose { get; set; }
        [DataMember] public Vector3 Velocity { get; set; }
        [DataMember] public Vector3 AngularVelocity { get; set; }
        [DataMember] public Microsoft.Robotics.Simulation.Physics.MassDensity MassDensity { get; set; }
        [DataMember] public int Flags { get; set; }
    }

    /// <summary>Anything in the simulated world; a new one has an empty state to fill.</summary>
    [DataContract]
    public class Entity
    {
        public Entity() { State = new EntityState(); }
        [DataMember] public EntityState State { get; set; }
    }
}

namespace Microsoft.Robotics.Simulation.Proxy
{
    using Microsoft.Robotics.PhysicalModel.Proxy;

    [DataContract]
    public class RenderingAssets : IDssSerializable, ICloneable
    {
        [DataMember] public string Mesh { get; set; }
        [DataMember] public string DefaultTexture { get; set; }
        [DataMember] public string Effect { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            RenderingAssets to = (RenderingAssets)target;
            to.Mesh = Mesh;
            to.DefaultTexture = DefaultTexture;
            to.Effect = Effect;
        }
        public virtual object Clone() { RenderingAssets clone = new RenderingAssets(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            ProxyData.Write(writer, Mesh); ProxyData.Write(writer, DefaultTexture); ProxyData.Write(writer, Effect);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            Mesh = ProxyData.ReadString(reader); DefaultTexture = ProxyData.ReadString(reader); Effect = ProxyData.ReadString(reader);
            return this;
        }
    }

    [DataContract]
    public class EntityState : IDssSerializable, ICloneable
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public RenderingAssets Assets { get; set; }
        [DataMember] public Pose Pose { get; set; }
        [DataMember] public Vector3 Velocity { get; set; }
        [DataMember] public Vector3 AngularVelocity { get; set; }
        [DataMember] public Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity MassDensity { get; set; }
        [DataMember] public int Flags { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            EntityState to = (EntityState)target;
            to.Name = Name;
            to.Assets = ProxyData.Copy(Assets);
            to.Pose = Pose;
            to.Velocity = Velocity;
            to.AngularVelocity = AngularVelocity;
            to.MassDensity = ProxyData.Copy(MassDensity);
            to.Flags = Flags;
        }
        public virtual object Clone() { EntityState clone = new EntityState(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            ProxyData.Write(writer, Name);
            ProxyData.Write(writer, Assets);
            Pose.Serialize(writer); Velocity.Serialize(writer); AngularVelocity.Serialize(writer);
            ProxyData.Write(writer, MassDensity);
            writer.Write(Flags);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            Name = ProxyData.ReadString(reader);
            Assets = ProxyData.Read<RenderingAssets>(reader);
            Pose = ProxyData.ReadValue<Pose>(reader);
            Velocity = ProxyData.ReadValue<Vector3>(reader);
            AngularVelocity = ProxyData.ReadValue<Vector3>(reader);
            MassDensity = ProxyData.Read<Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity>(reader);
            Flags = reader.ReadInt32();
            return this;
        }
    }

    [DataContract]
    public class Entity : IDssSerializable, ICloneable
    {
        [DataMember] public EntityState State { get; set; }

        public virtual void CopyTo(IDssSerializable target) { ((Entity)target).State = ProxyData.Copy(State); }
        public virtual object Clone() { Entity clone = new Entity(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer) { ProxyData.Write(writer, State); }
        public virtual object Deserialize(BinaryReader reader) { State = ProxyData.Read<EntityState>(reader); return this; }
    }
}

namespace Microsoft.Robotics.Simulation.Engine.Proxy
{
    using Microsoft.Robotics.PhysicalModel.Proxy;
    using Microsoft.Robotics.Simulation.Proxy;

    [DataContract]
    public class VisualEntity : Entity
    {
        [DataMember] public int Flags { get; set; }
        [DataMember] public int ChildCount { get; set; }
        [DataMember] public Joint ParentJoint { get; set; }
        [DataMember] public int ReferenceFrame { get; set; }
        [DataMember] public string ServiceContract { get; set; }
        [DataMember] public List<string> EmbeddedResourceAssemblies { get; set; }
        [DataMember] public Vector3 MeshScale { get; set; }
        [DataMember] public Vector3 MeshRotation { get; set; }
        [DataMember] public Vector3 MeshTranslation { get; set; }

        public override void CopyTo(IDssSerializable target)
        {
            base.CopyTo(target);
            VisualEntity to = (VisualEntity)target;
            to.Flags = Flags;
            to.ChildCount = ChildCount;
            to.ParentJoint = ProxyData.Copy(ParentJoint);
            to.ReferenceFrame = ReferenceFrame;
            to.ServiceContract = ServiceContract;
            to.EmbeddedResourceAssemblies = EmbeddedResourceAssemblies == null ? null : new List<string>(EmbeddedResourceAssemblies);
            to.MeshScale = MeshScale;
            to.MeshRotation = MeshRotation;
            to.MeshTranslation = MeshTranslation;
        }
        public override object Clone() { VisualEntity clone = new VisualEntity(); CopyTo(clone); return clone; }
        public override void Serialize(BinaryWriter writer)
        {
            base.Serialize(writer);
            writer.Write(Flags); writer.Write(ChildCount);
            ProxyData.Write(writer, ParentJoint);
            writer.Write(ReferenceFrame);
            ProxyData.Write(writer, ServiceContract);
            ProxyData.Write(writer, EmbeddedResourceAssemblies);
            MeshScale.Serialize(writer); MeshRotation.Serialize(writer); MeshTranslation.Serialize(writer);
        }
        public override object Deserialize(BinaryReader reader)
        {
            base.Deserialize(reader);
            Flags = reader.ReadInt32(); ChildCount = reader.ReadInt32();
            ParentJoint = ProxyData.Read<Joint>(reader);
            ReferenceFrame = reader.ReadInt32();
            ServiceContract = ProxyData.ReadString(reader);
            EmbeddedResourceAssemblies = ProxyData.ReadStrings(reader);
            MeshScale = ProxyData.ReadValue<Vector3>(reader);
            MeshRotation = ProxyData.ReadValue<Vector3>(reader);
            MeshTranslation = ProxyData.ReadValue<Vector3>(reader);
            return this;
        }
    }

    [DataContract]
    public class WheelEntity : VisualEntity
    {
        [DataMember] public Microsoft.Robotics.Simulation.Physics.Proxy.WheelShape WheelShape { get; set; }
        [DataMember] public float Rotations { get; set; }

        public override void CopyTo(IDssSerializable target)
        {
            base.CopyTo(target);
            WheelEntity to = (WheelEntity)target;
            to.WheelShape = ProxyData.Copy(WheelShape);
            to.Rotations = Rotations;
        }
        public override object Clone() { WheelEntity clone = new WheelEntity(); CopyTo(clone); return clone; }
        public override void Serialize(BinaryWriter writer)
        {
            base.Serialize(writer);
            ProxyData.Write(writer, WheelShape);
            writer.Write(Rotations);
        }
        public override object Deserialize(BinaryReader reader)
        {
            base.Deserialize(reader);
            WheelShape = ProxyData.Read<Microsoft.Robotics.Simulation.Physics.Proxy.WheelShape>(reader);
            Rotations = reader.ReadSingle();
            return this;
        }
    }
}
