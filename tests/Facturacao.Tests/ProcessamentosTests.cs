/*
 * Runs the billing-run ("processamento") feature end to end on the test database: it builds
 * students with contracts, runs Processar, and checks the documents, series numbers and screens.
 * Helpers build the fixtures in order: Series guarantees the invoice and credit note series,
 * NovoAluno links a student to a client through a Dependente, NovoProduto adds a product at 23%
 * VAT, and Avenca returns an uninserted contract. NovoProcessar and Processado turn these into a
 * run for one date, and Doc loads the document behind a run entry. The first group of tests drives
 * the forms through Ui steps, and the second calls ProcessarDocumentos directly to check billing
 * rules per month, weekday, sign and basket cutoff.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuabeLor;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.BusinessLayer.Apps.Facturacao;
using QuabeLor.Data.Sige3;
using QuabeLor.Forms;
using QuabeLor.Forms.NewForms;
using QuabeLor.SIGE3.Facturacao.Forms.Processamentos;
using QuabeLor.SIGE3.Facturacao.Forms.Processamentos.DocumentosProcessamentos;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using Xunit;

namespace Facturacao.Tests
{
	public class ProcessamentosTests : DbTest
	{
		/// <summary>
		/// Counter shared by all tests so names made within the same clock tick still differ.
		/// </summary>
		static int _n;
		static string Unico(string s) { return s + " " + DateTime.Now.Ticks + "-" + (++_n); }

		/// <summary>As séries de faturas e de notas de crédito (o processamento precisa das duas), uma vez.</summary>
		static void Series(Sige3Database db)
		{
			foreach (var tipo in new[] { TiposDocumento.Fatura, TiposDocumento.NotaCredito })
			{
				// Skips a type whose series the configuration already resolves for 2030-01-01, so
				// repeated calls add no duplicates.
				if (CalteviaApplication.SIGE.Params.Serie.GetSerie(new DateTime(2030, 1, 1), tipo == TiposDocumento.Fatura ? TipoConfiguracaoSerie.Processamento : TipoConfiguracaoSerie.ProcessamentoNotaCredito) != null)
					continue;
				var t = new TipoDocumento(db) { Nome = tipo.ToString(), Codigo = tipo == TiposDocumento.Fatura ? "FA" : "NC", Tipo = tipo };
				t.Insert();
				// The series starts in 2000, covering every 2030 date used in these tests.
				new TipoDocumentoSerie(db) { Nome = "Série " + t.Codigo, Sigla = "P", refTipoDocumento = t.ID, DataInicio = new DateTime(2000, 1, 1) }.Insert();
			}
		}

		static Produto NovoProduto(Sige3Database db, decimal preco)
		{
			// Every product gets its own 23% VAT rate, so 100 becomes 123 and 50 becomes 61.50.
			var iva = new Iva(db) { Nome = "Normal", Taxa = 0.23m };
			iva.Insert();
			var p = new Produto(db) { Codigo = Unico("P"), Descricao = Unico("Mensalidade"), PrecoBase = preco, refIva = iva.ID };
			p.Insert();
			return p;
		}

		/// <summary>Um aluno com o seu cliente.</summary>
		static Utilizador NovoAluno(Sige3Database db)
		{
			var g = new UtilizadorGrupo(db) { Nome = Unico("Alunos"), Tipo = UtilizadorGrupo.GrupoTipos.Aluno };
			g.Insert();
			var u = new Utilizador(db) { Nome = Unico("Aluno"), refUtilizadorGrupo = g.ID };
			u.Insert();
			var t = new Terceiro(db) { Codigo = Unico("C"), Nome = Unico("Cliente"), NIF = "123456789" };
			t.Insert();
			// The Dependente row is what ties the student to the client that gets billed.
			new Dependente(db) { refTerceiro = t.ID, refUtilizador = u.ID }.Insert();
			return u;
		}

		static UtilizadorAvenca Avenca(Sige3Database db, Utilizador u, Produto p, Sige3EnumTipoAvenca tipo, DateTime inicio, double quant = 1)
		{
			// Returned without inserting so the caller can set end dates, weekdays or periodicity
			// first; periodicity 1 is the one the monthly cases rely on.
			var a = new UtilizadorAvenca(db) { refUtilizador = u.ID, refProduto = p.ID, Tipo = tipo, Quant = quant, Inicio = inicio, refAvencaPeriodicidade = 1 };
			return a;
		}

		static Processar NovoProcessar(Sige3Database db, DateTime data, ProcessamentoPrevioTipos tipo, params Utilizador[] us)
		{
			var proc = new Processar(db)
			{
				Data = data,
				ProcessamentoTipo = tipo,
				Serie = CalteviaApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.Processamento)
			};
			proc.Utilizadores.AddRange(us);
			return proc;
		}

		/// <summary>Um processamento de um aluno com uma avença mensal de 100 (mais IVA) em Março de 2030.</summary>
		static Processamento Processado(Sige3Database db, out Utilizador u)
		{
			Series(db);
			u = NovoAluno(db);
			Avenca(db, u, NovoProduto(db, 100m), Sige3EnumTipoAvenca.Periodica, new DateTime(2030, 1, 1)).Insert();
			// The 1800 cutoff is earlier than any basket purchase, so only contracts are billed;
			// in March the 100 contract yields one 123 document.
			return NovoProcessar(db, new DateTime(2030, 3, 5), ProcessamentoPrevioTipos.NotaCredito, u).ProcessarDocumentos(true, "Março", new DateTime(1800, 1, 1));
		}

		static Documento Doc(Sige3Database db, ProcessamentoDocumento pd)
		{
			return Documento.GetByID(db, pd.refDocumento);
		}

		// ---------- um teste por tarefa ----------

		[Fact]
		public void ProcessamentoAutomatico_DoMenuCriaORascunhoDoAlunoEscolhido()
		{
			var db = Db;
			Series(db);
			var u = NovoAluno(db);
			Avenca(db, u, NovoProduto(db, 50m), Sige3EnumTipoAvenca.Periodica, new DateTime(2030, 1, 1)).Insert();
			var msgs = new List<string>();
			int linhasDepois = 0;

			// Command 01 opens frmProcessar; after it returns, the grid row count is read before
			// the list closes.
			Ui.Run(() => frmProcessamentos.Run(),
				Ui.On<frmProcessamentos>(f => f.BeginInvoke(new MethodInvoker(() =>
				{
					f.Commands.Run("01");
					linhasDepois = f.Find<ucProcessamentos>("ucProcessamentos1").Grid.Rows.Count;
					f.Close();
				}))),
				Ui.On<frmProcessar>(f =>
				{
					var lista = f.Find<CheckedListBox>("lstUtilizadores");
					// Only the created student is checked, so other students left in the database
					// are not billed.
					lista.SetItemChecked(lista.Items.Cast<Utilizador>().ToList().FindIndex(x => x.ID == u.ID), true);
					f.Find<DateTimePicker>("cbData").Value = new DateTime(2030, 5, 10);
					f.BeginInvoke(new MethodInvoker(() => f.Find<Button>("calteviaBotao1").PerformClick()));
				}),
				Ui.Mensagem(msgs));

			// Exactly one message window is shown when the run finishes.
			Assert.Single(msgs);
			var pus = new ProcessamentoUtilizadorList(db);
			pus.SelectAll();
			var pu = pus.Single(x => x.refUtilizador == u.ID);
			Assert.True(pu.Processado);
			var doc = Doc(db, pu.Documentos.Single());
			// The run leaves a draft (Created) document of 50 + 23% = 61.50.
			Assert.Equal(DocumentoStatus.Created, doc.Status);
			Assert.Equal(61.50m, doc.Total);
			Assert.True(linhasDepois > 0);
		}

		[Fact]
		public void ProcessamentoAutomatico_ONovoApareceUmaSoVezNaLista()
		{
			// O Mono chama Control.Refresh ao reactivar a janela depois do diálogo: a lista não se pode
			// reler aí, senão AddBindRow junta o processamento outra vez.
			var db = Db;
			Series(db);
			var u = NovoAluno(db);
			Avenca(db, u, NovoProduto(db, 50m), Sige3EnumTipoAvenca.Periodica, new DateTime(2030, 1, 1)).Insert();
			var ids = new List<long>();

			Ui.Run(() => frmProcessamentos.Run(),
				Ui.On<frmProcessamentos>(f => f.BeginInvoke(new MethodInvoker(() =>
				{
					f.Commands.Run("01");
					foreach (DataGridViewRow r in f.Find<ucProcessamentos>("ucProcessamentos1").Grid.Rows)
						ids.Add(((Processamento)r.DataBoundItem).ID);
					f.Close();
				}))),
				Ui.On<frmProcessar>(f =>
				{
					var lista = f.Find<CheckedListBox>("lstUtilizadores");
					lista.SetItemChecked(lista.Items.Cast<Utilizador>().ToList().FindIndex(x => x.ID == u.ID), true);
					f.Find<DateTimePicker>("cbData").Value = new DateTime(2030, 6, 10);
					f.BeginInvoke(new MethodInvoker(() => f.Find<Button>("calteviaBotao1").PerformClick()));
				}),
				Ui.Mensagem(new List<string>()));

			Assert.NotEmpty(ids);
			// Any duplicate ID would show the same run added twice to the grid.
			Assert.Equal(ids.Count, ids.Distinct().Count());
		}

		[Fact]
		public void EditarCabecalho_GravaADescricao()
		{
			var db = Db;
			Utilizador u;
			var p = Processado(db, out u);
			string nome = Unico("Mensalidades");
			bool ok = false;
			// Update returns true when the header is saved with calteviaBotao2, and the new name
			// is then read back from the database.
			Ui.Run(() => ok = frmProcessamento.Update(ref p),
				Ui.On<frmProcessamento>(f =>
				{
					f.Find<TextBox>("txtNome").Text = nome;
					f.Find<Button>("calteviaBotao2").PerformClick();
				}));
			Assert.True(ok);
			var lido = new Processamento(db);
			lido.Select(p.ID);
			Assert.Equal(nome, lido.Nome);
		}

		[Fact]
		public void Documentos_FacturaNaDataComNumeroDaSerieEAnulaOutro()
		{
			var db = Db;
			Series(db);
			var u1 = NovoAluno(db);
			var u2 = NovoAluno(db);
			var prod = NovoProduto(db, 100m);
			Avenca(db, u1, prod, Sige3EnumTipoAvenca.Periodica, new DateTime(2030, 1, 1)).Insert();
			Avenca(db, u2, prod, Sige3EnumTipoAvenca.Periodica, new DateTime(2030, 1, 1)).Insert();
			// Two students give two documents, so one can be invoiced and the other annulled.
			var p = NovoProcessar(db, new DateTime(2030, 6, 1), ProcessamentoPrevioTipos.NotaCredito, u1, u2).ProcessarDocumentos(true, "Junho", new DateTime(1800, 1, 1));
			var msgs = new List<string>();
			var serie = CalteviaApplication.SIGE.Params.Serie.GetSerie(new DateTime(2030, 6, 30), TipoConfiguracaoSerie.Processamento);
			// The series counter is read before invoicing to check that the invoice takes the next
			// number.
			int antes = serie.NumeroActual;
			bool abriuDocumento = false;

			// Command 04 invoices row 0, 05 annuls row 1 and 06 opens row 1's document; the steps
			// below are listed in the order these commands raise their windows.
			Ui.Run(() => frmDocumentosProcessamentos.Run(p),
				Ui.On<frmDocumentosProcessamentos>(f => f.BeginInvoke(new MethodInvoker(() =>
				{
					var grid = f.Find<ucDocumentosProcessamentos>("ucDocumentosProcessamentos1").Grid;
					grid.CurrentCell = grid.Rows[0].Cells[0];
					f.Commands.Run("04");
					grid.CurrentCell = grid.Rows[1].Cells[0];
					f.Commands.Run("05");
					// A mensagem, ao fechar, devolve a grelha à primeira linha (Mono).
					grid.CurrentCell = grid.Rows[1].Cells[0];
					f.Commands.Run("06");
					f.Close();
				}))),
				Ui.Mensagem(msgs, DialogResult.Yes),
				Ui.On<frmDataFactura>(f =>
				{
					// The date chosen in frmDataFactura becomes the invoice date.
					f.Find<DateTimePicker>("dtData").Value = new DateTime(2030, 6, 30);
					f.Find<Button>("btnOk").PerformClick();
				}),
				Ui.Mensagem(msgs),
				Ui.Mensagem(msgs, DialogResult.Yes),
				Ui.On<frmDocumento>(f => { abriuDocumento = f.Text.Contains("rascunho"); f.Close(); }));

			var docs = p.Documentos.Select(pd => Doc(db, pd)).OrderBy(d => d.ID).ToList();
			Assert.Equal(DocumentoStatus.Integrado, docs[0].Status);
			// Invoicing uses the next number of the processing series; the annulled draft keeps
			// number 0.
			Assert.Equal(antes + 1, docs[0].Numero);
			Assert.Equal(serie.ID, docs[0].refTipoDocumentoSerie);
			Assert.Equal(new DateTime(2030, 6, 30), docs[0].Data);
			Assert.Equal(DocumentoStatus.Annuled, docs[1].Status);
			Assert.True(docs[1].Anulado);
			Assert.Equal(0, docs[1].Numero);
			Assert.True(abriuDocumento);
		}

		[Fact]
		public void Utilizadores_MostraOsDoProcessamentoEAbreAFichaDoUtilizador()
		{
			var db = Db;
			Utilizador u;
			var p = Processado(db, out u);
			string nome = null, titulo = null;
			Ui.Run(() => frmProcessamentoUtilizadores.Run(p),
				Ui.On<frmProcessamentoUtilizadores>(f => f.BeginInvoke(new MethodInvoker(() =>
				{
					var grid = f.Find<ucProcessamentoUtilizadores>("ucProcessamentoUtilizadores1").Grid;
					grid.Rows[0].Selected = true;
					nome = ((ProcessamentoUtilizador)grid.Rows[0].DataBoundItem).UtilizadorNome;
					// Command 07 opens the user's record in frmEditorItem, whose title must
					// contain the student's name.
					f.Commands.Run("07");
					f.Close();
				}))),
				Ui.On<frmEditorItem>(f => { titulo = f.Text; f.Close(); }));
			Assert.Equal(u.Nome, nome);
			Assert.Contains(u.Nome, titulo);
		}

		[Fact]
		public void Apagar_MostraOProgressoEApagaOsRascunhos()
		{
			var db = Db;
			Utilizador u;
			var p = Processado(db, out u);
			var docs = p.Documentos;
			var lista = new ProcessamentoList(db) { p };
			var fases = new List<string>();
			// Progress is recorded only while frmApagarProcessamento is open, so it shows the
			// events reaching the dialog.
			p.OnDeleteProgress += (pc, f, m) => { if (Application.OpenForms.OfType<frmApagarProcessamento>().Any()) fases.Add(pc + " " + f); };

			var apagadas = frmProcessamento.Delete(lista);

			Assert.Single(apagadas);
			// Progress starts at 0 with the documents phase and ends at 100 with "Concluído", and
			// the dialog closes afterwards.
			Assert.Equal("0 Documentos", fases.First());
			Assert.Equal("100 Concluído", fases.Last());
			Assert.Empty(Application.OpenForms.OfType<frmApagarProcessamento>());
			var lido = new Processamento(db);
			lido.Select(p.ID);
			// Both the run and its draft document are marked deleted rather than removed.
			Assert.Equal(QuabeLor.Data.Deleteds.Deleted, lido.deleted);
			Assert.Equal(QuabeLor.Data.Deleteds.Deleted, Doc(db, docs[0]).deleted);
		}

		// ---------- regras do processamento ----------

		[Fact]
		public void Mes_PeriodicaCobraNosMesesDaPeriodicidadeEntreInicioEFim()
		{
			var db = Db;
			Series(db);
			var u = NovoAluno(db);
			var prod = NovoProduto(db, 10m);
			// Quantity 2 at 10 + 23% is 24.60 per billing; it starts mid-February and uses
			// periodicity 2.
			var trimestral = Avenca(db, u, prod, Sige3EnumTipoAvenca.Periodica, new DateTime(2030, 2, 15), 2);
			trimestral.refAvencaPeriodicidade = 2;
			trimestral.Insert();
			// At periodicity 1 this one bills 12.30 a month from 2029 until its end on 2030-04-30.
			var acabada = Avenca(db, u, prod, Sige3EnumTipoAvenca.Periodica, new DateTime(2029, 1, 1));
			acabada.FimActive = true;
			acabada.Fim = new DateTime(2030, 4, 30);
			acabada.Insert();

			Func<int, decimal> total = mes =>
			{
				var p = NovoProcessar(db, new DateTime(2030, mes, 1), ProcessamentoPrevioTipos.NotaCredito, u).ProcessarDocumentos(true, "m" + mes, new DateTime(1800, 1, 1));
				// A run with nothing to bill returns null, which is counted as 0.
				return p == null ? 0 : p.Documentos.Sum(pd => Doc(db, pd).Total);
			};
			Assert.Equal(12.30m, total(1));      // só a mensal: a trimestral ainda não começou
			Assert.Equal(24.60m + 12.30m, total(2)); // 2 x 10 + IVA, no mês de início, e a outra
			Assert.Equal(12.30m, total(3));      // só a mensal
			// Month 6 runs before month 5; the cases show that month 5 still bills.
			Assert.Equal(0m, total(6));          // a mensal acabou em Abril; a trimestral não cobra em Junho
			Assert.Equal(24.60m, total(5));      // Maio: três meses depois de Fevereiro
		}

		[Fact]
		public void DiasDaSemana_ProporcionalCobraOsDiasMarcadosDoMesDentroDoPeriodo()
		{
			var db = Db;
			Series(db);
			var u = NovoAluno(db);
			var a = Avenca(db, u, NovoProduto(db, 2m), Sige3EnumTipoAvenca.Proporcional, new DateTime(2030, 9, 10));
			a.Seg = a.Qua = true;
			a.FimActive = true;
			a.Fim = new DateTime(2030, 9, 25);
			// Five marked days at 2 give 10, and the 25% discount leaves 7.50 before VAT.
			a.Desconto = 0.25;
			a.Insert();

			var p = NovoProcessar(db, new DateTime(2030, 9, 1), ProcessamentoPrevioTipos.NotaCredito, u).ProcessarDocumentos(true, "Setembro", new DateTime(1800, 1, 1));

			// Setembro de 2030 entre 10 e 25: segundas 16, 23; quartas 11, 18, 25.
			var linha = Doc(db, p.Documentos.Single()).Linhas.Single();
			Assert.Equal(5, linha.Quant);
			Assert.Equal(new DateTime(2030, 9, 10), linha.MarcacaoInicio);
			Assert.Equal(new DateTime(2030, 9, 25), linha.MarcacaoFim);
			Assert.Equal(7.50m, linha.TotalSemIva);
		}

		[Fact]
		public void JaProcessado_SegundoProcessamentoDoMesAvisaENaoCriaDocumentos()
		{
			var db = Db;
			Utilizador u;
			var primeiro = Processado(db, out u);
			var erros = new List<ProcessarErrors>();
			var proc = NovoProcessar(db, new DateTime(2030, 3, 28), ProcessamentoPrevioTipos.NotaCredito, u);
			proc.OnError += erros.Add;

			var segundo = proc.ProcessarDocumentos(true, "Março outra vez", new DateTime(1800, 1, 1));

			// A second run for a student already processed that month returns null and raises only
			// the JaProcessado error.
			Assert.Null(segundo);
			Assert.Equal(ProcessarErrors.JaProcessado, Assert.Single(erros));
			Assert.Single(primeiro.Documentos);
			// Noutro mês, o mesmo aluno volta a ser processado.
			Assert.NotNull(NovoProcessar(db, new DateTime(2030, 4, 1), ProcessamentoPrevioTipos.NotaCredito, u).ProcessarDocumentos(true, "Abril", new DateTime(1800, 1, 1)));
		}

		[Fact]
		public void Negativos_VaoParaANotaDeCreditoFacturadaNaSuaSerie()
		{
			var db = Db;
			Series(db);
			var u = NovoAluno(db);
			Avenca(db, u, NovoProduto(db, 100m), Sige3EnumTipoAvenca.Periodica, new DateTime(2030, 1, 1)).Insert();
			// A negative product becomes a separate credit note in NotaCredito mode: 100 gives 123
			// on the invoice and -30 gives 36.90 on the note.
			Avenca(db, u, NovoProduto(db, -30m), Sige3EnumTipoAvenca.Periodica, new DateTime(2030, 1, 1)).Insert();

			var p = NovoProcessar(db, new DateTime(2030, 10, 1), ProcessamentoPrevioTipos.NotaCredito, u).ProcessarDocumentos(true, "Outubro", new DateTime(1800, 1, 1));

			var nc = p.Documentos.Single(pd => pd.NotaCredito);
			var fa = p.Documentos.Single(pd => !pd.NotaCredito);
			Assert.Equal(123m, Doc(db, fa).Total);
			Assert.Equal(36.90m, Doc(db, nc).Total);
			// Invoicing the credit note puts it in the series configured for credit notes, and it
			// ends up owing -36.90.
			Assert.True(nc.Facturar(new DateTime(2030, 10, 31)).IsOk());
			var doc = Doc(db, nc);
			Assert.Equal(CalteviaApplication.SIGE.Params.Serie.GetSerie(doc.Data, TipoConfiguracaoSerie.ProcessamentoNotaCredito).ID, doc.refTipoDocumentoSerie);
			Assert.Equal(-36.90m, doc.GetPorPagar());

			// Descontados: um só documento com a diferença.
			var u2 = NovoAluno(db);
			Avenca(db, u2, NovoProduto(db, 100m), Sige3EnumTipoAvenca.Periodica, new DateTime(2030, 1, 1)).Insert();
			Avenca(db, u2, NovoProduto(db, -30m), Sige3EnumTipoAvenca.Periodica, new DateTime(2030, 1, 1)).Insert();
			// In Desconto mode the negative is netted into the one document: (100 - 30) x 1.23 =
			// 86.10.
			var p2 = NovoProcessar(db, new DateTime(2030, 10, 1), ProcessamentoPrevioTipos.Desconto, u2).ProcessarDocumentos(true, "Outubro", new DateTime(1800, 1, 1));
			Assert.Equal(86.10m, Doc(db, p2.Documentos.Single()).Total);
		}

		[Fact]
		public void Cesto_FacturaAsComprasAteADataEApagarVoltaAPoLasPorFacturar()
		{
			var db = Db;
			Series(db);
			var u = NovoAluno(db);
			var prod = NovoProduto(db, 1m);
			var dentro = new CestoCompraProdutos(db) { refUtilizador = u.ID, refProduto = prod.ID, Data = new DateTime(2030, 11, 3), Quantidade = 2, Valor = 3.69m, Obs = "Tempo - 30" };
			dentro.Insert();
			var fora = new CestoCompraProdutos(db) { refUtilizador = u.ID, refProduto = prod.ID, Data = new DateTime(2030, 11, 20), Quantidade = 1, Valor = 3.69m };
			fora.Insert();

			// The cutoff of 2030-11-15 includes the purchase from the 3rd and leaves the one from
			// the 20th.
			var p = NovoProcessar(db, new DateTime(2030, 11, 1), ProcessamentoPrevioTipos.NotaCredito, u).ProcessarDocumentos(true, "Novembro", new DateTime(2030, 11, 15));

			// Only the 3.69 x 2 = 7.38 purchase is billed.
			Assert.Equal(7.38m, Doc(db, p.Documentos.Single()).Total);
			dentro.Select(dentro.ID);
			fora.Select(fora.ID);
			Assert.True(dentro.Facturado);
			Assert.False(fora.Facturado);
			// Deleting the run clears Facturado, so the purchase can be billed again.
			Assert.True(p.Delete());
			dentro.Select(dentro.ID);
			Assert.False(dentro.Facturado);
		}
	}
}
