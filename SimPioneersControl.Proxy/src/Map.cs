/*
 * Holds six map settings as a serializable data contract and moves them in three ways: CopyTo
 * assigns every field onto another Map, Clone builds a new Map and fills it through CopyTo, and
 * Serialize and Deserialize write and read the same fields in one fixed binary order. The binary
 * form carries no field names or lengths, so both methods must list the fields in the same order
 * with the same types. A field added to the class has to be added to all three methods, or copies
 * and round trips will drop it or misread every value after it.
 */
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core;
using System.Xml.Serialization;
using System;

namespace SimPioneersControl.Proxy
{
    /// <summary>
    /// SimP3DX Map data members
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2010/07/simpioneerscontrol.html")]
    [XmlRoot(Namespace = "http://contracts.example/2010/07/simpioneerscontrol.html", ElementName = "Map")]
    public class Map : IDssSerializable, ICloneable
    {
        /// <summary>
        /// Backing fields for the properties below. The setters store whatever they are given with
        /// no checks, so zero or negative sizes are kept as is.
        /// </summary>
        double _MapWidth;
        double _MapHeight;
        double _MapResolution;
        double _MapMaxRange;
        bool _DrawMap;
        MapMode _DrawingMode;

        /// <summary>
        /// mapWidth
        /// </summary>
        [DataMember(Order = -1)]
        public double MapWidth
        {
            get { return _MapWidth; }
            set { _MapWidth = value; }
        }

        /// <summary>
        /// mapHeight
        /// </summary>
        [DataMember(Order = -1)]
        public double MapHeight
        {
            get { return _MapHeight; }
            set { _MapHeight = value; }
        }

        /// <summary>
        /// mapResolution
        /// </summary>
        [DataMember(Order = -1)]
        public double MapResolution
        {
            get { return _MapResolution; }
            set { _MapResolution = value; }
        }

        /// <summary>
        /// MapMaxRange
        /// </summary>
        [DataMember(Order = -1)]
        public double MapMaxRange
        {
            get { return _MapMaxRange; }
            set { _MapMaxRange = value; }
        }

        /// <summary>
        /// DrawMap
        /// </summary>
        [DataMember(Order = -1)]
        public bool DrawMap
        {
            get { return _DrawMap; }
            set { _DrawMap = value; }
        }

        /// <summary>
        /// DrawingMode
        /// </summary>
        [DataMember(Order = -1)]
        public MapMode DrawingMode
        {
            get { return _DrawingMode; }
            set { _DrawingMode = value; }
        }

        /// <summary>
        /// Copy method
        /// </summary>
        /// <param name="target">generic obj</param>
        public virtual void CopyTo(IDssSerializable target)
        {
            // The cast throws InvalidCastException when target is not a Map. Every field is
            // assigned, so after the call the target matches this instance in all six settings.
            Map obj = (Map)target;
            obj._MapWidth = this._MapWidth;
            obj._MapHeight = this._MapHeight;
            obj._MapResolution = this._MapResolution;
            obj._MapMaxRange = this._MapMaxRange;
            obj._DrawMap = this._DrawMap;
            obj._DrawingMode = this._DrawingMode;
        }

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>a clone of this object</returns>
        public virtual object Clone()
        {
            // Clone relies on CopyTo assigning every field; a field left out of CopyTo would come
            // back at its default value in every clone.
            Map obj = new Map();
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
            // Writes 37 bytes in all: four 8-byte doubles (32 bytes), one byte for the bool and a
            // 4-byte Int32 for the drawing mode.
            writer.Write(this._MapWidth);
            writer.Write(this._MapHeight);
            writer.Write(this._MapResolution);
            writer.Write(this._MapMaxRange);
            writer.Write(this._DrawMap);
            writer.Write((int)this._DrawingMode);
        }

        /// <summary>
        /// Deserialize method
        /// </summary>
        /// <param name="reader">deserialization object</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "reader")]
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Reads the same 37 bytes in the order Serialize wrote them, fills this instance in
            // place and returns it rather than a new object. A stream that ends early makes the
            // reader throw EndOfStreamException.
            this._MapWidth = reader.ReadDouble();
            this._MapHeight = reader.ReadDouble();
            this._MapResolution = reader.ReadDouble();
            this._MapMaxRange = reader.ReadDouble();
            this._DrawMap = reader.ReadBoolean();
            this._DrawingMode = (MapMode)reader.ReadInt32();
            return this;
        }
    }
}
