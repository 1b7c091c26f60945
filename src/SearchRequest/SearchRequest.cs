/*
 * Defines a search request message that both the data-contract serializer and protobuf-net can
 * read and write, with matching names and order numbers for each field. Fields the type does not
 * declare are kept in an extension object through IExtensible, so they survive a protobuf round
 * trip.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using ProtoBuf;

namespace SearchRequest
{
	[Serializable]
	[DataContract(Name = "searchRequest")]
	[ProtoContract(Name = "searchRequest")]
	public class SearchRequest : IExtensible
	{
		private string _query;
		private int _pageNumber;
		private Corpus _corpus1;
		/// <summary>
		/// Holds protobuf fields this type does not declare. Extensible.GetExtensionObject creates
		/// it only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Starts at 10 to match DefaultValue(10) on ResultPerPage. protobuf-net skips writing a
		/// value equal to its declared default, so the reader must start from the same value.
		/// </summary>
		private int _resultPerPage = 10;

		public SearchRequest ()
		{
		}

		IExtension IExtensible.GetExtensionObject (bool createIfMissing)
		{
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}

		[DataMember(Name = "query", Order = 1, IsRequired = true)]
		[ProtoMember(1, IsRequired = true, Name = "query", DataFormat = DataFormat.Default)]
		public string Query {
			get { return _query; }
			set { _query = value; }
		}

		/// <summary>
		/// TwosComplement writes the int as a plain varint rather than ZigZag, so a negative page
		/// number takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "page_number", DataFormat = DataFormat.TwosComplement)]
		[DataMember(Name = "page_number", Order = 2, IsRequired = false)]
		[DefaultValue(0)]
		public int PageNumber {
			get { return _pageNumber; }
			set { _pageNumber = value; }
		}

		[DataMember(Name = "result_per_page", Order = 3, IsRequired = false)]
		[ProtoMember(3, IsRequired = false, Name = "result_per_page", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(10)]
		public int ResultPerPage {
			get { return _resultPerPage; }
			set { _resultPerPage = value; }
		}

		/// <summary>
		/// The backing field starts at 0, which is Corpus.Universal, the same as the declared
		/// default.
		/// </summary>
		[DataMember(Name = "corpus1", Order = 4, IsRequired = false)]
		[ProtoMember(4, IsRequired = false, Name = "corpus1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Corpus.Universal)]
		public Corpus Corpus1 {
			get { return _corpus1; }
			set { _corpus1 = value; }
		}

		public enum Corpus : int
		{
			Universal = 0,
			Web = 1,
			Images = 2,
			Local = 3,
			News = 4,
			Products = 5,
			Video = 6,
		}
	}
}
