using System.Windows.Forms;
using QuabeLor.Business.Turmas;
using QuabeLor.Forms.GridCilumns;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor
{
	/// <summary>Lista das turmas.</summary>
	public class ucTurmas : QuabeLor.Forms.ListBase
	{
		readonly TurmaList lista = new TurmaList(Sige3AppBase.Database);

		public ucTurmas()
		{
			OnRefresh += GridFormat;
		}

		/// <summary>A lista só mostra (sem editar).</summary>
		public bool DisableEdit { get; set; }

		public override void Init(QuabeLor.Forms.FormCalteviaBase frm, object tag)
		{
			base.Init(frm, tag);
			GridFormat();
		}

		protected override void GridFormat()
		{
			DefaultColumns.Add(new DataGridColumn("Ano", "Ano", 0.3f));
			DefaultColumns.Add(new DataGridColumn("Nome", "Turma", 0.7f));
			SetGridColumns();
			lista.Database = Sige3AppBase.Database;
			lista.SelectAll();
			grid.SetDataSource(lista);
		}

		/// <summary>A turma seleccionada (a primeira), ou null.</summary>
		public Turma GetTurma()
		{
			return grid.SelectedRows.Count == 0 ? null : (Turma)grid.SelectedRows[0].DataBoundItem;
		}

		/// <summary>As turmas seleccionadas.</summary>
		public TurmaList GetTurmaList()
		{
			var l = new TurmaList(Sige3AppBase.Database);
			foreach (DataGridViewRow r in grid.SelectedRows) l.Add((Turma)r.DataBoundItem);
			return l;
		}
	}
}
