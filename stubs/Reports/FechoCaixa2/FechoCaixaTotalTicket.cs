// Stand-in for the ticket printer (not part of this program): the closing ticket of the cash
// register is "printed" as a small PDF in the print folder (QuabeLor.Print.Impressao).
using System.Collections.Generic;
using System.Globalization;
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Print;

namespace QuabeLor.SIGE3.Reports.FechoCaixa2
{
	/// <summary>O talão do fecho da caixa.</summary>
	public static class FechoCaixaTotalTicket
	{
		static readonly CultureInfo Pt = CultureInfo.GetCultureInfo("pt-PT");

		static string Linha(string nome, decimal v)
		{
			return string.Format("{0,-20}{1,12}", nome, v.ToString("#,##0.00", Pt));
		}

		/// <summary>Imprime o talão do fecho (valores do fecho e o dinheiro contado); devolve o ficheiro.</summary>
		public static string Print(ReportSettings settings, FechoCaixa fecho, FechoCaixaNumerarioList numerario, bool preVisualizar)
		{
			var l = new List<string>();
			l.Add("FECHO DE CAIXA N.º " + fecho.ID);
			l.Add(fecho.Data.ToString("dd-MM-yyyy HH:mm") + "  " + fecho.OperadorNome);
			l.Add("");
			l.Add(Linha("Vendas numerário", fecho.Vendas));
			l.Add(Linha("Valor do caixa", fecho.Valor));
			l.Add(Linha("Valor contado", fecho.ValorContado));
			l.Add(Linha("Diferença", fecho.Diferenca));
			l.Add(Linha("Fundo de caixa", fecho.Fundo));
			if (numerario != null)
			{
				l.Add("");
				foreach (FechoCaixaNumerario n in numerario)
					if (n.Quantidade != 0)
						l.Add(string.Format("{0,8} x {1,5} = {2,12}", n.Valor.ToString("0.00", Pt), n.Quantidade, n.Total.ToString("#,##0.00", Pt)));
			}
			return Impressao.Imprimir("Fecho de caixa " + fecho.ID, settings, l, true);
		}
	}
}
