/*
 * Represents one mail as a protobuf-net message of twelve optional members: ids, text fields kept
 * as raw byte arrays, an attachment byte array, a flag, a type, an icon and two time values. No
 * member is required, so each one is skipped when it equals its default, and an empty stream
 * decodes to a Mail of zeros and nulls. The class does no decoding of the byte arrays itself.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.elvodor.model
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail")]
  public class Mail : global::ProtoBuf.IExtensible
  {
    public Mail() {}
    
    private ulong _mail_id;
    /// <summary>
    /// A ulong id, so values beyond the 32-bit range are kept; a mail_id of 0 is not written and
    /// reads back as 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }
    private uint _sender_id;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sender_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sender_id
    {
      get { return _sender_id; }
      set { _sender_id = value; }
    }
    private uint _receiver_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"receiver_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint receiver_id
    {
      get { return _receiver_id; }
      set { _receiver_id = value; }
    }
    private byte[] _sender_name;
    /// <summary>
    /// The four byte arrays are stored as given; null is skipped when encoding, while an empty
    /// array is still written with length zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sender_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] sender_name
    {
      get { return _sender_name; }
      set { _sender_name = value; }
    }
    private byte[] _title;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] title
    {
      get { return _title; }
      set { _title = value; }
    }
    private byte[] _content;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] content
    {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// These bytes are opaque to this class; nothing here parses them into a typed object.
    /// </summary>
    private byte[] _attachment;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"attachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] attachment
    {
      get { return _attachment; }
      set { _attachment = value; }
    }
    /// <summary>
    /// Only 32 bits wide, unlike the 64-bit create_time below, so it holds values up to
    /// 4,294,967,295.
    /// </summary>
    private uint _expired_time;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"expired_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint expired_time
    {
      get { return _expired_time; }
      set { _expired_time = value; }
    }
    /// <summary>
    /// Kept as a plain uint, so any bits set in it are carried through encoding untouched.
    /// </summary>
    private uint _mail_flag;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mail_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mail_flag
    {
      get { return _mail_flag; }
      set { _mail_flag = value; }
    }
    private ulong _create_time;
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong create_time
    {
      get { return _create_time; }
      set { _create_time = value; }
    }
    private uint _mail_type;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mail_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mail_type
    {
      get { return _mail_type; }
      set { _mail_type = value; }
    }
    /// <summary>
    /// Unsigned here, unlike the signed icon_id in Assist_Unit, Friend_Unit and Rank_Unit, so a
    /// negative icon cannot be stored in a Mail.
    /// </summary>
    private uint _icon_id;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }
    /// <summary>
    /// Holds tags this class does not declare, so a re-encode keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
