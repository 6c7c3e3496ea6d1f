using System.Collections.Generic;
using System.Windows.Forms;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Forms.GridCilumns;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor
{
	/// <summary>Lista dos utilizadores, filtrada por grupo e turmas.</summary>
	public class ucUtilizadores : QuabeLor.Forms.ListBase
	{
		readonly UtilizadorList lista = new UtilizadorList(Sige3AppBase.Database);
		UtilizadorGrupo grupo;
		List<long> turmas;

		public ucUtilizadores()
		{
			OnRefresh += GridFormat;
		}

		public bool SelectSaidaAcompanhadaDoc { get; set; }

		public override void Init(QuabeLor.Forms.FormCalteviaBase frm, object tag)
		{
			base.Init(frm, tag);
			GridFormat();
		}

		protected override void GridFormat()
		{
			DefaultColumns.Add(new DataGridColumn("Processo", "Processo", 0.2f));
			DefaultColumns.Add(new DataGridColumn("Nome", "Nome", 0.8f));
			SetGridColumns();
			lista.Database = Sige3AppBase.Database;
			lista.SelectAll();
			if (grupo != null) lista.RemoveAll(u => u.refUtilizadorGrupo != grupo.ID);
			if (turmas != null) lista.RemoveAll(u => !turmas.Contains(u.refTurma));
			lista.SortByNome();
			grid.SetDataSource(lista);
		}

		/// <summary>Sem filtro (lido no próximo Refresh).</summary>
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
			var l = new UtilizadorList(Sige3AppBase.Database);
			foreach (DataGridViewRow r in grid.SelectedRows) l.Add((Utilizador)r.DataBoundItem);
			l.Sort((a, b) => lista.IndexOf(a).CompareTo(lista.IndexOf(b)));
			return l;
		}
	}
}
