// Stand-in for the report viewer of the report engine, which is not part of this program:
// it names the chosen report instead of rendering it.
using System.Windows.Forms;
using QuabeLor.Business.RelatorioContextos;

namespace QuabeLor.SIGE3.Reports.FormFilter
{
	public static class frmReports
	{
		public static void Run(RelatorioContexto relatorio, object dados)
		{
			MessageBox.Show(relatorio != null ? relatorio.Nome : "", "Relatório");
		}
	}
}
