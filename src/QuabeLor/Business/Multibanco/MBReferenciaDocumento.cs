using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Multibanco
{
	/// <summary>Um documento pago por uma referência Multibanco.</summary>
	public partial class MBReferenciaDocumento : DBEntityBase<Sige3Database>
	{
		public MBReferenciaDocumento(Sige3Database db) : base(db) { }

		public long refDocumento { get; set; }
		public long refMBReferencia { get; set; }
	}

	public partial class MBReferenciaDocumentoList : Sige3List<MBReferenciaDocumento>
	{
		public MBReferenciaDocumentoList(Sige3Database db) : base(db) { }

		/// <summary>Os documentos ligados a uma referência.</summary>
		public void SelectByReferencia(long refMBReferencia)
		{
			Clear();
			SelectWhere("refmbreferencia = @p0", refMBReferencia);
		}

		public int IndexOfDocumentoID(long refDocumento)
		{
			return FindIndex(x => x.refDocumento == refDocumento);
		}

		/// <summary>Solta os documentos da referência (as ligações ficam apagadas; os documentos não mudam).</summary>
		public void Anular()
		{
			foreach (MBReferenciaDocumento l in this) l.Delete();
		}
	}
}
