/*
 * Bundles three unsigned counters and a repeated Item list as a protobuf-net message with no
 * required member. Each counter is written as an unsigned varint and omitted when 0, and the list
 * is filled in place during decoding.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace com.elvodor.model
{
        /// <summary>
        /// The contract is bound by the class and the
        /// Name given here, not by the file. Field tags 1 to 4 match Reward_Info_Parameters
        /// exactly.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_Attachment_Parameters")]
  public class Mail_Attachment_Parameters : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds the object through this parameterless constructor and then sets members
    /// from the stream.
    /// </summary>
    public Mail_Attachment_Parameters() {}
    
    private uint _coins;
    /// <summary>
    /// Unsigned, so a value such as 1,000 takes two varint bytes, and a negative amount cannot be
    /// represented.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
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
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"arena_scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint arena_scores
    {
      get { return _arena_scores; }
      set { _arena_scores = value; }
    }
    /// <summary>
    /// Readonly and getter-only: decoding into an existing instance appends to this list instead of
    /// replacing it, so clear it first when reusing an object.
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
