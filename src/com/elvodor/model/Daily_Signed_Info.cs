/*
 * A protobuf-net message contract with three optional fields, numbered 1 to 3, all encoded as
 * plain varints. Unknown fields found while reading are kept in the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.elvodor.model {
  [Serializable, ProtoContract(Name=@"Daily_Signed_Info")]
  public class Daily_Signed_Info : global::ProtoBuf.IExtensible
  {
    public Daily_Signed_Info() {}
    

    /// <summary>
    /// Field 1. Being optional with a declared default of 0, protobuf-net leaves it out of the
    /// output while it holds 0.
    /// </summary>
    private uint _continous_signed_days = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"continous_signed_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint continous_signed_days
    {
      get { return _continous_signed_days; }
      set { _continous_signed_days = value; }
    }

    /// <summary>
    /// Field 2, stored as a uint varint like field 1 and likewise omitted at 0.
    /// </summary>
    private uint _today_signed = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"today_signed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint today_signed
    {
      get { return _today_signed; }
      set { _today_signed = value; }
    }

    /// <summary>
    /// Field 3, a 64-bit unsigned varint.
    /// </summary>
    private ulong _last_signed_time = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_signed_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public ulong last_signed_time
    {
      get { return _last_signed_time; }
      set { _last_signed_time = value; }
    }
    /// <summary>
    /// Storage for unrecognised fields, created lazily through Extensible.GetExtensionObject when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
