/*
 * Pairs a report name with a place in the program. GetByLocal reads, through the application's
 * shared database, the reports whose Local equals the given text.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.RelatorioContextos
{
	/// <summary>Um relatório disponível num local do programa.</summary>
	public class RelatorioContexto : DBEntityBase<Sige3Database>
	{
		public RelatorioContexto(Sige3Database db) : base(db) { }

		public string Local { get; set; }
		public string Nome { get; set; }
	}

	public class RelatorioContextoList : Sige3List<RelatorioContexto>
	{
		public RelatorioContextoList(Sige3Database db) : base(db) { }

		/// <summary>
		/// Builds and queries a new list on every call, with no caching.
		/// </summary>
		public static RelatorioContextoList GetByLocal(string local)
		{
			var l = new RelatorioContextoList(Sige3AppBase.Database);
			l.SelectWhere("local = @p0", local);
			return l;
		}
	}
}
