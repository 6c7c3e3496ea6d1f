using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.Documentos.Pagamentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Terceiros;

namespace QuabeLor.Business.Documentos
{
	public partial class Documento
	{
		/// <summary>
		/// Faz deste documento novo um recibo da série, na data, ao cliente, que paga cada documento pelo
		/// valor correspondente (negativo nos de crédito; os zeros não entram), e grava-o e integra-o.
		/// Recusa um valor de sinal contrário ao que falta pagar ou acima dele, um recibo sem linhas e um
		/// total negativo. Se todos os documentos pagos são do mesmo utilizador, o recibo é dele. Com um
		/// modo de pagamento, o total fica pago nesse modo. TransStart: abre a sua transacção se ainda não
		/// há nenhuma. Nada fica gravado se o resultado traz um erro.
		/// </summary>
		public InsertAndIntegrateResult EmitirRecibo(TipoDocumentoSerie serie, DateTime data, Terceiro terceiro,
			IList<Documento> pagos, IList<decimal> valores, bool TransStart, ModoPagamento modo = null)
		{
			var r = new InsertAndIntegrateResult();
			if (serie == null)
			{
				r.ErrorMsg = "Falta configurar a série dos recibos";
				return r;
			}
			FillTerceiro(serie, data, terceiro);
			for (int i = 0; i < pagos.Count; i++)
			{
				decimal valor = valores[i];
				if (valor == 0m) continue;
				decimal falta = pagos[i].GetPorPagarEcludingExtornos();
				if ((falta > 0 && (valor < 0 || valor > falta)) || (falta < 0 && (valor > 0 || valor < falta)) || falta == 0)
				{
					r.ErrorMsg = "O valor a pagar não pode ser maior do que o valor do documento (" + pagos[i].Descricao + ")";
					return r;
				}
				Linhas.AddRecibo(pagos[i], valor);
			}
			if (Linhas.Count == 0)
			{
				r.ErrorMsg = "O recibo não tem documentos a pagar";
				return r;
			}
			if (Totais.TotalComIva < 0)
			{
				r.ErrorMsg = "ATENÇÃO: O valor do recibo é negativo. Não é possível continuar";
				return r;
			}
			var utilizadores = Linhas.Select(l => l.refUtilizador).Distinct().ToList();
			if (utilizadores.Count == 1 && utilizadores[0] != 0)
				refUtilizador = utilizadores[0];
			if (modo != null && Totais.TotalComIva > 0)
				Pagamentos.Add(new DocumentoPagamento(Database) { refModoPagamento = modo.ID, Valor = Totais.TotalComIva });
			return UpdateAndIntegrate(TransStart);
		}

		/// <summary>
		/// Quanto pagar de cada documento em aberto (pela ordem dada) para liquidar os créditos contra as
		/// dívidas: os créditos abatem às dívidas até onde chegam. Com soCompensar, as dívidas só são pagas
		/// até ao valor dos créditos (recibo de total 0); sem ele, são pagas por inteiro.
		/// </summary>
		internal static List<decimal> ValoresALiquidar(IList<Documento> abertos, bool soCompensar)
		{
			var falta = abertos.Select(d => d.GetPorPagarEcludingExtornos()).ToList();
			decimal dividas = falta.Where(v => v > 0).Sum();
			decimal creditos = -falta.Where(v => v < 0).Sum();
			decimal compensar = Math.Min(dividas, creditos);
			decimal restoDividas = soCompensar ? compensar : dividas;
			decimal restoCreditos = compensar;
			var valores = new List<decimal>();
			foreach (decimal v in falta)
			{
				decimal pagar = 0m;
				if (v > 0)
				{
					pagar = Math.Min(v, restoDividas);
					restoDividas -= pagar;
				}
				else if (v < 0)
				{
					pagar = -Math.Min(-v, restoCreditos);
					restoCreditos += pagar;
				}
				valores.Add(pagar);
			}
			return valores;
		}
	}
}
