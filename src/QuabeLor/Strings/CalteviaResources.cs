/*
 * Fixed Portuguese user-interface texts, each a read-only static property that returns a literal.
 * The class is partial, so other declarations of it may add more texts under the same class name.
 */
namespace QuabeLor.Strings
{
	/// <summary>Os textos da aplicação.</summary>
	public static partial class CalteviaResources
	{
		public static string A { get { return "A"; } }
		public static string AbrirCaixa { get { return "Abrir caixa"; } }
		public static string AnularRefeicoes { get { return "Anular refeições"; } }
		/// <summary>
		/// Returns the Portuguese word, like every other entry, even though the property name is
		/// English.
		/// </summary>
		public static string Cancel { get { return "Cancelar"; } }
		public static string Codigo { get { return "Código"; } }
		public static string Data { get { return "Data"; } }
		public static string De { get { return "De"; } }
		public static string Diferenca { get { return "Diferença"; } }
		public static string Documento { get { return "Documento"; } }
		public static string Documentos { get { return "Documentos"; } }
		public static string Emissao { get { return "Emissão"; } }
		public static string Entregue { get { return "Entregue"; } }
		public static string Enviados { get { return "Enviados"; } }
		/// <summary>
		/// Only the text is here; showing it does not by itself end the application.
		/// </summary>
		public static string ErroSistemaSerieDocumentoInconsistente { get { return "Existem séries de documentos com a numeração inconsistente. A aplicação vai terminar."; } }
		public static string EscolherCliente2 { get { return "Escolher cliente"; } }
		public static string Facturacao { get { return "Facturação"; } }
		public static string FecharCaixa { get { return "Fechar caixa"; } }
		public static string FundoDeCaixa { get { return "Fundo de caixa"; } }
		public static string Grupos { get { return "Grupos"; } }
		public static string Ignorar { get { return "Ignorar"; } }
		public static string ModoPagamento { get { return "Modo de pagamento"; } }
		public static string Nome { get { return "Nome"; } }
		public static string Numero_de_marcacoes_insuficientes { get { return "Número de marcações insuficientes"; } }
		/// <summary>
		/// The trailing colon and space let a caller append the error message directly.
		/// </summary>
		public static string Ocorreram_erros_a_mensagem { get { return "Ocorreram erros: "; } }
		public static string Ok { get { return "Ok"; } }
		public static string PorEnviar { get { return "Por enviar"; } }
		public static string Posto { get { return "Posto"; } }
		/// <summary>
		/// A full sentence ending in a full stop, unlike the label texts.
		/// </summary>
		public static string ProcessamentoEfectuadoSucesso { get { return "Processamento efectuado com sucesso."; } }
		public static string Processar { get { return "Processar"; } }
		public static string Produto { get { return "Produto"; } }
		public static string Tempo { get { return "Tempo"; } }
		public static string Tipos { get { return "Tipos"; } }
		public static string Turmas { get { return "Turmas"; } }
		/// <summary>
		/// Includes its colon, unlike Nome and Produto, so it reads as a label placed before a
		/// value.
		/// </summary>
		public static string Utilizador_ { get { return "Utilizador:"; } }
		public static string ValorContabilizado { get { return "Valor contabilizado"; } }
		public static string ValorDoCaixa { get { return "Valor do caixa"; } }
		public static string Vencimento { get { return "Vencimento"; } }
	}
}
