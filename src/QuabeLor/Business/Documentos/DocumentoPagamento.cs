/*
 * Records how much of one document is paid with one payment mode; DocumentoPagamentoList loads
 * every such row of a single document.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos
{
	/// <summary>Quanto de um documento se paga num modo de pagamento.</summary>
	public partial class DocumentoPagamento : DBEntityBase<Sige3Database>
	{
		public DocumentoPagamento(Sige3Database db) : base(db) { }

		public long refDocumento { get; set; }
		public long refModoPagamento { get; set; }
		public decimal Valor { get; set; }
	}

	public partial class DocumentoPagamentoList : Sige3List<DocumentoPagamento>
	{
		public DocumentoPagamentoList(Sige3Database db) : base(db) { }

		public void SelectByDocumento(long refDocumento)
		{
			// Empties the list first, so reusing it for another document starts from no rows.
			Clear();
			SelectWhere("refdocumento = @p0", refDocumento);
		}
	}
}
