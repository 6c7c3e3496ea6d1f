/*
 * Holds a named payment mode and a list that loads them all; ToString returns Nome, so a mode
 * shows by its name wherever it is turned into text.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos.Pagamentos
{
	/// <summary>Modo de pagamento (numerário, multibanco, transferência, débito directo...).</summary>
	public partial class ModoPagamento : DBEntityBase<Sige3Database>
	{
		public ModoPagamento(Sige3Database db) : base(db) { }

		public string Nome { get; set; }

		public override string ToString()
		{
			return Nome;
		}
	}

	public partial class ModoPagamentoList : Sige3List<ModoPagamento>
	{
		public ModoPagamentoList(Sige3Database db) : base(db) { }

		public static ModoPagamentoList GetAll()
		{
			// GetAll always reads from the shared Sige3AppBase.Database, not from a database
			// passed in as the constructor takes.
			var l = new ModoPagamentoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
			l.SelectAll();
			return l;
		}
	}
}
