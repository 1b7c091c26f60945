using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.elvodor.model
{
  /// <summary>
  /// Equipment update reply (cmd 52). The client only checks that it arrives; it carries no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Update_Equip_a_Parameter")]
  public class Update_Equip_a_Parameter : global::ProtoBuf.IExtensible
  {
    public Update_Equip_a_Parameter() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
