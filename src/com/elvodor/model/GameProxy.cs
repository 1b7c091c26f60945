/*
 * Defines protobuf-net message contracts: classes whose attributed properties map to numbered
 * protocol buffer fields, so the serializer can turn each instance into a message body and back.
 * Most of the classes come in pairs whose names differ only by _r and _a. Several of them nest one
 * another or types declared elsewhere, such as Money inside both Purchase classes and
 * Friends_List_r inside Friends_List_a. Each class keeps an extension slot, so fields it does not
 * declare survive a read followed by a write. None of the classes hold logic, and all behaviour
 * comes from the serializer reading the attributes.
 */
namespace com.elvodor.model {
	using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.IO;
using global::ProtoBuf;
	
	/// <summary>
	/// A8_CMD wraps a list of CMD entries with a user id, a byte key and a flag word. Each
	/// property's ProtoMember number, not its name or its place in the class, is its wire identity.
	/// For example, cmd_list is field 3 and ext_flag is field 4. Renumbering any field breaks
	/// compatibility with peers built against the old numbers.
	/// </summary>
	[Serializable, ProtoContract(Name="A8_CMD")]
	public class A8_CMD : IExtensible
	{
		private uint _user_id;
		private byte[] _key;
		private uint _ext_flag;
		/// <summary>
		/// Holds fields read from the wire that this class does not declare. It stays null until
		/// protobuf-net asks for it with createIfMissing set, which happens when such a field is
		/// met during reading.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Readonly and created up front, so cmd_list is never null. Because there is no setter,
		/// protobuf-net adds each decoded element to this existing list, and an empty list writes
		/// nothing.
		/// </summary>
		private readonly List<CMD> _cmd_list = new List<CMD>();

		/// <summary>
		/// protobuf-net needs a parameterless constructor to create instances while reading, and
		/// all setup happens in the field initializers.
		/// </summary>
		public A8_CMD()
		{
		}

		/// <summary>
		/// The explicit IExtensible implementation is what the serializer calls.
		/// Extensible.GetExtensionObject creates the backing object only when createIfMissing is
		/// true, so reading a message with no unknown fields leaves extensionObject null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Optional with a default of 0, so a zero user_id is left out of the output entirely.
		/// TwosComplement means a plain varint: 300 is written as the tag byte 0x08 followed by
		/// 0xAC 0x02.
		/// </summary>
		[DefaultValue((long) 0), ProtoMember(1, IsRequired=false, Name="user_id", DataFormat=DataFormat.TwosComplement)]
		public uint user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				this._user_id = value;
			}
		}
		
		/// <summary>
		/// Written as length-delimited bytes under tag 0x12. A null key is skipped on write, and
		/// after reading a message without field 2 the property stays null rather than an empty
		/// array.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="key", DataFormat=DataFormat.Default), DefaultValue((string) null)]
		public byte[] key
		{
			get
			{
				return this._key;
			}
			set
			{
				this._key = value;
			}
		}
		
		/// <summary>
		/// With no setter, callers fill the list through Add. Merging a second message into the
		/// same instance adds to the entries already present rather than replacing them.
		/// </summary>
		[ProtoMember(3, Name="cmd_list", DataFormat=DataFormat.Default)]
		public List<CMD> cmd_list
		{
			get
			{
				return this._cmd_list;
			}
		}
		
		/// <summary>
		/// ext_flag is omitted when 0 like user_id, so a receiver cannot tell an explicit 0 from an
		/// absent value.
		/// </summary>
		[DefaultValue((long) 0), ProtoMember(4, IsRequired=false, Name="ext_flag", DataFormat=DataFormat.TwosComplement)]
		public uint ext_flag
		{
			get
			{
				return this._ext_flag;
			}
			set
			{
				this._ext_flag = value;
			}
		}
	}
	
	/// <summary>
	/// Reg_r_Parameters pairs a DeviceInfo sub-message with a numeric channel_id. Both are
	/// optional, so a fresh instance with no stored extensions serializes to zero bytes.
	/// </summary>
	[Serializable, ProtoContract(Name="Reg_r_Parameters")]
	public class Reg_r_Parameters : IExtensible
	{
		private DeviceInfo _dev_info;
		private uint _channel_id;
		private global::ProtoBuf.IExtension extensionObject;

		public Reg_r_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// A null dev_info is not written. When set, it is encoded as a nested, length-delimited
		/// message under field 1.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="dev_info", DataFormat=DataFormat.Default), DefaultValue((string) null)]
		public DeviceInfo dev_info
		{
			get
			{
				return this._dev_info;
			}
			set
			{
				this._dev_info = value;
			}
		}
		
		[ProtoMember(2, IsRequired=false, Name="channel_id", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0)]
		public uint channel_id
		{
			get
			{
				return this._channel_id;
			}
			set
			{
				this._channel_id = value;
			}
		}
	}
	
	/// <summary>
	/// Reg_a_Parameters carries a user id alongside a UserInfo message. They are independent
	/// fields, and nothing here keeps user_id in step with anything inside user_info.
	/// </summary>
	[Serializable, ProtoContract(Name="Reg_a_Parameters")]
	public class Reg_a_Parameters : IExtensible
	{
		private uint _user_id;
		private UserInfo _user_info;
		private global::ProtoBuf.IExtension extensionObject;

		public Reg_a_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[DefaultValue((long) 0), ProtoMember(1, IsRequired=false, Name="user_id", DataFormat=DataFormat.TwosComplement)]
		public uint user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				this._user_id = value;
			}
		}
		
		[DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="user_info", DataFormat=DataFormat.Default)]
		public UserInfo user_info
		{
			get
			{
				return this._user_info;
			}
			set
			{
				this._user_info = value;
			}
		}
	}
	
	/// <summary>
	/// Login_r_Parameters carries a user id, a raw byte identifier and a client version string, all
	/// optional.
	/// </summary>
	[Serializable, ProtoContract(Name="Login_r_Parameters")]
	public class Login_r_Parameters : IExtensible
	{
		private uint _user_id;
		private byte[] _unique_id;
		/// <summary>
		/// Starts as string.Empty to match DefaultValue(""). A fresh instance therefore does not
		/// write field 3, and a message lacking it still reads back as empty, not null.
		/// </summary>
		private string _client_version = string.Empty;
		private global::ProtoBuf.IExtension extensionObject;

		public Login_r_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[DefaultValue((long) 0), ProtoMember(1, IsRequired=false, Name="user_id", DataFormat=DataFormat.TwosComplement)]
		public uint user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				this._user_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=false, Name="unique_id", DataFormat=DataFormat.Default), DefaultValue((string) null)]
		public byte[] unique_id
		{
			get
			{
				return this._unique_id;
			}
			set
			{
				this._unique_id = value;
			}
		}
		
		[DefaultValue(""), ProtoMember(3, IsRequired=false, Name="client_version", DataFormat=DataFormat.Default)]
		public string client_version
		{
			get
			{
				return this._client_version;
			}
			set
			{
				this._client_version = value;
			}
		}
	}
	
	/// <summary>
	/// Login_a_Parameters nests a UserInfo and two 64-bit counters. The ulong fields use varints,
	/// so small values stay short: 1 takes one byte after its tag, while the largest ulong takes
	/// ten.
	/// </summary>
	[Serializable, ProtoContract(Name="Login_a_Parameters")]
	public class Login_a_Parameters : IExtensible
	{
		private UserInfo _user_info;
		private ulong _server_time;
		private ulong _arena_settle_left_time;
		private global::ProtoBuf.IExtension extensionObject;

		public Login_a_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=false, Name="user_info", DataFormat=DataFormat.Default), DefaultValue((string) null)]
		public UserInfo user_info
		{
			get
			{
				return this._user_info;
			}
			set
			{
				this._user_info = value;
			}
		}
		
		[ProtoMember(2, IsRequired=false, Name="server_time", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0f)]
		public ulong server_time
		{
			get
			{
				return this._server_time;
			}
			set
			{
				this._server_time = value;
			}
		}
		
		[ProtoMember(3, IsRequired=false, Name="arena_settle_left_time", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0f)]
		public ulong arena_settle_left_time
		{
			get
			{
				return this._arena_settle_left_time;
			}
			set
			{
				this._arena_settle_left_time = value;
			}
		}
	}
	
	/// <summary>
	/// Money groups four independent unsigned amounts under fields 1 to 4, each omitted when zero.
	/// An all-zero Money that is set on a parent is still written as a present but empty
	/// sub-message (tag plus length 0). That differs from leaving the parent's property null, which
	/// writes nothing.
	/// </summary>
	[Serializable, ProtoContract(Name="Money")]
	public class Money : IExtensible
	{
		/// <summary>
		/// Unsigned, so an amount cannot go below zero here. Subtracting past zero in an unchecked
		/// context wraps to a large value before it ever reaches the serializer.
		/// </summary>
		private uint _crystals;
		private uint _coins;
		private uint _scores;
		private uint _rmb;
		private global::ProtoBuf.IExtension extensionObject;

		public Money()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[DefaultValue((long) 0), ProtoMember(1, IsRequired=false, Name="crystals", DataFormat=DataFormat.TwosComplement)]
		public uint crystals
		{
			get
			{
				return this._crystals;
			}
			set
			{
				this._crystals = value;
			}
		}
		
		[ProtoMember(2, IsRequired=false, Name="coins", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0)]
		public uint coins
		{
			get
			{
				return this._coins;
			}
			set
			{
				this._coins = value;
			}
		}
		
		[DefaultValue((long) 0), ProtoMember(3, IsRequired=false, Name="scores", DataFormat=DataFormat.TwosComplement)]
		public uint scores
		{
			get
			{
				return this._scores;
			}
			set
			{
				this._scores = value;
			}
		}
		
		[DefaultValue((long) 0), ProtoMember(4, IsRequired=false, Name="rmb", DataFormat=DataFormat.TwosComplement)]
		public uint rmb
		{
			get
			{
				return this._rmb;
			}
			set
			{
				this._rmb = value;
			}
		}
	}
	
	/// <summary>
	/// Purchase_r_Parameters names an item and a count, with cost fields for both a Money
	/// sub-message and an item id. Nothing in the class ties these fields to one another.
	/// </summary>
	[Serializable, ProtoContract(Name="Purchase_r_Parameters")]
	public class Purchase_r_Parameters : IExtensible
	{
		private uint _item_id;
		private Money _cost_money;
		private uint _cost_item_id;
		private uint _item_count;
		private global::ProtoBuf.IExtension extensionObject;

		public Purchase_r_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Required, so item_id is written even when 0, for example as the two bytes 0x08 0x00. The
		/// optional fields below it are dropped at their defaults instead.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="item_id", DataFormat=DataFormat.TwosComplement)]
		public uint item_id
		{
			get
			{
				return this._item_id;
			}
			set
			{
				this._item_id = value;
			}
		}
		
		[DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="cost_money", DataFormat=DataFormat.Default)]
		public Money cost_money
		{
			get
			{
				return this._cost_money;
			}
			set
			{
				this._cost_money = value;
			}
		}
		
		[ProtoMember(3, IsRequired=false, Name="cost_item_id", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0)]
		public uint cost_item_id
		{
			get
			{
				return this._cost_item_id;
			}
			set
			{
				this._cost_item_id = value;
			}
		}
		
		[ProtoMember(4, IsRequired=false, Name="item_count", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0)]
		public uint item_count
		{
			get
			{
				return this._item_count;
			}
			set
			{
				this._item_count = value;
			}
		}
	}
	
	/// <summary>
	/// Purchase_a_Parameters repeats the item id and a cost, and adds a second Money plus a list of
	/// Item entries. cost_money and left_money are separate fields, each written as its own
	/// sub-message when non-null.
	/// </summary>
	[Serializable, ProtoContract(Name="Purchase_a_Parameters")]
	public class Purchase_a_Parameters : IExtensible
	{
		private uint _item_id;
		private Money _cost_money;
		private Money _left_money;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Like the other getter-only lists in these classes, it is never null and is filled only
		/// by Add or by the serializer.
		/// </summary>
		private readonly List<Item> _user_item_list = new List<Item>();

		public Purchase_a_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, Name="item_id", DataFormat=DataFormat.TwosComplement)]
		public uint item_id
		{
			get
			{
				return this._item_id;
			}
			set
			{
				this._item_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=false, Name="cost_money", DataFormat=DataFormat.Default), DefaultValue((string) null)]
		public Money cost_money
		{
			get
			{
				return this._cost_money;
			}
			set
			{
				this._cost_money = value;
			}
		}
		
		[DefaultValue((string) null), ProtoMember(3, IsRequired=false, Name="left_money", DataFormat=DataFormat.Default)]
		public Money left_money
		{
			get
			{
				return this._left_money;
			}
			set
			{
				this._left_money = value;
			}
		}
		
		[ProtoMember(4, Name="user_item_list", DataFormat=DataFormat.Default)]
		public List<Item> user_item_list
		{
			get
			{
				return this._user_item_list;
			}
		}
	}
	
	/// <summary>
	/// Crystal_r_Parameters and Crystal_a_Parameters have the same shape: a required goods_id at
	/// field 1 and an optional order_num string at field 2. Bytes produced from one therefore
	/// decode as the other.
	/// </summary>
	[Serializable, ProtoContract(Name="Crystal_r_Parameters")]
	public class Crystal_r_Parameters : IExtensible
	{
		private uint _goods_id;
		/// <summary>
		/// Initialized to string.Empty to match DefaultValue(""), so an unset order number is
		/// neither written nor read back as null.
		/// </summary>
		private string _order_num = string.Empty;
		private global::ProtoBuf.IExtension extensionObject;

		public Crystal_r_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, Name="goods_id", DataFormat=DataFormat.TwosComplement)]
		public uint goods_id
		{
			get
			{
				return this._goods_id;
			}
			set
			{
				this._goods_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=false, Name="order_num", DataFormat=DataFormat.Default), DefaultValue("")]
		public string order_num
		{
			get
			{
				return this._order_num;
			}
			set
			{
				this._order_num = value;
			}
		}
	}
	
	[Serializable, ProtoContract(Name="Crystal_a_Parameters")]
	public class Crystal_a_Parameters : IExtensible
	{
		private uint _goods_id;
		/// <summary>
		/// Same empty-string pairing as in Crystal_r_Parameters, so both classes treat a missing
		/// order_num identically.
		/// </summary>
		private string _order_num = string.Empty;
		private global::ProtoBuf.IExtension extensionObject;

		public Crystal_a_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, Name="goods_id", DataFormat=DataFormat.TwosComplement)]
		public uint goods_id
		{
			get
			{
				return this._goods_id;
			}
			set
			{
				this._goods_id = value;
			}
		}
		
		[DefaultValue(""), ProtoMember(2, IsRequired=false, Name="order_num", DataFormat=DataFormat.Default)]
		public string order_num
		{
			get
			{
				return this._order_num;
			}
			set
			{
				this._order_num = value;
			}
		}
	}
	
	/// <summary>
	/// Rank_r_Parameters has a required level_id and three optional numbers. rank_from, rank_to and
	/// friend_rank default to 0, so a 0 among them is never sent and still reads back as 0.
	/// </summary>
	[Serializable, ProtoContract(Name="Rank_r_Parameters")]
	public class Rank_r_Parameters : IExtensible
	{
		private uint _level_id;
		private uint _rank_from;
		private uint _rank_to;
		private uint _friend_rank;
		private global::ProtoBuf.IExtension extensionObject;

		public Rank_r_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, Name="level_id", DataFormat=DataFormat.TwosComplement)]
		public uint level_id
		{
			get
			{
				return this._level_id;
			}
			set
			{
				this._level_id = value;
			}
		}
		
		[DefaultValue((long) 0), ProtoMember(2, IsRequired=false, Name="rank_from", DataFormat=DataFormat.TwosComplement)]
		public uint rank_from
		{
			get
			{
				return this._rank_from;
			}
			set
			{
				this._rank_from = value;
			}
		}
		
		[DefaultValue((long) 0), ProtoMember(3, IsRequired=false, Name="rank_to", DataFormat=DataFormat.TwosComplement)]
		public uint rank_to
		{
			get
			{
				return this._rank_to;
			}
			set
			{
				this._rank_to = value;
			}
		}
		
		[DefaultValue((long) 0), ProtoMember(4, IsRequired=false, Name="friend_rank", DataFormat=DataFormat.TwosComplement)]
		public uint friend_rank
		{
			get
			{
				return this._friend_rank;
			}
			set
			{
				this._friend_rank = value;
			}
		}
	}
	
	/// <summary>
	/// Both level_id and rank_from are required here, whereas rank_from is optional in
	/// Rank_r_Parameters, so rank_from is written even when it is 0.
	/// </summary>
	[Serializable, ProtoContract(Name="Rank_a_Parameters")]
	public class Rank_a_Parameters : IExtensible
	{
		private uint _level_id;
		private uint _rank_from;
		private Rank_Unit _self_rank;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Rank_Unit entries form repeated field 3. self_rank at field 4 is a separate, optional
		/// Rank_Unit that is not part of this list.
		/// </summary>
		private readonly List<Rank_Unit> _rank_list = new List<Rank_Unit>();

		public Rank_a_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, Name="level_id", DataFormat=DataFormat.TwosComplement)]
		public uint level_id
		{
			get
			{
				return this._level_id;
			}
			set
			{
				this._level_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="rank_from", DataFormat=DataFormat.TwosComplement)]
		public uint rank_from
		{
			get
			{
				return this._rank_from;
			}
			set
			{
				this._rank_from = value;
			}
		}
		
		[ProtoMember(3, Name="rank_list", DataFormat=DataFormat.Default)]
		public List<Rank_Unit> rank_list
		{
			get
			{
				return this._rank_list;
			}
		}
		
		[DefaultValue((string) null), ProtoMember(4, IsRequired=false, Name="self_rank", DataFormat=DataFormat.Default)]
		public Rank_Unit self_rank
		{
			get
			{
				return this._self_rank;
			}
			set
			{
				this._self_rank = value;
			}
		}
	}
	
	/// <summary>
	/// Update_Score_r_Parameters has a single field, a required LevelScore sub-message under field
	/// 1.
	/// </summary>
	[Serializable, ProtoContract(Name="Update_Score_r_Parameters")]
	public class Update_Score_r_Parameters : IExtensible
	{
		private LevelScore _update_info;
		private global::ProtoBuf.IExtension extensionObject;

		public Update_Score_r_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, Name="update_info", DataFormat=DataFormat.Default)]
		public LevelScore update_info
		{
			get
			{
				return this._update_info;
			}
			set
			{
				this._update_info = value;
			}
		}
	}
	
	/// <summary>
	/// Update_Score_a_Parameters carries two optional LevelScore messages under fields 1 and 2.
	/// Either may be null and is then left out of the output.
	/// </summary>
	[Serializable, ProtoContract(Name="Update_Score_a_Parameters")]
	public class Update_Score_a_Parameters : IExtensible
	{
		private LevelScore _updated_info;
		private LevelScore _hightest_info;
		private global::ProtoBuf.IExtension extensionObject;

		public Update_Score_a_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[DefaultValue((string) null), ProtoMember(1, IsRequired=false, Name="updated_info", DataFormat=DataFormat.Default)]
		public LevelScore updated_info
		{
			get
			{
				return this._updated_info;
			}
			set
			{
				this._updated_info = value;
			}
		}
		
		[ProtoMember(2, IsRequired=false, Name="hightest_info", DataFormat=DataFormat.Default), DefaultValue((string) null)]
		public LevelScore hightest_info
		{
			get
			{
				return this._hightest_info;
			}
			set
			{
				this._hightest_info = value;
			}
		}
	}
	
	/// <summary>
	/// Friend_Invite_r_Parameters requires both user_id and friend_id, so both are written even
	/// when 0. It also has an optional Friend_Unit in inviter_info.
	/// </summary>
	[Serializable, ProtoContract(Name="Friend_Invite_r_Parameters")]
	public class Friend_Invite_r_Parameters : IExtensible
	{
		private uint _user_id;
		private uint _friend_id;
		private Friend_Unit _inviter_info;
		private global::ProtoBuf.IExtension extensionObject;

		public Friend_Invite_r_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, Name="user_id", DataFormat=DataFormat.TwosComplement)]
		public uint user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				this._user_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="friend_id", DataFormat=DataFormat.TwosComplement)]
		public uint friend_id
		{
			get
			{
				return this._friend_id;
			}
			set
			{
				this._friend_id = value;
			}
		}
		
		[ProtoMember(3, IsRequired=false, Name="inviter_info", DataFormat=DataFormat.Default), DefaultValue((string) null)]
		public Friend_Unit inviter_info
		{
			get
			{
				return this._inviter_info;
			}
			set
			{
				this._inviter_info = value;
			}
		}
	}
	
	/// <summary>
	/// Mirrors Friend_Invite_r_Parameters: the same two required ids, and a Friend_Unit at field 3
	/// named accepter_info instead of inviter_info. The two classes therefore share one wire
	/// layout.
	/// </summary>
	[Serializable, ProtoContract(Name="Friend_Invite_a_Parameters")]
	public class Friend_Invite_a_Parameters : IExtensible
	{
		private uint _user_id;
		private uint _friend_id;
		private Friend_Unit _accepter_info;
		private global::ProtoBuf.IExtension extensionObject;

		public Friend_Invite_a_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, Name="user_id", DataFormat=DataFormat.TwosComplement)]
		public uint user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				this._user_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="friend_id", DataFormat=DataFormat.TwosComplement)]
		public uint friend_id
		{
			get
			{
				return this._friend_id;
			}
			set
			{
				this._friend_id = value;
			}
		}
		
		[DefaultValue((string) null), ProtoMember(3, IsRequired=false, Name="accepter_info", DataFormat=DataFormat.Default)]
		public Friend_Unit accepter_info
		{
			get
			{
				return this._accepter_info;
			}
			set
			{
				this._accepter_info = value;
			}
		}
	}
	
	/// <summary>
	/// Friends_List_r holds a friend_from and friend_to pair, both optional and omitted when 0.
	/// </summary>
	[Serializable, ProtoContract(Name="Friends_List_r")]
	public class Friends_List_r : IExtensible
	{
		private uint _friend_from;
		private uint _friend_to;
		private global::ProtoBuf.IExtension extensionObject;

		public Friends_List_r()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[DefaultValue((long) 0), ProtoMember(1, IsRequired=false, Name="friend_from", DataFormat=DataFormat.TwosComplement)]
		public uint friend_from
		{
			get
			{
				return this._friend_from;
			}
			set
			{
				this._friend_from = value;
			}
		}
		
		[ProtoMember(2, IsRequired=false, Name="friend_to", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0)]
		public uint friend_to
		{
			get
			{
				return this._friend_to;
			}
			set
			{
				this._friend_to = value;
			}
		}
	}
	
	/// <summary>
	/// Friends_List_a carries the friend entries at field 1 and embeds a whole Friends_List_r at
	/// field 2. The pair of bounds thus travels as one nested message, which is left out entirely
	/// when r_info is null.
	/// </summary>
	[Serializable, ProtoContract(Name="Friends_List_a")]
	public class Friends_List_a : IExtensible
	{
		private Friends_List_r _r_info;
		private global::ProtoBuf.IExtension extensionObject;
		private readonly List<Friend_Unit> _friends = new List<Friend_Unit>();

		public Friends_List_a()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, Name="friends", DataFormat=DataFormat.Default)]
		public List<Friend_Unit> friends
		{
			get
			{
				return this._friends;
			}
		}
		
		[ProtoMember(2, IsRequired=false, Name="r_info", DataFormat=DataFormat.Default), DefaultValue((string) null)]
		public Friends_List_r r_info
		{
			get
			{
				return this._r_info;
			}
			set
			{
				this._r_info = value;
			}
		}
	}
	
	/// <summary>
	/// UserInfo_r_Parameters has one required id, written even when it is 0.
	/// </summary>
	[Serializable, ProtoContract(Name="UserInfo_r_Parameters")]
	public class UserInfo_r_Parameters : IExtensible
	{
		private uint _req_id;
		private global::ProtoBuf.IExtension extensionObject;

		public UserInfo_r_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=true, Name="req_id", DataFormat=DataFormat.TwosComplement)]
		public uint req_id
		{
			get
			{
				return this._req_id;
			}
			set
			{
				this._req_id = value;
			}
		}
	}
	
	/// <summary>
	/// UserInfo_a_Parameters holds one optional UserInfo. When req_info is null, the body holds
	/// nothing but any stored extension fields.
	/// </summary>
	[Serializable, ProtoContract(Name="UserInfo_a_Parameters")]
	public class UserInfo_a_Parameters : IExtensible
	{
		private UserInfo _req_info;
		private global::ProtoBuf.IExtension extensionObject;

		public UserInfo_a_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, IsRequired=false, Name="req_info", DataFormat=DataFormat.Default), DefaultValue((string) null)]
		public UserInfo req_info
		{
			get
			{
				return this._req_info;
			}
			set
			{
				this._req_info = value;
			}
		}
	}
	
	/// <summary>
	/// Friend_Recommand_r_Parameters carries one optional count, so a count of 0 produces an empty
	/// message body.
	/// </summary>
	[Serializable, ProtoContract(Name="Friend_Recommand_r_Parameters")]
	public class Friend_Recommand_r_Parameters : IExtensible
	{
		private uint _req_count;
		private global::ProtoBuf.IExtension extensionObject;

		public Friend_Recommand_r_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[DefaultValue((long) 0), ProtoMember(1, IsRequired=false, Name="req_count", DataFormat=DataFormat.TwosComplement)]
		public uint req_count
		{
			get
			{
				return this._req_count;
			}
			set
			{
				this._req_count = value;
			}
		}
	}
	
	/// <summary>
	/// Friend_Recommand_a_Parameters is only a repeated Friend_Unit list. With no entries and no
	/// stored extensions it serializes to zero bytes.
	/// </summary>
	[Serializable, ProtoContract(Name="Friend_Recommand_a_Parameters")]
	public class Friend_Recommand_a_Parameters : IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		private readonly List<Friend_Unit> _recommand_list = new List<Friend_Unit>();

		public Friend_Recommand_a_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, Name="recommand_list", DataFormat=DataFormat.Default)]
		public List<Friend_Unit> recommand_list
		{
			get
			{
				return this._recommand_list;
			}
		}
	}
	
	/// <summary>
	/// MailList_r_Parameters carries one optional numeric mail type, dropped from the output when
	/// 0.
	/// </summary>
	[Serializable, ProtoContract(Name="MailList_r_Parameters")]
	public class MailList_r_Parameters : IExtensible
	{
		private uint _req_mail_type;
		private global::ProtoBuf.IExtension extensionObject;

		public MailList_r_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[DefaultValue((long) 0), ProtoMember(1, IsRequired=false, Name="req_mail_type", DataFormat=DataFormat.TwosComplement)]
		public uint req_mail_type
		{
			get
			{
				return this._req_mail_type;
			}
			set
			{
				this._req_mail_type = value;
			}
		}
	}
	
	/// <summary>
	/// MailList_a_Parameters lists Mail entries at field 1 and an optional 64-bit update_time at
	/// field 2. Here the list comes first by field number even though the time field is declared
	/// above it.
	/// </summary>
	[Serializable, ProtoContract(Name="MailList_a_Parameters")]
	public class MailList_a_Parameters : IExtensible
	{
		private ulong _update_time;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Never null. Deserializing appends each decoded Mail to this list in the order the
		/// entries appear on the wire.
		/// </summary>
		private readonly List<Mail> _mail_list = new List<Mail>();

		public MailList_a_Parameters()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoMember(1, Name="mail_list", DataFormat=DataFormat.Default)]
		public List<Mail> mail_list
		{
			get
			{
				return this._mail_list;
			}
		}
		
		[ProtoMember(2, IsRequired=false, Name="update_time", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0f)]
		public ulong update_time
		{
			get
			{
				return this._update_time;
			}
			set
			{
				this._update_time = value;
			}
		}
	}
}
