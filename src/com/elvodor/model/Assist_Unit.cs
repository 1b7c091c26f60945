/*
 * Describes one player entry as a protobuf-net message: a user id that is always written, optional
 * nickname bytes, an icon and a friend value, a repeated list of Item submessages, and an optional
 * nested Reward_Info_Parameters. Non-required members equal to their DefaultValue (zero or null)
 * are left out of the encoded bytes, so a reader sees an explicit zero the same way as an absent
 * field.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace com.elvodor.model
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Assist_Unit")]
  public class Assist_Unit : global::ProtoBuf.IExtensible
  {
    public Assist_Unit() {}
    
    private uint _user_id;
    /// <summary>
    /// IsRequired makes this id go on the wire even when it is 0; as a varint, an id of 300 takes
    /// two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private byte[] _nickname;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    private int _icon_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }
    /// <summary>
    /// The list is created once and exposed without a setter, so protobuf-net appends decoded items
    /// to it, and it is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Item> _user_equip = new global::System.Collections.Generic.List<Item>();
    [global::ProtoBuf.ProtoMember(4, Name=@"user_equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Item> user_equip
    {
      get { return _user_equip; }
    }
  
    private uint _is_friend;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_friend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_friend
    {
      get { return _is_friend; }
      set { _is_friend = value; }
    }
    private Reward_Info_Parameters _reward_info = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reward_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Reward_Info_Parameters reward_info
    {
      get { return _reward_info; }
      set { _reward_info = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so they survive a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
