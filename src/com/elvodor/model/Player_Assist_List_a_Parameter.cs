/*
 * Carries the assist-list reply as a protobuf-net message: one repeated field, number 1, of
 * Assist_Unit entries, plus an extension slot that keeps wire fields the contract does not name.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace com.elvodor.model
{
  /// <summary>
  /// Assist list reply (cmd 58): the players who can be picked as helpers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Player_Assist_List_a_Parameter")]
  public class Player_Assist_List_a_Parameter : global::ProtoBuf.IExtensible
  {
    public Player_Assist_List_a_Parameter() {}
    
    /// <summary>
    /// The list has no setter, so protobuf-net fills it by appending to this one instance, and
    /// callers add units the same way.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Assist_Unit> _assist_list = new global::System.Collections.Generic.List<Assist_Unit>();
    [global::ProtoBuf.ProtoMember(1, Name=@"assist_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Assist_Unit> assist_list
    {
      get { return _assist_list; }
    }
  
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true; it keeps
    /// unknown fields so they are written back out on reserialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
