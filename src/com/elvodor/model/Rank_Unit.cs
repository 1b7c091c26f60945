/*
 * Describes one ranked entry as a protobuf-net message: a required user id, nickname bytes, a
 * signed score, icon and position, and an unsigned chapter count. Every member after user_id is
 * skipped when it equals 0 or null, so a decoded 0 can mean either a sent 0 or a missing field.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.elvodor.model
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Rank_Unit")]
  public class Rank_Unit : global::ProtoBuf.IExtensible
  {
    public Rank_Unit() {}
    
    private uint _user_id;
    /// <summary>
    /// Always encoded because IsRequired is set, even for an id of 0.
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
    private int _level_score;
    /// <summary>
    /// Signed under TwosComplement, so a negative score such as -5 costs ten bytes, while 0 is not
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level_score
    {
      get { return _level_score; }
      set { _level_score = value; }
    }
    private int _icon_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }
    private uint _chapter_count;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"chapter_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chapter_count
    {
      get { return _chapter_count; }
      set { _chapter_count = value; }
    }
    private int _rank_index;
    /// <summary>
    /// After decoding, a rank_index of 0 cannot be told apart from an absent one, since 0 equals
    /// the default and is never sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rank_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_index
    {
      get { return _rank_index; }
      set { _rank_index = value; }
    }
    /// <summary>
    /// Keeps undeclared tags for re-encoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
