using System;
using System.Linq;
using QuabeLor.Business.Terceiros;
using QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Documentos
{
	/// <summary>
	/// A conta corrente do documento. Em dívida (GetPorPagar) = total com sinal (negativo nos documentos de
	/// crédito: notas de crédito, adiantamentos) menos o que as linhas dos recibos gravados e não anulados
	/// que o referem (RecRefDocumento) pagam. Os documentos que não ficam em dívida (recibos, documentos
	/// pagos ao emitir, orçamentos, guias, rascunhos, anulados) dão 0. Um estorno é um documento de crédito
	/// com refDocumentoOrigem: sem estornos (ExcludingExtornos), o estorno abate ao documento de origem e não
	/// conta como documento em aberto.
	/// </summary>
	public partial class Documento
	{
		static readonly TiposDocumento[] Creditos =
		{
			TiposDocumento.NotaCredito, TiposDocumento.AdiantamentoCliente, TiposDocumento.RecibosAdiantamentoCliente,
			TiposDocumento.CreditoCliente, TiposDocumento.NotaCreditoPosShadow
		};

		/// <summary>Tipos que não ficam em dívida.</summary>
		internal static readonly TiposDocumento[] ForaContaCorrente =
		{
			TiposDocumento.Recibo, TiposDocumento.ReciboFornecedor, TiposDocumento.FaturaRecibo, TiposDocumento.FaturaReciboPosShadow,
			TiposDocumento.FacturacaoVendaDinheiro, TiposDocumento.FacturaSimplificada, TiposDocumento.FacturacaoPOS,
			TiposDocumento.OrcamentoCliente, TiposDocumento.FacturaProForma, TiposDocumento.GuiaRemessa, TiposDocumento.GuiaTransporte,
			TiposDocumento.FaturasTransporte, TiposDocumento.EncomendaCliente, TiposDocumento.FaturaPedido, TiposDocumento.Pedido,
			TiposDocumento.OperacoesDiversas
		};

		/// <summary>Documento de crédito do cliente (a sua dívida é negativa).</summary>
		public bool IsCredito()
		{
			return Array.IndexOf(Creditos, TipoDocumentoTipo) >= 0;
		}

		/// <summary>Estorno: documento de crédito que estorna outro (refDocumentoOrigem).</summary>
		public bool IsExtorno()
		{
			return refDocumentoOrigem != 0 && IsCredito();
		}

		bool NaContaCorrente()
		{
			return ID != 0 && deleted == QuabeLor.Data.Deleteds.NotDeleted && Status != DocumentoStatus.Annuled
				&& Array.IndexOf(ForaContaCorrente, TipoDocumentoTipo) < 0;
		}

		/// <summary>O que os recibos gravados já pagaram deste documento (negativo num crédito).</summary>
		public decimal ValorPago()
		{
			var l = new DocumentoLinhaList(Database);
			l.SelectRecibosDe(ID);
			return l.Sum(x => x.TotalComIva);
		}

		/// <summary>O que falta pagar: positivo numa dívida, negativo num crédito, 0 se está pago.</summary>
		public decimal GetPorPagar()
		{
			if (!NaContaCorrente()) return 0;
			return (IsCredito() ? -Total : Total) - ValorPago();
		}

		/// <summary>O que falta pagar, abatidos os estornos deste documento; um estorno dá 0.</summary>
		public decimal GetPorPagarEcludingExtornos()
		{
			if (IsExtorno()) return 0;
			decimal v = GetPorPagar();
			if (v == 0) return 0;
			var estornos = new DocumentoList(Database);
			estornos.SelectEstornosDe(this);
			return v + estornos.Sum(e => e.GetPorPagar());
		}

		/// <summary>O mesmo que GetPorPagarEcludingExtornos (para as grelhas).</summary>
		public decimal ValorFaltaExcludingExtorno
		{
			get { return GetPorPagarEcludingExtornos(); }
		}

		/// <summary>O que o cliente deve nos seus outros documentos em aberto.</summary>
		public decimal Saldo
		{
			get
			{
				if (refTerceiro == 0) return 0;
				var l = new DocumentoList(Database);
				l.SelectAbertosByTerceiro(refTerceiro);
				return l.Where(d => d.ID != ID).Sum(d => d.GetPorPagar());
			}
		}
	}
}
