/*
 * Stores a named, typed user group, lists its members on demand, and loads all groups from the
 * application-wide database.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores
{
	/// <summary>Grupo de utilizadores (alunos, funcionários...).</summary>
	public partial class UtilizadorGrupo : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Aluno is the type that other code filters on to pick out students.
		/// </summary>
		public enum GrupoTipos { Outro = 0, Aluno = 1, Funcionario = 2, Professor = 3 }

		public UtilizadorGrupo(Sige3Database db) : base(db) { }

		public string Nome { get; set; }
		public GrupoTipos Tipo { get; set; }

		/// <summary>Os utilizadores deste grupo, lidos de novo.</summary>
		[System.ComponentModel.Browsable(false)]
		public UtilizadorList Utilizadores
		{
			// Each read runs a new query sorted by name, so reading it repeatedly queries the
			// database every time.
			get
			{
				var l = new UtilizadorList(Database);
				l.SelectByGrupo(this);
				return l;
			}
		}

		/// <summary>
		/// Uses the application-wide database, not the Database of any instance.
		/// </summary>
		public static UtilizadorGrupoList GetAll()
		{
			var l = new UtilizadorGrupoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
			l.SelectAll();
			return l;
		}

		public override string ToString()
		{
			return Nome;
		}
	}

	public partial class UtilizadorGrupoList : Sige3List<UtilizadorGrupo>
	{
		public UtilizadorGrupoList(Sige3Database db) : base(db) { }
	}
}
