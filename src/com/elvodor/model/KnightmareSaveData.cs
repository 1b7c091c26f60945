/*
 * Defines the protobuf-net contract for the saved inventory: three wallets, seven keyed
 * dictionaries, three switches, two quality samples, an offer start time and an unlock flag.
 * protobuf-net writes each member under its ProtoMember number and skips an optional scalar equal
 * to its DefaultValue. On reading it starts from the constructor, so any member not written keeps
 * its initial value. Dictionaries go out as repeated key/value entries and come back into the
 * instances the initializers create. Fields this class does not declare are kept in the extension
 * object and written out again.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.elvodor.model
{
  /// <summary>
  /// The inventory's saved state (UserInfo.user_bin and the game-state commands 61-66). Field
  /// numbers identify members on the wire and must stay fixed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KnightmareSaveData")]
  public class KnightmareSaveData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The deserializer creates the object through this constructor, so the initializers run first;
    /// a save lacking field 10 reads back with sound_on still true.
    /// </summary>
    public KnightmareSaveData() {}

    /// <summary>
    /// Wallets: coins (gold), crystals and arena scores.
    /// </summary>
    private uint _coins;
    /// <summary>
    /// Encoded as a plain varint without zigzag: coins 300 goes out as tag byte 0x08 then 0xAC
    /// 0x02, three bytes in all, while 0 is the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint coins
    {
      get { return _coins; }
      set { _coins = value; }
    }

    private uint _crystals;
    /// <summary>
    /// Same encoding and default as coins, under field 2; on reading, the number finds the member,
    /// not the name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crystals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint crystals
    {
      get { return _crystals; }
      set { _crystals = value; }
    }

    private uint _scores;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint scores
    {
      get { return _scores; }
      set { _scores = value; }
    }

    /// <summary>
    /// Owned items by name; the value is true while the item is equipped.
    /// </summary>
    private readonly global::System.Collections.Generic.Dictionary<string, bool> _owned_items = new global::System.Collections.Generic.Dictionary<string, bool>();
    /// <summary>
    /// No setter is needed because reading adds entries to the dictionary the initializer made; an
    /// empty dictionary writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"owned_items")]
    public global::System.Collections.Generic.Dictionary<string, bool> owned_items
    {
      get { return _owned_items; }
    }

    private readonly global::System.Collections.Generic.Dictionary<string, float> _achievement_status = new global::System.Collections.Generic.Dictionary<string, float>();
    /// <summary>
    /// Values are 32-bit floats, each written as four fixed bytes inside its entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"achievement_status")]
    public global::System.Collections.Generic.Dictionary<string, float> achievement_status
    {
      get { return _achievement_status; }
    }

    /// <summary>
    /// Flags and counters by name, e.g. tutorial state and weekly-card days.
    /// </summary>
    private readonly global::System.Collections.Generic.Dictionary<string, uint> _other_data = new global::System.Collections.Generic.Dictionary<string, uint>();
    /// <summary>
    /// Values are uint, so no entry can hold a negative number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"other_data")]
    public global::System.Collections.Generic.Dictionary<string, uint> other_data
    {
      get { return _other_data; }
    }

    private readonly global::System.Collections.Generic.Dictionary<string, string> _user_data = new global::System.Collections.Generic.Dictionary<string, string>();
    [global::ProtoBuf.ProtoMember(7, Name=@"user_data")]
    public global::System.Collections.Generic.Dictionary<string, string> user_data
    {
      get { return _user_data; }
    }

    /// <summary>
    /// Keyed by (int)InventoryManager.Count.
    /// </summary>
    private readonly global::System.Collections.Generic.Dictionary<int, int> _counts = new global::System.Collections.Generic.Dictionary<int, int>();
    /// <summary>
    /// The enum's numbers are the saved keys, so renumbering InventoryManager.Count would put old
    /// counts under other members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"counts")]
    public global::System.Collections.Generic.Dictionary<int, int> counts
    {
      get { return _counts; }
    }

    /// <summary>
    /// Keyed by (int)InventoryManager.SpecialEvents.
    /// </summary>
    private readonly global::System.Collections.Generic.Dictionary<int, bool> _events = new global::System.Collections.Generic.Dictionary<int, bool>();
    /// <summary>
    /// The same rule holds for the numbers of InventoryManager.SpecialEvents.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"events")]
    public global::System.Collections.Generic.Dictionary<int, bool> events
    {
      get { return _events; }
    }

    /// <summary>
    /// Settings default to on; false is written, true is left out.
    /// </summary>
    private bool _sound_on = true;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"sound_on", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool sound_on
    {
      get { return _sound_on; }
      set { _sound_on = value; }
    }

    private bool _music_on = true;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"music_on", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool music_on
    {
      get { return _music_on; }
      set { _music_on = value; }
    }

    private bool _checkpoints_on = true;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"checkpoints_on", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool checkpoints_on
    {
      get { return _checkpoints_on; }
      set { _checkpoints_on = value; }
    }

    private double _sampled_quality_mean;
    /// <summary>
    /// Doubles go out as fixed 64-bit values, nine bytes with the tag; a value of 0 is the default
    /// and is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"sampled_quality_mean", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double sampled_quality_mean
    {
      get { return _sampled_quality_mean; }
      set { _sampled_quality_mean = value; }
    }

    private double _sampled_quality_deviation;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"sampled_quality_deviation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double sampled_quality_deviation
    {
      get { return _sampled_quality_deviation; }
      set { _sampled_quality_deviation = value; }
    }

    /// <summary>
    /// Keyed by (int)InventoryManager.ConfigurableKey; the value is the key name.
    /// </summary>
    private readonly global::System.Collections.Generic.Dictionary<int, string> _controller_mapping = new global::System.Collections.Generic.Dictionary<int, string>();
    [global::ProtoBuf.ProtoMember(15, Name=@"controller_mapping")]
    public global::System.Collections.Generic.Dictionary<int, string> controller_mapping
    {
      get { return _controller_mapping; }
    }

    private long _offer_time_start;
    /// <summary>
    /// Written as a plain varint; 0 is the default and is not written, so a save with no offer
    /// started reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"offer_time_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long offer_time_start
    {
      get { return _offer_time_start; }
      set { _offer_time_start = value; }
    }

    private bool _unlocked_full_game;
    /// <summary>
    /// Only true is written, since false is the default; a save without field 17 reads back as
    /// false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"unlocked_full_game", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool unlocked_full_game
    {
      get { return _unlocked_full_game; }
      set { _unlocked_full_game = value; }
    }

    /// <summary>
    /// Holds the wire fields this contract does not declare, so they are written back out instead
    /// of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net asks for the store through this method, and it is created only when
    /// createIfMissing is true, as when an unknown field is read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
