using System;
using System.ComponentModel;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Turmas;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores
{
	/// <summary>Um utilizador dos serviços da escola (aluno ou outro), dependente de um ou mais clientes.</summary>
	public partial class Utilizador : DBEntityBase<Sige3Database>
	{
		public Utilizador(Sige3Database db) : base(db) { }

		[Browsable(false)]
		public long UtilizadorID { get { return ID; } set { ID = value; } }

		public string Nome { get; set; }
		public long Processo { get; set; }
		public string NContribuinte { get; set; }
		public string Conta { get; set; }
		public long refRefeitorio { get; set; }
		[Browsable(false)]
		public long refUtilizadorGrupo { get; set; }
		[Browsable(false)]
		public long refTurma { get; set; }

		UtilizadorGrupo _grupo;
		/// <summary>O grupo de refUtilizadorGrupo (null se não tem).</summary>
		[Browsable(false)]
		public UtilizadorGrupo Grupo
		{
			get { return Referencias.Get(Database, refUtilizadorGrupo, ref _grupo); }
		}

		Turma _turma;
		/// <summary>A turma de refTurma (null se não tem).</summary>
		[Browsable(false)]
		public Turma Turma
		{
			get { return Referencias.Get(Database, refTurma, ref _turma); }
		}

		DependenteList _dependentes;
		/// <summary>As ligações aos clientes que pagam por este utilizador (cada uma com .Terceiro).</summary>
		[Browsable(false)]
		public DependenteList Dependentes
		{
			get
			{
				if (_dependentes == null)
				{
					_dependentes = new DependenteList(Database);
					if (ID != 0) _dependentes.SelectByUtilizador(ID);
				}
				return _dependentes;
			}
		}

		public override bool Select(long id)
		{
			_dependentes = null;
			return base.Select(id);
		}

		/// <summary>O utilizador com este ID, ou null.</summary>
		public static Utilizador GetByID(long id)
		{
			return Referencias.Get<Utilizador>(QuabeLor.Sige3.Business.Sige3AppBase.Database, id);
		}

		public override string ToString()
		{
			return Nome;
		}
	}

	public partial class UtilizadorList : Sige3List<Utilizador>
	{
		public UtilizadorList(Sige3Database db) : base(db) { }

		public void SortByNome()
		{
			Sort((a, b) => string.Compare(a.Nome, b.Nome, StringComparison.CurrentCultureIgnoreCase));
		}

		/// <summary>Os dependentes de um cliente, por nome.</summary>
		public void SelectByTerceiro(Terceiro t)
		{
			Clear();
			SelectWhere("id in (select d.refutilizador from dependente d where d.deleted = 0 and d.refterceiro = @p0)", t.ID);
			SortByNome();
		}

		public void SelectByGrupo(UtilizadorGrupo g)
		{
			Clear();
			SelectWhere("refutilizadorgrupo = @p0", g.ID);
			SortByNome();
		}

		public void SelectByTurma(Turma t)
		{
			Clear();
			SelectWhere("refturma = @p0", t.ID);
			SortByNome();
		}
	}
}
