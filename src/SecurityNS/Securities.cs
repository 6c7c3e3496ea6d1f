/*
 * Defines a fixed catalogue of menu actions, each an Acao that pairs a command key with its
 * display text, grouped in nested static classes that follow the menu tree. Acao converts
 * implicitly to string and its ToString returns the key, so any field here can be passed where a
 * command key string is expected. Each field is static readonly, so it is created once, when its
 * nested class is first used, and is never replaced.
 */
namespace SecurityNS
{
	/// <summary>Uma acção do menu; o seu nome é a chave do comando.</summary>
	public class Acao
	{
		/// <summary>
		/// Nothing is checked here; a null name is stored as is and is what the implicit conversion
		/// then returns.
		/// </summary>
		public Acao(string actionName, string texto)
		{
			ActionName = actionName;
			Texto = texto;
		}

		/// <summary>
		/// Only the constructor assigns these, so an Acao cannot change after it is created.
		/// </summary>
		public string ActionName { get; private set; }
		public string Texto { get; private set; }

		/// <summary>
		/// Converting a null Acao throws NullReferenceException, because a.ActionName is read
		/// without a null check.
		/// </summary>
		public static implicit operator string(Acao a)
		{
			return a.ActionName;
		}

		/// <summary>
		/// Returns the key, not Texto, so string concatenation or formatting yields the key;
		/// display code must read Texto itself.
		/// </summary>
		public override string ToString()
		{
			return ActionName;
		}
	}

	/// <summary>A árvore dos nomes das acções, como os menus os usam.</summary>
	public static class Securities
	{
		/// <summary>
		/// The nesting only groups the fields. The key is a flat string, so two actions with the
		/// same name in different branches would share one key.
		/// </summary>
		public static class ComprasVendasCarregamentos
		{
			public static class Documentos
			{
				/// <summary>
				/// Every key in this tree is the same text as its field name. For example,
				/// Securities.ComprasVendasCarregamentos.Documentos.FacturacaoDocAbrir used as a
				/// string gives "FacturacaoDocAbrir".
				/// </summary>
				public static readonly Acao FacturacaoDocAbrir = new Acao("FacturacaoDocAbrir", "Abrir documento");
				public static readonly Acao FacturacaoDocNovo = new Acao("FacturacaoDocNovo", "Novo documento");
				public static readonly Acao FacturacaoDocMBProcessados = new Acao("FacturacaoDocMBProcessados", "MB processados");
			}

			public static class Produtos
			{
				public static readonly Acao Produto = new Acao("Produto", "Produtos");
			}

			public static class Caixa
			{
				public static readonly Acao FechoCaixas = new Acao("FechoCaixas", "Fecho de caixa");
			}
		}

		public static class Utilizadores
		{
			public static readonly Acao Utilizador = new Acao("Utilizador", "Utilizadores");
		}

		public static class Financeiro
		{
			public static readonly Acao AlterarModosPagamento = new Acao("AlterarModosPagamento", "Alterar modos de pagamento");
			public static readonly Acao AlterarDeferimentos = new Acao("AlterarDeferimentos", "Alterar deferimentos");
			public static readonly Acao TerceirosClientes = new Acao("TerceirosClientes", "Clientes");
			public static readonly Acao TerceirosFornecedores = new Acao("TerceirosFornecedores", "Fornecedores");

			public static class Configuracao
			{
				/// <summary>
				/// Key and display text are both "IVA" here; changing the text would not change the
				/// key.
				/// </summary>
				public static readonly Acao IVA = new Acao("IVA", "IVA");
				public static readonly Acao TiposDocumentos = new Acao("TiposDocumentos", "Tipos de documentos");
				public static readonly Acao CondicoesPagamento = new Acao("CondicoesPagamento", "Condições de pagamento");
			}

			public static class Contas
			{
				public static readonly Acao ContasCorrentes = new Acao("ContasCorrentes", "Contas correntes");
			}

			public static class Processamentos
			{
				public static readonly Acao ProcessamentoAuto = new Acao("ProcessamentoAuto", "Processamento automático");
				public static readonly Acao VendaMultipla = new Acao("VendaMultipla", "Venda múltipla");
				public static readonly Acao PorcessarRecibo = new Acao("PorcessarRecibo", "Processar recibo");
				public static readonly Acao ImporessaoEmSerie = new Acao("ImporessaoEmSerie", "Impressão em série");
				public static readonly Acao IntegracaoSerie = new Acao("IntegracaoSerie", "Integração série");
				public static readonly Acao AvencasMultiplas = new Acao("AvencasMultiplas", "Avenças múltiplas");
				public static readonly Acao ProcessamentoMultibanco = new Acao("ProcessamentoMultibanco", "Processamento multibanco");
				public static readonly Acao RetirarAvencas = new Acao("RetirarAvencas", "Retirar avenças");
				public static readonly Acao IntegrarDesintegrarSerie = new Acao("IntegrarDesintegrarSerie", "Integrar/desintegrar série");
				public static readonly Acao DebitoDirecto = new Acao("DebitoDirecto", "Débito directo");
				public static readonly Acao EnviarDocumentos = new Acao("EnviarDocumentos", "Enviar documentos");
				/// <summary>
				/// Key and text differ here, so editing the text leaves the command key
				/// "EnviarEmails" unchanged.
				/// </summary>
				public static readonly Acao EnviarEmails = new Acao("EnviarEmails", "Enviar e-mails de dívida");
				public static readonly Acao RecibosSerie = new Acao("RecibosSerie", "Recibos em série");
				public static readonly Acao LiquidarSerie = new Acao("LiquidarSerie", "Liquidação em série");
				public static readonly Acao LiquidarAdiantamentos = new Acao("LiquidarAdiantamentos", "Liquidar adiantamentos");
				public static readonly Acao GerirProlongamentos = new Acao("GerirProlongamentos", "Gerir prolongamentos");
				public static readonly Acao ProcessamentoAnularRefeicoes = new Acao("ProcessamentoAnularRefeicoes", "Anular refeições");
				public static readonly Acao ProcessamentoCarregamentosIfThen = new Acao("ProcessamentoCarregamentosIfThen", "Importação de pagamentos IfThenPay");
			}
		}
	}
}
