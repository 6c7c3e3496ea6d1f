/*
 * Drives the Multibanco screens and reference classes against the test database and checks what
 * they store, print and settle. MbddDados seeds each test: it upserts parameters and reloads them,
 * creates series, clients, documents and payment modes, and runs the UI with window steps. Each
 * MultibancoTests test first loads the entity parameters, then builds documents and references,
 * runs a form through MbddDados.Run, and finally reads the database back. Valida repeats the
 * mod-97 check that the generated references must pass. The payments test also starts a local
 * python3 script over HTTP and points IFThenURL at it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Pagamentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Multibanco;
using QuabeLor.Business.Terceiros;
using QuabeLor.Forms.Data;
using QuabeLor.Forms.Wizard;
using QuabeLor.Print;
using QuabeLor.SIGE3.Facturacao.Forms;
using QuabeLor.SIGE3.Facturacao.Forms.Multibanco;
using QuabeLor.Types.Enums2;
using Xunit;

namespace Facturacao.Tests
{
	/// <summary>Dados dos testes de Multibanco, débitos directos e caixa: parâmetros, séries, clientes e documentos.</summary>
	static class MbddDados
	{
		/// <summary>
		/// Appends the first 8 hex digits of a new GUID, so repeated runs do not collide on codes,
		/// names or siglas.
		/// </summary>
		public static string Unico(string nome) { return nome + Guid.NewGuid().ToString("N").Substring(0, 8); }

		public static void Parametro(string nome, string valor)
		{
			// Upserts on the parameter name, so calling it twice for one name keeps the last
			// value.
			DbTest_.Db.Execute("insert into parametro (nome, valor) values (@p0, @p1) on conflict (nome) do update set valor = excluded.valor", nome, valor);
			// Reloads the in-memory parameters after the write, so code that reads Parametros sees
			// the new value.
			Parametros.Load(DbTest_.Db);
		}

		public static void ParametrosMB()
		{
			// Entity 11111 and sub-entity 222 are the values the tests assert on: the printed slip
			// shows the entity, every reference starts with 222, and Valida prefixes 11111.
			Parametro("IFThenEntidade", "11111");
			Parametro("IFThenSubEntidade", "222");
			Parametro("UsaCheckReferencia", "1");
		}

		public static TipoDocumentoSerie Serie(TiposDocumento tipo, string codigo)
		{
			// The unique sigla keeps each new series and document type apart from earlier ones in
			// the same database.
			string sigla = Unico("M");
			var td = new TipoDocumento(DbTest_.Db) { Codigo = codigo, Nome = codigo + " " + sigla, Tipo = tipo };
			td.Insert();
			// The series starts a year back so documents dated today fall inside it.
			var s = new TipoDocumentoSerie(DbTest_.Db) { Nome = "Série " + sigla, Sigla = sigla, TipoDocumento = td, DataInicio = DateTime.Today.AddYears(-1) };
			s.Insert();
			return s;
		}

		public static Terceiro Cliente()
		{
			var t = new Terceiro(DbTest_.Db) { Codigo = Unico("C"), Nome = Unico("Cliente ") };
			t.Insert();
			return t;
		}

		/// <summary>Um documento integrado de uma linha (sem IVA) de valor total.</summary>
		public static Documento Documento(TipoDocumentoSerie serie, Terceiro t, decimal total, ModoPagamento pago = null)
		{
			var d = new Documento(DbTest_.Db);
			d.FillTerceiro(serie, DateTime.Today, t);
			// With a 0% VAT rate the document total equals the unit price, so the tests can
			// compare amounts directly.
			d.Linhas.Add(new DocumentoLinha(DbTest_.Db) { Descricao = "Mensalidade", Quant = 1, PrecoUnitario = total, IvaTaxa = 0m });
			// The optional payment covers the full total and uses the given mode.
			if (pago != null) d.Pagamentos.Add(new DocumentoPagamento(DbTest_.Db) { refModoPagamento = pago.ID, Valor = total });
			// Integration must succeed, or the test fails here before any UI runs.
			Assert.True(d.UpdateAndIntegrate(true).IsOk());
			return d;
		}

		public static ModoPagamento Modo(string nome, string parametro)
		{
			var m = new ModoPagamento(DbTest_.Db) { Nome = nome };
			m.Insert();
			// Stores the new mode's ID in the named parameter, so code that looks the mode up by
			// parameter finds this one.
			Parametro(parametro, m.ID.ToString());
			return m;
		}

		/// <summary>
		/// Ui.Run que no fim liberta (Dispose) as janelas servidas pelos passos: as que ficam por libertar
		/// rebentam no fim do processo, quando o Mono as finaliza com o GDI+ já fechado.
		/// </summary>
		public static void Run(Action abrir, params Ui.Passo[] passos)
		{
			var vistas = new List<Form>();
			// Wraps each step so every form it serves is recorded before the original action runs
			// on it.
			Ui.Run(abrir, passos.Select(p => new Ui.Passo { Serve = p.Serve, Faz = f => { vistas.Add(f); p.Faz(f); } }).ToArray());
			// Disposes the forms in reverse order of service and skips those the form already
			// disposed while closing.
			for (int i = vistas.Count - 1; i >= 0; i--) if (!vistas[i].IsDisposed) vistas[i].Dispose();
		}

		/// <summary>Escolhe no diálogo de ficheiro (Mono) o ficheiro path e confirma.</summary>
		public static Ui.Passo GuardarComo(string path)
		{
			// Only matches the dialog window by its Mono type name, then reaches the owning
			// FileDialog through its private owner field.
			return new Ui.Passo { Serve = f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", Faz = f =>
			{
				var dialogo = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
				var tipo = typeof(FileDialog);
				((ComboBox)tipo.GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).Text = path;
				((Button)tipo.GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).PerformClick();
			} };
		}

		/// <summary>Aceita o diálogo de impressão (Mono).</summary>
		public static Ui.Passo Imprimir()
		{
			// Matches by the window title "Print" and clicks the first button whose text is "OK".
			return new Ui.Passo { Serve = f => f.Text == "Print", Faz = f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick() };
		}

		/// <summary>
		/// Re-exposes DbTest.Db as a static property so MbddDados, which does not derive from
		/// DbTest, can reach the database.
		/// </summary>
		class DbTest_ : DbTest { public static new QuabeLor.Data.Sige3.Sige3Database Db { get { return DbTest.Db; } } }
	}

	public class MultibancoTests : DbTest
	{
		/// <summary>
		/// Recomputes the remainder digit by digit so the 14 digits never overflow an int; after
		/// the prefix 11111 the remainder is already 53.
		/// </summary>
		static bool Valida(string referencia)
		{
			// Entidade e referência seguidas dão resto 1 na divisão por 97.
			int resto = 0;
			foreach (char c in "11111" + referencia) resto = (resto * 10 + (c - '0')) % 97;
			return resto == 1;
		}

		static MBReferencia ReferenciaDe(Terceiro t)
		{
			// Single throws unless exactly one reference exists for the client, so this also
			// asserts there is no duplicate.
			var l = new MBReferenciaList(Db);
			l.SelectByTerceiro(t.ID);
			return l.Single();
		}

		[Fact]
		public void ProcessamentoMultibanco_UmaReferenciaValidaPorClientePeloQueDeve()
		{
			MbddDados.ParametrosMB();
			var serie = MbddDados.Serie(TiposDocumento.Fatura, "FT");
			var nc = MbddDados.Serie(TiposDocumento.NotaCredito, "NC");
			var t = MbddDados.Cliente();
			var a = MbddDados.Documento(serie, t, 40m);
			var b = MbddDados.Documento(serie, t, 60.50m);
			var c = MbddDados.Documento(nc, t, 10m);
			var mensagens = new List<string>();
			// The wizard selects only this client's row, moves to the naming step, sets the name,
			// and then finishes and closes from BeginInvoke.
			MbddDados.Run(frmMultiReferenciaCliente.Run,
				Ui.On<frmMultiReferenciaCliente>(f =>
				{
					var grid = f.Find<CalteviaDataGridSearch>("grid");
					grid.ClearSelection();
					foreach (DataGridViewRow r in grid.Rows) r.Selected = ((Terceiro)r.DataBoundItem).ID == t.ID;
					var wizard = f.Find<CalteviaWizard>("calteviaWizard1");
					wizard.Next();
					f.Find<TextBox>("tbNome").Text = "Mensalidades";
					f.BeginInvoke(new MethodInvoker(() => { wizard.Next(); f.Close(); }));
				}),
				Ui.Mensagem(mensagens));
			var mb = ReferenciaDe(t);
			// 40 + 60.50 from the invoices minus 10 from the credit note gives 90.50, used as both
			// the minimum and maximum amount.
			Assert.Equal(90.50m, mb.MontanteMaximo);
			Assert.Equal(90.50m, mb.MontanteMinimo);
			Assert.Equal("Mensalidades", mb.Nome);
			Assert.Equal(9, mb.Referencia.Length);
			Assert.StartsWith("222", mb.Referencia);
			Assert.True(Valida(mb.Referencia));
			// The credit note is linked to the reference along with both invoices.
			Assert.Equal(new[] { a.ID, b.ID, c.ID }, mb.Documentos.Select(x => x.refDocumento).OrderBy(x => x));
		}

		[Fact]
		public void MBProcessados_ImprimeOTalaoEEliminaSoltandoOsDocumentos()
		{
			MbddDados.ParametrosMB();
			// A fresh temp folder name means the folder can only hold this test's printed slip.
			string pasta = Path.Combine(Path.GetTempPath(), MbddDados.Unico("mb-"));
			MbddDados.Parametro("PastaImpressao", pasta);
			var serie = MbddDados.Serie(TiposDocumento.Fatura, "FT");
			var t = MbddDados.Cliente();
			var d = MbddDados.Documento(serie, t, 25m);
			// InsertTemp gives the reference an ID before GeraReferencia, whose digits depend on
			// that ID.
			var mb = new MBReferencia(Db) { Nome = "Março", refTerceiro = t.ID, MontanteMinimo = 25m, MontanteMaximo = 25m };
			mb.InsertTemp();
			mb.GeraReferencia(true);
			mb.Update();
			new MBReferenciaDocumento(Db) { refDocumento = d.ID, refMBReferencia = mb.ID }.Insert();

			Action<frmMBReferenciaClientes, string> comando = (f, key) =>
			{
				var uc = f.Find<ucMBReferenciaClientes>("ucMBReferenicaClientes1");
				// A linha actual é a que fica escolhida quando a grelha volta a ter o foco (depois do diálogo).
				uc.Grid.CurrentCell = uc.Grid.Rows.Cast<DataGridViewRow>().First(r => ((MBReferencia)r.DataBoundItem).ID == mb.ID).Cells[0];
				// The command and Close are posted with BeginInvoke, so they run after this step
				// returns and the dialogs they open can be served by the following steps.
				f.BeginInvoke(new MethodInvoker(() => { f.Commands.Run(key); f.Close(); }));
			};
			// Command 04 prints the slip; the Imprimir step accepts the print dialog and the
			// output lands in PastaImpressao.
			MbddDados.Run(() => frmMBReferenciaClientes.Run(), Ui.On<frmMBReferenciaClientes>(f => comando(f, "04")), MbddDados.Imprimir());
			// Single also asserts that exactly one file was printed; the slip is read as
			// ISO-8859-1 text.
			string talao = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(Directory.GetFiles(pasta).Single()));
			Assert.Contains("Entidade:   11111", talao);
			Assert.Contains(mb.ReferenciaAsStr, talao);
			Assert.Contains("25,00 EUR", talao);
			Assert.Contains(d.Descricao, talao);

			// Command 03 deletes the reference; no message step follows, so this run expects no
			// confirmation window.
			MbddDados.Run(() => frmMBReferenciaClientes.Run(), Ui.On<frmMBReferenciaClientes>(f => comando(f, "03")));
			// The row stays in the table marked deleted, so the query filters on deleted = 0.
			Assert.Empty(Db.Query("select 1 from mbreferencia where id = @p0 and deleted = 0", mb.ID));
			Assert.Null(MBReferencia.GetByDocumento(Db, d.ID));
			// Once the document is released it owes its full 25 again.
			Assert.Equal(25m, Documento.GetByID(Db, d.ID).GetPorPagar());
		}

		[Fact]
		public void IfThenPay_OPagamentoServidoPeloSubstitutoLiquidaOsDocumentosDaReferencia()
		{
			MbddDados.ParametrosMB();
			MbddDados.Parametro("IFThenChavebackoffice", "CHAVE-TESTE");
			var mbModo = MbddDados.Modo("Multibanco", "ModoPagamentoMultibanco");
			MbddDados.Serie(TiposDocumento.Recibo, "RC");
			var serie = MbddDados.Serie(TiposDocumento.Fatura, "FT");
			var t = MbddDados.Cliente();
			var a = MbddDados.Documento(serie, t, 30m);
			var b = MbddDados.Documento(serie, t, 12.25m);
			var mb = new MBReferencia(Db) { Nome = "Abril", refTerceiro = t.ID, MontanteMinimo = 42.25m, MontanteMaximo = 42.25m };
			mb.InsertTemp();
			mb.GeraReferencia(true);
			mb.Update();
			// Both invoices (30 + 12.25 = 42.25) are linked, matching the reference's fixed
			// amount.
			foreach (var d in new[] { a, b }) new MBReferenciaDocumento(Db) { refDocumento = d.ID, refMBReferencia = mb.ID }.Insert();

			string pagamentos = Path.GetTempFileName();
			// The second row carries sub-entity 999, which differs from the configured 222; the
			// assertions below expect one payment to be read.
			File.WriteAllText(pagamentos, "id;entidade;subentidade;referencia;valor;data\n" +
				"1;11111;222;" + mb.Referencia + ";42.25;" + DateTime.Today.ToString("yyyy-MM-dd") + " 10:30:00\n" +
				"2;11111;999;" + mb.Referencia + ";42.25;" + DateTime.Today.ToString("yyyy-MM-dd") + " 11:00:00\n");
			// Binding to port 0 makes the OS choose a free port; the listener is stopped at once
			// so the script can bind to that port.
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int porta = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			// The script path is resolved from the test output folder five levels up.
			string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/ifthenpay/ifthenpay_stub.py"));
			var stub = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --chave CHAVE-TESTE --porta " + porta + " --pagamentos \"" + pagamentos + "\"")
				{ UseShellExecute = false, RedirectStandardOutput = true });
			try
			{
				// Waits for the script's first output line before the form connects, so the server
				// is already listening.
				stub.StandardOutput.ReadLine();
				MbddDados.Parametro("IFThenURL", "http://127.0.0.1:" + porta + "/");
				var mensagens = new List<string>();
				List<IfThenPagamento> lidos = null;
				MbddDados.Run(frmProcessarIfThen.Run,
					Ui.On<frmProcessarIfThen>(f =>
					{
						f.Find<DateTimePicker>("dDe").Value = DateTime.Today.AddDays(-1);
						f.Find<DateTimePicker>("dAte").Value = DateTime.Today;
						f.BeginInvoke(new MethodInvoker(() =>
						{
							// Consult and import run in turn on the same message-loop pass; the
							// grid's data source is captured before the form closes.
							f.Find<Button>("btnConsultar").PerformClick();
							f.Find<Button>("btnImportar").PerformClick();
							lidos = (List<IfThenPagamento>)f.Find<DataGridView>("grid").DataSource;
							f.Close();
						}));
					}),
					Ui.Mensagem(mensagens));
				// Exactly one message window is raised during consult and import.
				Assert.Single(mensagens);
				Assert.Equal(mb.Referencia, lidos.Single().Referencia);
				Assert.True(lidos.Single().Liquidado);
			}
			finally
			{
				// The process is killed and its temp file deleted even when an assertion fails.
				stub.Kill();
				stub.WaitForExit();
				File.Delete(pagamentos);
			}
			Assert.Equal(0m, Documento.GetByID(Db, a.ID).GetPorPagar());
			Assert.Equal(0m, Documento.GetByID(Db, b.ID).GetPorPagar());
			// The receipt is found as the newest document with a line that references invoice a.
			var recibo = Documento.GetByID(Db, Convert.ToInt64(Db.Scalar(
				"select max(d.id) from documento d join documentolinha l on l.refdocumento = d.id where l.recrefdocumento = @p0", a.ID)));
			// One receipt settles both invoices for 42.25, paid with the Multibanco mode set in
			// the parameter.
			Assert.Equal(42.25m, recibo.Total);
			Assert.Equal(mbModo.ID, recibo.Pagamentos.Single().refModoPagamento);
		}

		[Fact]
		public void CheckDigits_ReferenciaDaEntidadeValidaEUmAlgarismoTrocadoDeixaDeSer()
		{
			MbddDados.ParametrosMB();
			// IDs of 1 to 6 digits test the padding and the wrap at 10000: 123456 gives 3456 in
			// positions 4 to 7.
			foreach (long id in new long[] { 1, 57, 9999, 123456 })
			{
				var r = new MBReferencia(Db) { ID = id };
				r.GeraReferencia(true);
				Assert.Matches("^222[0-9]{6}$", r.Referencia);
				Assert.Equal((id % 10000).ToString("0000"), r.Referencia.Substring(3, 4));
				Assert.True(Valida(r.Referencia));
				// Adding 1 to any single digit changes the number by a power of ten times one,
				// which 97 never divides, so each mutant must fail Valida.
				for (int i = 0; i < 9; i++)
				{
					char[] c = r.Referencia.ToCharArray();
					c[i] = (char)('0' + (c[i] - '0' + 1) % 10);
					Assert.False(Valida(new string(c)));
				}
			}
			var sem = new MBReferencia(Db) { ID = 57 };
			// Without check digits the reference is the sub-entity followed by the ID padded to
			// six digits.
			sem.GeraReferencia(false);
			Assert.Equal("222000057", sem.Referencia);
		}
	}
}
