/*
 * Holds the settings used to build a maze scene: file and texture names, per-wall arrays, height
 * and mass maps, sphere flags, camera placement and several float values. CopyTo gives the target
 * its own copy of every non-null array, so changing a clone's arrays leaves the source untouched,
 * and Clone builds on it. Serialize writes each string and array behind a presence byte, with
 * arrays also carrying a constant marker and a length. Deserialize must read everything back in
 * exactly that order into this instance. Wall colors and the camera position are written and read
 * through Vector3's own IDssSerializable methods.
 */
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core;
using System.Xml.Serialization;
using Microsoft.Robotics.PhysicalModel.Proxy;
using System;

namespace SimPioneersControl.Proxy
{
    /// <summary>
    /// SimP3DX Maze data members
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2010/07/simpioneerscontrol.html")]
    [XmlRoot(Namespace = "http://contracts.example/2010/07/simpioneerscontrol.html", ElementName = "Maze")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is a proxy class for pioneer based entities")]
    public class Maze : IDssSerializable, ICloneable
    {
        /// <summary>
        /// Every string and array field may be null. CopyTo and Serialize check each one, and in
        /// the binary form a null is recorded as a single zero byte.
        /// </summary>
        string _MazeFile;
        string _GroundTexture;
        string[] _WallTextures;
        Vector3[] _WallColors;
        float[] _HeightMap;
        float[] _MassMap;
        bool[] _UseSphere;
        /// <summary>
        /// Unlike the fields above, the camera position is written and read with no presence byte,
        /// so it is always present in the stream.
        /// </summary>
        Vector3 _CameraPosition;
        float _CameraTiltAngle;
        float _WallBoxSize;
        float _GridSpacing;
        float _HeightScale;
        float _DefaultHeight;
        float _SphereScale;
        float _BounceThreshold;

        /// <summary>
        /// Maze File
        /// </summary>
        [DataMember(Order = -1)]
        public string MazeFile
        {
            get { return _MazeFile; }
            set { _MazeFile = value; }
        }

        /// <summary>
        /// Ground texture
        /// </summary>
        [DataMember(Order = -1)]
        public string GroundTexture
        {
            get { return _GroundTexture; }
            set { _GroundTexture = value; }
        }

        /// <summary>
        /// Wall texture
        /// </summary>
        [DataMember(Order = -1)]
        public string[] WallTextures
        {
            get { return _WallTextures; }
            set { _WallTextures = value; }
        }

        /// <summary>
        /// Wall colors
        /// </summary>
        [DataMember(Order = -1)]
        public Vector3[] WallColors
        {
            get { return _WallColors; }
            set { _WallColors = value; }
        }

        /// <summary>
        /// Height map
        /// </summary>
        [DataMember(Order = -1)]
        public float[] HeightMap
        {
            get { return _HeightMap; }
            set { _HeightMap = value; }
        }

        /// <summary>
        /// Mass map
        /// </summary>
        [DataMember(Order = -1)]
        public float[] MassMap
        {
            get { return _MassMap; }
            set { _MassMap = value; }
        }

        /// <summary>
        /// Use sphere
        /// </summary>
        [DataMember(Order = -1)]
        public bool[] UseSphere
        {
            get { return _UseSphere; }
            set { _UseSphere = value; }
        }

        /// <summary>
        /// Camera position
        /// </summary>
        [DataMember(Order = -1)]
        public Vector3 CameraPosition
        {
            get { return _CameraPosition; }
            set { _CameraPosition = value; }
        }

        /// <summary>
        /// Camera tilt angle
        /// </summary>
        [DataMember(Order = -1)]
        public float CameraTiltAngle
        {
            get { return _CameraTiltAngle; }
            set { _CameraTiltAngle = value; }
        }

        /// <summary>
        /// Wall box size
        /// </summary>
        [DataMember(Order = -1)]
        public float WallBoxSize
        {
            get { return _WallBoxSize; }
            set { _WallBoxSize = value; }
        }

        /// <summary>
        /// Grid spacing
        /// </summary>
        [DataMember(Order = -1)]
        public float GridSpacing
        {
            get { return _GridSpacing; }
            set { _GridSpacing = value; }
        }

        /// <summary>
        /// Height scale
        /// </summary>
        [DataMember(Order = -1)]
        public float HeightScale
        {
            get { return _HeightScale; }
            set { _HeightScale = value; }
        }

        /// <summary>
        /// Default height
        /// </summary>
        [DataMember(Order = -1)]
        public float DefaultHeight
        {
            get { return _DefaultHeight; }
            set { _DefaultHeight = value; }
        }

        /// <summary>
        /// Sphere scale
        /// </summary>
        [DataMember(Order = -1)]
        public float SphereScale
        {
            get { return _SphereScale; }
            set { _SphereScale = value; }
        }

        /// <summary>
        /// Bounce threshold
        /// </summary>
        [DataMember(Order = -1)]
        public float BounceThreshold
        {
            get { return _BounceThreshold; }
            set { _BounceThreshold = value; }
        }

        /// <summary>
        /// Copy method
        /// </summary>
        /// <param name="target">generic obj</param>
        public virtual void CopyTo(IDssSerializable target)
        {
            // Strings are assigned by reference, which is enough because .NET strings cannot be
            // changed.
            Maze obj = (Maze)target;
            obj._MazeFile = this._MazeFile;
            obj._GroundTexture = this._GroundTexture;
            // When a source array is null, nothing is assigned and the target keeps the array it
            // already had. Only on the new object made by Clone does that mean null.
            if (this._WallTextures != null)
            {
                int wallTexturesLength = this._WallTextures.Length;
                string[] wallTexturesTemp = new string[wallTexturesLength];
                // A new array of the same length receives the elements, so replacing entries or
                // the array on one side leaves the other side's array unchanged.
                this._WallTextures.CopyTo(wallTexturesTemp, 0);
                obj._WallTextures = wallTexturesTemp;
            }
            if (this._WallColors != null)
            {
                int wallColorsLength = this._WallColors.Length;
                Vector3[] wallColorsTemp = new Vector3[wallColorsLength];
                this._WallColors.CopyTo(wallColorsTemp, 0);
                obj._WallColors = wallColorsTemp;
            }
            if (this._HeightMap != null)
            {
                int length = this._HeightMap.Length;
                float[] heightMapTemp = new float[length];
                // Buffer.BlockCopy counts in bytes, and Buffer.ByteLength returns the array's size
                // in bytes, not elements. A 10-element float array is 40 bytes, so passing the
                // element count instead would copy only the first quarter.
                Buffer.BlockCopy(this._HeightMap, 0, heightMapTemp, 0, Buffer.ByteLength(this._HeightMap));
                obj._HeightMap = heightMapTemp;
            }
            if (this._MassMap != null)
            {
                int massMapLength = this._MassMap.Length;
                float[] massMapTemp = new float[massMapLength];
                Buffer.BlockCopy(this._MassMap, 0, massMapTemp, 0, Buffer.ByteLength(this._MassMap));
                obj._MassMap = massMapTemp;
            }
            if (this._UseSphere != null)
            {
                int useSphereLength = this._UseSphere.Length;
                bool[] useSphereTemp = new bool[useSphereLength];
                // For a bool array ByteLength is one byte per element, so a 25-element array
                // copies 25 bytes.
                Buffer.BlockCopy(this._UseSphere, 0, useSphereTemp, 0, Buffer.ByteLength(this._UseSphere));
                obj._UseSphere = useSphereTemp;
            }
            obj._CameraPosition = this._CameraPosition;
            obj._CameraTiltAngle = this._CameraTiltAngle;
            obj._WallBoxSize = this._WallBoxSize;
            obj._GridSpacing = this._GridSpacing;
            obj._HeightScale = this._HeightScale;
            obj._DefaultHeight = this._DefaultHeight;
            obj._SphereScale = this._SphereScale;
            obj._BounceThreshold = this._BounceThreshold;
        }

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>a clone of this object</returns>
        public virtual object Clone()
        {
            Maze obj = new Maze();
            this.CopyTo(obj);
            return obj;
        }

        /// <summary>
        /// Serialize method
        /// </summary>
        /// <param name="writer">Serialization object</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "writer")]
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // Each string is preceded by a presence byte, 0 for null and 1 otherwise.
            // BinaryWriter.Write(string) then adds its own length prefix before the characters,
            // encoded in the writer's encoding.
            if (this._MazeFile == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._MazeFile);
            }
            if (this._GroundTexture == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(this._GroundTexture);
            }
            if (this._WallTextures == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                // Array layout: presence byte 1, the Int32 constant 1, the Int32 length, then the
                // elements. Deserialize reads the constant and discards it, but its four bytes
                // must still be there for later fields to line up. For example, a texture array
                // ["a", null] becomes 01, 1, 2, then 01 followed by the string "a", then 00.
                writer.Write((byte)1);
                writer.Write(1);
                writer.Write(this._WallTextures.Length);
                for (int _wallTexturesCounter = 0;_wallTexturesCounter<_WallTextures.Length;_wallTexturesCounter++)
                {
                    // Each texture entry carries its own presence byte, so null entries inside a
                    // non-null array survive the round trip.
                    if (this._WallTextures[_wallTexturesCounter]==null)
                    {
                        writer.Write((byte)0);
                    }
                    else
                    {
                        writer.Write((byte)1);
                        writer.Write(this._WallTextures[_wallTexturesCounter]);
                    }
                }
            }
            if (this._WallColors == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(1);
                writer.Write(this._WallColors.Length);
                // Wall colors carry no per-element presence byte. Each Vector3 writes itself
                // through its IDssSerializable implementation, reached by casting through object.
                for (int _wallColorsCounter = 0;_wallColorsCounter<_WallColors.Length;_wallColorsCounter++)
                {
              ((IDssSerializable)((object)this._WallColors[_wallColorsCounter])).Serialize(writer);
                }
            }
            if (this._HeightMap == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(1);
                writer.Write(this._HeightMap.Length);
                // Floats take 4 bytes each. A height map of n entries therefore costs 9 + 4n
                // bytes: 1 presence byte, a 4-byte marker and a 4-byte length before the data.
                for (int _heightMapCounter = 0;_heightMapCounter<_HeightMap.Length;_heightMapCounter++)
                {
                    writer.Write(this._HeightMap[_heightMapCounter]);
                }
            }
            if (this._MassMap == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(1);
                writer.Write(this._MassMap.Length);
                for (int _massMapCounter = 0;_massMapCounter<_MassMap.Length;_massMapCounter++)
                {
                    writer.Write(this._MassMap[_massMapCounter]);
                }
            }
            if (this._UseSphere == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                writer.Write(1);
                writer.Write(this._UseSphere.Length);
                for (int _useSphereCounter = 0;_useSphereCounter<_UseSphere.Length;_useSphereCounter++)
                {
                    // Each flag is written as one byte, with the same 9-byte header as the float
                    // arrays.
                    writer.Write(this._UseSphere[_useSphereCounter]);
                }
            }

          ((IDssSerializable)((object)this._CameraPosition)).Serialize(writer);
            // After the camera position written just above, seven 4-byte floats close the record,
            // 28 bytes in the order of their fields.
            writer.Write(this._CameraTiltAngle);
            writer.Write(this._WallBoxSize);
            writer.Write(this._GridSpacing);
            writer.Write(this._HeightScale);
            writer.Write(this._DefaultHeight);
            writer.Write(this._SphereScale);
            writer.Write(this._BounceThreshold);
        }

        /// <summary>
        /// Deserialize method
        /// </summary>
        /// <param name="reader">deserialization object</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "reader")]
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Reads in the same order Serialize wrote. A zero presence byte skips the field,
            // leaving its current value in place rather than setting it to null, so deserializing
            // into a reused instance can keep old data for fields that were null when written.
            if (reader.ReadByte() != 0)
            {
                this._MazeFile = reader.ReadString();
            }
            if (reader.ReadByte() != 0)
            {
                this._GroundTexture = reader.ReadString();
            }
            if (reader.ReadByte() != 0)
            {
                // Discards the constant marker written before each array's length.
                reader.ReadInt32();
                // The length is used as read; a negative value makes the array allocation throw
                // OverflowException.
                int wallTexturesLength = reader.ReadInt32();
                this._WallTextures = new string[wallTexturesLength];
                for (int _wallTexturesCounter = 0;_wallTexturesCounter<wallTexturesLength;_wallTexturesCounter++)
                {
                    // A zero byte leaves that slot null, matching a null entry on the writing
                    // side.
                    if (reader.ReadByte() != 0)
                    {
                        this._WallTextures[_wallTexturesCounter] = reader.ReadString();
                    }
                }
            }
            if (reader.ReadByte() != 0)
            {
                reader.ReadInt32();
                int wallColorsLength = reader.ReadInt32();
                this._WallColors = new Vector3[wallColorsLength];
                for (int _wallColorsCounter = 0;_wallColorsCounter<wallColorsLength;_wallColorsCounter++)
                {
                    // Each color is read by a new Vector3's Deserialize, and the object that call
                    // returns is what gets stored.
                    Vector3 v = new Vector3();
                  this._WallColors[_wallColorsCounter] = ((Vector3)(((IDssSerializable)((object)v)).Deserialize(reader)));
                }
            }
            if (reader.ReadByte() != 0)
            {
                reader.ReadInt32();
                int heightMapLength = reader.ReadInt32();
                this._HeightMap = new float[heightMapLength];
                for (int _heightMapCounter = 0;_heightMapCounter<heightMapLength;_heightMapCounter++)
                {
                    this._HeightMap[_heightMapCounter] = reader.ReadSingle();
                }
            }
            if (reader.ReadByte() != 0)
            {
                reader.ReadInt32();
                int massMapLength = reader.ReadInt32();
                this._MassMap = new float[massMapLength];
                for (int _massMapCounter = 0;_massMapCounter<massMapLength;_massMapCounter++)
                {
                    this._MassMap[_massMapCounter] = reader.ReadSingle();
                }
            }
            if (reader.ReadByte() != 0)
            {
                reader.ReadInt32();
                int useSphereLength = reader.ReadInt32();
                this._UseSphere = new bool[useSphereLength];
                for (int _useSphereCounter = 0;_useSphereCounter<useSphereLength;_useSphereCounter++)
                {
                    this._UseSphere[_useSphereCounter] = reader.ReadBoolean();
                }
            }
            // The camera position has no presence byte, so it is read every time, followed by the
            // seven floats in field order.
            Vector3 obj = new Vector3();
          this._CameraPosition = ((Vector3)(((IDssSerializable)((object)obj)).Deserialize(reader)));
            this._CameraTiltAngle = reader.ReadSingle();
            this._WallBoxSize = reader.ReadSingle();
            this._GridSpacing = reader.ReadSingle();
            this._HeightScale = reader.ReadSingle();
            this._DefaultHeight = reader.ReadSingle();
            this._SphereScale = reader.ReadSingle();
            this._BounceThreshold = reader.ReadSingle();
            return this;
        }
    }
}
