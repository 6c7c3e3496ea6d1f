/*
 * Enumerations and constants shared by the business code: application type, licence region,
 * third-party type and document type.
 */
namespace QuabeLor.Types.Enums2
{
	public enum AplicacaoTipos { Facturacao = 2 }

	/// <summary>Regiões da licença; inteiros, como Licenca.Regiao.</summary>
	public static class RegiaoTipos
	{
		/// <summary>
		/// A const int rather than an enum member, so it compares directly with integer region
		/// values.
		/// </summary>
		public const int Angola = 3;
	}

	public enum TerceiroTipos { Cliente = 1, Fornecedor = 2 }

	/// <summary>Tipos de documento; os nomes antigos e novos do mesmo tipo partilham um valor.</summary>
	public enum TiposDocumento
	{
		/// <summary>
		/// Several names share each of these values. Enum.ToString for such a value may return any
		/// of those names, and Enum.GetValues lists the value once for each name.
		/// </summary>
		Fatura = 1, FA = 1, FacturacaoFatura = 1, FaturasVenda = 1,
		FaturaRecibo = 2, Fatura_recibo = 2, FacturaRecibo = 2,
		Recibo = 3, ReciboCliente = 3, FacturacaoRecibo = 3,
		NotaCredito = 4, Nota_credito = 4, FacturacaoNotaCredito = 4,
		FacturacaoNotaDebito = 5,
		AdiantamentoCliente = 6, FacturacaoAdiantamento = 6, FaturaAdiantamento = 6,
		RecibosAdiantamentoCliente = 7, ReciboAdiantamento = 7,
		Avenca_alimeda = 8,
		FaturaReciboPosShadow = 9,
		NotaCreditoPosShadow = 10,
		OrcamentoCliente = 11,
		FacturaProForma = 12,
		CreditoCliente = 13,
		DebitoCliente = 14,
		FacturacaoTalaoAviso = 15,
		FacturacaoVendaDinheiro = 16,
		ReciboFornecedor = 17,
		FacturacaoAutoMedicao = 18,
		FacturacaoAcompanhamentoObras = 19,
		FacturacaoPOS = 20,
		GuiaRemessa = 21,
		GuiaTransporte = 22,
		FaturasTransporte = 23,
		EncomendaCliente = 24,
		FacturaSimplificada = 25,
		FacturacaoGarantia = 26,
		FaturaPedido = 27,
		Pedido = 28,
		OperacoesDiversas = 29
	}
}
