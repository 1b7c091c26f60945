/*
 * Carries the equipment update request as a protobuf-net message: one repeated field, number 1, of
 * Item entries, plus an extension slot for wire fields the contract does not name.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace com.elvodor.model
{
  /// <summary>
  /// Equipment update request (cmd 51): the five slots in order head, body, weapon, shield, trail.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Update_Equip_r_Parameter")]
  public class Update_Equip_r_Parameter : global::ProtoBuf.IExtensible
  {
    public Update_Equip_r_Parameter() {}
    
    /// <summary>
    /// No field marks an item's slot, so its slot is given only by its position in this list.
    /// Deserializing appends to this readonly instance and never replaces it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Item> _equit_list = new global::System.Collections.Generic.List<Item>();
    [global::ProtoBuf.ProtoMember(1, Name=@"equit_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Item> equit_list
    {
      get { return _equit_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
