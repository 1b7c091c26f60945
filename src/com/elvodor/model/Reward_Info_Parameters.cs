/*
 * Holds three unsigned counters and a repeated Item list as a protobuf-net message, and is nested
 * in Assist_Unit at tag 6. None of its members is required, so an empty stream decodes to zeros
 * and an empty list.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace com.elvodor.model
{
        /// <summary>
        /// Its fields mirror Mail_Attachment_Parameters
        /// tag for tag, so bytes written by one parse as the other.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Reward_Info_Parameters")]
  public class Reward_Info_Parameters : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net uses this parameterless constructor to create the instance before filling it.
    /// </summary>
    public Reward_Info_Parameters() {}
    
    private uint _coins;
    /// <summary>
    /// Zero is the default and is left out of the encoded bytes; any nonzero value is written as a
    /// varint.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint coins
    {
      get { return _coins; }
      set { _coins = value; }
    }
    private uint _crystals;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crystals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint crystals
    {
      get { return _crystals; }
      set { _crystals = value; }
    }
    private uint _arena_scores;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"arena_scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint arena_scores
    {
      get { return _arena_scores; }
      set { _arena_scores = value; }
    }
    /// <summary>
    /// Created once and getter-only, so the list is never null and decoding appends Item entries to
    /// whatever it already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Item> _item_list = new global::System.Collections.Generic.List<Item>();
    [global::ProtoBuf.ProtoMember(4, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Item> item_list
    {
      get { return _item_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
