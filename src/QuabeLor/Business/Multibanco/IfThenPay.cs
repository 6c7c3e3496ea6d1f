using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Pagamentos;
using QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums;

namespace QuabeLor.Business.Multibanco
{
	/// <summary>Um pagamento Multibanco que o backoffice IfThenPay comunica.</summary>
	public class IfThenPagamento
	{
		public string Id { get; set; }
		public string Entidade { get; set; }
		public string SubEntidade { get; set; }
		public string Referencia { get; set; }
		public decimal Valor { get; set; }
		public DateTime Data { get; set; }
		/// <summary>O que a importação fez com o pagamento.</summary>
		public string Estado { get; set; }
		public bool Liquidado { get; set; }
	}

	/// <summary>
	/// A importação dos pagamentos IfThenPay: pede ao backoffice (endereço no parâmetro IFThenURL) os
	/// pagamentos da chave, entidade e subentidade entre duas datas e liquida, com um recibo por pagamento,
	/// os documentos da referência paga.
	/// </summary>
	public static class IfThenPay
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		/// <summary>
		/// Os pagamentos de de a ate (dias inteiros). Pede GET {url}pagamentos?chave&amp;entidade&amp;subentidade&amp;de&amp;ate
		/// e lê as linhas "id;entidade;subentidade;referencia;valor;data" (a primeira é o cabeçalho).
		/// </summary>
		public static List<IfThenPagamento> GetPagamentos(string url, string chave, string entidade, string subentidade, DateTime de, DateTime ate)
		{
			string pedido = url.TrimEnd('/') + "/pagamentos?chave=" + Uri.EscapeDataString(chave ?? "")
				+ "&entidade=" + Uri.EscapeDataString(entidade ?? "") + "&subentidade=" + Uri.EscapeDataString(subentidade ?? "")
				+ "&de=" + de.ToString("yyyy-MM-dd") + "&ate=" + ate.ToString("yyyy-MM-dd");
			string texto;
			try
			{
				using (var wc = new WebClient { Encoding = Encoding.UTF8 })
					texto = wc.DownloadString(pedido);
			}
			catch (WebException e)
			{
				var r = e.Response as HttpWebResponse;
				string corpo = "";
				if (r != null) using (var s = new StreamReader(r.GetResponseStream())) corpo = s.ReadToEnd().Trim();
				throw new Exception("O backoffice IfThenPay não respondeu ao pedido: " + (corpo != "" ? corpo : e.Message), e);
			}
			var lista = new List<IfThenPagamento>();
			foreach (string linha in texto.Split('\n').Select(x => x.Trim()).Skip(1))
			{
				string[] c = linha.Split(';');
				if (c.Length != 6) continue;
				lista.Add(new IfThenPagamento
				{
					Id = c[0], Entidade = c[1], SubEntidade = c[2], Referencia = c[3],
					Valor = decimal.Parse(c[4], NumberStyles.Number, Inv),
					Data = DateTime.Parse(c[5], Inv)
				});
			}
			return lista;
		}

		/// <summary>
		/// Liquida os documentos da referência paga com um recibo na data do pagamento, no modo de pagamento do
		/// parâmetro ModoPagamentoMultibanco, como o recibo faz: as dívidas por inteiro, abatidos os créditos.
		/// Não liquida (e diz porquê em Estado) sem referência em vigor com o número, com o pagamento anterior ao
		/// início da referência, sem nada em aberto (já liquidada) ou com um valor diferente do que está em dívida.
		/// </summary>
		public static bool Liquidar(Sige3Database db, IfThenPagamento p)
		{
			var r = MBReferencia.GetByReferencia(db, p.Referencia);
			if (r == null || p.Entidade != MBReferencia.Entidade) return Estado(p, false, "Referência desconhecida");
			if (p.Data.Date < r.DataInicio.Date) return Estado(p, false, "Pagamento anterior à referência");
			var abertos = new DocumentoList(db);
			foreach (MBReferenciaDocumento l in r.Documentos)
			{
				var d = Documento.GetByID(db, l.refDocumento);
				if (d != null && d.GetPorPagarEcludingExtornos() != 0) abertos.Add(d);
			}
			if (abertos.Count == 0) return Estado(p, false, "Já liquidada");
			abertos.SortByData();
			List<decimal> valores = Documento.ValoresALiquidar(abertos, false);
			decimal divida = valores.Sum();
			if (divida != p.Valor)
				return Estado(p, false, "Valor pago " + p.Valor.ToString("0.00", Inv) + " diferente do valor em dívida " + divida.ToString("0.00", Inv));
			var serie = QuabeLor.CalteviaApplication.SIGE.Params.Serie.GetSerie(p.Data, TipoConfiguracaoSerie.Recebimento);
			var modo = Referencias.Get<ModoPagamento>(db, Parametros.GetLong("ModoPagamentoMultibanco"));
			var recibo = new Documento(db);
			var res = recibo.EmitirRecibo(serie, p.Data, r.Terceiro, abertos, valores, true, modo);
			if (!res.IsOk()) return Estado(p, false, res.GetErrorMessage());
			return Estado(p, true, "Liquidada: " + recibo.Descricao);
		}

		static bool Estado(IfThenPagamento p, bool liquidado, string estado)
		{
			p.Liquidado = liquidado;
			p.Estado = estado;
			return liquidado;
		}
	}
}
