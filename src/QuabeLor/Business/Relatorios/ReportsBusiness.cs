using System;
using QuabeLor.Business.RelatorioContextos;

namespace QuabeLor.Business.Relatorios
{
	/// <summary>Onde o programa procura e mostra os relatórios de cada local.</summary>
	public static class ReportsBusiness
	{
		public static Func<string, RelatorioContextoList> GetReportsByLocal { get; set; }

		public static Action<RelatorioContexto, object> ShowRelatorio { get; set; }
	}
}
