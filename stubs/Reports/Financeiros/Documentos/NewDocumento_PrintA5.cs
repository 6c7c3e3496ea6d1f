// Stand-in for the report renderer and printers (not part of this program): the A5 document
// report, the same data as NewDocumento_Print on an A5 page.
using QuabeLor.Business.Documentos;
using QuabeLor.Print;

namespace QuabeLor.SIGE3.Reports.Financeiros.Documentos
{
	/// <summary>O relatório A5 de um documento.</summary>
	public static partial class NewDocumento_PrintA5
	{
		/// <summary>Escreve o documento num PDF A5 em path.</summary>
		public static void PrintPDF(Documento doc, string path, TipoEmpressao tipo)
		{
			PdfTexto.Escrever(path, NewDocumento_Print.Conteudo(doc, tipo, true), true);
		}

		/// <summary>Imprime o documento em A5 na impressora das definições (um ficheiro na pasta de impressão).</summary>
		public static void PrintDoc(Documento doc, ReportSettings settings, bool preVisualizar, TipoEmpressao tipo)
		{
			Impressao.Imprimir(doc.Descricao, settings, NewDocumento_Print.Conteudo(doc, tipo, true), true);
		}
	}
}
