/*
 * Lists users, optionally filtered by group and by a set of classes. The Filter methods only store
 * the filter. Ler applies it when the base next fills the grid, after reading every user and
 * before sorting by name.
 */
using System.Collections.Generic;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Forms.GridCilumns;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor
{
	/// <summary>Lista dos utilizadores, filtrada por grupo e turmas (o filtro lê-se no próximo Refresh).</summary>
	public class ucUtilizadores : ucListaGestor<Utilizador, UtilizadorList>
	{
		UtilizadorGrupo grupo;
		/// <summary>
		/// Null means no class filter; an empty list would hide every user.
		/// </summary>
		List<long> turmas;

		public bool SelectSaidaAcompanhadaDoc { get; set; }

		protected override void GridFormat()
		{
			DefaultColumns.Add(new DataGridColumn("Processo", "Processo", 0.2f));
			DefaultColumns.Add(new DataGridColumn("Nome", "Nome", 0.8f));
		}

		protected override UtilizadorList Ler()
		{
			var l = new UtilizadorList(Sige3AppBase.Database);
			l.SelectAll();
			// A null group keeps the users of every group.
			if (grupo != null) l.RemoveAll(u => u.refUtilizadorGrupo != grupo.ID);
			if (turmas != null) l.RemoveAll(u => !turmas.Contains(u.refTurma));
			l.SortByNome();
			return l;
		}

		public void FilterClear()
		{
			grupo = null;
			turmas = null;
		}

		public void FilterByGrupo(UtilizadorGrupo g)
		{
			grupo = g;
			turmas = null;
		}

		public void FilterByGrupoTurma(UtilizadorGrupo g, Turma t)
		{
			grupo = g;
			// Throws if t is null, since its ID is read at once.
			turmas = new List<long> { t.ID };
		}

		public void FilterByGrupoTurmas(UtilizadorGrupo g, TurmaList tl)
		{
			grupo = g;
			turmas = tl.ConvertAll(t => t.ID);
		}

		/// <summary>Os utilizadores seleccionados, pela ordem da grelha.</summary>
		public UtilizadorList GetUtilizadorList()
		{
			return Seleccionados();
		}
	}
}
