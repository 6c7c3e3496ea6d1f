using System.ComponentModel;
using QuabeLor.Business.Utilizadores;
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
			get
			{
				if (refTerceiro == 0) return null;
				if (_terceiro == null || _terceiro.ID != refTerceiro)
				{
					var t = new Terceiro(Database);
					_terceiro = t.Select(refTerceiro) ? t : null;
				}
				return _terceiro;
			}
		}

		Utilizador _utilizador;
		[Browsable(false)]
		public Utilizador Utilizador
		{
			get
			{
				if (refUtilizador == 0) return null;
				if (_utilizador == null || _utilizador.ID != refUtilizador)
				{
					var u = new Utilizador(Database);
					_utilizador = u.Select(refUtilizador) ? u : null;
				}
				return _utilizador;
			}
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
