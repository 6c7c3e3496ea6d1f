/*
 * Keeps the application parameters in memory as name/value text, filled from the parametro table
 * by Load and read through typed getters that fall back to empty, false or 0 when a name is
 * missing or its text does not parse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using QuabeLor.Data;

namespace QuabeLor.Business
{
	/// <summary>
	/// Os parâmetros da aplicação: linhas (nome, valor) da tabela parametro, lidas uma vez depois do login.
	/// </summary>
	public static class Parametros
	{
		/// <summary>
		/// Names match regardless of case, so any casing of a parameter name finds the same value.
		/// </summary>
		static Dictionary<string, string> _valores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public static void Load(Database db)
		{
			var v = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (var row in db.Query("select nome, valor from parametro"))
				v[(string)row["nome"]] = row["valor"] as string;
			// The new dictionary replaces the old one whole. A repeated name keeps its last row,
			// and a non-text valor is stored as null, which GetString treats as missing.
			_valores = v;
		}

		public static string GetString(string nome, string defeito = "")
		{
			string v;
			return _valores.TryGetValue(nome, out v) && v != null ? v : defeito;
		}

		public static bool GetBool(string nome)
		{
			string v = GetString(nome);
			return v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase);
		}

		public static long GetLong(string nome)
		{
			long v;
			return long.TryParse(GetString(nome), out v) ? v : 0;
		}

		public static int GetInt(string nome)
		{
			return (int)GetLong(nome);
		}

		public static decimal GetDecimal(string nome)
		{
			decimal v;
			return decimal.TryParse(GetString(nome), NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : 0;
		}
	}
}
