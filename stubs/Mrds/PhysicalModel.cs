// Stand-in for the physical model types (vectors, poses) of the simulator and their proxies,
// with the members the solution uses.
using System;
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
}

namespace Microsoft.Robotics.PhysicalModel.Proxy
{
    [DataContract]
    public struct Vector2 : IDssSerializable
    {
        public Vector2(float x, float y) { X = x; Y = y; }
        [DataMember] public float X;
        [DataMember] public float Y;

        public void CopyTo(IDssSerializable target) { }
        public object Clone() { return this; }
        public void Serialize(BinaryWriter writer) { writer.Write(X); writer.Write(Y); }
        public object Deserialize(BinaryReader reader) { X = reader.ReadSingle(); Y = reader.ReadSingle(); return this; }
    }

    [DataContract]
    public struct Vector3 : IDssSerializable
    {
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
        [DataMember] public float X;
        [DataMember] public float Y;
        [DataMember] public float Z;

        public void CopyTo(IDssSerializable target) { }
        public object Clone() { return this; }
        public void Serialize(BinaryWriter writer) { writer.Write(X); writer.Write(Y); writer.Write(Z); }
        public object Deserialize(BinaryReader reader) { X = reader.ReadSingle(); Y = reader.ReadSingle(); Z = reader.ReadSingle(); return this; }
    }
}
