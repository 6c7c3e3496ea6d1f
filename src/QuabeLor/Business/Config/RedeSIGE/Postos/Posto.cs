using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
	/// <summary>Um posto (ponto de venda) de um estabelecimento; os documentos guardam o posto onde foram feitos.</summary>
	public partial class Posto : DBEntityBase<Sige3Database>
	{
		public Posto(Sige3Database db) : base(db) { }

		public string Nome { get; set; }
		public long refEstabelecimento { get; set; }

		public override string ToString()
		{
			return Nome;
		}
	}

	public partial class PostoList : Sige3List<Posto>
	{
		public PostoList(Sige3Database db) : base(db) { }

		/// <summary>Os postos de um estabelecimento.</summary>
		public static PostoList GetByEstabelecimento(long refEstabelecimento)
		{
			var l = new PostoList(Sige3AppBase.Database);
			l.SelectWhere("refestabelecimento = @p0", refEstabelecimento);
			return l;
		}
	}
}
