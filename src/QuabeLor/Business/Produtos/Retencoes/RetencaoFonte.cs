using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Retencoes
{
	/// <summary>Retenção na fonte (taxa em fracção: 0,065 = 6,5%).</summary>
	public partial class RetencaoFonte : DBEntityBase<Sige3Database>
	{
		public RetencaoFonte(Sige3Database db) : base(db) { }

		public string Nome { get; set; }
		public decimal Taxa { get; set; }

		/// <summary>A retenção com este ID, ou null se não existe.</summary>
		public static RetencaoFonte GetByID(long id)
		{
			var r = new RetencaoFonte(QuabeLor.Sige3.Business.Sige3AppBase.Database);
			return id != 0 && r.Select(id) && r.deleted == Deleteds.NotDeleted ? r : null;
		}

		public override string ToString()
		{
			return Nome;
		}
	}

	public partial class RetencaoFonteList : Sige3List<RetencaoFonte>
	{
		public RetencaoFonteList(Sige3Database db) : base(db) { }
		public RetencaoFonteList() { }
	}
}
