using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.CalteviaApplication;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Documentos.MultasFaturacao
{
	/// <summary>
	/// Juros de mora das faturas pagas depois do vencimento: valor pago x taxa anual (parâmetro
	/// TaxaJurosMora) x dias de atraso / 365, arredondado aos cêntimos.
	/// </summary>
	public static class MultaFaturacao
	{
		/// <summary>As faturas (e faturas-recibo) são os documentos que vencem juros.</summary>
		static bool VenceJuros(Documento d)
		{
			return d.TipoDocumentoTipo == TiposDocumento.Fatura || d.TipoDocumentoTipo == TiposDocumento.Fatura_recibo;
		}

		/// <summary>Há taxa de juros e alguma das faturas a pagar já venceu na data.</summary>
		public static bool NecessarioProcessarMulta(List<Documento> docs, DateTime data)
		{
			return SIGE.Facturacao.Params.TaxaJurosMora > 0 && docs.Any(d => VenceJuros(d) && d.DataVencimento.Date < data.Date);
		}

		/// <summary>Juros de um valor pago com dias de atraso.</summary>
		static decimal Juros(decimal valor, int dias)
		{
			if (dias <= 0 || valor <= 0) return 0m;
			return Math.Round(valor * SIGE.Facturacao.Params.TaxaJurosMora * dias / 365m, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Com pagar, junta ao recibo uma linha de juros por cada fatura com DiasJurosMora, sobre o
		/// que o recibo lhe paga. Sem pagar, o recibo fica sem juros.
		/// </summary>
		public static void ProcessarMulta(List<Documento> docs, Documento recibo, bool pagar)
		{
			if (!pagar) return;
			foreach (Documento d in docs.Where(VenceJuros))
			{
				decimal pago = recibo.Linhas.Where(l => l.RecRefDocumento == d.ID).Sum(l => l.TotalComIva);
				decimal juros = Juros(pago, d.DiasJurosMora);
				if (juros == 0m) continue;
				var linha = new DocumentoLinha(recibo.Database)
				{
					Tipo = DocumentoLinhaTipos.Normal,
					Descricao = "Juros de mora " + d.Descricao + " (" + d.DiasJurosMora + " dias)",
					Quant = 1,
					PrecoUnitario = juros,
					refUtilizador = d.refUtilizador
				};
				linha.Documento = recibo;
				recibo.Linhas.Add(linha);
			}
		}
	}
}
