/*
 * Tests work done over a whole series of documents: PDF printing of a series, invoicing selected
 * documents on a chosen date, batch integration and de-integration, e-mailing documents and
 * e-mailing debt notices. NovaSerie and NovoDocumento give each test its own uniquely named type,
 * series, client and 30.75 document, so tests sharing the database do not see each other's data.
 * Windows are driven through Ui.Run with Ui.Passo steps that fill combos, select grid rows and
 * press buttons, and results are checked by reloading documents or reading the files produced.
 * E-mail tests start a local SMTP server process in ServidorSmtp that writes each message to a
 * folder, and read the messages back from there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Forms.NewForms;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.Data;
using QuabeLor.Forms.Databind;
using QuabeLor.Forms.Wizard;
using QuabeLor.SIGE3.Facturacao;
using QuabeLor.SIGE3.Facturacao.Forms;
using QuabeLor.Types.Enums2;
using SecurityNS;
using Xunit;

namespace Facturacao.Tests
{
	/// <summary>Trabalho em série: impressão, facturação e integração de uma série.</summary>
	public class SeriesTests : DbTest
	{
		/// <summary>
		/// Appends eight hex characters of a new Guid, so "C" becomes something like "C 1a2b3c4d".
		/// </summary>
		static string Unico(string nome) { return nome + " " + Guid.NewGuid().ToString("N").Substring(0, 8); }

		static TipoDocumentoSerie NovaSerie()
		{
			// The space is removed, leaving "S" followed by eight hex characters as the series
			// code.
			string sigla = Unico("S").Replace(" ", "");
			var td = new TipoDocumento(Db) { Codigo = "FT", Nome = "Fatura " + sigla, Tipo = TiposDocumento.Fatura };
			td.Insert();
			// Starting a year ago makes the series active on today's date, the date NovoDocumento
			// uses.
			var s = new TipoDocumentoSerie(Db) { Nome = "Série " + sigla, Sigla = sigla, TipoDocumento = td, DataInicio = DateTime.Today.AddYears(-1) };
			s.Insert();
			return s;
		}

		static Documento NovoDocumento(TipoDocumentoSerie serie, string produto, DocumentoStatus status)
		{
			// Each document gets its own new client, so per-client checks such as e-mail delivery
			// involve only that document.
			var t = new Terceiro(Db) { Codigo = Unico("C"), Nome = Unico("Cliente") };
			t.Insert();
			var d = new Documento(Db);
			d.FillTerceiro(serie, DateTime.Today, t);
			// Two units at 12.5 with 23% VAT: 25 × 1.23 = 30.75, the total the PDF and debt-mail
			// tests look for.
			d.Linhas.Add(new DocumentoLinha(Db) { Descricao = produto, Quant = 2, PrecoUnitario = 12.5m, IvaTaxa = 0.23m });
			Assert.True(d.UpdateAndIntegrate(true).IsOk());
			// Documents are always integrated first; any other status is then written over it and
			// saved.
			if (status != DocumentoStatus.Integrado) { d.Status = status; d.Update(); }
			return d;
		}

		static void Escolher(ComboBox cmb, long id)
		{
			// Selects by the item's value converted to long, not by its text; First throws when no
			// item has that ID.
			cmb.SelectedIndex = Enumerable.Range(0, cmb.Items.Count).First(i => Convert.ToInt64(((ComboItem)cmb.Items[i]).GetValue()) == id);
		}

		static void EscolherLinhas(DataGridView grid, Func<Documento, bool> quais)
		{
			grid.ClearSelection();
			// Every row is set, so rows not matching become unselected.
			foreach (DataGridViewRow r in grid.Rows) r.Selected = quais((Documento)r.DataBoundItem);
		}

		[Fact]
		public void ImpressaoSerie_EmPdf_CadaDocumentoTemAsSuasLinhasETotais()
		{
			var serie = NovaSerie();
			var a = NovoDocumento(serie, "Mensalidade de Março", DocumentoStatus.Processado);
			var b = NovoDocumento(serie, "Refeições de Abril", DocumentoStatus.Processado);
			// A unique folder under the temp path keeps PDFs from different runs apart; it is
			// created only when the folder dialog is answered.
			string pasta = Path.Combine(Path.GetTempPath(), Unico("series-pdf").Replace(" ", "-"));
			Ui.Run(() => { using (var f = new frmImpressaoSerie()) f.ShowDialog(); },
				Ui.On<frmImpressaoSerie>(f =>
				{
					Escolher(f.Find<CalteviaComboBox>("cmbTipoDoc"), serie.refTipoDocumento);
					Escolher(f.Find<CalteviaComboBox>("cmbSerie"), serie.ID);
					f.Find<CalteviaRadioButton>("rbPDF").Checked = true;
					var wizard = f.Find<CalteviaWizard>("wizard1");
					wizard.Next();
					EscolherLinhas(f.Find<CalteviaDataGridSearch>("gridDocumentos"), d => true);
					// Next is posted so it runs after this step returns; it starts the printing,
					// which raises the folder dialog handled by the next step.
					f.BeginInvoke(new MethodInvoker(() => { wizard.Next(); f.Close(); }));
				}),
				new Ui.Passo { Serve = f => f.Text == "Browse For Folder", Faz = f =>
				{
					// The dialog window is matched by its title; its non-public "owner" field
					// gives the FolderBrowserDialog, whose SelectedPath is set before closing with
					// OK.
					var dialogo = (FolderBrowserDialog)f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
					Directory.CreateDirectory(pasta);
					dialogo.SelectedPath = pasta;
					f.DialogResult = DialogResult.OK;
					f.Close();
				} });
			// The file name is the document's description with '/' replaced by '_'; decoding as
			// ISO-8859-1 maps each byte to one character, so accented text and amounts can be
			// searched as plain strings.
			string pdfA = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(Path.Combine(pasta, a.Descricao.Replace('/', '_') + ".pdf")));
			Assert.Contains("Mensalidade de Março", pdfA);
			// 30,75 is the 2 × 12.5 plus 23% VAT total written with a decimal comma.
			Assert.Contains("Total:        30,75", pdfA);
			Assert.Contains(a.Nome, pdfA);
			Assert.Contains("Refeições de Abril", File.ReadAllText(Path.Combine(pasta, b.Descricao.Replace('/', '_') + ".pdf"), Encoding.GetEncoding("iso-8859-1")));
		}

		[Fact]
		public void IntegracaoSerie_FacturaOsDocumentosEscolhidosNaDataEscolhida()
		{
			var serie = NovaSerie();
			var a = NovoDocumento(serie, "Mensalidade", DocumentoStatus.Integrado);
			var b = NovoDocumento(serie, "Transporte", DocumentoStatus.Integrado);
			var data = DateTime.Today.AddDays(3);
			var mensagens = new List<string>();
			Ui.Run(() => { using (var f = new frmFacturar()) f.ShowDialog(); },
				Ui.On<frmFacturar>(f =>
				{
					Escolher(f.Find<CalteviaComboBox>("cmbSerie"), serie.ID);
					f.Find<CalteviaRadioButton>("rbTodos").Checked = true;
					// Only document a is selected, so b must stay Integrado while a becomes
					// Processado dated on the picker's day, three days ahead.
					EscolherLinhas(f.Find<CalteviaDataGridSearch>("gridDocumentos"), d => d.ID == a.ID);
					f.Find<CalteviaDateTimePicker>("DataFacturar").Value = data;
					f.BeginInvoke(new MethodInvoker(() => { f.Find<CalteviaBotao>("btnOk").PerformClick(); f.Close(); }));
				}),
				Ui.Mensagem(mensagens));
			// The single message collected is the one shown after invoicing.
			Assert.Single(mensagens);
			a = Documento.GetByID(Db, a.ID);
			Assert.Equal(DocumentoStatus.Processado, a.Status);
			Assert.Equal(data, a.Data.Date);
			Assert.Equal(DocumentoStatus.Integrado, Documento.GetByID(Db, b.ID).Status);
		}

		[Fact]
		public void IntegracaoSerie_EscolherOutraLinhaDuranteAFacturacaoNaoMudaOsDocumentos()
		{
			var serie = NovaSerie();
			var docs = new[] { NovoDocumento(serie, "Mensalidade", DocumentoStatus.Integrado), NovoDocumento(serie, "Transporte", DocumentoStatus.Integrado),
				NovoDocumento(serie, "Refeições", DocumentoStatus.Integrado) };
			// Stays null if the posted selection change never ran, which also fails Assert.False.
			bool? faturarActivo = null;
			Ui.Run(() => { using (var f = new frmFacturar()) f.ShowDialog(); },
				Ui.On<frmFacturar>(f =>
				{
					Escolher(f.Find<CalteviaComboBox>("cmbSerie"), serie.ID);
					f.Find<CalteviaRadioButton>("rbTodos").Checked = true;
					var grid = f.Find<CalteviaDataGridSearch>("gridDocumentos");
					var ok = f.Find<CalteviaBotao>("btnOk");
					// The first two documents are selected for invoicing; the third is selected
					// only while invoicing runs.
					EscolherLinhas(grid, d => d.ID != docs[2].ID);
					f.BeginInvoke(new MethodInvoker(() =>
					{
						// O clique na grelha chega a meio da facturação (entre documentos).
						f.BeginInvoke(new MethodInvoker(() => { EscolherLinhas(grid, d => d.ID == docs[2].ID); faturarActivo = ok.Enabled; }));
						ok.PerformClick();
						f.Close();
					}));
				}),
				Ui.Mensagem(new List<string>()));
			// The OK button must be disabled while invoicing runs, and only the two documents
			// selected at the click are processed.
			Assert.False(faturarActivo);
			Assert.Equal(new[] { DocumentoStatus.Processado, DocumentoStatus.Processado, DocumentoStatus.Integrado },
				docs.Select(d => Documento.GetByID(Db, d.ID).Status).ToArray());
		}

		[Fact]
		public void IntegracaoSerie_PeloMenuDeMain_MainMostraODocumentoAbertoJaFacturado()
		{
			var serie = NovaSerie();
			var doc = NovoDocumento(serie, "Mensalidade aberta", DocumentoStatus.Integrado);
			using (var main = new Main())
			{
				main.Show();
				// Main opens its own copy of the document before the menu command changes it in
				// the database.
				main.LoadDoc(Documento.GetByID(Db, doc.ID));
				Ui.Run(() => main.Commands.Run(Securities.Financeiro.Processamentos.IntegracaoSerie),
					Ui.On<frmFacturar>(f =>
					{
						Escolher(f.Find<CalteviaComboBox>("cmbSerie"), serie.ID);
						f.Find<CalteviaRadioButton>("rbTodos").Checked = true;
						EscolherLinhas(f.Find<CalteviaDataGridSearch>("gridDocumentos"), d => d.ID == doc.ID);
						f.BeginInvoke(new MethodInvoker(() => { f.Find<CalteviaBotao>("btnOk").PerformClick(); f.Close(); }));
					}),
					Ui.Mensagem(new List<string>()));
				// Main's document must show the new status once the command ends, without being
				// loaded again by the test.
				Assert.Equal(DocumentoStatus.Processado, main.Doc.Status);
			}
		}

		[Fact]
		public void IntegrarDesintegrarSerie_IntegraOsCriadosEDepoisTiraOsDaIntegracao()
		{
			var serie = NovaSerie();
			var docs = new[] { NovoDocumento(serie, "Avença", DocumentoStatus.Created), NovoDocumento(serie, "Refeições", DocumentoStatus.Created) };
			var mensagens = new List<string>();
			var estados = new List<DocumentoStatus>();
			// A janela abre na primeira série: aqui a única, numa transacção desfeita no fim (os outros testes não perdem as suas).
			bool trans = Db.StartTransactionIfStartedByMe(true);
			try
			{
				// Every other series is soft-deleted so the window's first series is the new one;
				// the flag from StartTransactionIfStartedByMe goes to RollbackIfStartedByMe in
				// finally, undoing this even when a step fails.
				Db.Execute("update tipodocumentoserie set deleted = 1 where id <> @p0", serie.ID);
				Ui.Run(frmIntegrarDesintegrarSerie.Run,
					Ui.On<frmIntegrarDesintegrarSerie>(f => f.BeginInvoke(new MethodInvoker(() =>
					{
						// Statuses are read after each run: first both Integrado, then after
						// switching to de-integrate both back to Created; each run shows one
						// message, hence two Mensagem steps.
						f.Find<Button>("btnExecutar").PerformClick();
						estados.AddRange(docs.Select(d => Documento.GetByID(Db, d.ID).Status));
						f.Find<RadioButton>("rbDesintegrar").Checked = true;
						f.Find<Button>("btnExecutar").PerformClick();
						estados.AddRange(docs.Select(d => Documento.GetByID(Db, d.ID).Status));
						f.Close();
					}))),
					Ui.Mensagem(mensagens), Ui.Mensagem(mensagens));
			}
			finally { Db.RollbackIfStartedByMe(trans); }
			Assert.Equal(new[] { DocumentoStatus.Integrado, DocumentoStatus.Integrado, DocumentoStatus.Created, DocumentoStatus.Created }, estados.ToArray());
		}

		/// <summary>Um servidor de SMTP (aiosmtpd) em 127.0.0.1:2525, o das mensagens da base de dados, que guarda cada e-mail em pasta/new.</summary>
		sealed class ServidorSmtp : IDisposable
		{
			readonly System.Diagnostics.Process _p;
			/// <summary>
			/// A folder name unique per instance, so each test reads only the messages it sent.
			/// </summary>
			public readonly string Pasta = Path.Combine(Path.GetTempPath(), "series-smtp-" + Guid.NewGuid().ToString("N"));
			public ServidorSmtp()
			{
				// The Mailbox handler writes each received message into the folder in maildir
				// form, whose "new" subfolder Mensagens reads.
				_p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("/usr/bin/python3",
					"-m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox " + Pasta) { UseShellExecute = false });
				// Waits up to 50 × 100 ms = 5 s for the "new" folder to appear, then 300 ms more
				// before returning; it continues even if the folder never appears.
				for (int i = 0; i < 50 && !Directory.Exists(Path.Combine(Pasta, "new")); i++) System.Threading.Thread.Sleep(100);
				System.Threading.Thread.Sleep(300);
			}
			/// <summary>
			/// Reads every message file present at the time of the call, in directory order.
			/// </summary>
			public string[] Mensagens { get { return Directory.GetFiles(Path.Combine(Pasta, "new")).Select(File.ReadAllText).ToArray(); } }
			/// <summary>
			/// Kills the server and waits for it to exit so the next instance can bind to the same
			/// port.
			/// </summary>
			public void Dispose() { _p.Kill(); _p.WaitForExit(); }
		}

		static void Carregar(Form f, string texto)
		{
			// Searches the whole control tree for ToolStrip items and clicks the first with this
			// exact text; First throws when none match.
			f.Controls.OfType<Control>().SelectMany(Todos).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == texto).PerformClick();
		}

		/// <summary>
		/// Yields the control itself and then its descendants depth-first.
		/// </summary>
		static IEnumerable<Control> Todos(Control c) { return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Todos)); }

		static Ui.Passo Iniciar()
		{
			// The Começar click is posted so it runs after this step returns, and the window
			// closes once sending ends.
			return Ui.On<frmEnviarEmail>(f => f.BeginInvoke(new MethodInvoker(() => { f.Find<CalteviaBotao>("btComecar").PerformClick(); f.Close(); })));
		}

		static Terceiro ClienteEmail(Documento doc)
		{
			var t = doc.Terceiro;
			// The address is built from the client code without spaces, so each test's recipient
			// is unique and can be found among the saved messages.
			t.email = t.Codigo.Replace(" ", "") + "@exemplo.pt";
			t.ReceberFacturasEmail = true;
			t.Update();
			var u = new Utilizador(Db) { Nome = Unico("Aluno"), Processo = 42 };
			u.Insert();
			// Links a new user to the client as a dependent; the test without dependents skips
			// this step.
			new Dependente(Db) { refTerceiro = t.ID, refUtilizador = u.ID }.Insert();
			return t;
		}

		[Fact]
		public void EnviarDocumentos_ODocumentoChegaComOPdfEPassaAEnviado()
		{
			var doc = NovoDocumento(NovaSerie(), "Mensalidade por e-mail", DocumentoStatus.Processado);
			var t = ClienteEmail(doc);
			using (var smtp = new ServidorSmtp())
			{
				Ui.Run(() => lvProcessarEnvio.ShowAll(),
					Ui.On<lvProcessarEnvio>(f =>
					{
						// Selects only the row of this document's send record, so only it is sent.
						foreach (DataGridViewRow r in f.Grid.Rows) r.Selected = ((DocumentoEnvio)r.DataBoundItem).refDocumento == doc.ID;
						f.BeginInvoke(new MethodInvoker(() => { Carregar(f, "Processar"); f.Close(); }));
					}),
					Iniciar());
				// Single fails if no message or more than one message went to the client's
				// address.
				string mail = smtp.Mensagens.Single(m => m.Contains(t.email));
				Assert.Contains("application/pdf", mail);
			}
			Assert.Contains(DocumentoEnvioList.GetEnviados(), e => e.refDocumento == doc.ID);
			// After sending, the record must appear among sent ones and no longer among those
			// waiting.
			Assert.DoesNotContain(DocumentoEnvioList.GetPorEnviar(), e => e.refDocumento == doc.ID);
		}

		[Fact]
		public void EnviarDocumentos_FiltroPorModoDePagamentoMostraOsPagosEmParteComEle()
		{
			var serie = NovaSerie();
			var misto = NovoDocumento(serie, "Paga em parte em numerário", DocumentoStatus.Processado);
			var semPagamentos = NovoDocumento(serie, "Por pagar", DocumentoStatus.Processado);
			ClienteEmail(misto);
			ClienteEmail(semPagamentos);
			var numerario = new QuabeLor.Business.Documentos.Pagamentos.ModoPagamento(Db) { Nome = Unico("Numerário") };
			numerario.Insert();
			var cartao = new QuabeLor.Business.Documentos.Pagamentos.ModoPagamento(Db) { Nome = Unico("Cartão") };
			cartao.Insert();
			// The two payments add up to 10 + 20.75 = 30.75, the document's whole total, split
			// over two modes; the other document has no payments.
			new DocumentoPagamento(Db) { refDocumento = misto.ID, refModoPagamento = numerario.ID, Valor = 10m }.Insert();
			new DocumentoPagamento(Db) { refDocumento = misto.ID, refModoPagamento = cartao.ID, Valor = 20.75m }.Insert();
			var listados = new List<long>();
			Ui.Run(() => lvProcessarEnvio.ShowAll(),
				Ui.On<lvProcessarEnvio>(f =>
				{
					var c = f.Filter.ParameterControls;
					// The code takes the sixth and tenth filter controls, casting them to the
					// document-type and payment-mode combos.
					var tipo = (ComboBox)c[5];
					tipo.SelectedItem = tipo.Items.Cast<TipoDocumento>().First(t => t.ID == serie.TipoDocumento.ID);
					var modo = (ComboBox)c[9];
					modo.SelectedItem = modo.Items.Cast<QuabeLor.Business.Documentos.Pagamentos.ModoPagamento>().First(m => m.ID == numerario.ID);
					foreach (DataGridViewRow r in f.Grid.Rows) listados.Add(((DocumentoEnvio)r.DataBoundItem).refDocumento);
					f.Close();
				}));
			// Filtering by the mode used for part of the payment must list only that document.
			Assert.Equal(new[] { misto.ID }, listados.ToArray());
		}

		/// <summary>Um documento de 30,75 € vencido há 20 dias.</summary>
		static Documento DocumentoVencido(string produto)
		{
			var doc = NovoDocumento(NovaSerie(), produto, DocumentoStatus.Processado);
			// Due 20 days ago, past the 10-day tolerance EnviarDivida uses, so the document counts
			// as overdue debt.
			doc.DataVencimento = DateTime.Today.AddDays(-20);
			doc.Update();
			return doc;
		}

		/// <summary>Enviar e-mails de dívida (tolerância 10 dias) ao cliente t; devolve o corpo do e-mail que lhe chegou.</summary>
		static string EnviarDivida(Terceiro t)
		{
			using (var smtp = new ServidorSmtp())
			{
				// The tolerance dialog runs first and its result is passed to ShowAll, so the 10
				// days typed in the step below decide which debts the list shows.
				Ui.Run(() => lvEnviarEmailsDivida.ShowAll(frmTolerancia.Run()),
					Ui.On<frmTolerancia>(f => { f.Find<NumericUpDown>("numDias").Value = 10; f.Find<Button>("btnOk").PerformClick(); }),
					Ui.On<lvEnviarEmailsDivida>(f =>
					{
						// Selects only the rows whose TerceiroID is this client, so one debt
						// e-mail is sent.
						foreach (DataGridViewRow r in f.Grid.Rows) r.Selected = ((TerceiroValoresDivida)r.DataBoundItem).TerceiroID == t.ID;
						f.BeginInvoke(new MethodInvoker(() => { Carregar(f, "Enviar Seleccionados"); f.Close(); }));
					}),
					Iniciar());
				string mail = smtp.Mensagens.Single(m => m.Contains(t.email));
				// Takes everything after the first blank line, joins the lines with whitespace
				// trimmed and decodes that as base64 UTF-8; this expects the body to be a single
				// base64 block.
				return Encoding.UTF8.GetString(Convert.FromBase64String(string.Concat(mail.Substring(mail.IndexOf("\n\n")).Split('\n').Select(l => l.Trim()))));
			}
		}

		[Fact]
		public void EnviarEmailsDivida_OClienteComDividaVencidaRecebeOEmail()
		{
			var doc = DocumentoVencido("Mensalidade em atraso");
			string corpo = EnviarDivida(ClienteEmail(doc));
			Assert.Contains("tem em dívida 30,75 €", corpo);
			// The body lists each overdue document as its description, an arrow and its amount.
			Assert.Contains(doc.Descricao + " -> 30,75", corpo);
		}

		[Fact]
		public void EnviarEmailsDivida_ClienteSemDependentesTambemRecebeOEmail()
		{
			var doc = DocumentoVencido("Mensalidade sem aluno");
			var t = doc.Terceiro;
			// Only an address is set, with no dependent and no ReceberFacturasEmail flag, yet the
			// debt e-mail must still arrive.
			t.email = t.Codigo.Replace(" ", "") + "@exemplo.pt";
			t.Update();
			Assert.Contains(doc.Descricao + " -> 30,75", EnviarDivida(t));
		}

	}
}
