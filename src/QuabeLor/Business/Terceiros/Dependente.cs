using System.ComponentModel;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Terceiros
{
	/// <summary>Liga um utilizador ao cliente que paga por ele (Terceiro.Dependentes e Utilizador.Dependentes lêem estas linhas).</summary>
	public partial class Dependente : DBEntityBase<Sige3Database>
	{
		public Dependente(Sige3Database db) : base(db) { }

		public long refTerceiro { get; set; }
		public long refUtilizador { get; set; }

		Terceiro _terceiro;
		[Browsable(false)]
		public Terceiro Terceiro
		{
			get { return Referencias.Get(Database, refTerceiro, ref _terceiro); }
		}
	}

	public partial class DependenteList : Sige3List<Dependente>
	{
		public DependenteList(Sige3Database db) : base(db) { }

		/// <summary>Os clientes de que o utilizador é dependente.</summary>
		public void SelectByUtilizador(long refUtilizador)
		{
			Clear();
			SelectWhere("refutilizador = @p0 and exists (select 1 from terceiro t where t.id = refterceiro and t.deleted = 0)", refUtilizador);
		}
	}
}
