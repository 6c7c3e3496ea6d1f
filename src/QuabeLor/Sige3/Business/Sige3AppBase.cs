using System;
using System.Collections.Generic;
using QuabeLor.Business;
using QuabeLor.Business.CalteviaApplication;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Sige3.Business
{
	/// <summary>O erro de hardware que a aplicação mostra (impressoras, gavetas).</summary>
	public interface ISige3Hardware
	{
		bool ShowError(string Message, bool Continue);
	}

	/// <summary>
	/// Base das aplicações SIGE3: a base de dados, a data de trabalho e os parâmetros do sistema.
	/// </summary>
	public abstract class Sige3AppBase : CalteviaApplicationBase
	{
		static Sige3Database _db;

		public static Sige3Database Database
		{
			get { return _db ?? (_db = new Sige3Database(QuabeLor.Data.Database.DefaultConnectionString)); }
			set { _db = value; }
		}

		public static DateTime Now { get { return DateTime.Now; } }

		public static SistemaParams Params { get; } = new SistemaParams();

		public static List<Entidade> Entidades
		{
			get
			{
				var l = new List<Entidade>();
				foreach (var row in Database.Query("select * from entidade where deleted = 0 order by id"))
				{
					var e = new Entidade(Database);
					e.Fill(row);
					l.Add(e);
				}
				return l;
			}
		}

		public static long EstabelecimentoID { get { return Parametros.GetLong("EstabelecimentoID"); } }
	}

	public class SistemaParams
	{
		public string IdiomaSistema { get { return Parametros.GetString("IdiomaSistema", "pt-PT"); } }
	}
}
