/*
 * Wraps a command as a protobuf-net message: a numeric id that is always written, an opaque byte
 * payload and a numeric result. The class does not interpret the payload bytes, and a cmd_result
 * of 0 or a null payload is omitted when encoded.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.elvodor.model{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD")]
  public class CMD : global::ProtoBuf.IExtensible
  {
    public CMD() {}
    
    private uint _cmd_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cmd_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint cmd_id
    {
      get { return _cmd_id; }
      set { _cmd_id = value; }
    }
    private byte[] _cmd_parameter;
    /// <summary>
    /// A null array is skipped on write, while an empty array is still written as a zero-length
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cmd_parameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] cmd_parameter
    {
      get { return _cmd_parameter; }
      set { _cmd_parameter = value; }
    }
    private uint _cmd_result;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cmd_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cmd_result
    {
      get { return _cmd_result; }
      set { _cmd_result = value; }
    }
    /// <summary>
    /// Stores unknown tags so that a decode and re-encode keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
