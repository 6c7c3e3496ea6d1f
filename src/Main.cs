/*
 * Builds the main window: one dropdown per area, each entry made from an Acao and bound to the
 * shared Commands object, then the document pane from the other part of this class and the caixa
 * button. Menu items and toolbar buttons only act through Commands, so MainMenu.Init runs last,
 * once every item is bound.
 */
using System.Drawing;
using System.Windows.Forms;
using SecurityNS;

namespace QuabeLor.SIGE3.Facturacao
{
	/// <summary>
	/// A janela principal: o menu com uma entrada por acção, ligadas aos comandos que os MainMenu* definem.
	/// </summary>
	public partial class Main : Form
	{
		/// <summary>
		/// Shared by both parts of Main: items are bound to it here, and handlers and
		/// enable-testers are registered against the same keys.
		/// </summary>
		public QuabeLor.Forms.FormBases.Commands.Commands Commands { get; } = new QuabeLor.Forms.FormBases.Commands.Commands();

		/// <summary>Chave do comando que abre ou fecha a caixa.</summary>
		public const string CmdCaixa = "Caixa";

		readonly MenuStrip menu = new MenuStrip();
		internal ToolStripMenuItem importaçãoDePagamentoIfThenPayImportIfThenPayToolStripMenuItem;

		public Main()
		{
			Text = "SIGE3 - Facturação";
			Size = new Size(1024, 700);
			StartPosition = FormStartPosition.CenterScreen;
			MainMenuStrip = menu;

			// Securities.Utilizadores.Utilizador is listed here and again under Tabelas, so two
			// menu items are bound to the same action.
			Menu("Documentos",
				Securities.ComprasVendasCarregamentos.Documentos.FacturacaoDocNovo,
				Securities.ComprasVendasCarregamentos.Documentos.FacturacaoDocAbrir,
				Securities.Utilizadores.Utilizador,
				Securities.ComprasVendasCarregamentos.Documentos.FacturacaoDocMBProcessados,
				Securities.Financeiro.AlterarModosPagamento,
				Securities.Financeiro.AlterarDeferimentos);
			Menu("Tabelas",
				Securities.ComprasVendasCarregamentos.Produtos.Produto,
				Securities.Financeiro.TerceirosClientes,
				Securities.Financeiro.TerceirosFornecedores,
				Securities.Financeiro.Configuracao.IVA,
				Securities.Financeiro.Configuracao.TiposDocumentos,
				Securities.Financeiro.Configuracao.CondicoesPagamento,
				Securities.Utilizadores.Utilizador);
			var proc = Menu("Processamentos",
				Securities.Financeiro.Processamentos.ProcessamentoAuto,
				Securities.Financeiro.Processamentos.PorcessarRecibo,
				Securities.Financeiro.Processamentos.RecibosSerie,
				Securities.Financeiro.Processamentos.LiquidarSerie,
				Securities.Financeiro.Processamentos.LiquidarAdiantamentos,
				Securities.Financeiro.Processamentos.AvencasMultiplas,
				Securities.Financeiro.Processamentos.RetirarAvencas,
				Securities.Financeiro.Processamentos.VendaMultipla,
				Securities.Financeiro.Processamentos.GerirProlongamentos,
				Securities.Financeiro.Processamentos.ProcessamentoAnularRefeicoes,
				Securities.Financeiro.Processamentos.ImporessaoEmSerie,
				Securities.Financeiro.Processamentos.IntegracaoSerie,
				Securities.Financeiro.Processamentos.IntegrarDesintegrarSerie,
				Securities.Financeiro.Processamentos.EnviarDocumentos,
				Securities.Financeiro.Processamentos.EnviarEmails,
				Securities.Financeiro.Processamentos.ProcessamentoMultibanco,
				Securities.Financeiro.Processamentos.DebitoDirecto,
				Securities.Financeiro.Processamentos.ProcessamentoCarregamentosIfThen,
				Securities.ComprasVendasCarregamentos.Caixa.FechoCaixas);
			// Index 17 is the eighteenth argument above, ProcessamentoCarregamentosIfThen; adding
			// or removing an entry before it changes which item this field holds.
			importaçãoDePagamentoIfThenPayImportIfThenPayToolStripMenuItem = (ToolStripMenuItem)proc.DropDownItems[17];
			Menu("Listagens", Securities.Financeiro.Contas.ContasCorrentes);
			// Runs first so the caixa button is appended after Guardar, Nova linha and Apagar
			// linha on the document toolbar.
			InitDocumento();
			Botao("Abrir/fechar caixa", CmdCaixa);
			Commands.Set(CmdCaixa, (s, t) => Forms.Main.frmAbrirFecharCaixa.Run());
			// Added last, so under WinForms docking the menu takes the topmost strip, above the
			// document toolbar and label.
			Controls.Add(menu);

			MainMenu.Init(this);
		}

		/// <summary>
		/// Items keep the order of acoes; the top entry is returned so callers can reach its
		/// DropDownItems by position.
		/// </summary>
		ToolStripMenuItem Menu(string texto, params Acao[] acoes)
		{
			var m = new ToolStripMenuItem(texto);
			foreach (Acao a in acoes)
			{
				var item = new ToolStripMenuItem(a.Texto) { Name = a.ActionName };
				m.DropDownItems.Add(item);
				Commands.Bind(a, item);
			}
			menu.Items.Add(m);
			return m;
		}
	}
}
