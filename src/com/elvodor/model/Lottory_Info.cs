/*
 * Carries a count and two 64-bit time values as a protobuf-net message with no required member, so
 * an empty byte stream decodes to all zeros. It is nested in UserInfo at tag 30.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.elvodor.model
{    
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Lottory_Info")]
  public class Lottory_Info : global::ProtoBuf.IExtensible
  {
    public Lottory_Info() {}
    
    private uint _lottory_left_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lottory_left_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint lottory_left_count
    {
      get { return _lottory_left_count; }
      set { _lottory_left_count = value; }
    }
    private ulong _last_lottory_time;
    /// <summary>
    /// Varint encoded: 0 is omitted, and any value under 2^35 fits in five bytes.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_lottory_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong last_lottory_time
    {
      get { return _last_lottory_time; }
      set { _last_lottory_time = value; }
    }
    private ulong _last_update_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_update_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_update_time
    {
      get { return _last_update_time; }
      set { _last_update_time = value; }
    }
    /// <summary>
    /// Keeps tags not declared here across a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
