/*
 * Holds three VFH settings, a draw flag and two integers. CopyTo copies them field by field, Clone
 * builds a new object through CopyTo, and Serialize and Deserialize write and read them in a fixed
 * 9-byte binary layout. Both methods must keep the same field order, because nothing in the stream
 * labels the values.
 */
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core;
using System.Xml.Serialization;
using System;

namespace SimPioneersControl.Proxy
{
    /// <summary>
    /// SimP3DX VFH data members
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/2010/07/simpioneerscontrol.html")]
    [XmlRoot(Namespace = "http://contracts.example/2010/07/simpioneerscontrol.html", ElementName = "VFH")]
    public class VFH : IDssSerializable, ICloneable
    {
        bool _DrawVFH;
        int _Thresh;
        int _Min4Candid;

        /// <summary>
        /// DrawVFH
        /// </summary>
        [DataMember(Order = -1)]
        public bool DrawVFH
        {
            get { return _DrawVFH; }
            set { _DrawVFH = value; }
        }

        /// <summary>
        /// Threshold
        /// </summary>
        [DataMember(Order = -1)]
        public int Thresh
        {
            get { return _Thresh; }
            set { _Thresh = value; }
        }

        /// <summary>
        /// Min4Candid
        /// </summary>
        [DataMember(Order = -1)]
        public int Min4Candid
        {
            get { return _Min4Candid; }
            set { _Min4Candid = value; }
        }

        /// <summary>
        /// Copy method
        /// </summary>
        /// <param name="target">generic obj</param>
        public virtual void CopyTo(IDssSerializable target)
        {
            // Throws InvalidCastException when target is not a VFH. All three fields are plain
            // values, so the copy shares nothing with the source.
            VFH obj = (VFH)target;
            obj._DrawVFH = this._DrawVFH;
            obj._Thresh = this._Thresh;
            obj._Min4Candid = this._Min4Candid;
        }

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>a clone of this object</returns>
        public virtual object Clone()
        {
            VFH obj = new VFH();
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
            // Layout: one byte for the bool, then two 4-byte Int32 values, 9 bytes in all.
            writer.Write(this._DrawVFH);
            writer.Write(this._Thresh);
            writer.Write(this._Min4Candid);
        }

        /// <summary>
        /// Deserialize method
        /// </summary>
        /// <param name="reader">deserialization object</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "reader")]
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            // Fills this instance in place and returns it. Any Int32 read is stored as is for
            // Thresh and Min4Candid.
            this._DrawVFH = reader.ReadBoolean();
            this._Thresh = reader.ReadInt32();
            this._Min4Candid = reader.ReadInt32();
            return this;
        }
    }
}
