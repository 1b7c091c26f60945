/*
 * A protobuf-net message contract with two required signed ints and one optional unsigned count.
 * Unknown fields met while reading are kept in the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.elvodor.model {
  [Serializable, ProtoContract(Name=@"LevelScore")]
  public class LevelScore : global::ProtoBuf.IExtensible
  {
 
    public LevelScore() {}
    
    /// <summary>
    /// Required field 1. With TwosComplement, a negative int32 is written as a ten-byte varint.
    /// </summary>
    private int _level_id;
    [ProtoMember(1, IsRequired = true, Name=@"level_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level_id
    {
      get { return _level_id; }
      set { _level_id = value; }
    }

    private int _level_score;
    [ProtoMember(2, IsRequired = true, Name=@"level_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level_score
    {
      get { return _level_score; }
      set { _level_score = value; }
    }

    /// <summary>
    /// Optional field 3, which is omitted from the output while it is 0.
    /// </summary>
    private uint _chapter_count = default(uint);
    [DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name=@"chapter_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint chapter_count
    {
      get { return _chapter_count; }
      set { _chapter_count = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
