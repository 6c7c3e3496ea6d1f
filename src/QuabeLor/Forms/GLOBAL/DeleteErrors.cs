using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Forms.GLOBAL
{
	/// <summary>Avisa dos itens que não foi possível apagar.</summary>
	public static class DeleteErrors
	{
		/// <summary>
		/// Mostra, debaixo de titulo, o nameProperty de cada item de all que não está em deleted.
		/// Devolve true se todos foram apagados.
		/// </summary>
		public static bool CheckErrors(string titulo, string nameProperty, List<object> all, List<object> deleted)
		{
			var falhas = new StringBuilder();
			if (all != null)
				foreach (object o in all)
					if (deleted == null || !deleted.Contains(o))
						falhas.AppendLine("  " + QuabeLor.Forms.Databind.ComboItem.Ler(o, nameProperty));
			if (falhas.Length == 0) return true;
			MsgBox.Go(MsgTipo.Atencao, titulo + "\n" + falhas, MsgBots.Ok);
			return false;
		}
	}
}

namespace QuabeLor
{
	/// <summary>
	/// Dá acesso a GLOBAL.DeleteErrors a partir de ficheiros em namespaces QuabeLor.* que só
	/// usam QuabeLor.Forms (um using não importa o namespace QuabeLor.Forms.GLOBAL).
	/// </summary>
	public static class GLOBAL
	{
		public static class DeleteErrors
		{
			public static bool CheckErrors(string titulo, string nameProperty, List<object> all, List<object> deleted)
			{
				return QuabeLor.Forms.GLOBAL.DeleteErrors.CheckErrors(titulo, nameProperty, all, deleted);
			}
		}
	}
}
