/*
 * Tests the Documentos menu and the Main window by driving the real WinForms windows through
 * Ui.Run and Ui.On steps. Each test first creates its own series, clients, products and IVA rates,
 * with unique names, in the shared database. After the windows close, the test checks Main.Doc,
 * its lines and totals, and the saved rows. Mouse and key actions on the grid and its menu are
 * simulated by calling the controls' protected On... methods through reflection. Message boxes are
 * matched by type name, and their text is read from their private fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Pagamentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Produtos.Retencoes;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Forms;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.Data;
using QuabeLor.Forms.Wizard;
using QuabeLor.SIGE3.Facturacao;
using QuabeLor.SIGE3.Facturacao.Forms;
using QuabeLor.SIGE3.Facturacao.Forms.Main;
using QuabeLor.SIGE3.Gestor;
using QuabeLor.SIGE3.Gestor.Documentos.Deferimentos;
using QuabeLor.Types.Enums2;
using SecurityNS;
using WindowsApplication4;
using Xunit;

namespace Facturacao.Tests
{
	/// <summary>O menu Documentos e o documento em Main: novo, abrir, linhas, gravar, pagamentos e deferimentos.</summary>
	public class DocumentosTests : DbTest
	{
		/// <summary>
		/// Call counter added to the tick remainder in Unico. Two calls within the same tick would
		/// otherwise give the same name, for example "D482913-1" and "D482913-2".
		/// </summary>
		static int _n;
		static string Unico(string s) { return s + DateTime.Now.Ticks % 1000000 + "-" + (++_n); }

		/// <summary>
		/// Creates a document type of the given kind and one series for it. The start date is a
		/// year ago, so today falls inside the series. NumeroActual is the last number used: with 7
		/// the new-document wizard proposes 8, and with 41 the first save takes 42.
		/// </summary>
		static TipoDocumentoSerie NovaSerie(TiposDocumento tipo, int numeroActual = 0)
		{
			string nome = Unico("D");
			var t = new TipoDocumento(Db) { Codigo = nome, Nome = "Tipo " + nome, Tipo = tipo };
			t.Insert();
			var s = new TipoDocumentoSerie(Db) { Nome = "Série " + nome, Sigla = nome, TipoDocumento = t, DataInicio = DateTime.Today.AddYears(-1), NumeroActual = numeroActual };
			s.Insert();
			return s;
		}

		static Terceiro NovoCliente()
		{
			// The NIF is "5" followed by 8 digits taken from the clock ticks, nine digits in all.
			var t = new Terceiro(Db) { Codigo = Unico("C"), Nome = Unico("Cliente "), NIF = "5" + (DateTime.Now.Ticks % 100000000).ToString("00000000"), Tipo = TerceiroTipos.Cliente };
			t.Insert();
			return t;
		}

		static Produto NovoProduto(decimal preco, decimal taxaIva, ProdutoTipos tipo = ProdutoTipos.Servicos)
		{
			// Each product gets its own IVA row, so its rate is exactly the fraction passed in
			// (0.23 for 23%).
			var iva = new Iva(Db) { Nome = Unico("IVA "), Taxa = taxaIva };
			iva.Insert();
			string cod = Unico("P");
			var p = new Produto(Db) { Codigo = cod, Descricao = "Produto " + cod, Tipo = tipo, PrecoBase = preco, refIva = iva.ID };
			p.Insert();
			return p;
		}

		/// <summary>Um documento gravado e integrado com uma linha (sem produto nem IVA) deste valor.</summary>
		static Documento NovoDocumento(TipoDocumentoSerie serie, Terceiro cliente, decimal valor)
		{
			var d = new Documento(Db);
			d.FillTerceiro(serie, DateTime.Today, cliente);
			d.Linhas.Add(new DocumentoLinha(Db) { Descricao = "Mensalidade", Quant = 1, PrecoUnitario = valor });
			// The test stops here unless saving and integrating succeeds, so every document this
			// helper returns is already integrated.
			Assert.True(d.UpdateAndIntegrate(true).IsOk());
			return d;
		}

		/// <summary>Main à vista, com um rascunho novo (da série, ao cliente) carregado.</summary>
		static Main MainComRascunho(TipoDocumentoSerie serie, Terceiro cliente)
		{
			var d = new Documento(Db);
			d.FillTerceiro(serie, DateTime.Today, cliente);
			// InsertTemp stores the document as a draft with no number. The first test checks
			// this: numero 0 and deleted set to Temp.
			d.InsertTemp();
			var main = new Main();
			// Main is shown before LoadDoc, so the grid is built on a created window as it is in
			// use.
			main.Show();
			main.LoadDoc(d);
			return main;
		}

		/// <summary>
		/// Single requires exactly one GridDocumento directly among Main's controls.
		/// </summary>
		static GridDocumento Grelha(Main main) { return main.Controls.OfType<GridDocumento>().Single(); }

		/// <summary>
		/// Duplo clique na linha da grelha de Main: no frmEditaLinhaNormal escolhe o produto, escreve a
		/// quantidade e o desconto (null deixa-os), faz o resto e OK.
		/// </summary>
		static void EditarLinha(Main main, int linha, Produto p, string qtd, string desconto, Action<frmEditaLinhaNormal> resto = null)
		{
			// The double click opens frmEditaLinhaNormal modally. The Ui.On step runs inside that
			// window's loop and must close it, or Ui.Run would not return.
			Ui.Run(() => DuploClique(Grelha(main), linha, GridColumns.Descricao),
				Ui.On<frmEditaLinhaNormal>(f =>
				{
					var produtos = f.Find<CalteviaDataGridSearch>("dgProduto");
					// Picks the product by moving the current cell to the row bound to it. Single
					// throws if the search grid does not list the product exactly once.
					produtos.CurrentCell = produtos.Rows.Cast<DataGridViewRow>().Single(r => ((Produto)r.DataBoundItem).ID == p.ID).Cells[0];
					if (qtd != null) f.Find<Control>("txtQtd").Text = qtd;
					if (desconto != null) f.Find<Control>("txtDesc").Text = desconto;
					if (resto != null) resto(f);
					// This button is the editor's OK. When OK is disabled or refuses the input,
					// the window stays visible and is closed here. The refeição test without a
					// client takes this path.
					f.Find<CalteviaBotao>("calteviaBotao2").PerformClick();
					if (f.Visible) f.Close();
				}));
		}

		/// <summary>Chama um método protegido da grelha (ou do menu), como o faz o rato ou o teclado do utilizador.</summary>
		static void Protegido(object alvo, Type tipo, string metodo, object args)
		{
			// Looks the method up on the type that declares it (DataGridView, Control or
			// ToolStrip), because a protected method is not public. The event argument is passed
			// as the only parameter.
			tipo.GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(alvo, new[] { args });
		}

		/// <summary>Duplo clique na célula da grelha.</summary>
		static void DuploClique(GridDocumento g, int linha, int coluna)
		{
			// The cell is made current first, as a real click selects it before the double click
			// is raised.
			g.CurrentCell = g.Rows[linha].Cells[coluna];
			Protegido(g, typeof(DataGridView), "OnCellDoubleClick", new DataGridViewCellEventArgs(coluna, linha));
		}

		/// <summary>Escreve o texto numa célula da grelha: entra nela, escreve e sai da edição.</summary>
		static void Escrever(GridDocumento g, int linha, int coluna, string texto)
		{
			g.CurrentCell = g.Rows[linha].Cells[coluna];
			// BeginEdit(true) selects the cell's text, so the assignment replaces it. EndEdit then
			// commits the value through the grid's usual end-edit handling.
			g.BeginEdit(true);
			g.EditingControl.Text = texto;
			g.EndEdit();
		}

		/// <summary>Na pesquisa de documentos: filtra pelo nome do cliente, escolhe o documento e OK.</summary>
		static Ui.Passo Pesquisa(Documento d)
		{
			return Ui.On<PesquisaDocumento>(f =>
			{
				f.Controls.OfType<TextBox>().Single().Text = d.Nome;
				var grid = f.Controls.OfType<DataGridView>().Single();
				// The text filter must leave the document in the list exactly once, or Single
				// throws.
				grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Documento)r.DataBoundItem).ID == d.ID).Cells[0];
				Botao(f, "OK").PerformClick();
			});
		}

		/// <summary>
		/// Throws if no button, or more than one button, has this text.
		/// </summary>
		static Button Botao(Form f, string texto) { return f.Controls.OfType<Button>().Single(b => b.Text == texto); }

		/// <summary>
		/// Each row of frmModoPagamento holds its ModoPagamento in the row's Tag.
		/// </summary>
		static long Id(DataGridViewRow r) { return ((ModoPagamento)r.Tag).ID; }

		/// <summary>Como Ui.Mensagem, guardando o texto da mensagem (que a MessageBox do Mono desenha sem controlo).</summary>
		static Ui.Passo Mensagem(List<string> textos)
		{
			return new Ui.Passo { Serve = f => f.GetType().Name == "MessageBoxForm", Faz = f =>
			{
				// Joins every private string field of the message box, title included, so tests
				// match the captured text with Contains.
				textos.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
					.Where(c => c.FieldType == typeof(string)).Select(c => c.GetValue(f))));
				f.Close();
			} };
		}

		static long SerieNumeroActual(TipoDocumentoSerie s)
		{
			// Reads the counter straight from the table, not from the in-memory series, so the
			// test sees what was committed.
			return Convert.ToInt64(Db.Scalar("select numeroactual from tipodocumentoserie where id = @p0", s.ID));
		}

		[Fact]
		public void NovoDocumento_PeloMenuFicaRascunhoSemNumeroCarregadoEmMain()
		{
			var serie = NovaSerie(TiposDocumento.Fatura, 7);
			var cliente = NovoCliente();
			Documento doc;
			using (var main = new Main())
			{
				Ui.Run(() => main.Commands.Run(Securities.ComprasVendasCarregamentos.Documentos.FacturacaoDocNovo),
					Ui.On<frmNewDoc>(f =>
					{
						f.Find<CalteviaComboBoxWithRef>("cbwrTerceiro").SelectedItem = cliente;
						f.Find<CalteviaComboBoxWithRef>("cbwrTipoDoc").SelectedItem = serie.TipoDocumento;
						// The wizard proposes the number after NumeroActual (7 + 1), but the
						// assertions below show the draft does not take it.
						Assert.Equal("8", f.Find<Control>("txtNum").Text);
						var w = f.Find<CalteviaWizard>("wizard1");
						// Two Next calls take the wizard to its end, which leaves the new document
						// loaded in Main.
						w.Next();
						w.Next();
					}));
				doc = main.Doc;
			}
			Assert.NotNull(doc);
			Assert.Equal(serie.ID, doc.refTipoDocumentoSerie);
			Assert.Equal(cliente.ID, doc.refTerceiro);
			Assert.Equal(cliente.Nome, doc.Nome);
			Assert.Equal(DocumentoStatus.Processo, doc.Status);
			var row = Db.Query("select * from documento where id = @p0", doc.ID).Single();
			Assert.Equal(0, Convert.ToInt32(row["numero"]));
			Assert.Equal((int)QuabeLor.Data.Deleteds.Temp, Convert.ToInt32(row["deleted"]));
			// The series counter does not move until the document is saved.
			Assert.Equal(7, SerieNumeroActual(serie));
		}

		[Fact]
		public void NovoDocumento_SemSerieDeFaturasAvisaENaoAbre()
		{
			var msgs = new List<string>();
			// Sem nenhuma série de faturas só dentro de uma transacção desfeita no fim: os outros testes não perdem as suas.
			bool trans = Db.StartTransactionIfStartedByMe(true);
			try
			{
				// Marks every invoice-type document type as deleted, so no invoice series is left
				// to choose.
				Db.Execute("update tipodocumento set deleted = 1 where tipo = @p0", TiposDocumento.Fatura);
				using (var main = new Main())
				{
					Ui.Run(() => main.Commands.Run(Securities.ComprasVendasCarregamentos.Documentos.FacturacaoDocNovo), Mensagem(msgs));
					Assert.Null(main.Doc);
				}
			}
			finally { Db.RollbackIfStartedByMe(trans); }
			// Assert.Single also fails if the command showed any other message box.
			Assert.Contains("Falta configurar série das faturas", Assert.Single(msgs));
		}

		[Fact]
		public void AbrirDocumento_OEscolhidoFicaEmMainECancelarMantemOAberto()
		{
			var serie = NovaSerie(TiposDocumento.Fatura);
			var doc = NovoDocumento(serie, NovoCliente(), 40);
			using (var main = new Main())
			{
				Ui.Run(() => main.Commands.Run(Securities.ComprasVendasCarregamentos.Documentos.FacturacaoDocAbrir), Pesquisa(doc));
				Assert.Equal(doc.ID, main.Doc.ID);
				Assert.Equal(40m, main.Doc.Totais.TotalComIva);
				var aberto = main.Doc;
				Ui.Run(() => main.Commands.Run(Securities.ComprasVendasCarregamentos.Documentos.FacturacaoDocAbrir),
					Ui.On<PesquisaDocumento>(f => Botao(f, "Cancelar").PerformClick()));
				// Assert.Same checks the instance: cancelling the search neither reloads the
				// document nor replaces it.
				Assert.Same(aberto, main.Doc);
			}
		}

		[Fact]
		public void Grelha_LinhasEscritasTotaisComDescontoEIvaArredondadosAoCentimo()
		{
			var serie = NovaSerie(TiposDocumento.Fatura);
			var p23 = NovoProduto(10.25m, 0.23m);
			var p13 = NovoProduto(2.5m, 0.13m);
			using (var main = MainComRascunho(serie, NovoCliente()))
			{
				var g = Grelha(main);
				// 2 x 10,25 com 15% = 17,425 -> 17,43; IVA 23% = 4,0089 -> 4,01.
				EditarLinha(main, 0, p23, "2", "15");
				// A new draft already has row 0, and CmdNovaLinha adds row 1 before it is edited.
				main.Commands.Run(Main.CmdNovaLinha);
				// 1 x 2,50: IVA 13% = 0,325 -> 0,33.
				EditarLinha(main, 1, p13, null, null);
				var l = main.Doc.Linhas;
				Assert.Equal(2, l.Count);
				Assert.Equal(new[] { p23.ID, p13.ID }, l.Select(x => x.refProduto).ToArray());
				Assert.Equal(new[] { 17.43m, 2.5m }, l.Select(x => x.TotalSemIva).ToArray());
				Assert.Equal(new[] { 4.01m, 0.33m }, l.Select(x => x.ValorIva).ToArray());
				var t = main.Doc.Totais;
				// Totals add the rounded line values: 17.43 + 2.50 = 19.93 and 4.01 + 0.33 = 4.34,
				// so the total with IVA is 24.27.
				Assert.Equal(19.93m, t.TotalSemIva);
				Assert.Equal(4.34m, t.TotalIva);
				Assert.Equal(24.27m, t.TotalComIva);
				// The grid's total column includes IVA: 17.43 + 4.01 = 21.44.
				Assert.Equal(21.44m, Convert.ToDecimal(g.Rows[0].Cells[GridColumns.PrecoTotal].Value));
			}
		}

		[Fact]
		public void Grelha_CelulaFormatadaAbertaESaidaSemMudarFicaComoEstava()
		{
			var serie = NovaSerie(TiposDocumento.Fatura);
			var p = NovoProduto(2m, 0.23m);
			using (var main = MainComRascunho(serie, NovoCliente()))
			{
				var g = Grelha(main);
				// 4 x 2,00 com 5% = 7,60; IVA 23% = 1,748 -> 9,35. O desconto mostra-se "05,00%".
				EditarLinha(main, 0, p, "4", "5");
				g.CurrentCell = g.Rows[0].Cells[GridColumns.Desconto];
				// Entering and leaving without typing must not re-read the formatted text as a new
				// discount.
				g.BeginEdit(true);
				g.EndEdit();
				// DescontoTaxa is a double, so it is compared to 6 decimal places.
				Assert.Equal(0.05, main.Doc.Linhas[0].DescontoTaxa, 6);
				Assert.Equal(9.35m, main.Doc.Totais.TotalComIva);
			}
		}

		[Fact]
		public void Guardar_NumeroDaSerieFicaAoRegravarEApagarLinhaBaixaOTotal()
		{
			var serie = NovaSerie(TiposDocumento.Fatura, 41);
			var a = NovoProduto(12m, 0.23m);
			var b = NovoProduto(5m, 0.23m);
			using (var main = MainComRascunho(serie, NovoCliente()))
			{
				var g = Grelha(main);
				EditarLinha(main, 0, a, null, null);
				// Saving takes the next number, 41 + 1, and integrates the document. One line of
				// 12 with 23% IVA gives 14.76.
				Ui.Run(() => main.Commands.Run(Main.CmdGuardar));
				long id = main.Doc.ID;
				Assert.Equal(42, main.Doc.Numero);
				Assert.Equal(42, SerieNumeroActual(serie));
				Assert.Equal(DocumentoStatus.Integrado, main.Doc.Status);
				Assert.Equal(14.76m, main.Doc.Total);

				main.Commands.Run(Main.CmdNovaLinha);
				EditarLinha(main, 1, b, null, null);
				Ui.Run(() => main.Commands.Run(Main.CmdGuardar));
				// Saving again keeps the same ID and number, and the series is not advanced twice.
				// The total becomes 14.76 + 6.15 = 20.91.
				Assert.Equal(id, main.Doc.ID);
				Assert.Equal(42, main.Doc.Numero);
				Assert.Equal(42, SerieNumeroActual(serie));
				Assert.Equal(20.91m, main.Doc.Total);

				g.CurrentCell = g.Rows[0].Cells[GridColumns.Descricao];
				// Deletes row 0, product a, which leaves only b's 5 × 1.23 = 6.15.
				main.Commands.Run(Main.CmdApagarLinha);
				Ui.Run(() => main.Commands.Run(Main.CmdGuardar));
				var lido = Documento.GetByID(Db, id);
				Assert.Equal(6.15m, lido.Total);
				Assert.Equal(new[] { b.ID }, lido.Linhas.Select(l => l.refProduto).ToArray());
				// GetSerriesComErro must report zero after these saves.
				Assert.Equal(0, Convert.ToInt32(Db.PropertiesProvider.GetSerriesComErro()));
			}
		}

		[Fact]
		public void EditarLinha_AvencaContaOsDiasUteisEntreAsDatasNosDiasMarcados()
		{
			var serie = NovaSerie(TiposDocumento.Fatura);
			var avenca = NovoProduto(3m, 0m, ProdutoTipos.AvencaPeriodica);
			string qtd = null;
			using (var main = MainComRascunho(serie, NovoCliente()))
			{
				// Terças e quintas de 26/2 a 8/3/2024 (ano bissexto): 27/2, 29/2, 5/3 e 7/3. O fim escolhe-se antes do início.
				EditarLinha(main, 0, avenca, null, null, f =>
				{
					f.Find<CalteviaCheckBox>("chkTerA").Checked = true;
					f.Find<CalteviaCheckBox>("chkQuiA").Checked = true;
					f.Find<DateTimePicker>("cbFim").Value = new DateTime(2024, 3, 8);
					f.Find<DateTimePicker>("cbInicio").Value = new DateTime(2024, 2, 26);
					qtd = f.Find<Control>("txtQtd").Text;
				});
				// The quantity is filled in by the editor from the counted days, and 4 × 3 with 0%
				// IVA gives 12.
				Assert.Equal("4", qtd);
				var l = main.Doc.Linhas.Single();
				Assert.Equal(avenca.ID, l.refProduto);
				Assert.Equal(4, l.Quant);
				Assert.Equal(new DateTime(2024, 3, 8), l.MarcacaoFim.Date);
				Assert.Equal(12m, main.Doc.Totais.TotalComIva);
			}
		}

		[Fact]
		public void Grelha_LinhaApagadaComATeclaDeleteSaiDoDocumento()
		{
			var a = NovoProduto(12m, 0.23m);
			var b = NovoProduto(5m, 0.23m);
			var c = NovoProduto(1m, 0.23m);
			using (var main = MainComRascunho(NovaSerie(TiposDocumento.Fatura), NovoCliente()))
			{
				var g = Grelha(main);
				EditarLinha(main, 0, a, null, null);
				main.Commands.Run(Main.CmdNovaLinha);
				EditarLinha(main, 1, b, null, null);
				main.Commands.Run(Main.CmdNovaLinha);
				EditarLinha(main, 2, c, null, null);
				// Delete na última linha como no .NET: a grelha tira a row e só depois avisa (UserDeletedRow), já com outra actual.
				var row = g.Rows[2];
				g.CurrentCell = row.Cells[GridColumns.PrecoTotal];
				g.Rows.Remove(row);
				Protegido(g, typeof(DataGridView), "OnUserDeletedRow", new DataGridViewRowEventArgs(row));
				// Delete na primeira linha, escolhida no cabeçalho: a actual continua a ser a outra.
				g.CurrentCell = g.Rows[1].Cells[GridColumns.PrecoTotal];
				g.ClearSelection();
				g.Rows[0].Selected = true;
				// The Delete key must remove the selected row 0, not the current row 1. Of a, b
				// and c only b is left.
				Protegido(g, typeof(Control), "OnKeyDown", new KeyEventArgs(Keys.Delete));
				Assert.Equal(1, g.Rows.Count);
				Assert.Equal(new[] { b.ID }, main.Doc.Linhas.Select(l => l.refProduto).ToArray());
			}
		}

		[Fact]
		public void Grelha_ProdutoSemIvaEscritoNaDesignacaoEntraComIvaZero()
		{
			string cod = Unico("P");
			// This product is saved with no refIva, unlike the ones made by NovoProduto.
			var p = new Produto(Db) { Codigo = cod, Descricao = "Produto " + cod, Tipo = ProdutoTipos.Servicos, PrecoBase = 4m };
			p.Insert();
			using (var main = MainComRascunho(NovaSerie(TiposDocumento.Fatura), NovoCliente()))
			{
				main.Commands.Run(Main.CmdNovaLinha);
				var g = Grelha(main);
				// Escreve a designação e carrega Enter ainda a editar: a linha grava-se com o preço do produto.
				g.CurrentCell = g.Rows[1].Cells[GridColumns.Descricao];
				g.BeginEdit(true);
				g.EditingControl.Text = p.Descricao;
				// DoCommit runs while the cell is still in edit mode, as pressing Enter would.
				g.DoCommit(g.Rows[1]);
				Assert.Equal(p.ID, main.Doc.Linhas[1].refProduto);
				Assert.Equal(4m, main.Doc.Totais.TotalComIva);
			}
		}

		[Fact]
		public void Grelha_MenuDeObrasConverteEApagaALinhaEscolhida()
		{
			var p = NovoProduto(4m, 0m);
			var visiveis = new List<string>();
			// Documents of this type give the grid the context menu used below.
			using (var main = MainComRascunho(NovaSerie(TiposDocumento.FacturacaoAcompanhamentoObras), NovoCliente()))
			{
				var g = Grelha(main);
				EditarLinha(main, 0, p, null, null);
				main.Commands.Run(Main.CmdNovaLinha);
				// Clique direito na linha e depois no item do menu com este texto.
				Action<int, string> menu = (linha, texto) =>
				{
					// A right mouse-down on the cell sets up the context menu for that row. Only
					// Available items count as shown.
					Protegido(g, typeof(DataGridView), "OnCellMouseDown", new DataGridViewCellMouseEventArgs(GridColumns.Descricao, linha, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
					var itens = g.ContextMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).ToList();
					// Records the items offered for row 0, the product line, which the final
					// assertion checks.
					if (linha == 0) visiveis.AddRange(itens.Select(i => i.Text));
					// The menu is never shown, so the click is raised on the ToolStrip with the
					// chosen item.
					Protegido(g.ContextMenuStrip, typeof(ToolStrip), "OnItemClicked", new ToolStripItemClickedEventArgs(itens.Single(i => i.Text == texto)));
				};
				// Row 1 is the empty line added by CmdNovaLinha.
				menu(1, "Converter linha texto");
				Assert.Equal(DocumentoLinhaTipos.Texto, main.Doc.Linhas[1].Tipo);
				menu(0, "Apagar linha");
				// Deleting row 0 leaves only the converted text line.
				Assert.Equal(new[] { DocumentoLinhaTipos.Texto }, main.Doc.Linhas.Select(l => l.Tipo).ToArray());
			}
			Assert.Equal(new[] { "Converter linha texto", "Converter linha de desconto financeiro", "Apagar linha" }, visiveis);
		}

		[Fact]
		public void Grelha_DuploCliqueNumaLinhaBloqueadaNaoTravaAsMudancasSeguintes()
		{
			var debito = NovoDocumento(NovaSerie(TiposDocumento.DebitoCliente), NovoCliente(), 10);
			var p = NovoProduto(2m, 0m);
			using (var main = new Main())
			{
				main.Show();
				main.LoadDoc(debito);
				var g = Grelha(main);
				main.Commands.Run(Main.CmdNovaLinha);
				// The saved debit line is row 0, and the new editable line is row 1.
				EditarLinha(main, 1, p, null, null);
				// A linha gravada do débito só muda a quantidade: o duplo clique não abre o editor.
				DuploClique(g, 0, GridColumns.Quantidade);
				Escrever(g, 1, GridColumns.Quantidade, "3");
				Assert.Equal(3, main.Doc.Linhas[1].Quant);
				// The saved 10 plus 3 × 2 gives 16.
				Assert.Equal(16m, main.Doc.Totais.TotalComIva);
			}
		}

		[Fact]
		public void Grelha_DescricaoSemProdutoNaoTravaAsMudancasSeguintes()
		{
			using (var main = MainComRascunho(NovaSerie(TiposDocumento.Fatura), NovoCliente()))
			{
				var g = Grelha(main);
				// A primeira linha da fatura é de valor: a descrição não é de nenhum produto.
				Escrever(g, 0, GridColumns.Descricao, "Portes");
				Escrever(g, 0, GridColumns.PrecoUnitario, "7");
				// Sai da descrição sem a mudar: o .NET só avisa o fim da edição (o Mono avisa também uma mudança, e grava a linha).
				Protegido(g, typeof(DataGridView), "OnCellEndEdit", new DataGridViewCellEventArgs(GridColumns.Descricao, 0));
				Escrever(g, 0, GridColumns.PrecoUnitario, "9");
				// 9 shows that row 0 still takes changes after the extra end-edit on its
				// description.
				Assert.Equal(9m, main.Doc.Totais.TotalComIva);
			}
		}

		[Fact]
		public void EditarLinha_RetencaoDoDocumentoDeOrigemJuntaUmaSoLinha()
		{
			var retencao = new RetencaoFonte(Db) { Nome = Unico("IRS "), Taxa = 0.25m };
			retencao.Insert();
			var cliente = NovoCliente();
			cliente.refRetencaoFonte = retencao.ID;
			cliente.Update();
			var serie = NovaSerie(TiposDocumento.Fatura);
			var origem = new Documento(Db);
			origem.FillTerceiro(serie, DateTime.Today, cliente);
			origem.Linhas.Add(new DocumentoLinha(Db) { Descricao = "Obra", Quant = 1, PrecoUnitario = 100 });
			// The origin document carries a retention line of -25 at the client's 25% rate.
			origem.Linhas.Add(new DocumentoLinha(Db) { Tipo = DocumentoLinhaTipos.RetencaoFonte, refRetencaoFonte = retencao.ID, Descricao = retencao.Nome, Quant = 1, PrecoUnitario = -25 });
			Assert.True(origem.UpdateAndIntegrate(true).IsOk());
			var p = NovoProduto(100m, 0m);
			using (var main = MainComRascunho(serie, cliente))
			{
				// Links the draft's line to the origin document before the editor is opened on it.
				main.Doc.Linhas[0].RecRefDocumento = origem.ID;
				EditarLinha(main, 0, p, null, null);
				EditarLinha(main, 0, p, "2", null);
				// Editing the same line twice must still leave exactly one retention line.
				Assert.Single(main.Doc.Linhas, l => l.Tipo == DocumentoLinhaTipos.RetencaoFonte);
			}
		}

		[Fact]
		public void EditaLinhaNormal_RunAbreAJanelaSemLinha()
		{
			bool aberta = false;
			// Run takes no line, and the step only records that the window is visible before
			// closing it.
			Ui.Run(() => frmEditaLinhaNormal.Run(), Ui.On<frmEditaLinhaNormal>(f => { aberta = f.Visible; f.Close(); }));
			Assert.True(aberta);
		}

		[Fact]
		public void EditarLinha_RefeicaoSemClienteContaOsDiasMarcados()
		{
			var refeicao = NovoProduto(3m, 0m, ProdutoTipos.Refeicao);
			string qtd = null;
			using (var main = MainComRascunho(NovaSerie(TiposDocumento.Fatura), null))
				// Segundas de 4 a 15/3/2024: 4 e 11. Sem cliente não há dependente, e o OK fica fechado.
				EditarLinha(main, 0, refeicao, null, null, f =>
				{
					f.Find<DateTimePicker>("dtpFim").Value = new DateTime(2024, 3, 15);
					f.Find<DateTimePicker>("dtpInicio").Value = new DateTime(2024, 3, 4);
					f.Find<CalteviaCheckBox>("chkSeg").Checked = true;
					// The quantity is read before EditarLinha presses OK. Because OK stays
					// disabled without a client, EditarLinha then closes the window through its
					// Visible check.
					qtd = f.Find<Control>("txtQtd").Text;
				});
			Assert.Equal("2", qtd);
		}

		[Fact]
		public void EditarLinha_RefeicaoComPeriodoGuardaOutroPeriodoEscolhido()
		{
			var grupo = new UtilizadorGrupo(Db) { Nome = Unico("Alunos "), Tipo = UtilizadorGrupo.GrupoTipos.Aluno };
			grupo.Insert();
			var aluno = new Utilizador(Db) { Nome = Unico("Aluno "), refUtilizadorGrupo = grupo.ID };
			aluno.Insert();
			var cliente = NovoCliente();
			// Links the student to the client, so the editor can list the student in
			// cmbUtilizador.
			new Dependente(Db) { refTerceiro = cliente.ID, refUtilizador = aluno.ID }.Insert();
			var almoco = new Periodo(Db) { Nome = Unico("Almoço ") };
			almoco.Insert();
			var lanche = new Periodo(Db) { Nome = Unico("Lanche ") };
			lanche.Insert();
			var refeicao = NovoProduto(3m, 0m, ProdutoTipos.Refeicao);
			Action<Form, string, string> escolher = (f, combo, nome) =>
			{
				var c = f.Find<ComboBox>(combo);
				// FindIndex gives -1 when no item has this text. Setting SelectedIndex to -1
				// clears the selection instead of throwing.
				c.SelectedIndex = c.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == nome);
			};
			using (var main = MainComRascunho(NovaSerie(TiposDocumento.Fatura), cliente))
			{
				EditarLinha(main, 0, refeicao, null, null, f =>
				{
					escolher(f, "cmbUtilizador", aluno.Nome);
					escolher(f, "cmbPeriodo", almoco.Nome);
					f.Find<DateTimePicker>("dtpFim").Value = new DateTime(2024, 3, 15);
					f.Find<DateTimePicker>("dtpInicio").Value = new DateTime(2024, 3, 4);
					f.Find<CalteviaCheckBox>("chkSeg").Checked = true;
				});
				Assert.Equal(almoco.ID, main.Doc.Linhas[0].refPeriodo);
				// The second edit changes only the period, and the line must keep the new choice.
				EditarLinha(main, 0, refeicao, null, null, f => escolher(f, "cmbPeriodo", lanche.Nome));
				Assert.Equal(lanche.ID, main.Doc.Linhas[0].refPeriodo);
			}
		}

		[Fact]
		public void EditarLinha_QuantidadeSoFechadaComAvencaProporcionalEscolhida()
		{
			var proporcional = NovoProduto(3m, 0m, ProdutoTipos.AvencaProporcional);
			var servico = NovoProduto(5m, 0m);
			var fechada = new List<bool>();
			using (var main = MainComRascunho(NovaSerie(TiposDocumento.Fatura), NovoCliente()))
			{
				EditarLinha(main, 0, proporcional, null, null, f =>
				{
					// Records whether the quantity field is disabled, before the dates fill it.
					fechada.Add(!f.Find<Control>("txtQtd").Enabled);
					f.Find<DateTimePicker>("cbFim").Value = new DateTime(2024, 3, 15);
					f.Find<DateTimePicker>("cbInicio").Value = new DateTime(2024, 3, 4);
					f.Find<CalteviaCheckBox>("chkSegA").Checked = true;
				});
				Assert.Equal(proporcional.ID, main.Doc.Linhas[0].refProduto);
				// Opening the same line with an ordinary service must enable the quantity field
				// again.
				EditarLinha(main, 0, servico, null, null, f => fechada.Add(!f.Find<Control>("txtQtd").Enabled));
			}
			Assert.Equal(new[] { true, false }, fechada);
		}

		[Fact]
		public void AlterarModosPagamento_SomaDiferenteDoTotalRecusadaEOsValoresFicamGravados()
		{
			var doc = NovoDocumento(NovaSerie(TiposDocumento.Fatura), NovoCliente(), 50);
			var numerario = new ModoPagamento(Db) { Nome = Unico("Numerário ") };
			numerario.Insert();
			var cartao = new ModoPagamento(Db) { Nome = Unico("Cartão ") };
			cartao.Insert();
			var msgs = new List<string>();
			using (var main = new Main())
				Ui.Run(() => main.Commands.Run(Securities.Financeiro.AlterarModosPagamento), Pesquisa(doc),
					Ui.On<frmModoPagamento>(f => f.BeginInvoke(new MethodInvoker(() =>
					{
						var grid = f.Controls.OfType<DataGridView>().Single();
						foreach (DataGridViewRow r in grid.Rows)
							r.Cells[1].Value = Id(r) == numerario.ID ? "30,00" : Id(r) == cartao.ID ? "10,00" : "";
						Botao(f, "OK").PerformClick();
						// Cartão 20 makes the sum 50, so the second OK is accepted.
						grid.Rows.Cast<DataGridViewRow>().Single(r => Id(r) == cartao.ID).Cells[1].Value = "20,00";
						Botao(f, "OK").PerformClick();
					}))),
					Mensagem(msgs));
			Assert.Contains("50,00", Assert.Single(msgs));
			// The query sorts by value, and the values are formatted with the invariant culture,
			// so the expected strings do not depend on the machine's culture.
			var pagos = Db.Query("select refmodopagamento, valor from documentopagamento where refdocumento = @p0 order by valor", doc.ID)
				.Select(r => Convert.ToInt64(r["refmodopagamento"]) + ":" + Convert.ToDecimal(r["valor"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
			Assert.Equal(new[] { cartao.ID + ":20.00", numerario.ID + ":30.00" }, pagos.ToArray());
		}

		[Fact]
		public void AlterarDeferimentos_FimAntesDoInicioRecusadoEAsDatasFicamGravadas()
		{
			var doc = NovoDocumento(NovaSerie(TiposDocumento.Fatura), NovoCliente(), 60);
			var msgs = new List<string>();
			using (var main = new Main())
				Ui.Run(() => main.Commands.Run(Securities.Financeiro.AlterarDeferimentos), Pesquisa(doc),
					Ui.On<frmAlterarDeferimentos>(f => f.BeginInvoke(new MethodInvoker(() =>
					{
						// The pickers are taken in the order of the dialog's Controls: index 0 is
						// the start and index 1 is the end.
						var datas = f.Controls.OfType<DateTimePicker>().ToArray();
						datas[0].Value = new DateTime(2025, 9, 1);
						// An end of 31/8/2025 before a start of 1/9/2025 is refused with the one
						// message the test expects.
						datas[1].Value = new DateTime(2025, 8, 31);
						Botao(f, "OK").PerformClick();
						datas[1].Value = new DateTime(2026, 6, 30);
						Botao(f, "OK").PerformClick();
					}))),
					Ui.Mensagem(msgs));
			Assert.Single(msgs);
			var lido = Documento.GetByID(Db, doc.ID);
			Assert.Equal(new DateTime(2025, 9, 1), lido.DeferimentoInicio);
			Assert.Equal(new DateTime(2026, 6, 30), lido.DeferimentoFim);
		}

		[Fact]
		public void ContaCorrente_ReciboBaixaOPorPagarENotaDeCreditoFicaNegativa()
		{
			var cliente = NovoCliente();
			var fatura = NovoDocumento(NovaSerie(TiposDocumento.Fatura), cliente, 80);
			var recibo = new Documento(Db);
			recibo.FillTerceiro(NovaSerie(TiposDocumento.Recibo), DateTime.Today, cliente);
			recibo.Linhas.AddRecibo(fatura, 30);
			Assert.True(recibo.UpdateAndIntegrate(true).IsOk());
			// The receipt settles 30 of 80, leaving 50. The receipt itself has nothing to pay.
			Assert.Equal(50m, fatura.GetPorPagar());
			Assert.Equal(0m, recibo.GetPorPagar());
			var nc = NovoDocumento(NovaSerie(TiposDocumento.NotaCredito), cliente, 15);
			// A credit note shows as a negative amount to pay.
			Assert.Equal(-15m, nc.GetPorPagar());
		}

		[Fact]
		public void UserClientPicker_DevolveOClienteEscolhido()
		{
			var cliente = NovoCliente();
			Terceiro escolhido = null;
			var colunas = new List<string>();
			Ui.Run(() => escolhido = frmUserClientPicker.Run(), Ui.On<frmUserClientPicker>(f => f.BeginInvoke(new MethodInvoker(() =>
			{
				var grid = f.Find<DataGridView>("grid");
				colunas.AddRange(grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
				// The client is chosen by selecting its row rather than by moving the current
				// cell, and botOk returns it from Run.
				grid.ClearSelection();
				grid.Rows.Cast<DataGridViewRow>().Single(r => ((Terceiro)r.DataBoundItem).ID == cliente.ID).Selected = true;
				f.Find<CalteviaBotao>("botOk").PerformClick();
			}))));
			Assert.Equal(cliente.ID, escolhido.ID);
			// The picker's grid binds only these two columns, in this order.
			Assert.Equal(new[] { "Codigo", "Nome" }, colunas);
		}
	}
}
