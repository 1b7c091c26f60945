/*
 * A protobuf-net message contract with seven fields. Field 1 is a required byte array. Fields 2 to
 * 5 are optional byte arrays that default to null. Field 6 is an unsigned varint, and field 7 is a
 * string that defaults to empty. Optional fields still at their default are not written. Unknown
 * fields met while reading are kept in the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.elvodor.model 
{
    [Serializable, ProtoContract(Name=@"DeviceInfo")]
    public class DeviceInfo : global::ProtoBuf.IExtensible
    {

        public DeviceInfo() {}

        /// <summary>
        /// Field 1 is marked required, so protobuf-net expects it to be present and has no default
        /// to fall back on.
        /// </summary>
        private byte[] _Unique_id;
        [ProtoMember(1, IsRequired = true, Name=@"Unique_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] Unique_id
        {
          get { return _Unique_id; }
          set { _Unique_id = value; }
        }

        /// <summary>
        /// Fields 2 to 5 share one pattern: a byte array written length-prefixed, with null as the
        /// default, so a null array is omitted from the output.
        /// </summary>
        private byte[] _Resolution = null;
        [DefaultValue(default(byte[]))]
        [ProtoMember(2, IsRequired = false, Name=@"Resolution", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] Resolution
        {
          get { return _Resolution; }
          set { _Resolution = value; }
        }

        private byte[] _Device_id = null;
        [DefaultValue(default(byte[]))]
        [ProtoMember(3, IsRequired = false, Name=@"Device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] Device_id
        {
          get { return _Device_id; }
          set { _Device_id = value; }
        }

        private byte[] _Imei = null;
        [DefaultValue(default(byte[]))]
        [ProtoMember(4, IsRequired = false, Name=@"Imei", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] Imei
        {
          get { return _Imei; }
          set { _Imei = value; }
        }

        private byte[] _Mac = null;
        [DefaultValue(default(byte[]))]
        [ProtoMember(5, IsRequired = false, Name=@"Mac", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] Mac
        {
          get { return _Mac; }
          set { _Mac = value; }
        }

        /// <summary>
        /// Field 6, a plain unsigned varint that is omitted while 0.
        /// </summary>
        private uint _VRam = default(uint);
        [DefaultValue(default(uint))]
        [ProtoMember(6, IsRequired = false, Name=@"VRam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint VRam
        {
          get { return _VRam; }
          set { _VRam = value; }
        }

        /// <summary>
        /// Field 7, a UTF-8 string that is omitted while it equals the empty default.
        /// </summary>
        private string _sys_info = @"";
        [DefaultValue(@"")]
        [ProtoMember(7, IsRequired = false, Name=@"sys_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sys_info
        {
          get { return _sys_info; }
          set { _sys_info = value; }
        }
        /// <summary>
        /// Storage for unrecognised fields, created lazily through Extensible.GetExtensionObject
        /// when createIfMissing is true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
