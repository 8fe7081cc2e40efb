/*
 * Holds the whole service state: one Maze, one Map, one VFH and an array of Robot entries. Copying
 * and serializing are done by handing each part to that part's own IDssSerializable methods.
 * CopyTo gives the target new copies of each non-null part, so a clone shares no Maze, Map, VFH or
 * array with its source. The binary form puts a presence byte before each part and before each
 * Robot entry. Deserialize must read the parts back in the same order: Maze, Map, VFH, then the
 * robots.
 */
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core;
using System.ComponentModel; 
using System.Xml.Serialization;
using System;

namespace SimPioneersControl.Proxy
{
    /// <summary>
    /// SimP3DXControl State
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2010/07/simpioneerscontrol.html")]
    [XmlRoot(Namespace = "http://contracts.example/2010/07/simpioneerscontrol.html", ElementName = "State")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is a proxy class for pioneer based entities")]
    public class State : IDssSerializable, ICloneable
    {
        Maze _Maze;
        Map _Map;
        VFH _VFH;
        /// <summary>
        /// The array may be null, and entries inside it may be null too; both cases are kept
        /// through copying and serialization.
        /// </summary>
        Robot[] _P3DX;

        /// <summary>
        /// The objects related to building the maze
        /// </summary>
        [DataMember(Order = -1)]
        [System.ComponentModel.Description("The objects related to building the maze")]
        public Maze Maze
        {
            get { return _Maze; }
            set { _Maze = value; }
        }

        /// <summary>
        /// The objects related to mapping
        /// </summary>
        [DataMember(Order = -1)]
        [System.ComponentModel.Description("The objects related to mapping")]
        public Map Map
        {
            get { return _Map; }
            set { _Map = value; }
        }

        /// <summary>
        /// The objects related to VFH
        /// </summary>
        [DataMember(Order = -1)]
        [System.ComponentModel.Description("The objects related to VFH")]
        public VFH VFH
        {
            get { return _VFH; }
            set { _VFH = value; }
        }

        /// <summary>
        /// Vector of robotic entities containing all data members included in Robot class
        /// </summary>
        [DataMember(Order = -1)]
        [System.ComponentModel.Description("Vector of robotic entities containing all data members included in Robot class")]
        public Robot[] P3DX
        {
            get { return _P3DX; }
            set { _P3DX = value; }
        }


        /// <summary>
        /// Copy method
        /// </summary>
        /// <param name="target">generic obj</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is a proxy class for pioneer based entities")]
        public virtual void CopyTo(IDssSerializable target)
        {
            State obj = (State)target;
            // A new Maze is created and filled by the source's CopyTo, so the target never holds
            // the source's instance. If the source field is null, the target field is left
            // unchanged; the same holds for Map and VFH below.
            if (this._Maze != null)
            {
                Maze mazeTemp = new Maze();
                ((IDssSerializable)this._Maze).CopyTo(mazeTemp);
                obj._Maze = mazeTemp;
            }
            if (this._Map != null)
            {
                Map mapTemp = new Map();
                ((IDssSerializable)this._Map).CopyTo(mapTemp);
                obj._Map = mapTemp;
            }
            if (this._VFH != null)
            {
                VFH vfhTemp = new VFH();
                ((IDssSerializable)this._VFH).CopyTo(vfhTemp);
                obj._VFH = vfhTemp;
            }
            if (this._P3DX != null)
            {
                int p3dxLength = this._P3DX.Length;
                Robot[] p3dxTemp = new Robot[ p3dxLength ];
                // Rebuilds the array index by index. A null entry stays null at the same position,
                // and each other entry becomes a new Robot filled by the source entry's CopyTo.
                // For example, [r0, null] becomes [copy of r0, null].
                for (int i=0;i<p3dxLength;i++)
                {
                    Robot p3dx_i = null;
                    if (this._P3DX[i]!=null)
                    {
                        p3dx_i = new Robot();
                        ((IDssSerializable)this._P3DX[i]).CopyTo(p3dx_i);
                    }
                    p3dxTemp[i] = p3dx_i;
                }
                obj._P3DX = p3dxTemp;
            }
            
        }

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>a clone of this object</returns>
        public virtual object Clone()
        {
            State obj = new State();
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
            // Each nested part is written as a presence byte followed by that part's own
            // serialized bytes, with no length, so a reader can only get past a part by
            // deserializing it.
            if (this._Maze == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                ((IDssSerializable)this._Maze).Serialize(writer);
            }
            if (this._Map == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                ((IDssSerializable)this._Map).Serialize(writer);
            }
            if (this._VFH == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                ((IDssSerializable)this._VFH).Serialize(writer);
            }
            if (this._P3DX == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                writer.Write((byte)1);
                // As with the arrays in Maze, the robot array is written as the constant 1, the
                // length, then a presence byte and the data for each entry.
                writer.Write(1);
                writer.Write(this._P3DX.Length);
                for (int _p3dxCounter = 0;_p3dxCounter<_P3DX.Length;_p3dxCounter++)
                {
                    if (this._P3DX[_p3dxCounter]==null)
                    {
                        writer.Write((byte)0);
                    }
                    else
                    {
                        writer.Write((byte)1);
                        ((IDssSerializable)this._P3DX[_p3dxCounter]).Serialize(writer);
                    }
                }
            }
        }

        /// <summary>
        /// Deserialize method
        /// </summary>
        /// <param name="reader">deserialization object</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "reader")]
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // A zero byte leaves the field as it was. A nonzero byte replaces it with a new
            // instance read from the stream, so the returned state never shares parts with any
            // earlier object.
            if (reader.ReadByte() != 0)
            {
                this._Maze = (Maze)((IDssSerializable)new Maze()).Deserialize(reader);
            }
            if (reader.ReadByte() != 0)
            {
                this._Map = (Map)((IDssSerializable)new Map()).Deserialize(reader);
            }
            if (reader.ReadByte() != 0)
            {
                this._VFH = (VFH)((IDssSerializable)new VFH()).Deserialize(reader);
            }
            if (reader.ReadByte() != 0)
            {
                // The constant marker is read and ignored, and the length then sizes the array.
                // Slots whose presence byte is zero stay null, matching null entries on the
                // writing side.
                reader.ReadInt32();
                int p3dxLength = reader.ReadInt32();
                this._P3DX = new Robot[p3dxLength];
                for (int _p3dxCounter = 0;_p3dxCounter<p3dxLength;_p3dxCounter++)
                {
                    if (reader.ReadByte() != 0)
                    {
                        this._P3DX[_p3dxCounter] = (Robot)((IDssSerializable)new Robot()).Deserialize(reader);
                    }
                }
            }
            return this;
        }
    }
}
