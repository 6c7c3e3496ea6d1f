// Stand-in for the report renderer (not part of this program): the Multibanco payment slip, and the
// Multibanco block of a document's page, written as text lines through QuabeLor.Print.
using System.Collections.Generic;
using System.Globalization;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Multibanco;
using QuabeLor.Print;

namespace QuabeLor.SIGE3.Reports.Financeiros.Documentos
{
	public static partial class NewDocumento_Print
	{
		static void BlocoMB(MBReferencia r, List<string> l)
		{
			l.Add("Pagamento por Multibanco");
			l.Add("  Entidade:   " + MBReferencia.Entidade);
			l.Add("  Referência: " + r.ReferenciaAsStr);
			l.Add("  Montante:   " + r.MontanteMaximo.ToString("#,##0.00", CultureInfo.GetCultureInfo("pt-PT")) + " EUR");
			l.Add("  Pagar até:  " + r.DataLimite.ToString("dd-MM-yyyy"));
		}

		/// <summary>O talão de pagamento de uma referência (cliente, entidade, referência, montante, documentos), impresso.</summary>
		public static void PrintMB(MBReferencia r, ReportSettings settings)
		{
			var l = new List<string>();
			l.Add(r.Nome);
			l.Add("Cliente: " + r.TerceiroNome);
			l.Add("");
			BlocoMB(r, l);
			l.Add("");
			l.Add("Documentos:");
			foreach (MBReferenciaDocumento d in r.Documentos)
			{
				var doc = Documento.GetByID(r.Database, d.refDocumento);
				if (doc != null) l.Add("  " + doc.Descricao + "  " + doc.Data.ToString("dd-MM-yyyy"));
			}
			Impressao.Imprimir("Referencia MB " + r.Referencia, settings, l, true);
		}

		static partial void Multibanco(Documento doc, List<string> linhas)
		{
			var r = MBReferencia.GetByDocumento(doc.Database, doc.ID);
			if (r == null) return;
			linhas.Add("");
			BlocoMB(r, linhas);
		}
	}
}
