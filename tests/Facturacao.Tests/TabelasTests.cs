/*
 * Opens each window of the Tabelas menu through a new Main's Commands.Run and checks, with SQL
 * counts and row reads, what the window saved. Menu builds and disposes that Main; NovoNaLista,
 * Editor and Novo are reusable steps that press New in a list, change and save the generic
 * editor's item, or press a list panel's "+" button. Most windows are driven by posting clicks
 * with BeginInvoke, so a step returns before the dialog it opens is handed to the following step.
 * A few tests work on a form or a property list directly, without the menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Business.CalteviaApplication;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Terceiros.CondicoesPagamentos;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Forms;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.NewForms;
using QuabeLor.Forms.NewForms.CommonControls;
using QuabeLor.SIGE3.Facturacao;
using QuabeLor.SIGE3.Gestor.Produtos;
using QuabeLor.SIGE3.Gestor.Terceiros;
using QuabeLor.SIGE3.Gestor.Utilizadores;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using SecurityNS;
using WindowsApplication4.Forms;
using Xunit;

namespace Facturacao.Tests
{
	/// <summary>O menu Tabelas: cada janela aberta pelo menu de Main lista, junta, edita e apaga registos.</summary>
	public class TabelasTests : DbTest
	{
		/// <summary>Corre o comando do menu de Main cuja janela recebe os passos.</summary>
		static void Menu(string accao, params Ui.Passo[] passos)
		{
			// The Main is disposed after Ui.Run returns, so the steps must finish all work in the
			// windows the command opens.
			using (var main = new Main())
				Ui.Run(() => main.Commands.Run(accao), passos);
		}

		/// <summary>Na janela de lista: Novo (o editor é o passo seguinte) e depois fecha a lista.</summary>
		static Ui.Passo NovoNaLista<T>() where T : ListViewer
		{
			// New is posted so it runs after this step returns; the editor it opens goes to the
			// next step, and the list closes once New returns.
			return Ui.On<T>(f => f.BeginInvoke(new MethodInvoker(() => { f.New(); f.Close(); })));
		}

		/// <summary>No editor genérico: muda o item e grava.</summary>
		static Ui.Passo Editor<T>(Action<T> muda)
		{
			// The item goes through object so any T compiles; the cast throws if the editor holds
			// another type.
			return Ui.On<frmEditorItem>(e => { muda((T)(object)e.Item); ((Button)e.AcceptButton).PerformClick(); });
		}

		/// <summary>Escolhe na grelha da lista a linha do registo com este ID.</summary>
		static void Escolhe(ListViewer f, long id)
		{
			// Rows are matched through the entity base type's ID; First throws if the record is
			// not listed.
			f.Grid.CurrentCell = f.Grid.Rows.Cast<DataGridViewRow>().First(r => ((QuabeLor.Data.DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>)r.DataBoundItem).ID == id).Cells[0];
		}

		/// <summary>O botão "+" (Novo) do ListPanel com este nome.</summary>
		static Button Novo(Control janela, string painel)
		{
			// The "+" button is looked for among the grandchildren of the named panel, not deeper.
			return janela.Find<ListPanel>(painel).Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().First(b => b.Text == "+");
		}

		static long Conta(string sql, params object[] args)
		{
			// Runs a scalar query, typically count(*), and converts the result to long for the
			// assertions.
			return Convert.ToInt64(Db.Scalar(sql, args));
		}

		[Fact]
		public void Produtos_NovoPeloMenuFicaGravado()
		{
			Menu(Securities.ComprasVendasCarregamentos.Produtos.Produto,
				NovoNaLista<lvProdutos>(),
				Editor<Produto>(p => { p.Codigo = "SOPA"; p.Descricao = "Sopa do dia"; p.PrecoBase = 1.5m; }));
			Assert.Equal(1, Conta("select count(*) from produto where codigo = 'SOPA' and descricao = 'Sopa do dia' and precobase = 1.5 and deleted = 0"));
		}

		[Fact]
		public void Produtos_EditorGenericoNaoMostraOID()
		{
			// Only properties marked Browsable(true) are returned, so ProdutoID must not be one of
			// them.
			var props = System.ComponentModel.TypeDescriptor.GetProperties(new Produto(Db), new Attribute[] { System.ComponentModel.BrowsableAttribute.Yes });
			Assert.Null(props["ProdutoID"]);
		}

		[Fact]
		public void Fornecedores_NovoFicaFornecedor()
		{
			Menu(Securities.Financeiro.TerceirosFornecedores,
				NovoNaLista<lvTerceiro>(),
				Editor<Terceiro>(t => t.Nome = "Padaria Central"));
			// The list was opened from the suppliers command, so the new record must be saved with
			// the supplier type.
			Assert.Equal(1, Conta("select count(*) from terceiro where nome = 'Padaria Central' and tipo = @p0", (int)TerceiroTipos.Fornecedor));
		}

		[Fact]
		public void Clientes_ListaSoClientesEditaEApaga()
		{
			var cliente = new Terceiro(Db) { Nome = "Ana Cliente", Tipo = TerceiroTipos.Cliente };
			cliente.Insert();
			new Terceiro(Db) { Nome = "Outro Fornecedor", Tipo = TerceiroTipos.Fornecedor }.Insert();
			var nomes = new List<string>();
			var mensagens = new List<string>();
			Menu(Securities.Financeiro.TerceirosClientes,
				Ui.On<lvTerceiro>(f =>
				{
					nomes = f.Grid.Rows.Cast<DataGridViewRow>().Select(r => ((Terceiro)r.DataBoundItem).Nome).ToList();
					// The row is chosen again by ID before Delete so the deletion targets the same
					// record whatever row is current after editing.
					f.BeginInvoke(new MethodInvoker(() => { Escolhe(f, cliente.ID); f.Edit(); Escolhe(f, cliente.ID); f.Delete(); f.Close(); }));
				}),
				Editor<Terceiro>(t => t.Nome = "Ana Cliente Silva"),
				Ui.Mensagem(mensagens, DialogResult.Yes));
			Assert.Contains("Ana Cliente", nomes);
			Assert.DoesNotContain("Outro Fornecedor", nomes);
			// Deleting marks the row deleted = 1 rather than removing it, and the edit made just
			// before is kept.
			Assert.Equal(1, Conta("select count(*) from terceiro where id = @p0 and nome = 'Ana Cliente Silva' and deleted = 1", cliente.ID));
		}

		[Fact]
		public void Iva_NovaTaxaPeloMenuEGravar()
		{
			Menu(Securities.Financeiro.Configuracao.IVA,
				Ui.On<frmTabelaIvas>(f => f.BeginInvoke(new MethodInvoker(() =>
				{
					Novo(f, "listPanelIVA").PerformClick();
					f.Find<CalteviaBotao>("calteviaBotao1").PerformClick();
				}))),
				Ui.On<frmEditaIva>(e =>
				{
					e.Find<CTextBox>("txtNome").Text = "Intermédia";
					e.Find<CTextBox>("txtTaxa").Text = "13";
					e.Find<CalteviaBotao>("btnGravar").PerformClick();
				}));
			// A rate typed as 13 is stored as 0.13.
			Assert.Equal(1, Conta("select count(*) from iva where nome = 'Intermédia' and taxa = 0.13"));
		}

		[Fact]
		public void TiposDocumento_NovoTipoComUmaSerie()
		{
			Menu(Securities.Financeiro.Configuracao.TiposDocumentos,
				Ui.On<frmTiposDocs>(f => f.BeginInvoke(new MethodInvoker(() => { Novo(f, "listPanelDocList").PerformClick(); f.Close(); }))),
				Ui.On<frmEditTipoDoc>(e =>
				{
					e.Find<CTextBox>("txtNome").Text = "Fatura escolar";
					e.Find<CalteviaComboBox>("cmbTipo").SelectedValue = TiposDocumento.Fatura;
					// The "+" of the series panel is posted so its editor, handled by the next
					// step, opens before the type is saved.
					e.BeginInvoke(new MethodInvoker(() => { Novo(e, "listPanelSeries").PerformClick(); e.Find<CalteviaBotao>("btnGravar").PerformClick(); }));
				}),
				Ui.On<frmEditaSerie>(s =>
				{
					s.Find<CTextBox>("txtNum").Text = "7";
					s.Find<CTextBox>("txtNome").Text = "Escolar 2026";
					s.Find<CTextBox>("txtSigla").Text = "FE26";
					s.Find<CalteviaBotao>("btnGravar").PerformClick();
				}));
			var tipo = Db.Query("select * from tipodocumento where nome = 'Fatura escolar' and deleted = 0").Single();
			Assert.Equal((int)TiposDocumento.Fatura, Convert.ToInt32(tipo["tipo"]));
			var serie = Db.Query("select * from tipodocumentoserie where reftipodocumento = @p0", tipo["id"]).Single();
			Assert.Equal("FE26", serie["sigla"]);
			Assert.Equal(Db.EntidadeActual.ID, Convert.ToInt64(serie["refentidade"]));
			Assert.Equal(DateTime.Today, (DateTime)serie["datainicio"]);
			// The number typed is the next one to use, so 7 is stored as current number 6.
			Assert.Equal(6, Convert.ToInt32(serie["numeroactual"]));
		}

		[Fact]
		public void CondicoesPagamento_NovaPeloMenu()
		{
			Menu(Securities.Financeiro.Configuracao.CondicoesPagamento,
				NovoNaLista<lvCondicaoPagamento>(),
				Editor<CondicaoPagamento>(c => { c.Nome = "30 dias"; c.Dias = 30; }));
			Assert.Equal(1, Conta("select count(*) from condicaopagamento where nome = '30 dias' and dias = 30"));
		}

		[Fact]
		public void Lista_DialogoPorCimaNaoMudaALinhaEscolhida()
		{
			new CondicaoPagamento(Db) { Codigo = "P1", Nome = "Primeira" }.Insert();
			var segunda = new CondicaoPagamento(Db) { Codigo = "P2", Nome = "Segunda" };
			segunda.Insert();
			object escolhida = null;
			Menu(Securities.Financeiro.Configuracao.CondicoesPagamento,
				Ui.On<lvCondicaoPagamento>(f => f.BeginInvoke(new MethodInvoker(() => { Escolhe(f, segunda.ID); f.Edit(); escolhida = f.Selected; f.Close(); }))),
				Ui.On<frmEditorItem>(e => e.Close()));
			Assert.Equal(segunda.ID, ((CondicaoPagamento)escolhida).ID);
		}

		[Fact]
		public void Utilizadores_NovoComGrupoTurmaECliente()
		{
			var grupo = new UtilizadorGrupo(Db) { Nome = "Alunos", Tipo = UtilizadorGrupo.GrupoTipos.Aluno };
			grupo.Insert();
			var turma = new Turma(Db) { Nome = "B", Ano = "3º" };
			turma.Insert();
			var mae = new Terceiro(Db) { Nome = "Rosa Mãe", Tipo = TerceiroTipos.Cliente };
			mae.Insert();
			Menu(Securities.Utilizadores.Utilizador,
				NovoNaLista<lvUtilizadores>(),
				Editor<Utilizador>(u => { u.Nome = "Tiago Aluno"; u.GrupoEscolhido = grupo; u.TurmaEscolhida = turma; u.Cliente = mae; }));
			var linha = Db.Query("select * from utilizador where nome = 'Tiago Aluno'").Single();
			Assert.Equal(grupo.ID, Convert.ToInt64(linha["refutilizadorgrupo"]));
			Assert.Equal(turma.ID, Convert.ToInt64(linha["refturma"]));
			Assert.Equal(1, Conta("select count(*) from dependente where refutilizador = @p0 and refterceiro = @p1 and deleted = 0", linha["id"], mae.ID));
		}

		[Fact]
		public void EditaSerie_MostraOProximoNumeroESemNumeroNaoGrava()
		{
			var serie = new TipoDocumentoSerie(Db) { Nome = "S", NumeroActual = 9 };
			using (var f = new frmEditaSerie())
			{
				f.Item = serie;
				f.InitMe();
				f.Show();
				var num = f.Find<CTextBox>("txtNum");
				var gravar = f.Find<CalteviaBotao>("btnGravar");
				// The field shows the next number, current 9 + 1 = 10, and emptying it disables
				// saving.
				Assert.Equal("10", num.Text);
				Assert.True(gravar.Enabled);
				num.Text = "";
				Assert.False(gravar.Enabled);
			}
		}

		[Fact]
		public void GetSerie_EscolheASerieActivaNaData()
		{
			var tipo = new TipoDocumento(Db) { Nome = "Recibo antigo", Tipo = TiposDocumento.Recibo };
			tipo.Insert();
			var velha = new TipoDocumentoSerie(Db) { Nome = "R2001", TipoDocumento = tipo, DataInicio = new DateTime(2001, 1, 1), DataFim = new DateTime(2001, 12, 31) };
			velha.Insert();
			var nova = new TipoDocumentoSerie(Db) { Nome = "R2002", TipoDocumento = tipo, DataInicio = new DateTime(2002, 1, 1) };
			nova.Insert();
			var series = SIGE.Params.Serie;
			// At 18:00 on the old series' last day that series is still chosen; on the next day
			// the new one is.
			Assert.Equal(velha.ID, series.GetSerie(new DateTime(2001, 12, 31, 18, 0, 0), TipoConfiguracaoSerie.Recebimento).ID);
			Assert.Equal(nova.ID, series.GetSerie(new DateTime(2002, 1, 1), TipoConfiguracaoSerie.Recebimento).ID);
			var antes = series.GetSerie(new DateTime(2000, 6, 1), TipoConfiguracaoSerie.Recebimento);
			// Before both series no match is required; any series returned must be neither of
			// these.
			Assert.True(antes == null || (antes.ID != velha.ID && antes.ID != nova.ID));
		}
	}
}
