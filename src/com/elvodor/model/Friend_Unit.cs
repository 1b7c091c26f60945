/*
 * Describes a friend-list entry as a protobuf-net message. Tags 1 to 4 mirror Assist_Unit (id,
 * nickname bytes, icon and equipped Item list), followed by two 64-bit time values and an
 * interaction value. Only user_id is required; the rest are omitted when zero or null, and the
 * equip list is filled in place on decode.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace com.elvodor.model
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Friend_Unit")]
  public class Friend_Unit : global::ProtoBuf.IExtensible
  {
    public Friend_Unit() {}
    
    private uint _user_id;
    /// <summary>
    /// Written even when 0 because IsRequired is set.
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
    /// <summary>
    /// A signed value under TwosComplement: negatives cost ten bytes on the wire, while 0 through
    /// 127 fit in one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }
    private readonly global::System.Collections.Generic.List<Item> _user_equip = new global::System.Collections.Generic.List<Item>();
    [global::ProtoBuf.ProtoMember(4, Name=@"user_equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Item> user_equip
    {
      get { return _user_equip; }
    }
  
    private ulong _last_login_time;
    /// <summary>
    /// Varint encoded with each byte carrying 7 bits, so a value of 2,000,000,000 needs five bytes
    /// and 0 is not written at all.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"last_login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong last_login_time
    {
      get { return _last_login_time; }
      set { _last_login_time = value; }
    }
    private ulong _last_interactive_time;
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_interactive_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong last_interactive_time
    {
      get { return _last_interactive_time; }
      set { _last_interactive_time = value; }
    }
    /// <summary>
    /// Kept as a number rather than a bool, so values above 1 pass through encoding unchanged.
    /// </summary>
    private uint _can_interactive;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"can_interactive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint can_interactive
    {
      get { return _can_interactive; }
      set { _can_interactive = value; }
    }
    /// <summary>
    /// Unknown tags land here and are written back on re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
