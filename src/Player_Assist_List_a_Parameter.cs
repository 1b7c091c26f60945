using ProtoBuf;

namespace com.elvodor.model
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Player_Assist_List_a_Parameter")]
	public class Player_Assist_List_a_Parameter : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
