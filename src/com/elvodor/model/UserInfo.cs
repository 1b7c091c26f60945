/*
 * Gathers a player's full state into one protobuf-net message with thirty tagged members. Twelve
 * are scalars (id, name bytes, icon, currencies, ranks, times and a version string), eleven are
 * nested submessages of types such as Daily_Signed_Info, StrlengthInfo, Bag_Info and Lottory_Info,
 * and seven are repeated lists. Only user_id is required. Scalars equal to zero or null are
 * skipped on encode, every list is created once and filled in place on decode, and each nested
 * reference stays null until it is set or decoded.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace com.elvodor.model
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfo")]
  public class UserInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net calls this constructor first, so the list fields are already allocated before
    /// any tag is read.
    /// </summary>
    public UserInfo() {}
    
    private uint _user_id;
    /// <summary>
    /// This is the one required member: it is written even when 0, so a user id of 0 still appears
    /// on the wire.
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
    private int _crystal;
    /// <summary>
    /// Both currencies are signed ints under TwosComplement, unlike the unsigned counters in
    /// Reward_Info_Parameters and Mail_Attachment_Parameters: a balance of 500 takes two bytes, but
    /// a negative balance takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int crystal
    {
      get { return _crystal; }
      set { _crystal = value; }
    }
    private int _coins;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int coins
    {
      get { return _coins; }
      set { _coins = value; }
    }
    /// <summary>
    /// Each LevelScore is a separate length-delimited entry under tag 6; decoding into a reused
    /// instance appends rather than replaces.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LevelScore> _level_score = new global::System.Collections.Generic.List<LevelScore>();
    [global::ProtoBuf.ProtoMember(6, Name=@"level_score", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LevelScore> level_score
    {
      get { return _level_score; }
    }
  
    private byte[] _user_bin;
    /// <summary>
    /// Carried as opaque bytes; this class never looks inside them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"user_bin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] user_bin
    {
      get { return _user_bin; }
      set { _user_bin = value; }
    }
    private int _arena_score;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"arena_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int arena_score
    {
      get { return _arena_score; }
      set { _arena_score = value; }
    }
    private Daily_Signed_Info _daily_sign = null;
    /// <summary>
    /// Nested submessages stay null until assigned or decoded, and null is not encoded, so readers
    /// must check before dereferencing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"daily_sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Daily_Signed_Info daily_sign
    {
      get { return _daily_sign; }
      set { _daily_sign = value; }
    }
    private readonly global::System.Collections.Generic.List<Item> _user_item_list = new global::System.Collections.Generic.List<Item>();
    [global::ProtoBuf.ProtoMember(10, Name=@"user_item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Item> user_item_list
    {
      get { return _user_item_list; }
    }
  
    private readonly global::System.Collections.Generic.List<uint> _achievement_finished = new global::System.Collections.Generic.List<uint>();
    /// <summary>
    /// Not marked IsPacked, so each achievement id is written with its own one-byte tag-11 key;
    /// three ids cost three key bytes plus their varints.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"achievement_finished", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> achievement_finished
    {
      get { return _achievement_finished; }
    }
  
    private Daily_Task_Info _daily_task = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"daily_task", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Daily_Task_Info daily_task
    {
      get { return _daily_task; }
      set { _daily_task = value; }
    }
    /// <summary>
    /// The arena and common entries share the StrlengthInfo type but use tags 13 and 14, so each
    /// decodes into its own instance.
    /// </summary>
    private StrlengthInfo _arena_strlength_info = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"arena_strlength_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public StrlengthInfo arena_strlength_info
    {
      get { return _arena_strlength_info; }
      set { _arena_strlength_info = value; }
    }
    private StrlengthInfo _comm_strlength_info = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"comm_strlength_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public StrlengthInfo comm_strlength_info
    {
      get { return _comm_strlength_info; }
      set { _comm_strlength_info = value; }
    }
    private ulong _last_login_time;
    /// <summary>
    /// A 64-bit varint: 0 is omitted, and larger values grow by one byte per 7 bits, reaching five
    /// bytes for 2,000,000,000.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"last_login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong last_login_time
    {
      get { return _last_login_time; }
      set { _last_login_time = value; }
    }
    /// <summary>
    /// Holds the same Item type as user_equip in Assist_Unit and Friend_Unit, though under tag 16
    /// rather than 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Item> _user_equip = new global::System.Collections.Generic.List<Item>();
    [global::ProtoBuf.ProtoMember(16, Name=@"user_equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Item> user_equip
    {
      get { return _user_equip; }
    }
  
    private uint _top_arena_rank;
    /// <summary>
    /// top_arena_rank and cur_arena_rank are unsigned, so a rank of 0 is both the default and
    /// indistinguishable from one not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"top_arena_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint top_arena_rank
    {
      get { return _top_arena_rank; }
      set { _top_arena_rank = value; }
    }
    /// <summary>
    /// Only a reference to the Player_Assist_Info is held, so changes to that object after
    /// assignment show up in the next encode.
    /// </summary>
    private Player_Assist_Info _assist_info = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"assist_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Player_Assist_Info assist_info
    {
      get { return _assist_info; }
      set { _assist_info = value; }
    }
    private uint _shield_count;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"shield_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shield_count
    {
      get { return _shield_count; }
      set { _shield_count = value; }
    }
    private uint _cur_arena_rank;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"cur_arena_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_arena_rank
    {
      get { return _cur_arena_rank; }
      set { _cur_arena_rank = value; }
    }
    /// <summary>
    /// Starts as string.Empty rather than null, and the empty string matches its DefaultValue, so
    /// it is not written. Tag 23 is declared ahead of tags 21 and 22, which has no effect because
    /// the tag number, not the source order, binds the member.
    /// </summary>
    private string _version_info = string.Empty;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"version_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string version_info
    {
      get { return _version_info; }
      set { _version_info = value; }
    }
    private RechargeInfo _recharge_info = null;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"recharge_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RechargeInfo recharge_info
    {
      get { return _recharge_info; }
      set { _recharge_info = value; }
    }
    /// <summary>
    /// Decoding appends each ActivityInfo to this list, so a reused instance keeps earlier entries
    /// unless cleared.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ActivityInfo> _activity_info = new global::System.Collections.Generic.List<ActivityInfo>();
    [global::ProtoBuf.ProtoMember(22, Name=@"activity_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActivityInfo> activity_info
    {
      get { return _activity_info; }
    }
  
    private readonly global::System.Collections.Generic.List<Buff_Unit> _buff_list = new global::System.Collections.Generic.List<Buff_Unit>();
    [global::ProtoBuf.ProtoMember(24, Name=@"buff_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Buff_Unit> buff_list
    {
      get { return _buff_list; }
    }
  
    /// <summary>
    /// bag_info, user_setting, user_unlock_info and user_basic_change_info follow the same rule: a
    /// null reference is skipped when encoding, so setting one to null removes it from the next
    /// encoded message.
    /// </summary>
    private Bag_Info _bag_info = null;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"bag_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Bag_Info bag_info
    {
      get { return _bag_info; }
      set { _bag_info = value; }
    }
    private Player_Setting _user_setting = null;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"user_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Player_Setting user_setting
    {
      get { return _user_setting; }
      set { _user_setting = value; }
    }
    
    private Unlock_Info _user_unlock_info = null;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"user_unlock_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Unlock_Info user_unlock_info
    {
      get { return _user_unlock_info; }
      set { _user_unlock_info = value; }
    }
    private Basic_Change_Info _user_basic_change_info = null;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"user_basic_change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Basic_Change_Info user_basic_change_info
    {
      get { return _user_basic_change_info; }
      set { _user_basic_change_info = value; }
    }
    private readonly global::System.Collections.Generic.List<Time_Task_Unit> _user_time_task_info = new global::System.Collections.Generic.List<Time_Task_Unit>();
    /// <summary>
    /// Holds Time_Task_Unit entries; as with every list here, an empty list writes nothing for tag
    /// 29.
    /// </summary>
    [global::ProtoBuf.ProtoMember(29, Name=@"user_time_task_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Time_Task_Unit> user_time_task_info
    {
      get { return _user_time_task_info; }
    }
    /// <summary>
    /// Tags 1 to 30 are now each taken exactly once, so a new member needs a number above 30.
    /// </summary>
    private Lottory_Info _user_lottory_info = null;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"user_lottory_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Lottory_Info user_lottory_info
    {
      get { return _user_lottory_info; }
      set { _user_lottory_info = value; }
    }
    /// <summary>
    /// Fields with tags outside the thirty declared here are stored in this extension object and
    /// written back on re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
