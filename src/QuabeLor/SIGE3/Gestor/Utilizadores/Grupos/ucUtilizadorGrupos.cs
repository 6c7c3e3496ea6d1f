using QuabeLor.Business.Utilizadores;
using QuabeLor.Forms.GridCilumns;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor.Utilizadores.Grupos
{
	/// <summary>Lista dos grupos de utilizadores.</summary>
	public class ucUtilizadorGrupos : QuabeLor.Forms.ListBase
	{
		readonly UtilizadorGrupoList lista = new UtilizadorGrupoList(Sige3AppBase.Database);

		public ucUtilizadorGrupos()
		{
			OnRefresh += GridFormat;
		}

		public override void Init(QuabeLor.Forms.FormCalteviaBase frm, object tag)
		{
			base.Init(frm, tag);
			GridFormat();
		}

		protected override void GridFormat()
		{
			DefaultColumns.Add(new DataGridColumn("Nome", "Nome", 0.7f));
			DefaultColumns.Add(new DataGridColumn("Tipo", "Tipo", 0.3f));
			SetGridColumns();
			lista.Database = Sige3AppBase.Database;
			lista.SelectAll();
			grid.SetDataSource(lista);
		}

		/// <summary>O grupo seleccionado (o primeiro), ou null.</summary>
		public UtilizadorGrupo GetUtilizadorGrupo()
		{
			return grid.SelectedRows.Count == 0 ? null : (UtilizadorGrupo)grid.SelectedRows[0].DataBoundItem;
		}
	}
}
