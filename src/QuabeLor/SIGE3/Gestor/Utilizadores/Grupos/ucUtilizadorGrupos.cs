/*
 * Lists every user group with name and type; Ler reads all groups each time the base fills the
 * grid, and GetUtilizadorGrupo returns the first selected row or null.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Forms.GridCilumns;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor.Utilizadores.Grupos
{
	/// <summary>Lista dos grupos de utilizadores.</summary>
	public class ucUtilizadorGrupos : ucListaGestor<UtilizadorGrupo, UtilizadorGrupoList>
	{
		protected override void GridFormat()
		{
			DefaultColumns.Add(new DataGridColumn("Nome", "Nome", 0.7f));
			DefaultColumns.Add(new DataGridColumn("Tipo", "Tipo", 0.3f));
		}

		protected override UtilizadorGrupoList Ler()
		{
			var l = new UtilizadorGrupoList(Sige3AppBase.Database);
			l.SelectAll();
			return l;
		}

		public UtilizadorGrupo GetUtilizadorGrupo()
		{
			return Seleccionado();
		}
	}
}
