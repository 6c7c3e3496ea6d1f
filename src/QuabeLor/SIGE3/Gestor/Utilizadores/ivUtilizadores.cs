using QuabeLor.Business.Utilizadores;
using QuabeLor.Forms.NewForms;

namespace QuabeLor.SIGE3.Gestor.Utilizadores
{
	/// <summary>A ficha de um utilizador (o editor genérico do Gestor).</summary>
	public static class ivUtilizadores
	{
		/// <summary>Abre a ficha do utilizador; devolve true se foi gravada.</summary>
		public static bool Show(Utilizador utilizador)
		{
			if (utilizador == null) return false;
			return frmEditorItem.Editar(utilizador, "Utilizador - " + utilizador.Nome);
		}
	}
}
