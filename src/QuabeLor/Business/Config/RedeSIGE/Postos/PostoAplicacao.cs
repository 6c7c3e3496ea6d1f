using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
	/// <summary>Uma aplicação instalada num posto, e se esse posto faz vendas.</summary>
	public class PostoAplicacao : DBEntityBase<Sige3Database>
	{
		public PostoAplicacao(Sige3Database db) : base(db) { }

		public long refPosto { get; set; }
		public int Aplicacao { get; set; }
		public bool Vendas { get; set; }
	}

	public class PostoAplicacaoList : Sige3List<PostoAplicacao>
	{
		public PostoAplicacaoList(Sige3Database db) : base(db) { }

		/// <summary>Se algum posto tem uma aplicação que faz vendas.</summary>
		public bool TemVendas()
		{
			return Database.Query("select 1 from postoaplicacao where deleted = 0 and vendas limit 1").Count > 0;
		}
	}
}
