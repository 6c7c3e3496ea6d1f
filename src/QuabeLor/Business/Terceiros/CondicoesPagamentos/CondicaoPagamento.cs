/*
 * Stores payment terms as a code, a name and the number of days after its date that a document
 * falls due, with CondicaoPagamentoID mirroring the entity ID.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Terceiros.CondicoesPagamentos
{
	/// <summary>Condição de pagamento: quantos dias depois da data o documento vence.</summary>
	public partial class CondicaoPagamento : DBEntityBase<Sige3Database>
	{
		public CondicaoPagamento(Sige3Database db) : base(db) { }

		/// <summary>
		/// Hidden from property grids because it is the same value as ID, and setting it changes
		/// ID.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public long CondicaoPagamentoID { get { return ID; } set { ID = value; } }

		public string Codigo { get; set; }
		public string Nome { get; set; }
		public int Dias { get; set; }

		public override string ToString()
		{
			return Nome;
		}
	}

	public partial class CondicaoPagamentoList : Sige3List<CondicaoPagamento>
	{
		public CondicaoPagamentoList(Sige3Database db) : base(db) { }
	}
}
