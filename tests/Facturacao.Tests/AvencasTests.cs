/*
 * Exercises the avença wizards and their withdrawal, the multiple sale form, marking and
 * cancelling of Refeicao products, and the prolongamento list against the test database. Static
 * helpers insert the products, groups, users, pupils with a client, series and parameters each
 * test needs, and read rows back by loading whole lists and filtering them in memory. UI tests
 * drive forms through Ui.Run. Em records each form it handles, so Dispose releases them when the
 * test ends. Meal tests start from FaturaRefeicoes, which saves and integrates an invoice whose
 * line carries the marking.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Forms;
using QuabeLor.Forms.Wizard;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Terceiros;
using QuabeLor.SIGE3.Facturacao;
using QuabeLor.Types.Enums2;
using QuabeLor.SIGE3.Facturacao.Forms;
using QuabeLor.SIGE3.Facturacao.Forms.Processamentos;
using QuabeLor.SIGE3.Gestor.Utilizadores.Avencas;
using Xunit;

namespace Facturacao.Tests
{
	public class AvencasTests : DbTest, System.IDisposable
	{
		/// <summary>
		/// Forms handled through Em, kept here so Dispose can release them after the test.
		/// </summary>
		readonly List<Form> janelas = new List<Form>();

		/// <summary>Como Ui.On, guardando a janela para a fechar de vez no fim do teste.</summary>
		Ui.Passo Em<T>(System.Action<T> faz) where T : Form
		{
			return Ui.On<T>(f => { janelas.Add(f); faz(f); });
		}

		public void Dispose()
		{
			// Forms are released only here, at the end of the test, and not when their step
			// finishes.
			foreach (var f in janelas) f.Dispose();
		}

		static Produto NovoProduto(string descricao, ProdutoTipos tipo, decimal preco)
		{
			// Codigo and Descricao both take the given text. PrecoBase is the price that later
			// lines and basket items are checked against, for example 2.5 in GerirProlongamento.
			var p = new Produto(Db) { Codigo = descricao, Descricao = descricao, Tipo = tipo, PrecoBase = preco };
			p.Insert();
			return p;
		}

		static UtilizadorGrupo NovoGrupo(string nome)
		{
			var g = new UtilizadorGrupo(Db) { Nome = nome, Tipo = UtilizadorGrupo.GrupoTipos.Outro };
			g.Insert();
			return g;
		}

		static Utilizador NovoUtilizador(string nome, UtilizadorGrupo g)
		{
			// A null group is stored as refUtilizadorGrupo 0.
			var u = new Utilizador(Db) { Nome = nome, refUtilizadorGrupo = g == null ? 0 : g.ID };
			u.Insert();
			return u;
		}

		static void Seleccionar(DataGridView g, System.Func<object, bool> quais)
		{
			// Clearing first means every row the predicate rejects ends unselected. The predicate
			// gets each row's DataBoundItem, so callers cast it to the grid's item type.
			g.ClearSelection();
			foreach (DataGridViewRow r in g.Rows) r.Selected = quais(r.DataBoundItem);
		}

		static UtilizadorAvencaList AvencasDe(Utilizador u, Produto p)
		{
			var l = new UtilizadorAvencaList(Db);
			l.SelectAll();
			// Loads every avença and keeps only those of this user and product. The result may be
			// empty, and several tests assert exactly that.
			l.RemoveAll(a => a.refUtilizador != u.ID || a.refProduto != p.ID);
			return l;
		}

		static void Parametro(string nome, object valor)
		{
			// Deleting before inserting keeps one row per name, so setting a parameter again
			// replaces it. The value is stored as its ToString text, and Parametros.Load then
			// reads the table again.
			Db.Execute("delete from parametro where nome = @p0", nome);
			Db.Execute("insert into parametro (nome, valor) values (@p0, @p1)", nome, valor.ToString());
			QuabeLor.Business.Parametros.Load(Db);
		}

		static void Saida(Utilizador u, System.DateTime dia, string fimAula, string saida)
		{
			// Only the date part of dia is stored. fimAula and saida are parsed as TimeSpan, so
			// they are written like "16:00".
			Db.Execute("insert into saidautilizador (refutilizador, data, fimaula, horasaida) values (@p0, @p1, @p2, @p3)",
				u.ID, dia.Date, System.TimeSpan.Parse(fimAula), System.TimeSpan.Parse(saida));
		}

		static CestoCompraProdutosList CestoDe(Utilizador u)
		{
			var l = new CestoCompraProdutosList(Db);
			l.SelectAll();
			l.RemoveAll(c => c.refUtilizador != u.ID);
			return l;
		}

		static TipoDocumentoSerie NovaSerie(string nome, TiposDocumento tipo)
		{
			var t = new TipoDocumento(Db) { Codigo = nome, Nome = nome, Tipo = tipo };
			t.Insert();
			// Each call also creates its own TipoDocumento, so the series starts as the only one
			// of that new type. It belongs to the current entidade and starts in 2000, before
			// every test date used here.
			var serie = new TipoDocumentoSerie(Db) { Nome = nome, Sigla = nome, refTipoDocumento = t.ID, refEntidade = Db.EntidadeActual.ID, DataInicio = new System.DateTime(2000, 1, 1) };
			serie.Insert();
			return serie;
		}

		/// <summary>Um utilizador dependente de um cliente novo.</summary>
		static Utilizador NovoAluno(string nome)
		{
			// The Dependente row gives the user a client. FaturaRefeicoes takes that client from
			// u.Dependentes[0], and the multiple sale needs it too. Users made by NovoUtilizador
			// alone have no client.
			var c = new Terceiro(Db) { Nome = "Pai de " + nome, Tipo = TerceiroTipos.Cliente };
			c.Insert();
			var u = NovoUtilizador(nome, null);
			new Dependente(Db) { refTerceiro = c.ID, refUtilizador = u.ID }.Insert();
			return u;
		}

		static DocumentoList DocumentosDe(Utilizador u)
		{
			var l = new DocumentoList(Db);
			l.SelectAll();
			l.RemoveAll(d => d.refUtilizador != u.ID);
			return l;
		}

		/// <summary>Uma fatura gravada e integrada com uma linha de refeições marcadas (Marcar) nos dias da semana dados.</summary>
		static Documento FaturaRefeicoes(TipoDocumentoSerie serie, Utilizador u, Produto refeicao, Periodo periodo, System.DateTime inicio, System.DateTime fim, params System.DayOfWeek[] dias)
		{
			var doc = new Documento(Db);
			doc.FillTerceiro(serie, inicio, u.Dependentes[0].Terceiro);
			doc.Utilizador = u;
			var l = new DocumentoLinha(Db) { Documento = doc, Produto = refeicao, PrecoUnitario = refeicao.PrecoBase, refUtilizador = u.ID,
				refPeriodo = periodo.ID, MarcacaoInicio = inicio, MarcacaoFim = fim, MarcacaoActiva = true,
				MarcacaoSeg = dias.Contains(System.DayOfWeek.Monday), MarcacaoTer = dias.Contains(System.DayOfWeek.Tuesday),
				MarcacaoQua = dias.Contains(System.DayOfWeek.Wednesday), MarcacaoQui = dias.Contains(System.DayOfWeek.Thursday),
				MarcacaoSex = dias.Contains(System.DayOfWeek.Friday) };
			// Quant is the number of working days the marking covers, so the invoiced quantity
			// matches the Refeicao rows the marking creates.
			l.Quant = l.Marcacao.DiasUteis.Count;
			doc.Linhas.Add(l);
			// Saving and integrating must return no error message, or the test stops here.
			Assert.Null(doc.UpdateAndIntegrate(true).GetErrorMessage());
			return doc;
		}

		static Periodo NovoPeriodo(string nome)
		{
			var p = new Periodo(Db) { Nome = nome };
			p.Insert();
			return p;
		}

		static RefeicaoList RefeicoesDe(Utilizador u)
		{
			var l = new RefeicaoList(Db);
			l.SelectAll();
			l.RemoveAll(r => r.refUtilizador != u.ID);
			// Sorted by date so the tests can compare per-day values in calendar order.
			l.Sort((a, b) => a.Data.CompareTo(b.Data));
			return l;
		}

		[Fact]
		public void AvencasMultiplas_UmaAvencaPorUtilizadorEscolhido()
		{
			var p = NovoProduto("Natação", ProdutoTipos.AvencaPeriodica, 20);
			var g = NovoGrupo("Natação");
			var u1 = NovoUtilizador("Ana", g);
			var u2 = NovoUtilizador("Bruno", g);
			var u3 = NovoUtilizador("Carla", g);
			Ui.Run(() => frmUtilizadorSeleccaoWizard.Run(), Em<frmUtilizadorSeleccaoWizard>(f =>
			{
				var w = f.Find<CalteviaWizard>("calteviaWizard1");
				var cbProduto = f.Find<ComboBox>("cbProduto");
				// The combo is bound to a ProdutoList, so the product is chosen by its index in
				// that list.
				cbProduto.SelectedIndex = ((ProdutoList)cbProduto.DataSource).IndexOfID(p.ID);
				f.Find<ComboBox>("cbTipo").SelectedItem = Sige3EnumTipoAvenca.Periodica;
				f.Find<ComboBox>("cbPeriodicidade").SelectedIndex = 0;
				w.Next();
				// Only group g is picked, and on the next page u3 is left out, so only u1 and u2
				// should get avenças.
				Seleccionar(f.Find<ListBase>("ucUtilizadorGrupos1").Grid, o => ((UtilizadorGrupo)o).ID == g.ID);
				w.Next();
				Seleccionar(f.Find<ListBase>("ucUtilizadores1").Grid, o => ((Utilizador)o).ID != u3.ID);
				// The last three Next calls walk through the remaining pages and finish the
				// wizard.
				w.Next();
				w.Next();
				w.Next();
			}));
			Assert.Single(AvencasDe(u1, p));
			Assert.Single(AvencasDe(u2, p));
			Assert.Empty(AvencasDe(u3, p));
			// The new avença takes its Descricao from the product.
			Assert.Equal("Natação", AvencasDe(u1, p)[0].Descricao);
		}

		[Fact]
		public void AvencasMultiplas_AvencaUnicaJaMarcadaApareceNosNaoProcessados()
		{
			var p = NovoProduto("Matrícula", ProdutoTipos.Servicos, 40);
			var g = NovoGrupo("Matrícula");
			var u = NovoUtilizador("Rui", g);
			// u already has an avença for today, inserted directly before the wizard runs.
			NovaAvenca(u, p, System.DateTime.Today, System.DateTime.Today);
			var nomes = new List<string>();
			Ui.Run(() => frmUtilizadorSeleccaoWizard.Run(), Em<frmUtilizadorSeleccaoWizard>(f =>
			{
				var w = f.Find<CalteviaWizard>("calteviaWizard1");
				f.Find<CheckBox>("chkAvenca").Checked = true;
				var cbProduto = f.Find<ComboBox>("cbProduto");
				cbProduto.SelectedIndex = ((ProdutoList)cbProduto.DataSource).IndexOfID(p.ID);
				f.Find<ComboBox>("cbTipo").SelectedItem = Sige3EnumTipoAvenca.Periodica;
				f.Find<ComboBox>("cbPeriodicidade").SelectedIndex = 0;
				w.Next();
				Seleccionar(f.Find<ListBase>("ucUtilizadorGrupos1").Grid, o => ((UtilizadorGrupo)o).ID == g.ID);
				w.Next();
				Seleccionar(f.Find<ListBase>("ucUtilizadores1").Grid, o => true);
				w.Next();
				w.Next();
				// The not-processed grid is read on the page before the last Next. It should list
				// only u, and u's existing avença keeps the wizard from adding a second one.
				foreach (DataGridViewRow r in f.Find<DataGridView>("dgvNaoProcessados").Rows) nomes.Add(r.Cells["Nome"].FormattedValue as string);
				w.Next();
			}));
			Assert.Single(AvencasDe(u, p));
			Assert.Equal(new[] { "Rui" }, nomes);
		}

		static UtilizadorAvenca NovaAvenca(Utilizador u, Produto p, System.DateTime inicio, System.DateTime? fim)
		{
			// An open avença (fim null) still stores its start in Fim, with FimActive false so
			// that end does not apply. refAvencaPeriodicidade is fixed at 1 for every avença made
			// here.
			var a = new UtilizadorAvenca(Db) { refUtilizador = u.ID, refProduto = p.ID, Inicio = inicio, Fim = fim ?? inicio, FimActive = fim.HasValue,
				Tipo = Sige3EnumTipoAvenca.Periodica, refAvencaPeriodicidade = 1, Descricao = p.Descricao };
			a.Insert();
			return a;
		}

		[Fact]
		public void VendaMultipla_UmDocumentoPorUtilizadorComOsProdutos()
		{
			var serie = NovaSerie("VM", TiposDocumento.Fatura);
			var p1 = NovoProduto("Visita de estudo", ProdutoTipos.Servicos, 12);
			var p2 = NovoProduto("Transporte", ProdutoTipos.Servicos, 3);
			var u1 = NovoAluno("Nuno");
			var u2 = NovoAluno("Olga");
			var u3 = NovoUtilizador("Paulo", null);
			var msgs = new List<string>();
			// The form's actions are queued with BeginInvoke so they run after ShowDialog has
			// started. The Ui steps that follow answer, in order, the product picker, the user
			// picker, the first message, the picker for u3 and the last two messages.
			Ui.Run(() => { using (var f = new frmVendaClientesMultiplos()) f.ShowDialog(); },
				Ui.On<frmVendaClientesMultiplos>(f => f.BeginInvoke(new MethodInvoker(() =>
				{
					var tipos = new TipoDocumentoList(Db);
					tipos.SelectAll();
					f.Find<ComboBox>("cbTipo").SelectedIndex = tipos.IndexOfID(serie.refTipoDocumento);
					f.Find<Button>("btnProdutodAdd").PerformClick();
					f.Find<Button>("btnUserAdd").PerformClick();
					f.Find<Button>("btnProcess").PerformClick();
					// Cada Processar vende só o que as listas mostram: sem Visita e Nuno, com Paulo (sem cliente: recusa),
					// depois sem Paulo.
					void Apagar(string lista, string botao, object item)
					{
						var lb = f.Find<ListBox>(lista);
						lb.SelectedIndex = lb.Items.IndexOf(item);
						f.Find<Button>(botao).PerformClick();
					}
					Apagar("lbProdutos", "btnProdutodDel", p1);
					Apagar("lbUsers", "btnUserDel", u1);
					f.Find<Button>("btnUserAdd").PerformClick();
					f.Find<Button>("btnProcess").PerformClick();
					Apagar("lbUsers", "btnUserDel", u3);
					f.Find<Button>("btnProcess").PerformClick();
					f.Close();
				}))),
				Em<frmEscolheBase>(e => { Seleccionar(e.Find<DataGridView>("grid"), o => o.Equals(p1) || o.Equals(p2)); e.Find<Button>("btnEscolher").PerformClick(); }),
				Em<frmEscolheBase>(e => { Seleccionar(e.Find<DataGridView>("grid"), o => o.Equals(u1) || o.Equals(u2)); e.Find<Button>("btnEscolher").PerformClick(); }),
				Ui.Mensagem(msgs),
				Em<frmEscolheBase>(e => { Seleccionar(e.Find<DataGridView>("grid"), o => o.Equals(u3)); e.Find<Button>("btnEscolher").PerformClick(); }),
				Ui.Mensagem(msgs), Ui.Mensagem(msgs));
			// Three messages are expected, one per Processar. u2 ends with two documents: one from
			// the first run with both products (12 + 3 = 15) and one with only p2. Only the first
			// run had p1, so across the second and third runs u2 got just one document.
			Assert.Equal(3, msgs.Count);
			Assert.Single(DocumentosDe(u1));
			var docs = DocumentosDe(u2);
			Assert.Equal(2, docs.Count);
			Assert.Empty(DocumentosDe(u3));
			Assert.All(docs, d => Assert.Equal(serie.ID, d.refTipoDocumentoSerie));
			Assert.Equal(new[] { p1.ID, p2.ID }, docs[1].Linhas.Select(l => l.refProduto).ToArray());
			Assert.Equal(15m, docs[1].Total);
			Assert.Equal(new[] { p2.ID }, docs[0].Linhas.Select(l => l.refProduto).ToArray());
		}

		[Fact]
		public void VendaMultipla_AsSeriesSeguemADataEOTipo()
		{
			var hoje = System.DateTime.Today;
			var velha = NovaSerie("VD", TiposDocumento.Fatura);
			// The old series ends today and a second one of the same type starts tomorrow. A sale
			// dated ten days ahead can only use the second series, and its name is the only one
			// cbSerie is expected to offer.
			velha.DataFim = hoje;
			velha.Update();
			new TipoDocumentoSerie(Db) { Nome = "VD seguinte", Sigla = "VD2", refTipoDocumento = velha.refTipoDocumento, DataInicio = hoje.AddDays(1) }.Insert();
			var semSeries = new TipoDocumento(Db) { Codigo = "VS", Nome = "Sem séries", Tipo = TiposDocumento.Fatura };
			semSeries.Insert();
			var p = NovoProduto("Passeio", ProdutoTipos.Servicos, 5);
			var u = NovoAluno("Rita");
			var series = new List<string>();
			var msgs = new List<string>();
			Ui.Run(() => { using (var f = new frmVendaClientesMultiplos()) f.ShowDialog(); },
				Em<frmVendaClientesMultiplos>(f =>
				{
					var tipos = new TipoDocumentoList(Db);
					tipos.SelectAll();
					var cbTipo = f.Find<ComboBox>("cbTipo");
					cbTipo.SelectedIndex = tipos.IndexOfID(velha.refTipoDocumento);
					f.Find<DateTimePicker>("cbData").Value = hoje.AddDays(10);
					// The series names are read while the old type is still selected, before
					// cbTipo moves to the type with no series.
					series.AddRange(f.Find<ComboBox>("cbSerie").Items.Cast<string>());
					// Um tipo sem séries activas: a venda fica sem série e não se processa.
					cbTipo.SelectedIndex = tipos.IndexOfID(semSeries.ID);
					// Adding, processing and closing are queued so they run after this step
					// returns. Processing with no series should give the single message and no
					// document for u.
					f.BeginInvoke(new MethodInvoker(() =>
					{
						f.Find<Button>("btnProdutodAdd").PerformClick();
						f.Find<Button>("btnUserAdd").PerformClick();
						f.Find<Button>("btnProcess").PerformClick();
						f.Close();
					}));
				}),
				Em<frmEscolheBase>(e => { Seleccionar(e.Find<DataGridView>("grid"), o => o.Equals(p)); e.Find<Button>("btnEscolher").PerformClick(); }),
				Em<frmEscolheBase>(e => { Seleccionar(e.Find<DataGridView>("grid"), o => o.Equals(u)); e.Find<Button>("btnEscolher").PerformClick(); }),
				Ui.Mensagem(msgs));
			Assert.Equal(new[] { "VD seguinte" }, series);
			Assert.Single(msgs);
			Assert.Empty(DocumentosDe(u));
		}

		[Fact]
		public void RetirarAvencas_AcabaAsAvencasDosUtilizadoresEscolhidos()
		{
			var p = NovoProduto("Ballet", ProdutoTipos.AvencaPeriodica, 30);
			var u1 = NovoUtilizador("Inês", null);
			var u2 = NovoUtilizador("João", null);
			var u3 = NovoUtilizador("Luís", null);
			var hoje = System.DateTime.Today;
			// All three users have an open avença that began two months ago. u1 also gets a second
			// one that starts next month.
			foreach (var u in new[] { u1, u2, u3 }) NovaAvenca(u, p, hoje.AddMonths(-2), null);
			var futura = NovaAvenca(u1, p, hoje.AddMonths(1), null);
			var msgs = new List<string>();
			Ui.Run(() => frmRetirarAvencas.Run(), Ui.On<frmRetirarAvencas>(f => f.BeginInvoke(new MethodInvoker(() =>
			{
				var cb = f.Find<ComboBox>("cbProduto");
				cb.SelectedIndex = ((ProdutoList)cb.DataSource).IndexOfID(p.ID);
				// u3 is left unselected, so its avença stays open.
				Seleccionar(f.Find<DataGridView>("grid"), o => ((Utilizador)o).ID != u3.ID);
				f.Find<Button>("btnRetirar").PerformClick();
				f.Close();
			}))), Ui.Mensagem(msgs));
			Assert.All(new[] { u1, u2 }, u => Assert.True(AvencasDe(u, p).All(a => a.FimActive && a.Fim == hoje)));
			Assert.False(AvencasDe(u3, p)[0].FimActive);
			// After Retirar, u1's future avença no longer appears among u1's avenças, so the check
			// above sees only avenças ended today.
			Assert.DoesNotContain(AvencasDe(u1, p), a => a.ID == futura.ID);
		}

		[Fact]
		public void AvencaUnica_JaExisteQuandoOUtilizadorTemOProdutoNoMesmoPeriodo()
		{
			var p = NovoProduto("Inscrição", ProdutoTipos.Servicos, 50);
			var outro = NovoProduto("Seguro", ProdutoTipos.Servicos, 10);
			var u = NovoUtilizador("Marta", null);
			// The existing avença runs from 1 September 2024 to 30 June 2025.
			NovaAvenca(u, p, new System.DateTime(2024, 9, 1), new System.DateTime(2025, 6, 30));
			System.Func<Produto, System.DateTime, int> iguais = (prod, inicio) =>
			{
				var l = new UtilizadorAvencaList(Db);
				l.SelectByUtilizadorAvenca(new UtilizadorAvenca(Db) { refUtilizador = u.ID, refProduto = prod.ID, Inicio = inicio, Fim = inicio.AddMonths(1), FimActive = true });
				return l.Count;
			};
			// A match is expected only for the same product over an overlapping period. A
			// one-month probe from 1 September 2024 finds the avença, while a probe from 1
			// September 2025 (after its end) and a probe for another product do not.
			Assert.Equal(1, iguais(p, new System.DateTime(2024, 9, 1)));
			Assert.Equal(0, iguais(p, new System.DateTime(2025, 9, 1)));
			Assert.Equal(0, iguais(outro, new System.DateTime(2024, 9, 1)));
		}

		[Fact]
		public void AnularRefeicoes_EstornaAsRefeicoesMarcadasNoDia()
		{
			// A credit-note series has to exist, since the next test shows that cancelling fails
			// without one.
			var fa = NovaSerie("FR", TiposDocumento.Fatura);
			NovaSerie("NCR", TiposDocumento.NotaCredito);
			var almoco = NovoProduto("Almoço", ProdutoTipos.Refeicao, 3);
			var periodo = NovoPeriodo("Almoço");
			// 8 April 2024 is a Monday. Each pupil's invoice marks every weekday up to Friday the
			// 12th, which gives five Refeicao rows with one meal each.
			var seg = new System.DateTime(2024, 4, 8);
			var alunos = new[] { NovoAluno("Paulo"), NovoAluno("Rita") };
			var faturas = alunos.Select(u => FaturaRefeicoes(fa, u, almoco, periodo, seg, seg.AddDays(4),
				System.DayOfWeek.Monday, System.DayOfWeek.Tuesday, System.DayOfWeek.Wednesday, System.DayOfWeek.Thursday, System.DayOfWeek.Friday)).ToList();
			var msgs = new List<string>();
			Ui.Run(() => frmAnularRefeicoes.Run(), Em<frmAnularRefeicoes>(f => f.BeginInvoke(new MethodInvoker(() =>
			{
				// Cancelling Wednesday the 10th should give each invoice one estorno with quantity
				// 1 at price 3, and leave the per-day marks at 1, 1, 0, 1, 1.
				f.Find<DateTimePicker>("dtData").Value = seg.AddDays(2);
				f.Find<Button>("calteviaBotao2").PerformClick();
			}))), Ui.Mensagem(msgs));
			for (int i = 0; i < alunos.Length; i++)
			{
				var estornos = new DocumentoList(Db);
				estornos.SelectEstornosDe(faturas[i]);
				Assert.Single(estornos);
				Assert.Equal(1, estornos[0].Linhas.Single().Quant);
				Assert.Equal(3m, estornos[0].Total);
				Assert.Equal(new[] { 1, 1, 0, 1, 1 }, RefeicoesDe(alunos[i]).Select(r => r.RefeicoesMarcadas).ToArray());
			}
		}

		[Fact]
		public void AnularRefeicoes_SemSerieDeNotasDeCreditoAvisaDoErro()
		{
			var seg = new System.DateTime(2031, 2, 3);
			var u = NovoAluno("Sara");
			FaturaRefeicoes(NovaSerie("FS", TiposDocumento.Fatura), u, NovoProduto("Almoço", ProdutoTipos.Refeicao, 3), NovoPeriodo("Almoço"), seg, seg, System.DayOfWeek.Monday);
			var msgs = new List<string>();
			// Sem séries de notas de crédito só numa transacção desfeita no fim (os outros testes não perdem as suas).
			bool trans = Db.StartTransactionIfStartedByMe(true);
			try
			{
				// Marks every credit-note series deleted inside the transaction, and the rollback
				// in finally restores them.
				Db.Execute("update tipodocumentoserie set deleted = 1 where reftipodocumento in (select id from tipodocumento where tipo = @p0)", TiposDocumento.NotaCredito);
				Ui.Run(() => frmAnularRefeicoes.Run(), Em<frmAnularRefeicoes>(f => f.BeginInvoke(new MethodInvoker(() =>
				{
					f.Find<DateTimePicker>("dtData").Value = seg;
					f.Find<Button>("calteviaBotao2").PerformClick();
				}))), Ui.Mensagem(msgs));
			}
			finally { Db.RollbackIfStartedByMe(trans); }
			// These asserts run after the rollback: one message naming the missing series, and the
			// single marked meal still at 1.
			Assert.Contains("Não há série de notas de crédito", Assert.Single(msgs));
			Assert.Equal(1, RefeicoesDe(u).Single().RefeicoesMarcadas);
		}

		[Fact]
		public void MarcarRefeicoes_UmaPorDiaDaSemanaMarcadoEntreAsDatas()
		{
			var fa = NovaSerie("FM", TiposDocumento.Fatura);
			var lanche = NovoProduto("Lanche", ProdutoTipos.Refeicao, 1);
			var u = NovoAluno("Sara");
			var seg = new System.DateTime(2024, 3, 4);
			// From Monday 4 March 2024 to Sunday the 17th, on Mondays, Wednesdays and Fridays, the
			// marked days are 4, 6, 8, 11, 13 and 15. That is six meals, which is also the line's
			// quantity.
			var doc = FaturaRefeicoes(fa, u, lanche, NovoPeriodo("Lanche"), seg, seg.AddDays(13), System.DayOfWeek.Monday, System.DayOfWeek.Wednesday, System.DayOfWeek.Friday);
			Assert.Equal(6, doc.Linhas[0].Quant);
			Assert.Equal(new[] { 4, 6, 8, 11, 13, 15 }, RefeicoesDe(u).Select(r => r.Data.Day).ToArray());
		}

		[Fact]
		public void RefeicoesParaAnular_AgrupadasPorUtilizadorProdutoEPeriodoSemAsJaDesmarcadas()
		{
			// These rows are built in memory with chosen IDs and are never inserted.
			var refeicoes = new[]
			{
				new Refeicao(Db) { ID = 1, refUtilizador = 1, refProduto = 10, refPeriodo = 1, RefeicoesMarcadas = 1 },
				new Refeicao(Db) { ID = 2, refUtilizador = 2, refProduto = 10, refPeriodo = 1, RefeicoesMarcadas = 1 },
				new Refeicao(Db) { ID = 3, refUtilizador = 1, refProduto = 10, refPeriodo = 2, RefeicoesMarcadas = 1 },
				new Refeicao(Db) { ID = 4, refUtilizador = 1, refProduto = 10, refPeriodo = 1, RefeicoesMarcadas = 2 },
				new Refeicao(Db) { ID = 5, refUtilizador = 1, refProduto = 11, refPeriodo = 1, RefeicoesMarcadas = 0 },
			};
			var l = new MarcacoesParaAnularList();
			// Row 5 has no meals marked and is dropped. The rest are grouped by user in first-seen
			// order, 1 then 2. User 1 holds rows 1, 3 and 4, and GetListaParaAnular is expected to
			// return 1 and 4 (period 1) before 3 (period 2).
			foreach (var r in refeicoes) l.AddToProcessar(r);
			Assert.Equal(new long[] { 1, 2 }, l.Select(m => m.UserID).ToArray());
			Assert.Equal(3, l[0].Marcacoes.Count);
			Assert.Equal(new long[] { 1, 4, 3 }, l[0].GetListaParaAnular().Select(r => r.ID).ToArray());
		}

		[Fact]
		public void GerirProlongamento_SaidasDepoisDaToleranciaVaoParaOCesto()
		{
			var p = NovoProduto("Prolongamento", ProdutoTipos.Servicos, 2.5m);
			// Sets the product billed for prolongamento, a start hour of 17:00 and a tolerance of
			// 10 minutes.
			Parametro("ProdutoFacturacaoProlongamento", p.ID);
			Parametro("ProlongamentoHoraInicial", "17:00");
			Parametro("ProlongamentoToleranciaSaida", 10);
			var dia = System.DateTime.Today;
			var tarde = NovoUtilizador("Diogo", null);
			var cedo = NovoUtilizador("Eva", null);
			// Leaving at 18:00 is past 17:00 plus the 10-minute tolerance, so it is billed.
			// Leaving at 17:05 falls inside the tolerance, so nothing is billed.
			Saida(tarde, dia, "16:00", "18:00");
			Saida(cedo, dia, "16:00", "17:05");
			var msgs = new List<string>();
			Ui.Run(() => frmGerirProlongamento.Run(), Em<frmGerirProlongamento>(f => f.BeginInvoke(new MethodInvoker(() =>
			{
				f.Find<DataGridView>("grid").SelectAll();
				f.Find<Button>("cProcessar").PerformClick();
				f.Close();
			}))), Ui.Mensagem(msgs));
			var cesto = CestoDe(tarde);
			Assert.Single(cesto);
			Assert.Equal(p.ID, cesto[0].refProduto);
			// The basket item carries the product price and stays unbilled.
			Assert.Equal(2.5m, cesto[0].Valor);
			Assert.False(cesto[0].Facturado);
			Assert.Empty(CestoDe(cedo));
		}

		[Fact]
		public void Prolongamento_ContaDesdeOFimDasAulasDoIrmaoESaiQuandoJaEstaNoCesto()
		{
			var dia = new System.DateTime(2024, 3, 4);
			var cliente = new QuabeLor.Business.Terceiros.Terceiro(Db) { Nome = "Família" };
			cliente.Insert();
			var mais = NovoUtilizador("Filipa", null);
			var irmao = NovoUtilizador("Gil", null);
			var pago = NovoUtilizador("Hugo", null);
			foreach (var u in new[] { mais, irmao })
				new QuabeLor.Business.Terceiros.Dependente(Db) { refTerceiro = cliente.ID, refUtilizador = u.ID }.Insert();
			Saida(mais, dia, "16:00", "18:30");
			Saida(irmao, dia, "18:00", "18:30");
			Saida(pago, dia, "16:00", "19:00");
			// pago already has a basket item on that day, so RemoveProlongamentosPagos should drop
			// pago from the list.
			new CestoCompraProdutos(Db) { refUtilizador = pago.ID, Data = dia, Quantidade = 1, Obs = "Tempo - 02:00:00" }.Insert();

			// With a start of 17:00 and a tolerance of 10 minutes, mais's classes end at 16:00 but
			// its sibling's end at 18:00. mais's time is therefore counted from 18:00 to 18:30,
			// which is 30 minutes, and FimAulaIrmao is 18:00.
			var l = GerirProlongamentoList.GetByDataHoraInicioTolerancia(dia, 10, new System.TimeSpan(17, 0, 0));
			l.RemoveProlongamentosPagos(dia);

			Assert.Equal(new[] { "Filipa", "Gil" }, l.Select(x => x.Nome).ToArray());
			Assert.Equal(new System.TimeSpan(0, 30, 0), l[0].Tempo);
			Assert.Equal(new System.TimeSpan(18, 0, 0), l[0].FimAulaIrmao);
		}
	}
}
