/*
 * Declares protobuf-net message contracts. Most come in pairs: a *_r_ class for the request and an
 * *_a_ class for the matching answer. They cover reading and deleting mail, updating the name,
 * icon and user binary, entering and ending a level, achievements, daily tasks, revives, recovery
 * and chapter completion. Each class is a plain property bag whose ProtoMember tag numbers, not
 * its C# names, decide how fields match on the wire, so sender and receiver must agree on them.
 * Nested values reuse Reward_Info_Parameters, Money, LevelScore and Rank_Unit. Every class
 * implements IExtensible, so fields with undeclared tags are kept in a lazily created extension
 * object and written again on re-serialization.
 */
using System;

namespace com.elvodor.model {
  /// <summary>
  /// Request naming one mail by id, with a repeated list of further ids. Both fields are plain
  /// varints on the wire. The contract Name feeds generated schemas only; the binary bytes depend
  /// on tags alone.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"MailRead_r_Parameters")]
  public class MailRead_r_Parameters : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing store for tag 1. Because the member is marked required, a value of 0 is still
    /// written instead of being skipped as a default.
    /// </summary>
    private ulong _mail_id;
    /// <summary>
    /// Holds any fields read from the wire whose tags this class does not declare. It stays null
    /// until the extension helper is asked to create it.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Created once and never replaced, so the list property can't return null. The deserializer
    /// appends decoded ids to this same list. An empty list writes nothing, and duplicate ids are
    /// kept as they arrive.
    /// </summary>
    private readonly System.Collections.Generic.List<ulong> _read_mail_list = new System.Collections.Generic.List<ulong>();

    public MailRead_r_Parameters() {}

    /// <summary>
    /// TwosComplement on an unsigned type means plain varint encoding, seven bits per byte. An id
    /// below 128 takes one byte; an id of 2^63 or more takes the full ten bytes.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mail_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public ulong mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }

    /// <summary>
    /// No IsPacked setting, so each id is written as its own tag-2 key and value in list order. For
    /// example, three ids give three separate entries.
    /// </summary>
    [ProtoBuf.ProtoMember(2, Name=@"read_mail_list", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<ulong> read_mail_list
    {
      get { return _read_mail_list; }
    }


    /// <summary>
    /// Explicit IExtensible implementation. The helper takes the field by ref so it can allocate
    /// the extension store on first demand when createIfMissing is true. Otherwise it returns
    /// whatever is stored, which may still be null.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answer to a mail read. It echoes the mail id and id list and may carry a reward. The list sits
  /// at tag 3 here but at tag 2 in the request, so the two types do not map onto each other field
  /// for field.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"MailRead_a_Parameters")]
  public class MailRead_a_Parameters : ProtoBuf.IExtensible
  {
    private ulong _mail_id;
    /// <summary>
    /// Null until set or decoded. A null reward is left out of the encoded message, and reading a
    /// message without tag 2 leaves it null.
    /// </summary>
    private com.elvodor.model.Reward_Info_Parameters _mail_reward = null;
    private ProtoBuf.IExtension extensionObject;

    private readonly System.Collections.Generic.List<ulong> _read_mail_list = new System.Collections.Generic.List<ulong>();

    public MailRead_a_Parameters() {}

    /// <summary>
    /// Required like the request's id, so the answer always carries tag 1, even when the id is 0.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mail_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public ulong mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }

    /// <summary>
    /// Optional nested message at tag 2, written length-prefixed. DefaultValue(null) makes absence
    /// the default, so callers must test for null before reading reward data.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mail_reward", DataFormat = ProtoBuf.DataFormat.Default)]
    public com.elvodor.model.Reward_Info_Parameters mail_reward
    {
      get { return _mail_reward; }
      set { _mail_reward = value; }
    }

    /// <summary>
    /// Same repeated-varint layout as the request's list, but under tag 3, because tag 2 is taken
    /// by the reward.
    /// </summary>
    [ProtoBuf.ProtoMember(3, Name=@"read_mail_list", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<ulong> read_mail_list
    {
      get { return _read_mail_list; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request to delete a single mail, identified only by its required id at tag 1.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"MailDel_r_Parameters")]
  public class MailDel_r_Parameters : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required varint, so a delete request for id 0 still puts tag 1 on the wire.
    /// </summary>
    private ulong _mail_id;
    private ProtoBuf.IExtension extensionObject;

    public MailDel_r_Parameters() {}

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mail_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public ulong mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answer to a delete. Its layout matches the request exactly: one required id at tag 1, so the
  /// reply carries the id it refers to.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"MailDel_a_Parameters")]
  public class MailDel_a_Parameters : ProtoBuf.IExtensible
  {
    private ulong _mail_id;
    private ProtoBuf.IExtension extensionObject;

    public MailDel_a_Parameters() {}

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mail_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public ulong mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request carrying a new nickname as raw bytes. The text encoding is set by whoever fills the
  /// array, not by this class.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"UpdateName_r_Parameters")]
  public class UpdateName_r_Parameters : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Written as a length-delimited byte field. The setter stores the array reference as given, so
    /// changing that array after assignment changes what is later serialized.
    /// </summary>
    private byte[] _nickname;
    private ProtoBuf.IExtension extensionObject;

    public UpdateName_r_Parameters() {}

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nickname", DataFormat = ProtoBuf.DataFormat.Default)]
    public byte[] nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answer to a rename. It echoes the nickname bytes and may attach a Money value at tag 2.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"UpdateName_a_Parameters")]
  public class UpdateName_a_Parameters : ProtoBuf.IExtensible
  {
    private byte[] _nickname;
    /// <summary>
    /// Null means no cost was reported. The field is then omitted on write and stays null after
    /// reading.
    /// </summary>
    private com.elvodor.model.Money _cost = null;
    private ProtoBuf.IExtension extensionObject;

    public UpdateName_a_Parameters() {}

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nickname", DataFormat = ProtoBuf.DataFormat.Default)]
    public byte[] nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }

    /// <summary>
    /// Optional nested Money message, length-prefixed when present. Callers must treat null as
    /// absent rather than as a zero amount.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cost", DataFormat = ProtoBuf.DataFormat.Default)]
    public com.elvodor.model.Money cost
    {
      get { return _cost; }
      set { _cost = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request carrying an opaque binary blob at tag 1. This class neither inspects its contents nor
  /// limits its length.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"UpdateUserBin_r_Parameters")]
  public class UpdateUserBin_r_Parameters : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required byte field. The array is kept by reference, so the caller owns it and should not
    /// mutate it between assignment and serialization.
    /// </summary>
    private byte[] _user_bin;
    private ProtoBuf.IExtension extensionObject;

    public UpdateUserBin_r_Parameters() {}

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_bin", DataFormat = ProtoBuf.DataFormat.Default)]
    public byte[] user_bin
    {
      get { return _user_bin; }
      set { _user_bin = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answer with the same single-blob layout as the request, tag 1 required, so either side can
  /// echo the bytes back unchanged.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"UpdateUserBin_a_Parameters")]
  public class UpdateUserBin_a_Parameters : ProtoBuf.IExtensible
  {
    private byte[] _user_bin;
    private ProtoBuf.IExtension extensionObject;

    public UpdateUserBin_a_Parameters() {}

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_bin", DataFormat = ProtoBuf.DataFormat.Default)]
    public byte[] user_bin
    {
      get { return _user_bin; }
      set { _user_bin = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request selecting an icon by numeric id, sent as a required varint at tag 1.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"UpdateIcon_r_Parameters")]
  public class UpdateIcon_r_Parameters : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Explicitly zero. Since tag 1 is required, an icon id that was never set still goes out as 0
    /// instead of being left out.
    /// </summary>
    private uint _icon_id = default(uint);
    private ProtoBuf.IExtension extensionObject;

    public UpdateIcon_r_Parameters() {}

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"icon_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answer echoing the icon id with the same required tag-1 layout as the request.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"UpdateIcon_a_Parameters")]
  public class UpdateIcon_a_Parameters : ProtoBuf.IExtensible
  {
    private uint _icon_id = default(uint);
    private ProtoBuf.IExtension extensionObject;

    public UpdateIcon_a_Parameters() {}

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"icon_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answer type holding one optional reward at tag 1 and nothing else. An empty instance therefore
  /// encodes to zero bytes, apart from any kept extension data.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"Daily_signed_a_Parameters")]
  public class Daily_signed_a_Parameters : ProtoBuf.IExtensible
  {
    private com.elvodor.model.Reward_Info_Parameters _sign_reward = null;
    private ProtoBuf.IExtension extensionObject;

    public Daily_signed_a_Parameters() {}

    /// <summary>
    /// The order of the two attributes doesn't matter. Tag 1, optional and null by default, is all
    /// that affects the encoding.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sign_reward", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.elvodor.model.Reward_Info_Parameters sign_reward
    {
      get { return _sign_reward; }
      set { _sign_reward = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request for entering a level: three optional numbers and an optional reward. Nothing is
  /// required, so a field left at 0 or null is omitted on write and reads back as 0 or null.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"EnterLevel_r_Parameters")]
  public class EnterLevel_r_Parameters : ProtoBuf.IExtensible
  {
    private uint _level_id = default(uint);
    private uint _assist_id = default(uint);
    private uint _mode_level_id = default(uint);
    private com.elvodor.model.Reward_Info_Parameters _lottory_reward = null;
    private ProtoBuf.IExtension extensionObject;

    public EnterLevel_r_Parameters() {}

    /// <summary>
    /// Optional with default 0: a level_id of 0 is never written, so the receiver cannot tell an
    /// explicit 0 from an absent field.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint level_id
    {
      get { return _level_id; }
      set { _level_id = value; }
    }

    /// <summary>
    /// Same optional-varint rule as level_id, at tag 2. Zero is not transmitted.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"assist_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint assist_id
    {
      get { return _assist_id; }
      set { _assist_id = value; }
    }

    /// <summary>
    /// Tag 3 follows the same zero-means-absent rule. Keep the tag number fixed, because peers
    /// match on it, not on the property name.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mode_level_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint mode_level_id
    {
      get { return _mode_level_id; }
      set { _mode_level_id = value; }
    }

    /// <summary>
    /// Nested reward at tag 4 in this request. The answer class places its field of the same name
    /// at tag 5.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
[ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lottory_reward", DataFormat = ProtoBuf.DataFormat.Default)]
    public com.elvodor.model.Reward_Info_Parameters lottory_reward
    {
      get { return _lottory_reward; }
      set { _lottory_reward = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answer to entering a level. It returns the level id and three counters at tags 1 to 4, so
  /// lottory_reward moves to tag 5.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"EnterLevel_a_Parameters")]
  public class EnterLevel_a_Parameters : ProtoBuf.IExtensible
  {
    private uint _level_id = default(uint);
    /// <summary>
    /// Unsigned counter. Values can't go negative here, and 0 is omitted on write like every other
    /// optional varint in this class.
    /// </summary>
    private uint _strlength_cost = default(uint);
    private uint _strlength_left = default(uint);
    private uint _assist_left = default(uint);
    private com.elvodor.model.Reward_Info_Parameters _lottory_reward = null;
    private ProtoBuf.IExtension extensionObject;

    public EnterLevel_a_Parameters() {}

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint level_id
    {
      get { return _level_id; }
      set { _level_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strlength_cost", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint strlength_cost
    {
      get { return _strlength_cost; }
      set { _strlength_cost = value; }
    }

    /// <summary>
    /// Tag 3. A returned value of 0 produces no bytes, and the reader sees the default 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strlength_left", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint strlength_left
    {
      get { return _strlength_left; }
      set { _strlength_left = value; }
    }

    /// <summary>
    /// Tag 4, same optional varint rule. The earlier tags stay fixed, which is why the reward sits
    /// one tag higher than in the request.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"assist_left", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint assist_left
    {
      get { return _assist_left; }
      set { _assist_left = value; }
    }

    /// <summary>
    /// Optional nested reward at tag 5, null when absent.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
[ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lottory_reward", DataFormat = ProtoBuf.DataFormat.Default)]
    public com.elvodor.model.Reward_Info_Parameters lottory_reward
    {
      get { return _lottory_reward; }
      set { _lottory_reward = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Standalone bundle of four optional counters at tags 1 to 4, each omitted on write when 0. No
  /// other class in this file references it.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"LevelStatistics")]
  public class LevelStatistics : ProtoBuf.IExtensible
  {
    private uint _die_count = default(uint);
    private uint _hat_count = default(uint);
    private uint _collect_crystal_count = default(uint);
    private uint _chapter_count = default(uint);
    private ProtoBuf.IExtension extensionObject;

    public LevelStatistics() {}

    /// <summary>
    /// Each counter uses the same layout: an optional unsigned varint whose default 0 is skipped.
    /// For example, setting only hat_count to 3 encodes as a single tag-2 entry.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"die_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint die_count
    {
      get { return _die_count; }
      set { _die_count = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hat_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint hat_count
    {
      get { return _hat_count; }
      set { _hat_count = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"collect_crystal_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint collect_crystal_count
    {
      get { return _collect_crystal_count; }
      set { _collect_crystal_count = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chapter_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint chapter_count
    {
      get { return _chapter_count; }
      set { _chapter_count = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request sent when a level ends. It carries an optional score message, two counters and an
  /// optional reward-shaped record of items used.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"EndLevel_r_Parameters")]
  public class EndLevel_r_Parameters : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nested LevelScore, null when absent. It is written length-prefixed at tag 1 only when set.
    /// </summary>
    private com.elvodor.model.LevelScore _level_score = null;
    private uint _shield_count = default(uint);
    private uint _top_count = default(uint);
    private com.elvodor.model.Reward_Info_Parameters _item_used = null;
    private ProtoBuf.IExtension extensionObject;

    public EndLevel_r_Parameters() {}

    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level_score", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.elvodor.model.LevelScore level_score
    {
      get { return _level_score; }
      set { _level_score = value; }
    }

    /// <summary>
    /// Optional counter at tag 2. As with the others, 0 is not transmitted.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shield_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint shield_count
    {
      get { return _shield_count; }
      set { _shield_count = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"top_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint top_count
    {
      get { return _top_count; }
      set { _top_count = value; }
    }

    /// <summary>
    /// Reuses Reward_Info_Parameters at tag 4 to describe items. The answer class puts its field of
    /// the same name at tag 5.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
[ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item_used", DataFormat = ProtoBuf.DataFormat.Default)]
    public com.elvodor.model.Reward_Info_Parameters item_used
    {
      get { return _item_used; }
      set { _item_used = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answer to ending a level. It echoes the score, adds a reward, a single rank entry and a list
  /// of rank entries, and repeats item_used at tag 5 instead of the request's tag 4.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"EndLevel_a_Parameters")]
  public class EndLevel_a_Parameters : ProtoBuf.IExtensible
  {
    private com.elvodor.model.LevelScore _level_score = null;
    private com.elvodor.model.Reward_Info_Parameters _level_reward = null;
    /// <summary>
    /// Single optional Rank_Unit at tag 3, null when absent and independent of the entries in the
    /// list.
    /// </summary>
    private com.elvodor.model.Rank_Unit _level_rank = null;
    private com.elvodor.model.Reward_Info_Parameters _item_used = null;
    private ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Never replaced, so level_top_list is never null. Decoded Rank_Unit entries are appended here
    /// in wire order, and an empty list writes nothing.
    /// </summary>
    private readonly System.Collections.Generic.List<com.elvodor.model.Rank_Unit> _level_top_list = new System.Collections.Generic.List<com.elvodor.model.Rank_Unit>();

    public EndLevel_a_Parameters() {}

    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level_score", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.elvodor.model.LevelScore level_score
    {
      get { return _level_score; }
      set { _level_score = value; }
    }

    [global::System.ComponentModel.DefaultValue(null)]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level_reward", DataFormat = ProtoBuf.DataFormat.Default)]
    public com.elvodor.model.Reward_Info_Parameters level_reward
    {
      get { return _level_reward; }
      set { _level_reward = value; }
    }

    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level_rank", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.elvodor.model.Rank_Unit level_rank
    {
      get { return _level_rank; }
      set { _level_rank = value; }
    }

    /// <summary>
    /// Repeated embedded messages: each Rank_Unit is written as its own length-prefixed tag-4
    /// entry, keeping list order. DataFormat.Default is the normal choice for nested messages.
    /// </summary>
    [ProtoBuf.ProtoMember(4, Name=@"level_top_list", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<com.elvodor.model.Rank_Unit> level_top_list
    {
      get { return _level_top_list; }
    }

    /// <summary>
    /// Tag 5 here, so item_used can't be copied between request and answer at the byte level. Copy
    /// it at the object level instead.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
[ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_used", DataFormat = ProtoBuf.DataFormat.Default)]
    public com.elvodor.model.Reward_Info_Parameters item_used
    {
      get { return _item_used; }
      set { _item_used = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request naming one achievement. Its id at tag 1 is required, so 0 is still written.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"Achievement_r_Parameters")]
  public class Achievement_r_Parameters : ProtoBuf.IExtensible
  {
    private uint _achievement_id;
    private ProtoBuf.IExtension extensionObject;

    public Achievement_r_Parameters() {}

    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"achievement_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint achievement_id
    {
      get { return _achievement_id; }
      set { _achievement_id = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answer in which achievement_id is optional, unlike in the request, so an id of 0 is dropped on
  /// write. The reward property and its contract name both read achievment_reward; only tag 2
  /// affects the binary encoding.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"Achievement_a_Parameters")]
  public class Achievement_a_Parameters : ProtoBuf.IExtensible
  {
    private uint _achievement_id = default(uint);
    private com.elvodor.model.Reward_Info_Parameters _achievment_reward = null;
    private ProtoBuf.IExtension extensionObject;

    public Achievement_a_Parameters() {}

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"achievement_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint achievement_id
    {
      get { return _achievement_id; }
      set { _achievement_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(null)]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"achievment_reward", DataFormat = ProtoBuf.DataFormat.Default)]
    public com.elvodor.model.Reward_Info_Parameters achievment_reward
    {
      get { return _achievment_reward; }
      set { _achievment_reward = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request naming a daily task by optional id. A task id of 0 yields an empty message.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"Daily_Task_r_Parameters")]
  public class Daily_Task_r_Parameters : ProtoBuf.IExtensible
  {
    private uint _task_id = default(uint);
    private ProtoBuf.IExtension extensionObject;

    public Daily_Task_r_Parameters() {}

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answer to a daily task request, returning the optional task id at tag 1 and an optional reward
  /// at tag 2.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"Daily_Task_a_Parameters")]
  public class Daily_Task_a_Parameters : ProtoBuf.IExtensible
  {
    private uint _task_id = default(uint);
    private com.elvodor.model.Reward_Info_Parameters _task_reward = null;
    private ProtoBuf.IExtension extensionObject;

    public Daily_Task_a_Parameters() {}

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }

    /// <summary>
    /// Null when no reward is attached. Callers must check before use, since absence and an empty
    /// reward message differ: the latter decodes as a non-null object.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"task_reward", DataFormat = ProtoBuf.DataFormat.Default)]
    public com.elvodor.model.Reward_Info_Parameters task_reward
    {
      get { return _task_reward; }
      set { _task_reward = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request for a revive, carrying a revive count at tag 1 and a level id at tag 2, both optional
  /// varints defaulting to 0.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"Arena_Revive_r_Parameters")]
  public class Arena_Revive_r_Parameters : ProtoBuf.IExtensible
  {
    private uint _revive_count = default(uint);
    private uint _level_id = default(uint);
    private ProtoBuf.IExtension extensionObject;

    public Arena_Revive_r_Parameters() {}

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revive_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint revive_count
    {
      get { return _revive_count; }
      set { _revive_count = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint level_id
    {
      get { return _level_id; }
      set { _level_id = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answer to a revive. It returns the count and an optional Money cost, which is null when tag 2
  /// is absent.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"Arena_Revive_a_Parameters")]
  public class Arena_Revive_a_Parameters : ProtoBuf.IExtensible
  {
    private uint _revive_count = default(uint);
    private com.elvodor.model.Money _revive_cost = null;
    private ProtoBuf.IExtension extensionObject;

    public Arena_Revive_a_Parameters() {}

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revive_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint revive_count
    {
      get { return _revive_count; }
      set { _revive_count = value; }
    }

    [global::System.ComponentModel.DefaultValue(null)]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"revive_cost", DataFormat = ProtoBuf.DataFormat.Default)]
    public com.elvodor.model.Money revive_cost
    {
      get { return _revive_cost; }
      set { _revive_cost = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request to recover, with a count and level id at tags 1 and 2. Both are optional, so 0 is
  /// omitted.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"Strlength_Recover_r_Parameter")]
  public class Strlength_Recover_r_Parameter : ProtoBuf.IExtensible
  {
    private uint _recover_count = default(uint);
    private uint _level_id = default(uint);
    private ProtoBuf.IExtension extensionObject;

    public Strlength_Recover_r_Parameter() {}

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recover_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint recover_count
    {
      get { return _recover_count; }
      set { _recover_count = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint level_id
    {
      get { return _level_id; }
      set { _level_id = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answer to the recovery request. It echoes count and level id at the same tags as the request
  /// and adds an optional Money cost at tag 3.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"Strlength_Recover_a_Parameter")]
  public class Strlength_Recover_a_Parameter : ProtoBuf.IExtensible
  {
    private uint _recover_count = default(uint);
    private uint _level_id = default(uint);
    private com.elvodor.model.Money _recover_cost = null;
    private ProtoBuf.IExtension extensionObject;

    public Strlength_Recover_a_Parameter() {}

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recover_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint recover_count
    {
      get { return _recover_count; }
      set { _recover_count = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint level_id
    {
      get { return _level_id; }
      set { _level_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(null)]
[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"recover_cost", DataFormat = ProtoBuf.DataFormat.Default)]
    public com.elvodor.model.Money recover_cost
    {
      get { return _recover_cost; }
      set { _recover_cost = value; }
    }


    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request reporting one finished chapter by an optional id at tag 1. A chapter id of 0 is not
  /// written.
  /// </summary>
  [Serializable, ProtoBuf.ProtoContract(Name=@"Arena_Chapter_Finish_r_Parameter")]
  public class Arena_Chapter_Finish_r_Parameter : ProtoBuf.IExtensible
  {
    private uint _chapter_id = default(uint);
    private ProtoBuf.IExtension extensionObject;

    public Arena_Chapter_Finish_r_Parameter() {}

    [global::System.ComponentModel.DefaultValue(default(uint))]
[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapter_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint chapter_id
    {
      get { return _chapter_id; }
      set { _chapter_id = value; }
    }


    /// <summary>
    /// Same extension hook as every class here. Unknown tags read into this message are kept and
    /// emitted again if it is re-serialized.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
