#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace com.elvodor.model {
  #region Messages

  /// <summary>
  /// The binary form carries field numbers, not C# names, so changing a ProtoMember number or a
  /// member's type makes existing data unreadable or misread. Adding a field under a new number
  /// keeps old data readable. The Name strings only matter where names are used, such as schema
  /// output.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Daily_Task_Info")]
  [global::System.Serializable]
  public class Daily_Task_Info : global::ProtoBuf.IExtensible {
      /// <summary>
      /// protobuf-net builds an instance through this parameterless constructor before it fills
      /// members, so the field initializers run first and every list exists before any element is
      /// added to it.
      /// </summary>
      public Daily_Task_Info() {}
      
    /// <summary>
    /// This repeated field has no setter, so protobuf-net adds to this same list while reading. If
    /// data is read into an instance that already has entries, the new entries are appended and the
    /// old ones are not replaced. The field is not packed, so each element is written as its own
    /// tagged varint, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _daily_task_finished = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"daily_task_finished", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> daily_task_finished {
      get { return _daily_task_finished; }
    }
  
    /// <summary>
    /// Optional scalar field. Because of IsRequired = false and a DefaultValue of 0, protobuf-net
    /// leaves it out when it is 0, and a reader that does not find it keeps 0. So a stored 0 and a
    /// field that was never set look the same.
    /// </summary>
    private ulong _last_update_time;
    /// <summary>
    /// TwosComplement on an unsigned type gives a plain varint: 300 takes two bytes, while the
    /// largest ulong takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_update_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_update_time {
      get { return _last_update_time; }
      set { _last_update_time = value; }
    }
    /// <summary>
    /// Stores fields from the input whose numbers this class does not declare. It stays null until
    /// protobuf-net asks for it with createIfMissing set to true, so an instance built in code and
    /// never read has no extension storage.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface member, reachable only through IExtensible. It passes the
    /// field by ref to Extensible.GetExtensionObject, which returns the stored object or, when none
    /// exists and createIfMissing is true, creates one and stores it back into the field.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The element type of Player_Assist_Info.assist_list. Each entry pairs a user_id with an
  /// assist_time, and nothing here stops two entries from having the same user_id.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Assisted_Unit")]
  [global::System.Serializable]
  public class Assisted_Unit : global::ProtoBuf.IExtensible {
      public Assisted_Unit() {}
      
    /// <summary>
    /// A plain varint field. If user_id is 0 it is omitted from the output and reads back as 0.
    /// </summary>
    private uint _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint user_id {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private ulong _assist_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"assist_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong assist_time {
      get { return _assist_time; }
      set { _assist_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// assist_list is declared first but has field number 3. Identity comes from the number, not the
  /// order of declaration, and protobuf-net writes fields in number order, so left_assist_count (1)
  /// and last_assist_time (2) come before the list in the output.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Player_Assist_Info")]
  [global::System.Serializable]
  public class Player_Assist_Info : global::ProtoBuf.IExtensible {
      public Player_Assist_Info() {}
      
    /// <summary>
    /// Each Assisted_Unit is written as a nested message with a length prefix. Being get-only, the
    /// list is filled in place when read, so appending data from a second read to the same instance
    /// adds more entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Assisted_Unit> _assist_list = new global::System.Collections.Generic.List<Assisted_Unit>();
    [global::ProtoBuf.ProtoMember(3, Name=@"assist_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Assisted_Unit> assist_list {
      get { return _assist_list; }
    }
  
    /// <summary>
    /// The setter accepts any uint with no range check. A value that drops below zero in unchecked
    /// arithmetic wraps to 4294967295 and is stored that way.
    /// </summary>
    private uint _left_assist_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"left_assist_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint left_assist_count {
      get { return _left_assist_count; }
      set { _left_assist_count = value; }
    }
    private ulong _last_assist_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_assist_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_assist_time {
      get { return _last_assist_time; }
      set { _last_assist_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// All six scalar fields are optional varints. An Item whose fields are all 0 therefore encodes
  /// to an empty message, and reading that back gives the same all-zero Item.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Item")]
  [global::System.Serializable]
  public class Item : global::ProtoBuf.IExtensible {
      public Item() {}
      
    private uint _item_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint item_id {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private uint _item_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint item_count {
      get { return _item_count; }
      set { _item_count = value; }
    }
    /// <summary>
    /// item_unique_id is a ulong while item_id is a uint, so it can go above 4294967295. Both
    /// fields are stored on their own, and nothing in this class keeps them consistent.
    /// </summary>
    private ulong _item_unique_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_unique_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong item_unique_id {
      get { return _item_unique_id; }
      set { _item_unique_id = value; }
    }
    /// <summary>
    /// bag_id and cell_idx are plain numbers. Nothing in these classes checks that bag_id matches a
    /// Bag_Unit in a Bag_Info, or that cell_idx is less than that bag's bag_size.
    /// </summary>
    private uint _bag_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bag_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bag_id {
      get { return _bag_id; }
      set { _bag_id = value; }
    }
    private uint _cell_idx;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cell_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cell_idx {
      get { return _cell_idx; }
      set { _cell_idx = value; }
    }
    /// <summary>
    /// Same ulong varint encoding as the other time fields. A value of 0 is left off the wire.
    /// </summary>
    private ulong _level_up_time;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level_up_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong level_up_time {
      get { return _level_up_time; }
      set { _level_up_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// An entry of Bag_Info.bag_list that pairs an id with a size. A Bag_Unit with bag_size 0 is
  /// still a valid message and is kept in the list.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Bag_Unit")]
  [global::System.Serializable]
  public class Bag_Unit : global::ProtoBuf.IExtensible {
      public Bag_Unit() {}
      
    private uint _bag_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bag_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bag_id {
      get { return _bag_id; }
      set { _bag_id = value; }
    }
    private uint _bag_size;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bag_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bag_size {
      get { return _bag_size; }
      set { _bag_size = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// bag_list keeps entries in the order they were written and keeps duplicates, so finding a bag
  /// by bag_id means searching the list.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Bag_Info")]
  [global::System.Serializable]
  public class Bag_Info : global::ProtoBuf.IExtensible {
      public Bag_Info() {}
      
    /// <summary>
    /// Nested Bag_Unit messages are read into this existing list. Because the property cannot be
    /// reassigned, removing entries means calling Clear or Remove on the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Bag_Unit> _bag_list = new global::System.Collections.Generic.List<Bag_Unit>();
    [global::ProtoBuf.ProtoMember(1, Name=@"bag_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Bag_Unit> bag_list {
      get { return _bag_list; }
    }
  
    /// <summary>
    /// A plain uint field. No code in this class reads it or changes it.
    /// </summary>
    private uint _item_id_alloc;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id_alloc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint item_id_alloc {
      get { return _item_id_alloc; }
      set { _item_id_alloc = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Mixes five optional scalars with one repeated field. The repeated field has the highest number
  /// (6), so it is written last.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"StrlengthInfo")]
  [global::System.Serializable]
  public class StrlengthInfo : global::ProtoBuf.IExtensible {
      public StrlengthInfo() {}
      
    private uint _cur_strlength;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cur_strlength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_strlength {
      get { return _cur_strlength; }
      set { _cur_strlength = value; }
    }
    private uint _strlength_buy_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strlength_buy_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint strlength_buy_count {
      get { return _strlength_buy_count; }
      set { _strlength_buy_count = value; }
    }
    /// <summary>
    /// strlength_buy_time and the two time fields after it are separate ulong varints. Nothing here
    /// keeps them in any order relative to each other.
    /// </summary>
    private ulong _strlength_buy_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strlength_buy_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong strlength_buy_time {
      get { return _strlength_buy_time; }
      set { _strlength_buy_time = value; }
    }
    private ulong _last_update_strlength_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"last_update_strlength_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_update_strlength_time {
      get { return _last_update_strlength_time; }
      set { _last_update_strlength_time = value; }
    }
    private ulong _last_given_strlength_time;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"last_given_strlength_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_given_strlength_time {
      get { return _last_given_strlength_time; }
      set { _last_given_strlength_time = value; }
    }
    /// <summary>
    /// A repeated uint with no packing option set, so each id is written with its own tag.
    /// Duplicate ids are kept, and the list cannot be replaced, only changed.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _given_strlength_ids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(6, Name=@"given_strlength_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> given_strlength_ids {
      get { return _given_strlength_ids; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// An entry of RechargeInfo.recharge_list. It mixes numeric fields, a string and a bool, and each
  /// is left out when it equals its declared default.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RechargeUnit")]
  [global::System.Serializable]
  public class RechargeUnit : global::ProtoBuf.IExtensible {
      public RechargeUnit() {}
      
    private uint _goods_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goods_id {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    private uint _goods_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goods_count {
      get { return _goods_count; }
      set { _goods_count = value; }
    }
    private ulong _recharge_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"recharge_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong recharge_time {
      get { return _recharge_time; }
      set { _recharge_time = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue are the same, so a new instance and one read from data
    /// without field 4 agree. The setter also accepts null, which protobuf-net does not write, so a
    /// null recharge_no reads back as the initializer value after a round trip.
    /// </summary>
    private string _recharge_no = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"recharge_no", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string recharge_no {
      get { return _recharge_no; }
      set { _recharge_no = value; }
    }
    /// <summary>
    /// Written as a varint holding 0 or 1. Since false is the default and is omitted, only true
    /// reaches the output.
    /// </summary>
    private bool _client_req;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"client_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool client_req {
      get { return _client_req; }
      set { _client_req = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The totals are separate fields from recharge_list. Nothing here works out total_recharged or
  /// total_crystals from the list, so the totals and the list can disagree unless both are updated
  /// together.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RechargeInfo")]
  [global::System.Serializable]
  public class RechargeInfo : global::ProtoBuf.IExtensible {
      public RechargeInfo() {}
      
    private uint _total_recharged;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"total_recharged", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_recharged {
      get { return _total_recharged; }
      set { _total_recharged = value; }
    }
    /// <summary>
    /// Each RechargeUnit is nested as a message with a length prefix and added to this get-only
    /// list during a read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RechargeUnit> _recharge_list = new global::System.Collections.Generic.List<RechargeUnit>();
    [global::ProtoBuf.ProtoMember(2, Name=@"recharge_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RechargeUnit> recharge_list {
      get { return _recharge_list; }
    }
  
    /// <summary>
    /// A uint, so adding past 4294967295 in unchecked arithmetic wraps to a small number. The
    /// setter does no checking.
    /// </summary>
    private uint _total_crystals;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total_crystals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_crystals {
      get { return _total_crystals; }
      set { _total_crystals = value; }
    }
    private uint _total_recharged_virtual;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total_recharged_virtual", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_recharged_virtual {
      get { return _total_recharged_virtual; }
      set { _total_recharged_virtual = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// signed_days holds day numbers as a repeated uint, separate from left_days. Nothing here keeps
  /// the count of signed_days and left_days in step.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"InvestmentActivity")]
  [global::System.Serializable]
  public class InvestmentActivity : global::ProtoBuf.IExtensible {
      public InvestmentActivity() {}
      
    /// <summary>
    /// This list is filled in place. Reading data into an instance that is already populated
    /// appends the day entries, which can give duplicates.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _signed_days = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"signed_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> signed_days {
      get { return _signed_days; }
    }
  
    private ulong _recharge_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recharge_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong recharge_time {
      get { return _recharge_time; }
      set { _recharge_time = value; }
    }
    /// <summary>
    /// last_draw_time and last_update_time are independent ulong varints. Each is omitted when it
    /// is 0.
    /// </summary>
    private ulong _last_draw_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_draw_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_draw_time {
      get { return _last_draw_time; }
      set { _last_draw_time = value; }
    }
    private ulong _last_update_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"last_update_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_update_time {
      get { return _last_update_time; }
      set { _last_update_time = value; }
    }
    private uint _left_days;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"left_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint left_days {
      get { return _left_days; }
      set { _left_days = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Its only field is last_draw_time, so an AdvertActivity whose last_draw_time is 0 encodes to
  /// zero bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AdvertActivity")]
  [global::System.Serializable]
  public class AdvertActivity : global::ProtoBuf.IExtensible {
      public AdvertActivity() {}
      
    private ulong _last_draw_time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"last_draw_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_draw_time {
      get { return _last_draw_time; }
      set { _last_draw_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries an id, a status and a raw byte payload. This class never reads or checks the payload's
  /// contents.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ActivityInfo")]
  [global::System.Serializable]
  public class ActivityInfo : global::ProtoBuf.IExtensible {
      public ActivityInfo() {}
      
    private uint _activity_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint activity_id {
      get { return _activity_id; }
      set { _activity_id = value; }
    }
    /// <summary>
    /// Stored as a uint varint with no set of allowed values here. Any number up to 4294967295 is
    /// accepted and written unless it is 0.
    /// </summary>
    private uint _activity_status;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activity_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint activity_status {
      get { return _activity_status; }
      set { _activity_status = value; }
    }
    /// <summary>
    /// Written as a bytes field with a length prefix. With a DefaultValue of null, a null array is
    /// skipped. The getter returns, and the setter keeps, the same array reference, so changes made
    /// to the array after it is assigned show up in the next write.
    /// </summary>
    private byte[] _activity_parameters;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"activity_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] activity_parameters {
      get { return _activity_parameters; }
      set { _activity_parameters = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a buff_id with a start time. A Buff_Unit with both fields at 0 serializes to an empty
  /// message.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Buff_Unit")]
  [global::System.Serializable]
  public class Buff_Unit : global::ProtoBuf.IExtensible {
      public Buff_Unit() {}
      
    private uint _buff_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint buff_id {
      get { return _buff_id; }
      set { _buff_id = value; }
    }
    private ulong _buff_start_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buff_start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong buff_start_time {
      get { return _buff_start_time; }
      set { _buff_start_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Both fields are uint, not bool, so any value up to 4294967295 is kept as it is. Only 0 is left
  /// out of the output.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Player_Setting")]
  [global::System.Serializable]
  public class Player_Setting : global::ProtoBuf.IExtensible {
      public Player_Setting() {}
      
    private uint _search_hide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"search_hide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint search_hide {
      get { return _search_hide; }
      set { _search_hide = value; }
    }
    private uint _friend_gift_hide;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friend_gift_hide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint friend_gift_hide {
      get { return _friend_gift_hide; }
      set { _friend_gift_hide = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds four uint fields for one level. Each is written as a varint and omitted when it is 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Level_Rec_Info")]
  [global::System.Serializable]
  public class Level_Rec_Info : global::ProtoBuf.IExtensible {
      public Level_Rec_Info() {}
      
    private uint _level_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level_id {
      get { return _level_id; }
      set { _level_id = value; }
    }
    private uint _level_max_score;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level_max_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level_max_score {
      get { return _level_max_score; }
      set { _level_max_score = value; }
    }
    /// <summary>
    /// A plain uint with no meaning given to particular values here. The setter stores whatever it
    /// is given.
    /// </summary>
    private uint _level_reward_mark;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level_reward_mark", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level_reward_mark {
      get { return _level_reward_mark; }
      set { _level_reward_mark = value; }
    }
    private uint _level_stars;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level_stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level_stars {
      get { return _level_stars; }
      set { _level_stars = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// unlock_level_list and level_rec_infos are independent lists. Nothing here requires every
  /// unlocked id to have a Level_Rec_Info, or the reverse, and user_stars is not worked out from
  /// level_stars.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Unlock_Info")]
  [global::System.Serializable]
  public class Unlock_Info : global::ProtoBuf.IExtensible {
      public Unlock_Info() {}
      
    /// <summary>
    /// Repeated uint ids, written one tagged varint each. The list keeps duplicates and keeps the
    /// order it was given.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _unlock_level_list = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"unlock_level_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> unlock_level_list {
      get { return _unlock_level_list; }
    }
  
    /// <summary>
    /// Level_Rec_Info entries are nested messages that are added to this get-only list as they are
    /// read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Level_Rec_Info> _level_rec_infos = new global::System.Collections.Generic.List<Level_Rec_Info>();
    [global::ProtoBuf.ProtoMember(2, Name=@"level_rec_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Level_Rec_Info> level_rec_infos {
      get { return _level_rec_infos; }
    }
  
    private uint _user_stars;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint user_stars {
      get { return _user_stars; }
      set { _user_stars = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs an achievement id with a uint status. This class puts no limit on status values.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Achievement_Unit")]
  [global::System.Serializable]
  public class Achievement_Unit : global::ProtoBuf.IExtensible {
      public Achievement_Unit() {}
      
    private uint _achievement_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"achievement_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint achievement_id {
      get { return _achievement_id; }
      set { _achievement_id = value; }
    }
    private uint _achievement_status;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"achievement_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint achievement_status {
      get { return _achievement_status; }
      set { _achievement_status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Its only field is a ulong time. When that time is 0 the message encodes to zero bytes and
  /// reads back unchanged.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Basic_Change_Info")]
  [global::System.Serializable]
  public class Basic_Change_Info : global::ProtoBuf.IExtensible {
      public Basic_Change_Info() {}
      
    private ulong _last_change_nickname_time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"last_change_nickname_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_change_nickname_time {
      get { return _last_change_nickname_time; }
      set { _last_change_nickname_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a task_id with the ulong last_finish_time. An entry that has never been set has both
  /// fields at 0 and writes nothing.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Time_Task_Unit")]
  [global::System.Serializable]
  public class Time_Task_Unit : global::ProtoBuf.IExtensible {
      public Time_Task_Unit() {}
      
    private uint _task_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint task_id {
      get { return _task_id; }
      set { _task_id = value; }
    }
    /// <summary>
    /// Uses the same ulong varint encoding as the other time fields: 0 is omitted, and larger
    /// values take more bytes, up to ten.
    /// </summary>
    private ulong _last_finish_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_finish_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_finish_time {
      get { return _last_finish_time; }
      set { _last_finish_time = value; }
    }
    /// <summary>
    /// As in every other class here, this holds unknown fields from the input so they can be
    /// written out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
  
}

#endregion Designer generated code
