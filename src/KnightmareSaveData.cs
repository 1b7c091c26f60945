using ProtoBuf;

namespace com.elvodor.model
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KnightmareSaveData")]
	public class KnightmareSaveData : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
