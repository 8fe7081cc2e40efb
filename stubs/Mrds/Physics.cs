// Stand-in for the simulator's physics data types (shapes, materials, mass) and their proxies,
// with the members the solution uses.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Robotics.PhysicalModel;

namespace Microsoft.Robotics.Simulation.Physics
{
    /// <summary>
    /// Plain data-contract classes describe a simulated shape: its size, material, mass, contact
    /// filter and wheel settings, with BoxShape and WheelShape wrapping them. The Proxy namespace
    /// repeats these types and adds CopyTo, Clone, Serialize and Deserialize. Clone makes a new
    /// instance and fills it through CopyTo. CopyTo assigns value members directly and passes
    /// nested objects and lists through ProxyData.Copy. Deserialize reads fields in the same order
    /// Serialize writes them. WheelShapeProperties runs the ShapeProperties step first and then
    /// handles its own fields, so its binary layout is the base shape's fields followed by the
    /// wheel fields.
    /// </summary>
    [DataContract]
    public class ContactNotificationFilter
    {
        [DataMember] public int Stages { get; set; }
        [DataMember] public float NormalForceThreshold { get; set; }
        [DataMember] public float FrictionForceThreshold { get; set; }
    }

    [DataContract]
    public class MassDensity
    {
        [DataMember] public float Mass { get; set; }
        [DataMember] public Vector3 InertiaTensor { get; set; }
        [DataMember] public Pose CenterOfMass { get; set; }
        [DataMember] public float Density { get; set; }
        [DataMember] public float LinearDamping { get; set; }
        [DataMember] public float AngularDamping { get; set; }
        [DataMember] public Pose MassLocalPose { get; set; }
    }

    [DataContract]
    public class MaterialOpticalProperties
    {
        [DataMember] public float WaveLength { get; set; }
        [DataMember] public float DiffuseReflectance { get; set; }
        [DataMember] public float SpecularReflectance { get; set; }
        [DataMember] public float Transmittance { get; set; }
    }

    [DataContract]
    public class MaterialAdvancedProperties
    {
        [DataMember] public float AnisotropicStaticFriction { get; set; }
        [DataMember] public float AnisotropicDynamicFriction { get; set; }
        [DataMember] public Vector3 AnisotropyDirection { get; set; }
        [DataMember] public SpringProperties Spring { get; set; }
        [DataMember] public int RestitutionCombineMode { get; set; }
        [DataMember] public int FrictionCombineMode { get; set; }
        [DataMember] public List<MaterialOpticalProperties> Optical { get; set; }
    }

    [DataContract]
    public class MaterialProperties
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public float Restitution { get; set; }
        [DataMember] public float DynamicFriction { get; set; }
        [DataMember] public float StaticFriction { get; set; }
        [DataMember] public int MaterialIndex { get; set; }
        [DataMember] public MaterialAdvancedProperties Advanced { get; set; }
    }

    [DataContract]
    public class ShapeAdvancedProperties
    {
        [DataMember] public Vector3 MassSpaceIntertiaTensor { get; set; }
        [DataMember] public float LinearDamping { get; set; }
        [DataMember] public float AngularDamping { get; set; }
        [DataMember] public int PhysicsCalculationPasses { get; set; }
        [DataMember] public bool IsTrigger { get; set; }
        [DataMember] public float SkinWidth { get; set; }
    }

    [DataContract]
    public class ShapeProperties
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public int ShapeId { get; set; }
        [DataMember] public Vector3 Dimensions { get; set; }
        [DataMember] public float Radius { get; set; }
        [DataMember] public MaterialProperties Material { get; set; }
        [DataMember] public MassDensity MassDensity { get; set; }
        [DataMember] public ShapeAdvancedProperties Advanced { get; set; }
        [DataMember] public Pose LocalPose { get; set; }
        [DataMember] public string TextureFileName { get; set; }
        [DataMember] public Vector4 DiffuseColor { get; set; }
        [DataMember] public bool EnableContactNotifications { get; set; }
        [DataMember] public ContactNotificationFilter ContactFilter { get; set; }
    }

    [DataContract]
    public class BoxShapeProperties : ShapeProperties
    {
    }

    [DataContract]
    public class WheelShapeProperties : ShapeProperties
    {
        [DataMember] public float InnerRadius { get; set; }
        [DataMember] public SpringProperties Suspension { get; set; }
        [DataMember] public float SuspensionTravel { get; set; }
        [DataMember] public int Flags { get; set; }
        [DataMember] public float AxleSpeed { get; set; }
        [DataMember] public TireForceFunctionDescription TireLateralForceFunction { get; set; }
        [DataMember] public TireForceFunctionDescription TireLongitudalForceFunction { get; set; }
        [DataMember] public float BrakeTorque { get; set; }
    }

    [DataContract]
    public class Shape
    {
    }

    /// <summary>A box; the simulator reads its size, pose and colour from BoxState.</summary>
    [DataContract]
    public class BoxShape : Shape
    {
        public BoxShape(BoxShapeProperties boxState) { BoxState = boxState; }
        [DataMember] public BoxShapeProperties BoxState { get; set; }
    }

    [DataContract]
    public class WheelShape : Shape
    {
        [DataMember] public WheelShapeProperties WheelState { get; set; }
    }
}

namespace Microsoft.Robotics.Simulation.Physics.Proxy
{
    using Microsoft.Robotics.PhysicalModel.Proxy;

    [DataContract]
    public class ContactNotificationFilter : IDssSerializable, ICloneable
    {
        [DataMember] public int Stages { get; set; }
        [DataMember] public float NormalForceThreshold { get; set; }
        [DataMember] public float FrictionForceThreshold { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            ContactNotificationFilter to = (ContactNotificationFilter)target;
            to.Stages = Stages;
            to.NormalForceThreshold = NormalForceThreshold;
            to.FrictionForceThreshold = FrictionForceThreshold;
        }
        public virtual object Clone() { ContactNotificationFilter clone = new ContactNotificationFilter(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Stages); writer.Write(NormalForceThreshold); writer.Write(FrictionForceThreshold);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            Stages = reader.ReadInt32(); NormalForceThreshold = reader.ReadSingle(); FrictionForceThreshold = reader.ReadSingle();
            return this;
        }
    }

    [DataContract]
    public class MassDensity : IDssSerializable, ICloneable
    {
        [DataMember] public float Mass { get; set; }
        [DataMember] public Vector3 InertiaTensor { get; set; }
        [DataMember] public Pose CenterOfMass { get; set; }
        [DataMember] public float Density { get; set; }
        [DataMember] public float LinearDamping { get; set; }
        [DataMember] public float AngularDamping { get; set; }
        [DataMember] public Pose MassLocalPose { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            MassDensity to = (MassDensity)target;
            to.Mass = Mass;
            to.InertiaTensor = InertiaTensor;
            to.CenterOfMass = CenterOfMass;
            to.Density = Density;
            to.LinearDamping = LinearDamping;
            to.AngularDamping = AngularDamping;
            to.MassLocalPose = MassLocalPose;
        }
        public virtual object Clone() { MassDensity clone = new MassDensity(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Mass); InertiaTensor.Serialize(writer); CenterOfMass.Serialize(writer);
            writer.Write(Density); writer.Write(LinearDamping); writer.Write(AngularDamping);
            MassLocalPose.Serialize(writer);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            Mass = reader.ReadSingle();
            InertiaTensor = ProxyData.ReadValue<Vector3>(reader);
            CenterOfMass = ProxyData.ReadValue<Pose>(reader);
            Density = reader.ReadSingle(); LinearDamping = reader.ReadSingle(); AngularDamping = reader.ReadSingle();
            MassLocalPose = ProxyData.ReadValue<Pose>(reader);
            return this;
        }
    }

    [DataContract]
    public class MaterialOpticalProperties : IDssSerializable, ICloneable
    {
        [DataMember] public float WaveLength { get; set; }
        [DataMember] public float DiffuseReflectance { get; set; }
        [DataMember] public float SpecularReflectance { get; set; }
        [DataMember] public float Transmittance { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            MaterialOpticalProperties to = (MaterialOpticalProperties)target;
            to.WaveLength = WaveLength;
            to.DiffuseReflectance = DiffuseReflectance;
            to.SpecularReflectance = SpecularReflectance;
            to.Transmittance = Transmittance;
        }
        public virtual object Clone() { MaterialOpticalProperties clone = new MaterialOpticalProperties(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(WaveLength); writer.Write(DiffuseReflectance); writer.Write(SpecularReflectance); writer.Write(Transmittance);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            WaveLength = reader.ReadSingle(); DiffuseReflectance = reader.ReadSingle();
            SpecularReflectance = reader.ReadSingle(); Transmittance = reader.ReadSingle();
            return this;
        }
    }

    [DataContract]
    public class MaterialAdvancedProperties : IDssSerializable, ICloneable
    {
        [DataMember] public float AnisotropicStaticFriction { get; set; }
        [DataMember] public float AnisotropicDynamicFriction { get; set; }
        [DataMember] public Vector3 AnisotropyDirection { get; set; }
        [DataMember] public SpringProperties Spring { get; set; }
        [DataMember] public int RestitutionCombineMode { get; set; }
        [DataMember] public int FrictionCombineMode { get; set; }
        [DataMember] public List<MaterialOpticalProperties> Optical { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            MaterialAdvancedProperties to = (MaterialAdvancedProperties)target;
            to.AnisotropicStaticFriction = AnisotropicStaticFriction;
            to.AnisotropicDynamicFriction = AnisotropicDynamicFriction;
            to.AnisotropyDirection = AnisotropyDirection;
            to.Spring = ProxyData.Copy(Spring);
            to.RestitutionCombineMode = RestitutionCombineMode;
            to.FrictionCombineMode = FrictionCombineMode;
            to.Optical = ProxyData.Copy(Optical);
        }
        public virtual object Clone() { MaterialAdvancedProperties clone = new MaterialAdvancedProperties(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(AnisotropicStaticFriction); writer.Write(AnisotropicDynamicFriction);
            AnisotropyDirection.Serialize(writer);
            ProxyData.Write(writer, Spring);
            writer.Write(RestitutionCombineMode); writer.Write(FrictionCombineMode);
            ProxyData.Write(writer, Optical);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            AnisotropicStaticFriction = reader.ReadSingle(); AnisotropicDynamicFriction = reader.ReadSingle();
            AnisotropyDirection = ProxyData.ReadValue<Vector3>(reader);
            Spring = ProxyData.Read<SpringProperties>(reader);
            RestitutionCombineMode = reader.ReadInt32(); FrictionCombineMode = reader.ReadInt32();
            Optical = ProxyData.ReadList<MaterialOpticalProperties>(reader);
            return this;
        }
    }

    [DataContract]
    public class MaterialProperties : IDssSerializable, ICloneable
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public float Restitution { get; set; }
        [DataMember] public float DynamicFriction { get; set; }
        [DataMember] public float StaticFriction { get; set; }
        [DataMember] public int MaterialIndex { get; set; }
        [DataMember] public MaterialAdvancedProperties Advanced { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            MaterialProperties to = (MaterialProperties)target;
            to.Name = Name;
            to.Restitution = Restitution;
            to.DynamicFriction = DynamicFriction;
            to.StaticFriction = StaticFriction;
            to.MaterialIndex = MaterialIndex;
            to.Advanced = ProxyData.Copy(Advanced);
        }
        public virtual object Clone() { MaterialProperties clone = new MaterialProperties(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            ProxyData.Write(writer, Name);
            writer.Write(Restitution); writer.Write(DynamicFriction); writer.Write(StaticFriction); writer.Write(MaterialIndex);
            ProxyData.Write(writer, Advanced);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            Name = ProxyData.ReadString(reader);
            Restitution = reader.ReadSingle(); DynamicFriction = reader.ReadSingle(); StaticFriction = reader.ReadSingle();
            MaterialIndex = reader.ReadInt32();
            Advanced = ProxyData.Read<MaterialAdvancedProperties>(reader);
            return this;
        }
    }

    [DataContract]
    public class ShapeAdvancedProperties : IDssSerializable, ICloneable
    {
        [DataMember] public Vector3 MassSpaceIntertiaTensor { get; set; }
        [DataMember] public float LinearDamping { get; set; }
        [DataMember] public float AngularDamping { get; set; }
        [DataMember] public int PhysicsCalculationPasses { get; set; }
        [DataMember] public bool IsTrigger { get; set; }
        [DataMember] public float SkinWidth { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            ShapeAdvancedProperties to = (ShapeAdvancedProperties)target;
            to.MassSpaceIntertiaTensor = MassSpaceIntertiaTensor;
            to.LinearDamping = LinearDamping;
            to.AngularDamping = AngularDamping;
            to.PhysicsCalculationPasses = PhysicsCalculationPasses;
            to.IsTrigger = IsTrigger;
            to.SkinWidth = SkinWidth;
        }
        public virtual object Clone() { ShapeAdvancedProperties clone = new ShapeAdvancedProperties(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            MassSpaceIntertiaTensor.Serialize(writer);
            writer.Write(LinearDamping); writer.Write(AngularDamping); writer.Write(PhysicsCalculationPasses);
            writer.Write(IsTrigger); writer.Write(SkinWidth);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            MassSpaceIntertiaTensor = ProxyData.ReadValue<Vector3>(reader);
            LinearDamping = reader.ReadSingle(); AngularDamping = reader.ReadSingle(); PhysicsCalculationPasses = reader.ReadInt32();
            IsTrigger = reader.ReadBoolean(); SkinWidth = reader.ReadSingle();
            return this;
        }
    }

    [DataContract]
    public class ShapeProperties : IDssSerializable, ICloneable
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public int ShapeId { get; set; }
        [DataMember] public Vector3 Dimensions { get; set; }
        [DataMember] public float Radius { get; set; }
        [DataMember] public MaterialProperties Material { get; set; }
        [DataMember] public MassDensity MassDensity { get; set; }
        [DataMember] public ShapeAdvancedProperties Advanced { get; set; }
        [DataMember] public Pose LocalPose { get; set; }
        [DataMember] public string TextureFileName { get; set; }
        [DataMember] public Vector4 DiffuseColor { get; set; }
        [DataMember] public bool EnableContactNotifications { get; set; }
        [DataMember] public ContactNotificationFilter ContactFilter { get; set; }

        public virtual void CopyTo(IDssSerializable target)
        {
            ShapeProperties to = (ShapeProperties)target;
            to.Name = Name;
            to.ShapeId = ShapeId;
            to.Dimensions = Dimensions;
            to.Radius = Radius;
            to.Material = ProxyData.Copy(Material);
            to.MassDensity = ProxyData.Copy(MassDensity);
            to.Advanced = ProxyData.Copy(Advanced);
            to.LocalPose = LocalPose;
            to.TextureFileName = TextureFileName;
            to.DiffuseColor = DiffuseColor;
            to.EnableContactNotifications = EnableContactNotifications;
            to.ContactFilter = ProxyData.Copy(ContactFilter);
        }
        public virtual object Clone() { ShapeProperties clone = new ShapeProperties(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer)
        {
            ProxyData.Write(writer, Name);
            writer.Write(ShapeId);
            Dimensions.Serialize(writer);
            writer.Write(Radius);
            ProxyData.Write(writer, Material); ProxyData.Write(writer, MassDensity); ProxyData.Write(writer, Advanced);
            LocalPose.Serialize(writer);
            ProxyData.Write(writer, TextureFileName);
            DiffuseColor.Serialize(writer);
            writer.Write(EnableContactNotifications);
            ProxyData.Write(writer, ContactFilter);
        }
        public virtual object Deserialize(BinaryReader reader)
        {
            Name = ProxyData.ReadString(reader);
            ShapeId = reader.ReadInt32();
            Dimensions = ProxyData.ReadValue<Vector3>(reader);
            Radius = reader.ReadSingle();
            Material = ProxyData.Read<MaterialProperties>(reader);
            MassDensity = ProxyData.Read<MassDensity>(reader);
            Advanced = ProxyData.Read<ShapeAdvancedProperties>(reader);
            LocalPose = ProxyData.ReadValue<Pose>(reader);
            TextureFileName = ProxyData.ReadString(reader);
            DiffuseColor = ProxyData.ReadValue<Vector4>(reader);
            EnableContactNotifications = reader.ReadBoolean();
            ContactFilter = ProxyData.Read<ContactNotificationFilter>(reader);
            return this;
        }
    }

    [DataContract]
    public class WheelShapeProperties : ShapeProperties
    {
        [DataMember] public float InnerRadius { get; set; }
        [DataMember] public SpringProperties Suspension { get; set; }
        [DataMember] public float SuspensionTravel { get; set; }
        [DataMember] public int Flags { get; set; }
        [DataMember] public float AxleSpeed { get; set; }
        [DataMember] public TireForceFunctionDescription TireLateralForceFunction { get; set; }
        [DataMember] public TireForceFunctionDescription TireLongitudalForceFunction { get; set; }
        [DataMember] public float BrakeTorque { get; set; }

        public override void CopyTo(IDssSerializable target)
        {
            base.CopyTo(target);
            WheelShapeProperties to = (WheelShapeProperties)target;
            to.InnerRadius = InnerRadius;
            to.Suspension = ProxyData.Copy(Suspension);
            to.SuspensionTravel = SuspensionTravel;
            to.Flags = Flags;
            to.AxleSpeed = AxleSpeed;
            to.TireLateralForceFunction = ProxyData.Copy(TireLateralForceFunction);
            to.TireLongitudalForceFunction = ProxyData.Copy(TireLongitudalForceFunction);
            to.BrakeTorque = BrakeTorque;
        }
        public override object Clone() { WheelShapeProperties clone = new WheelShapeProperties(); CopyTo(clone); return clone; }
        public override void Serialize(BinaryWriter writer)
        {
            base.Serialize(writer);
            writer.Write(InnerRadius);
            ProxyData.Write(writer, Suspension);
            writer.Write(SuspensionTravel); writer.Write(Flags); writer.Write(AxleSpeed);
            ProxyData.Write(writer, TireLateralForceFunction); ProxyData.Write(writer, TireLongitudalForceFunction);
            writer.Write(BrakeTorque);
        }
        public override object Deserialize(BinaryReader reader)
        {
            base.Deserialize(reader);
            InnerRadius = reader.ReadSingle();
            Suspension = ProxyData.Read<SpringProperties>(reader);
            SuspensionTravel = reader.ReadSingle(); Flags = reader.ReadInt32(); AxleSpeed = reader.ReadSingle();
            TireLateralForceFunction = ProxyData.Read<TireForceFunctionDescription>(reader);
            TireLongitudalForceFunction = ProxyData.Read<TireForceFunctionDescription>(reader);
            BrakeTorque = reader.ReadSingle();
            return this;
        }
    }

    [DataContract]
    public class Shape
    {
    }

    [DataContract]
    public class WheelShape : IDssSerializable, ICloneable
    {
        [DataMember] public WheelShapeProperties WheelState { get; set; }

        public virtual void CopyTo(IDssSerializable target) { ((WheelShape)target).WheelState = ProxyData.Copy(WheelState); }
        public virtual object Clone() { WheelShape clone = new WheelShape(); CopyTo(clone); return clone; }
        public virtual void Serialize(BinaryWriter writer) { ProxyData.Write(writer, WheelState); }
        public virtual object Deserialize(BinaryReader reader) { WheelState = ProxyData.Read<WheelShapeProperties>(reader); return this; }
    }
}
