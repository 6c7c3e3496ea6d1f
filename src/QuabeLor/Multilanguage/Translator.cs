/*
 * Maps each interface text to its translation in the system language, loaded from table traducao.
 * Translate returns the stored text, or its input unchanged when the input is null or has no
 * entry.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Multilanguage
{
	/// <summary>Traduções dos textos da interface, lidas da tabela traducao para a língua do sistema.</summary>
	public static class Translator
	{
		static Dictionary<string, string> _textos = new Dictionary<string, string>();

		public static void FillFromDB()
		{
			var t = new Dictionary<string, string>();
			foreach (var row in Sige3AppBase.Database.Query("select chave, texto from traducao where lingua = @p0", Sige3AppBase.Params.IdiomaSistema))
				t[(string)row["chave"]] = (string)row["texto"];
			// The new dictionary replaces the old one only after the query finishes, so a failing
			// query keeps the previous translations. A duplicate key keeps its last row.
			_textos = t;
		}

		public static string Translate(string texto)
		{
			string t;
			return texto != null && _textos.TryGetValue(texto, out t) ? t : texto;
		}
	}

	public static class Translate
	{
		public static string Key(string texto)
		{
			return Translator.Translate(texto);
		}
	}
}
