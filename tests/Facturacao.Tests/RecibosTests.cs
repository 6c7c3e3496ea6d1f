/*
 * Drives the receipt, batch-receipt, batch-settlement and advance-settlement windows against the
 * database and checks what each document still owes afterwards. Helpers build the data each test
 * needs: Serie finds or creates the active series, Cliente makes a uniquely coded client after
 * making sure a receipt series and a payment mode exist, and Doc integrates a one-line document of
 * a given value and age. Each test passes Ui.Run the code that opens a window together with the
 * Ui.Passo steps that act on the windows it raises, selecting rows, typing amounts and pressing
 * buttons. Results are read back through Falta, which reloads each document, so assertions see the
 * saved state and not the test's in-memory copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Business;
using QuabeLor.Business.CalteviaApplication;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Pagamentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos.Retencoes;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Forms.Data;
using QuabeLor.Forms.NewForms.CommonControls;
using QuabeLor.Forms.Wizard;
using QuabeLor.SIGE3.Facturacao.Forms;
using QuabeLor.SIGE3.Facturacao.Forms.Main;
using QuabeLor.SIGE3.Facturacao.Forms.Processamentos;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using Xunit;

namespace Facturacao.Tests
{
	public class RecibosTests : DbTest
	{
		#region dados

		/// <summary>A série activa hoje da configuração; sem nenhuma, cria o tipo e a série.</summary>
		static TipoDocumentoSerie Serie(TipoConfiguracaoSerie config, TiposDocumento tipo, string codigo)
		{
			var db = Db;
			// The lookup is by today's date and the configuration, not by the code argument; the
			// code is only used to name the type and series created when nothing is active.
			TipoDocumentoSerie s = SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, config);
			if (s != null) return s;
			// The same value is bound to both nome and codigo, and the returned id links the new
			// series on the next line; the series is then found by querying again.
			long t = Convert.ToInt64(db.Scalar("insert into tipodocumento (nome, codigo, tipo) values (@p0, @p0, @p1) returning id", codigo, tipo));
			db.Execute("insert into tipodocumentoserie (nome, sigla, reftipodocumento, refentidade, datainicio) values (@p0, 'T', @p1, 0, '2000-01-01')", codigo, t);
			return SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, config);
		}

		/// <summary>Um cliente novo; antes, garante a série dos recibos e um modo de pagamento.</summary>
		static Terceiro Cliente()
		{
			Serie(TipoConfiguracaoSerie.Recebimento, TiposDocumento.Recibo, "Recibo");
			// A payment mode is inserted only when the table is empty, so repeated calls add none
			// beyond the first.
			if (ModoPagamentoList.GetAll().Count == 0)
				new ModoPagamento(Db) { Nome = "Numerário" }.Insert();
			// Eight hex characters of a new Guid keep client codes distinct between tests sharing
			// one database.
			var c = new Terceiro(Db) { Codigo = "R" + Guid.NewGuid().ToString("N").Substring(0, 8) };
			c.Nome = "Cliente recibos " + c.Codigo;
			c.Insert();
			return c;
		}

		/// <summary>Um documento integrado do cliente com uma linha do valor; vence em vencimento.</summary>
		static Documento Doc(Terceiro c, decimal valor, TipoConfiguracaoSerie config = TipoConfiguracaoSerie.Faturas, int venceHaDias = 0)
		{
			// Faturas maps to Fatura and ProcessamentoNotaCredito to NotaCredito; any other
			// configuration, such as AdiantamentoCliente, gets RecibosAdiantamentoCliente.
			TiposDocumento tipo = config == TipoConfiguracaoSerie.Faturas ? TiposDocumento.Fatura
				: config == TipoConfiguracaoSerie.ProcessamentoNotaCredito ? TiposDocumento.NotaCredito : TiposDocumento.RecibosAdiantamentoCliente;
			var d = new Documento(Db);
			// The document date is moved back venceHaDias days, and the next line makes it the due
			// date too, so venceHaDias: 2 gives a document that fell due two days ago.
			d.FillTerceiro(Serie(config, tipo, tipo.ToString()), Sige3AppBase.Now.AddDays(-venceHaDias), c);
			d.DataVencimento = d.Data;
			d.Linhas.Add(new DocumentoLinha(Db) { Descricao = "Serviço", Quant = 1, PrecoUnitario = valor });
			// The test stops here if integration fails, so callers always receive a saved,
			// integrated document.
			Assert.True(d.UpdateAndIntegrate(true).IsOk());
			return d;
		}

		/// <summary>
		/// Reloads the document by ID so the amount reflects receipts saved by windows that worked
		/// on their own copies; the assertions show it goes negative for credits still unused, such
		/// as -40 for an untouched 40 credit note.
		/// </summary>
		static decimal Falta(Documento d)
		{
			return Documento.GetByID(Db, d.ID).GetPorPagarEcludingExtornos();
		}

		/// <summary>
		/// Deletes before inserting so the parameter never has two rows; a null value only deletes,
		/// which the tests use in finally to restore its absence, and Parametros.Load makes the
		/// change visible to the running code.
		/// </summary>
		static void Parametro(string nome, string valor)
		{
			Db.Execute("delete from parametro where nome = @p0", nome);
			if (valor != null) Db.Execute("insert into parametro (nome, valor) values (@p0, @p1)", nome, valor);
			Parametros.Load(Db);
		}

		static void Escolher(DataGridView g, Func<object, bool> linha)
		{
			// Matches rows by their bound object; if none match, linhas[0] throws and the step
			// fails.
			var linhas = g.Rows.Cast<DataGridViewRow>().Where(r => linha(r.DataBoundItem)).ToList();
			// The current cell goes to the first match before the selection is cleared and
			// rebuilt, so the grid ends with every matching row selected and the first one
			// current.
			g.CurrentCell = linhas[0].Cells[0];
			g.ClearSelection();
			foreach (DataGridViewRow r in linhas) r.Selected = true;
		}

		/// <summary>No assistente do recibo: escolhe o cliente, escreve o valor entregue de cada documento e termina.</summary>
		static Ui.Passo Assistente(Terceiro c, params KeyValuePair<Documento, decimal>[] entregue)
		{
			return Ui.On<frmWizardRecibo>(f =>
			{
				var wizard = f.Find<CalteviaWizard>("wizard1");
				Escolher(f.Find<CalteviaDataGridSearch>("gridClientes"), o => ((Terceiro)o).ID == c.ID);
				wizard.Next();
				var docs = f.Find<CalteviaDataGridView>("gridDocsAbertos");
				// For each open-documents row whose document is in entregue, the amount is written
				// as text into the fifth column; rows without an entry keep their value.
				foreach (DataGridViewRow r in docs.Rows)
					foreach (var e in entregue.Where(e => e.Key.ID == ((Documento)r.DataBoundItem).ID))
						r.Cells[4].Value = e.Value.ToString();
				wizard.Next();
			});
		}

		static Ui.Passo ModoPagamentoOk()
		{
			// Confirms the payment-mode dialog with whatever mode it shows.
			return Ui.On<frmModoPagamento>(f => f.AcceptButton.PerformClick());
		}

		static Documento Recibo(frmWizardRecibo w, ref Documento recibo)
		{
			// CreateRecibo is called only when the wizard closes with OK; otherwise the ref
			// variable is set to null, which the tests check with Assert.NotNull.
			return recibo = w.ShowDialog() == DialogResult.OK ? w.CreateRecibo(true) : null;
		}

		#endregion

		[Fact]
		public void ProcessarRecibo_PagaAFaturaQueDeixaDeEstarEmAberto()
		{
			Terceiro c = Cliente();
			var aluno = new Utilizador(Db) { Nome = "Aluno " + c.Codigo };
			aluno.Insert();
			Documento fa = Doc(c, 100m);
			// The user set on the invoice is expected to be carried onto the receipt by the
			// assertion on refUtilizador.
			fa.refUtilizador = aluno.ID;
			fa.Update();
			Documento recibo = null;
			Ui.Run(() => Recibo(new frmWizardRecibo(null), ref recibo),
				Assistente(c, new KeyValuePair<Documento, decimal>(fa, 100m)), ModoPagamentoOk());
			Assert.NotNull(recibo);
			Assert.Equal(aluno.ID, recibo.refUtilizador);
			Assert.Equal(100m, recibo.Total);
			Assert.Equal(TiposDocumento.Recibo, recibo.TipoDocumentoTipo);
			Assert.Equal(0m, Falta(fa));
			Assert.Empty(c.DocumentosEmAbertoExcludingEstornos);
		}

		[Fact]
		public void RecibosEmSerie_UmReciboPorClienteQuePagaOsSeusDocumentos()
		{
			Terceiro c1 = Cliente(), c2 = Cliente();
			// Client 1 owes 80 on an invoice and holds a 30 credit note, client 2 owes 45; one run
			// should settle all three.
			Documento fa1 = Doc(c1, 80m), nc1 = Doc(c1, 30m, TipoConfiguracaoSerie.ProcessamentoNotaCredito), fa2 = Doc(c2, 45m);
			var mensagens = new List<string>();
			Ui.Run(() => frmReciboEmSerie.Run(),
				Ui.On<frmReciboEmSerie>(f =>
				{
					// Both clients' rows are selected so the one click processes them together,
					// and the single collected message shows one summary for the whole run.
					Escolher(f.Find<CDataGrid>("grid"), o => ((frmReciboEmSerie.Linha)o).Terceiro.ID == c1.ID || ((frmReciboEmSerie.Linha)o).Terceiro.ID == c2.ID);
					// The click is posted with BeginInvoke so it runs after this step returns,
					// from the window's message loop, and the window is closed right after
					// processing.
					f.BeginInvoke(new MethodInvoker(() => { f.Find<Button>("cProcessar").PerformClick(); f.Close(); }));
				}),
				Ui.Mensagem(mensagens));
			Assert.Single(mensagens);
			Assert.Equal(0m, Falta(fa1));
			Assert.Equal(0m, Falta(nc1));
			Assert.Equal(0m, Falta(fa2));
			// The receipt for client 1 is found through the line that references the invoice; its
			// total is 80 − 30 = 50, the credit note reducing what is paid.
			Assert.Equal(50m, Convert.ToDecimal(Db.Scalar("select d.total from documento d join documentolinha l on l.refdocumento = d.id where l.recrefdocumento = @p0", fa1.ID)));
		}

		[Fact]
		public void LiquidacaoEmSerie_AbateOCreditoADividaNumReciboDeTotalZero()
		{
			Terceiro c = Cliente();
			// With the 40 credit applied to the 100 invoice, 100 − 40 = 60 stays owed and the
			// credit note is used up.
			Documento fa = Doc(c, 100m, venceHaDias: 2), nc = Doc(c, 40m, TipoConfiguracaoSerie.ProcessamentoNotaCredito);
			var mensagens = new List<string>();
			Ui.Run(() => frmLiquidacaoEmSerie.Run(),
				Ui.On<frmLiquidacaoEmSerie>(f =>
				{
					// The rows are cast to frmReciboEmSerie.Linha, the type this grid is bound to
					// in the settlement window as well.
					Escolher(f.Find<CDataGrid>("grid"), o => ((frmReciboEmSerie.Linha)o).Terceiro.ID == c.ID);
					f.BeginInvoke(new MethodInvoker(() => { f.Find<Button>("cProcessar").PerformClick(); f.Close(); }));
				}),
				Ui.Mensagem(mensagens));
			Assert.Single(mensagens);
			Assert.Equal(60m, Falta(fa));
			Assert.Equal(0m, Falta(nc));
		}

		[Fact]
		public void LiquidarAdiantamentos_OAdiantamentoPagaADividaEFicaPorLiquidarOResto()
		{
			Terceiro c = Cliente();
			// The credit note is three days old and the invoice two; the assertions expect only
			// the 150 advance to be applied: it pays the 100 invoice, leaving 150 − 100 = 50
			// unsettled (-50), while the credit note stays at -40.
			Documento nc = Doc(c, 40m, TipoConfiguracaoSerie.ProcessamentoNotaCredito, 3);
			Documento fa = Doc(c, 100m, venceHaDias: 2), ad = Doc(c, 150m, TipoConfiguracaoSerie.AdiantamentoCliente);
			Ui.Run(() => frmLiquidarAdiantamentos.Run(),
				Ui.On<frmLiquidarAdiantamentos>(f =>
				{
					var wizard = f.Find<CalteviaWizard>("calteviaWizard1");
					Escolher(f.Find<CalteviaDataGridSearch>("dgsTerceiro"), o => ((Terceiro)o).ID == c.ID);
					wizard.Next();
					// Before the last Next, the loop after this call pumps messages with DoEvents
					// until the wizard enables Next; it would spin forever if Next never became
					// enabled.
					wizard.Next();
					while (!wizard.NextEnabled) Application.DoEvents();
					wizard.Next();
				}));
			Assert.Equal(0m, Falta(fa));
			Assert.Equal(-50m, Falta(ad));
			Assert.Equal(-40m, Falta(nc));
		}

		[Fact]
		public void LiquidarAdiantamentos_AListaDeClientesMostraSoCodigoENome()
		{
			Terceiro c = Cliente();
			Doc(c, 10m);
			var colunas = new List<string>();
			Ui.Run(() => frmLiquidarAdiantamentos.Run(),
				Ui.On<frmLiquidarAdiantamentos>(f =>
				{
					// Records the DataPropertyName of every column in order, so the assertion also
					// fails on extra or reordered columns.
					colunas.AddRange(f.Find<CalteviaDataGridSearch>("dgsTerceiro").Columns.Cast<DataGridViewColumn>().Select(x => x.DataPropertyName));
					f.Close();
				}));
			Assert.Equal(new[] { "Codigo", "Nome" }, colunas);
		}

		/// <summary>Um duplo clique do utilizador no cliente, na grelha do assistente; devolve a página a que chega e o resultado da janela.</summary>
		static string DuploClique(Form f, string assistente, string grelha, Terceiro c)
		{
			// Returns text such as "1 None": the index of the wizard's active page and the form's
			// DialogResult.
			var wizard = f.Find<CalteviaWizard>(assistente);
			var g = f.Find<CalteviaDataGridSearch>(grelha);
			Escolher(g, o => ((Terceiro)o).ID == c.ID);
			// OnCellDoubleClick is protected, so it is invoked through reflection on the grid to
			// raise the same event a user's double click would, on the first selected row.
			typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(g, new object[] { new DataGridViewCellEventArgs(0, g.SelectedRows[0].Index) });
			return wizard.Pages.IndexOf(wizard.ActivePage) + " " + f.DialogResult;
		}

		[Fact]
		public void DuploCliqueNumCliente_AvancaUmaPaginaNoReciboENosAdiantamentos()
		{
			Terceiro c = Cliente();
			Documento fa = Doc(c, 10m);
			var paginas = new List<string>();
			var docs = new List<long>();
			Ui.Run(() => { using (var w = new frmWizardRecibo(null)) w.ShowDialog(); },
				Ui.On<frmWizardRecibo>(f =>
				{
					paginas.Add(DuploClique(f, "wizard1", "gridClientes", c));
					docs.AddRange(f.Find<CalteviaDataGridView>("gridDocsAbertos").Rows.Cast<DataGridViewRow>().Select(r => ((Documento)r.DataBoundItem).ID));
					f.Close();
				}));
			Ui.Run(() => frmLiquidarAdiantamentos.Run(),
				Ui.On<frmLiquidarAdiantamentos>(f => { paginas.Add(DuploClique(f, "calteviaWizard1", "dgsTerceiro", c)); f.Close(); }));
			// Both windows should move to page index 1 and stay open, since the result stays None.
			Assert.Equal(new[] { "1 None", "1 None" }, paginas);
			// The open-documents grid must list exactly the one invoice of the client chosen by
			// double click.
			Assert.Equal(new[] { fa.ID }, docs);
		}

		[Fact]
		public void Recibo_PagamentoParcialDeixaOResto()
		{
			Terceiro c = Cliente();
			Documento fa = Doc(c, 100m);
			var recibo = new Documento(Db);
			// The documents and amounts lists pair by position; paying 40 of 100 leaves 60 and the
			// invoice still open.
			Assert.True(recibo.EmitirRecibo(Serie(TipoConfiguracaoSerie.Recebimento, TiposDocumento.Recibo, "Recibo"),
				Sige3AppBase.Now, c, new List<Documento> { fa }, new List<decimal> { 40m }, true).IsOk());
			Assert.Equal(60m, Falta(fa));
			Assert.Single(c.DocumentosEmAbertoExcludingEstornos);
		}

		[Fact]
		public void Recibo_MaisDoQueEmDividaERecusadoENadaSeGrava()
		{
			Terceiro c = Cliente();
			Documento fa = Doc(c, 100m);
			var recibo = new Documento(Db);
			var r = recibo.EmitirRecibo(Serie(TipoConfiguracaoSerie.Recebimento, TiposDocumento.Recibo, "Recibo"),
				Sige3AppBase.Now, c, new List<Documento> { fa }, new List<decimal> { 120m }, true);
			Assert.False(r.IsOk());
			// An ID still 0 shows the receipt was never inserted, and the invoice keeps its full
			// 100.
			Assert.Equal(0, recibo.ID);
			Assert.Equal(100m, Falta(fa));
		}

		[Fact]
		public void ProcessarRecibo_JurosDeMoraSoNaFaturaVencida()
		{
			Terceiro c = Cliente();
			// The 1000 invoice fell due 73 days ago; the 50 one is moved to fall due in five days,
			// so only the first may accrue interest.
			Documento vencida = Doc(c, 1000m, venceHaDias: 73), aVencer = Doc(c, 50m);
			aVencer.DataVencimento = Sige3AppBase.Now.AddDays(5);
			aVencer.Update();
			Documento recibo = null;
			var mensagens = new List<string>();
			// The rate is set only for this test and removed in finally even when a step fails.
			Parametro("TaxaJurosMora", "0.05");
			try
			{
				// The steps follow the window order: a Yes answer, the interest dialog confirmed,
				// a second Yes answer, then the payment mode.
				Ui.Run(() => Recibo(new frmWizardRecibo(null), ref recibo),
					Assistente(c, new KeyValuePair<Documento, decimal>(vencida, 1000m), new KeyValuePair<Documento, decimal>(aVencer, 50m)),
					Ui.Mensagem(mensagens, DialogResult.Yes),
					Ui.On<frmJurosMora>(f => f.Find<Button>("btnOK").PerformClick()),
					Ui.Mensagem(mensagens, DialogResult.Yes),
					ModoPagamentoOk());
			}
			finally { Parametro("TaxaJurosMora", null); }
			// The expected total adds both documents, 1000 + 50, to the interest on the overdue
			// one only, giving 1060.
			Assert.NotNull(recibo);
			// 1000 x 5% x 73 / 365 = 10
			Assert.Equal(1060m, recibo.Total);
			Assert.Equal(0m, Falta(vencida));
			Assert.Equal(0m, Falta(aVencer));
		}

		[Fact]
		public void ProcessarRecibo_RetencaoNaFonteBaixaOTotalMasLiquidaAFatura()
		{
			Terceiro c = Cliente();
			Documento fa = Doc(c, 200m);
			var ret = new RetencaoFonte(Db) { Nome = "Retenção " + c.Codigo, Taxa = 0.065m };
			ret.Insert();
			Documento recibo = null;
			// The region parameter is set only for this test and removed in finally.
			Parametro("LicencaRegiao", "3");
			try
			{
				Ui.Run(() => Recibo(new frmWizardRecibo(null), ref recibo),
					Assistente(c, new KeyValuePair<Documento, decimal>(fa, 200m)),
					Ui.On<frmEscolheRetencao>(f =>
					{
						var combo = f.Find<CComboBox>("cmbRetencao");
						// Picks the retention created above by ID among the combo items, skipping
						// any that are not RetencaoFonte.
						combo.SelectedItem = combo.Items.Cast<object>().First(o => (o as RetencaoFonte)?.ID == ret.ID);
						f.Find<CNumericUpAndDown>("nudPercentage").Value = 13m;
						f.Find<Button>("Okbtn").PerformClick();
					}),
					ModoPagamentoOk());
			}
			finally { Parametro("LicencaRegiao", null); }
			Assert.NotNull(recibo);
			// The asserted 13 withheld equals 200 × 0.065, the created retention's rate, and the
			// receipt total is 200 − 13 = 187 while the invoice is still fully settled.
			Assert.Equal(187m, recibo.Total);
			Assert.Equal(13m, recibo.ValorRetencao());
			Assert.Equal(0m, Falta(fa));
		}
	}
}
