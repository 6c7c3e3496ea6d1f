using System.Collections.Generic;
using QuabeLor.Business.Turmas;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores
{
	/// <summary>Um conjunto de utilizadores dado por utilizadores soltos, grupos e turmas.</summary>
	public class UilizadorMegaGroup
	{
		public UilizadorMegaGroup(Sige3Database db)
		{
			Database = db;
			Utilizadores = new UtilizadorList(db);
			Grupos = new UtilizadorGrupoList(db);
			Turmas = new TurmaList(db);
		}

		public Sige3Database Database { get; private set; }
		public UtilizadorList Utilizadores { get; private set; }
		public UtilizadorGrupoList Grupos { get; private set; }
		public TurmaList Turmas { get; private set; }

		/// <summary>Os utilizadores soltos, os dos grupos e os das turmas, cada um uma vez, por nome.</summary>
		public UtilizadorList GetAllUsers()
		{
			var todos = new UtilizadorList(Database);
			var ids = new HashSet<long>();
			foreach (Utilizador u in Utilizadores) if (ids.Add(u.ID)) todos.Add(u);
			foreach (UtilizadorGrupo g in Grupos) foreach (Utilizador u in g.Utilizadores) if (ids.Add(u.ID)) todos.Add(u);
			foreach (Turma t in Turmas) foreach (Utilizador u in t.Utilizadores) if (ids.Add(u.ID)) todos.Add(u);
			todos.SortByNome();
			return todos;
		}
	}

	public partial class UtilizadorList
	{
		/// <summary>Os alunos (utilizadores dos grupos do tipo Aluno), esses grupos e as turmas.</summary>
		public static UilizadorMegaGroup MegaGroupSoAlunos()
		{
			var db = QuabeLor.Sige3.Business.Sige3AppBase.Database;
			var m = new UilizadorMegaGroup(db);
			m.Grupos.SelectAll();
			m.Grupos.RemoveAll(g => g.Tipo != UtilizadorGrupo.GrupoTipos.Aluno);
			foreach (UtilizadorGrupo g in m.Grupos) m.Utilizadores.AddRange(g.Utilizadores);
			m.Utilizadores.SortByNome();
			m.Turmas.SelectAll();
			return m;
		}
	}
}
