/*
 * Declares protobuf-net message contracts for item operations, mostly as request and answer pairs
 * whose names end in _r and _a. They cover moving items, composing, finishing early, unlocking
 * levels, using items, lotteries, conversion codes, item position updates and timed tasks. Every
 * class implements IExtensible by keeping one lazily created extension object, so fields the
 * contract does not declare can survive a read and rewrite. Scalar and message members are
 * optional with a DefaultValue, while repeated members are read-only lists that the serializer
 * fills in place. No class holds logic; all behaviour comes from the attributes read by
 * ProtoBuf.Serializer.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace com.elvodor.model
{
    /// <summary>
    /// A single move record rather than a request or answer, with from and to as Item messages
    /// under tags 1 and 2. Either may be null; a null member is not written, and when its tag is
    /// absent on read the property stays null.
    /// </summary>
    [Serializable, ProtoContract(Name="MoveItem_Unit")]
    public class MoveItem_Unit : IExtensible
    {
        private Item _from;
        private Item _to;
        /// <summary>
        /// Holds fields found on the wire that this contract does not declare. It stays null for
        /// messages built in code and is created only when the serializer asks with createIfMissing
        /// true. The same field and method appear in every class here and work the same way.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference, which
        /// is how the serializer calls it; ordinary callers see no such member on the class.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Only the tag number identifies this member in the binary data, not the Name string or
        /// the property name. Renaming is harmless, but changing tag 1 or 2 breaks exchange with
        /// any peer built on the old numbers.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="from", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public Item from
        {
            get
            {
                return this._from;
            }
            set
            {
                this._from = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="to", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public Item to
        {
            get
            {
                return this._to;
            }
            set
            {
                this._to = value;
            }
        }
    }

    /// <summary>
    /// Request holding a batch of moves as repeated field 1. Each MoveItem_Unit is written as its
    /// own length-prefixed entry in list order, and an empty list writes nothing.
    /// </summary>
    [Serializable, ProtoContract(Name="MoveItem_r_Parameter")]
    public class MoveItem_r_Parameter : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Read-only and created with the object, so item_move_list never returns null. Code adds
        /// entries instead of assigning a list, and deserialization appends each entry it reads to
        /// this same instance.
        /// </summary>
        private readonly List<MoveItem_Unit> _item_move_list = new List<MoveItem_Unit>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name="item_move_list", DataFormat=DataFormat.Default)]
        public List<MoveItem_Unit> item_move_list
        {
            get
            {
                return this._item_move_list;
            }
        }
    }

    /// <summary>
    /// Answer with the same single repeated field under tag 1 as MoveItem_r_Parameter, so the two
    /// encode identically. Which class a buffer is read into decides its meaning, not the bytes.
    /// </summary>
    [Serializable, ProtoContract(Name="MoveItem_a_Parameter")]
    public class MoveItem_a_Parameter : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<MoveItem_Unit> _item_move_list = new List<MoveItem_Unit>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name="item_move_list", DataFormat=DataFormat.Default)]
        public List<MoveItem_Unit> item_move_list
        {
            get
            {
                return this._item_move_list;
            }
        }
    }

    /// <summary>
    /// Compose request with three optional members: an operation number, a host Item and a
    /// Reward_Info_Parameters block under tags 1 to 3.
    /// </summary>
    [Serializable, ProtoContract(Name="ItemCompose_r_Parameter")]
    public class ItemCompose_r_Parameter : IExtensible
    {
        private uint _item_op;
        private Item _item_host;
        private Reward_Info_Parameters _item_compose_params;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// TwosComplement here means a plain varint, so 5 takes one byte and 300 takes two. Because
        /// of DefaultValue 0, an item_op of 0 is not written, and a reader that finds no tag 1
        /// keeps 0, so zero and missing look the same.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="item_op", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint item_op
        {
            get
            {
                return this._item_op;
            }
            set
            {
                this._item_op = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="item_host", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public Item item_host
        {
            get
            {
                return this._item_host;
            }
            set
            {
                this._item_host = value;
            }
        }

        /// <summary>
        /// The same Reward_Info_Parameters type serves as input here and as both item_news and
        /// item_costs in the answer; as a message member it stays null until set or read.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="item_compose_params", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public Reward_Info_Parameters item_compose_params
        {
            get
            {
                return this._item_compose_params;
            }
            set
            {
                this._item_compose_params = value;
            }
        }
    }

    /// <summary>
    /// Answer to a compose. item_op comes back under the same tag 1 as in the request, with two
    /// separate Reward_Info_Parameters blocks under tags 2 and 3, either of which is null when the
    /// sender left it out.
    /// </summary>
    [Serializable, ProtoContract(Name="ItemCompose_a_Parameter")]
    public class ItemCompose_a_Parameter : IExtensible
    {
        private uint _item_op;
        private Reward_Info_Parameters _item_news;
        private Reward_Info_Parameters _item_costs;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="item_op", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint item_op
        {
            get
            {
                return this._item_op;
            }
            set
            {
                this._item_op = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="item_news", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public Reward_Info_Parameters item_news
        {
            get
            {
                return this._item_news;
            }
            set
            {
                this._item_news = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="item_costs", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public Reward_Info_Parameters item_costs
        {
            get
            {
                return this._item_costs;
            }
            set
            {
                this._item_costs = value;
            }
        }
    }

    /// <summary>
    /// Request with one member, a 64-bit item_unique_id under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name="Finish_Now_r_Parameter")]
    public class Finish_Now_r_Parameter : IExtensible
    {
        private ulong _item_unique_id;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Written as an unsigned varint at seven bits per byte, so a ulong with its high bits set
        /// takes up to ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="item_unique_id", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0f)]
        public ulong item_unique_id
        {
            get
            {
                return this._item_unique_id;
            }
            set
            {
                this._item_unique_id = value;
            }
        }
    }

    /// <summary>
    /// Answer echoing the item id under tag 1 and adding a Money cost under tag 2. If the sender
    /// left out the cost, finish_cost reads back as null, so code reading it has to check for that
    /// first.
    /// </summary>
    [Serializable, ProtoContract(Name="Finish_Now_a_Parameter")]
    public class Finish_Now_a_Parameter : IExtensible
    {
        private ulong _item_unique_id;
        private Money _finish_cost;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="item_unique_id", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0f)]
        public ulong item_unique_id
        {
            get
            {
                return this._item_unique_id;
            }
            set
            {
                this._item_unique_id = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="finish_cost", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public Money finish_cost
        {
            get
            {
                return this._finish_cost;
            }
            set
            {
                this._finish_cost = value;
            }
        }
    }

    /// <summary>
    /// Request with two uint members under tags 1 and 2 and a repeated list of Item messages under
    /// tag 3. Items are added to the read-only list, and their order on the wire follows the order
    /// of the adds.
    /// </summary>
    [Serializable, ProtoContract(Name="Unlock_Level_r_Parameter")]
    public class Unlock_Level_r_Parameter : IExtensible
    {
        private uint _unlock_level_req;
        private uint _unlock_type;
        private IExtension extensionObject;
        /// <summary>
        /// Never null; a request with no items writes nothing for tag 3 and reads back as an empty
        /// list.
        /// </summary>
        private readonly List<Item> _unlock_item_params = new List<Item>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="unlock_level_req", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint unlock_level_req
        {
            get
            {
                return this._unlock_level_req;
            }
            set
            {
                this._unlock_level_req = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="unlock_type", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint unlock_type
        {
            get
            {
                return this._unlock_type;
            }
            set
            {
                this._unlock_type = value;
            }
        }

        [ProtoMember(3, Name="unlock_item_params", DataFormat=DataFormat.Default)]
        public List<Item> unlock_item_params
        {
            get
            {
                return this._unlock_item_params;
            }
        }
    }

    /// <summary>
    /// Answer with the same two uint members under tags 1 and 2 as the request, plus an optional
    /// Reward_Info_Parameters block under tag 3; unlike the request it carries no item list.
    /// </summary>
    [Serializable, ProtoContract(Name="Unlock_Level_a_Parameter")]
    public class Unlock_Level_a_Parameter : IExtensible
    {
        private uint _unlock_level_req;
        private uint _unlock_type;
        private Reward_Info_Parameters _unlock_costs;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The order of attributes inside the brackets has no effect; tag, encoding and default
        /// match the request's member of the same name.
        /// </summary>
        [DefaultValue((long) 0L), ProtoMember(1, IsRequired=false, Name="unlock_level_req", DataFormat=DataFormat.TwosComplement)]
        public uint unlock_level_req
        {
            get
            {
                return this._unlock_level_req;
            }
            set
            {
                this._unlock_level_req = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="unlock_type", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint unlock_type
        {
            get
            {
                return this._unlock_type;
            }
            set
            {
                this._unlock_type = value;
            }
        }

        [DefaultValue((string) null), ProtoMember(3, IsRequired=false, Name="unlock_costs", DataFormat=DataFormat.Default)]
        public Reward_Info_Parameters unlock_costs
        {
            get
            {
                return this._unlock_costs;
            }
            set
            {
                this._unlock_costs = value;
            }
        }
    }

    /// <summary>
    /// Request with a single optional Item member; a fresh instance has item_used null and so
    /// serializes with no fields.
    /// </summary>
    [Serializable, ProtoContract(Name="UseItem_r_Parameter")]
    public class UseItem_r_Parameter : IExtensible
    {
        private Item _item_used;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue((string) null), ProtoMember(1, IsRequired=false, Name="item_used", DataFormat=DataFormat.Default)]
        public Item item_used
        {
            get
            {
                return this._item_used;
            }
            set
            {
                this._item_used = value;
            }
        }
    }

    /// <summary>
    /// Answer that repeats the used Item under the same tag 1 and adds the resulting
    /// Reward_Info_Parameters under tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name="UseItem_a_Parameter")]
    public class UseItem_a_Parameter : IExtensible
    {
        private Item _item_used;
        private Reward_Info_Parameters _item_reward;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="item_used", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public Item item_used
        {
            get
            {
                return this._item_used;
            }
            set
            {
                this._item_used = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="item_reward", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public Reward_Info_Parameters item_reward
        {
            get
            {
                return this._item_reward;
            }
            set
            {
                this._item_reward = value;
            }
        }
    }


    /// <summary>
    /// Request with one uint member; a lottory_id of 0 equals its default and is therefore not
    /// written.
    /// </summary>
    [Serializable, ProtoContract(Name="Lottory_r_Parameter")]
    public class Lottory_r_Parameter : IExtensible
    {
        private uint _lottory_id;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue((long) 0L), ProtoMember(1, IsRequired=false, Name="lottory_id", DataFormat=DataFormat.TwosComplement)]
        public uint lottory_id
        {
            get
            {
                return this._lottory_id;
            }
            set
            {
                this._lottory_id = value;
            }
        }
    }

    /// <summary>
    /// Answer with five optional members: three uints under tags 1, 3 and 4, a
    /// Reward_Info_Parameters under tag 2 and a Money under tag 5. The serializer writes members in
    /// tag order, not in the order the fields appear in the class.
    /// </summary>
    [Serializable, ProtoContract(Name="Lottory_a_Parameter")]
    public class Lottory_a_Parameter : IExtensible
    {
        private uint _lottory_id;
        private Reward_Info_Parameters _lottory_reward;
        private uint _lottory_weight;
        private uint _lottory_cell;
        private Money _lottory_cost;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="lottory_id", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint lottory_id
        {
            get
            {
                return this._lottory_id;
            }
            set
            {
                this._lottory_id = value;
            }
        }

        [DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="lottory_reward", DataFormat=DataFormat.Default)]
        public Reward_Info_Parameters lottory_reward
        {
            get
            {
                return this._lottory_reward;
            }
            set
            {
                this._lottory_reward = value;
            }
        }

        /// <summary>
        /// Both uints here use plain varints and default to 0, so a zero weight or cell is omitted
        /// and reads back as 0.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="lottory_weight", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint lottory_weight
        {
            get
            {
                return this._lottory_weight;
            }
            set
            {
                this._lottory_weight = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="lottory_cell", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint lottory_cell
        {
            get
            {
                return this._lottory_cell;
            }
            set
            {
                this._lottory_cell = value;
            }
        }

        /// <summary>
        /// A message member, so it is null until set or read, and a null cost is left out of the
        /// output.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="lottory_cost", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public Money lottory_cost
        {
            get
            {
                return this._lottory_cost;
            }
            set
            {
                this._lottory_cost = value;
            }
        }
    }

    /// <summary>
    /// Request with one string member under tag 1, written as UTF-8 bytes with a length prefix.
    /// </summary>
    [Serializable, ProtoContract(Name="Conversion_Code_r_Parameter")]
    public class Conversion_Code_r_Parameter : IExtensible
    {
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so an untouched code is not written,
        /// and a message without tag 1 reads back as empty rather than null.
        /// </summary>
        private string _conversion_code = string.Empty;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="conversion_code", DataFormat=DataFormat.Default), DefaultValue("")]
        public string conversion_code
        {
            get
            {
                return this._conversion_code;
            }
            set
            {
                this._conversion_code = value;
            }
        }
    }

    /// <summary>
    /// Answer echoing the code string under tag 1 and adding a Reward_Info_Parameters under tag 2,
    /// which stays null when absent.
    /// </summary>
    [Serializable, ProtoContract(Name="Conversion_Code_a_Parameter")]
    public class Conversion_Code_a_Parameter : IExtensible
    {
        private string _conversion_code = string.Empty;
        private Reward_Info_Parameters _conversion_reward;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="conversion_code", DataFormat=DataFormat.Default), DefaultValue("")]
        public string conversion_code
        {
            get
            {
                return this._conversion_code;
            }
            set
            {
                this._conversion_code = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="conversion_reward", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public Reward_Info_Parameters conversion_reward
        {
            get
            {
                return this._conversion_reward;
            }
            set
            {
                this._conversion_reward = value;
            }
        }
    }

    /// <summary>
    /// Request listing items under repeated tag 1; the list is read-only and never null, and an
    /// empty list writes no entries.
    /// </summary>
    [Serializable, ProtoContract(Name="Update_Item_Pos_r_Parameter")]
    public class Update_Item_Pos_r_Parameter : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<Item> _update_items = new List<Item>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name="update_items", DataFormat=DataFormat.Default)]
        public List<Item> update_items
        {
            get
            {
                return this._update_items;
            }
        }
    }

    /// <summary>
    /// Answer whose list has a different name, updated_items, but the same tag 1 and element type
    /// as the request, so the two encode the same way.
    /// </summary>
    [Serializable, ProtoContract(Name="Update_Item_Pos_a_Parameter")]
    public class Update_Item_Pos_a_Parameter : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<Item> _updated_items = new List<Item>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name="updated_items", DataFormat=DataFormat.Default)]
        public List<Item> updated_items
        {
            get
            {
                return this._updated_items;
            }
        }
    }

    /// <summary>
    /// Request with one uint task_id; a value of 0 matches the default and is left out.
    /// </summary>
    [Serializable, ProtoContract(Name="Time_Task_Finish_r_Parameter")]
    public class Time_Task_Finish_r_Parameter : IExtensible
    {
        private uint _task_id;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue((long) 0L), ProtoMember(1, IsRequired=false, Name="task_id", DataFormat=DataFormat.TwosComplement)]
        public uint task_id
        {
            get
            {
                return this._task_id;
            }
            set
            {
                this._task_id = value;
            }
        }
    }

    /// <summary>
    /// Answer echoing task_id under the same tag 1 and adding a Reward_Info_Parameters block under
    /// tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name="Time_Task_Finish_a_Parameter")]
    public class Time_Task_Finish_a_Parameter : IExtensible
    {
        private uint _task_id;
        private Reward_Info_Parameters _task_reward;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue((long) 0L), ProtoMember(1, IsRequired=false, Name="task_id", DataFormat=DataFormat.TwosComplement)]
        public uint task_id
        {
            get
            {
                return this._task_id;
            }
            set
            {
                this._task_id = value;
            }
        }

        /// <summary>
        /// Null when the answer carries no tag 2, so code reading task_reward has to check it
        /// before use.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="task_reward", DataFormat=DataFormat.Default)]
        public Reward_Info_Parameters task_reward
        {
            get
            {
                return this._task_reward;
            }
            set
            {
                this._task_reward = value;
            }
        }
    }
}
