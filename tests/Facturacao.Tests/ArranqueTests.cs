/*
 * Runs the invoicing program's startup and login against the test database, with Ui.Run driving
 * each window or message the code raises through the steps passed to it. The tests cover a good
 * login that opens the main window with its menus, a wrong password that leaves the login dialog
 * open, and startup stopping on a faulty document series.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuabeLor;
using QuabeLor.Business.CalteviaApplication;
using QuabeLor.Forms.SIGE3;
using QuabeLor.SIGE3.Facturacao;
using Xunit;

namespace Facturacao.Tests
{
	public class ArranqueTests : DbTest
	{
		/// <summary>
		/// Lets the third test call StartAfter directly, without going through
		/// CalteviaApplicationBase.Run and the login.
		/// </summary>
		class ProgramaDeTeste : Program
		{
			public void Arranque() { StartAfter(); }
		}

		static Ui.Passo Entrar(string nome, string password)
		{
			return Ui.On<frmLogin>(f =>
			{
				f.txtNome.Text = nome;
				f.txtPassword.Text = password;
				f.btnOk.PerformClick();
			});
		}

		[Fact]
		public void Arranque_EntraComOOperadorEAbreAJanelaPrincipalComOsMenus()
		{
			var db = Db;
			string[] menus = null;
			Ui.Run(() => CalteviaApplicationBase.Run(new Program()),
				Entrar("admin", "admin"),
				Ui.On<Main>(m =>
				{
					menus = m.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Select(i => i.Text).ToArray();
					m.Close();
				}));
			Assert.Equal(new[] { "Documentos", "Tabelas", "Processamentos", "Listagens" }, menus);
			Assert.Equal("admin", CalteviaApplication.Operador.Nome);
		}

		[Fact]
		public void Login_PalavraPasseErradaERecusadaEAJanelaFicaAberta()
		{
			var db = Db;
			var mensagens = new List<string>();
			DialogResult resultado = DialogResult.None;
			bool abertaDepois = false;
			Ui.Run(() => { using (var f = new frmLogin(QuabeLor.Types.Enums2.AplicacaoTipos.Facturacao)) resultado = f.ShowDialog(); },
				Ui.On<frmLogin>(f =>
				{
					f.txtNome.Text = "admin";
					f.txtPassword.Text = "errada";
					// The click is queued with BeginInvoke so it runs once ShowDialog's loop is
					// going. Right after the click, the form must still be visible with no
					// DialogResult, and abertaDepois records that before Close.
					f.BeginInvoke(new MethodInvoker(() => { f.btnOk.PerformClick(); abertaDepois = f.Visible && f.DialogResult == DialogResult.None; f.Close(); }));
				}),
				Ui.Mensagem(mensagens));
			Assert.True(abertaDepois);
			// Closing the dialog while DialogResult is still None makes ShowDialog return Cancel.
			Assert.Equal(DialogResult.Cancel, resultado);
			Assert.Single(mensagens);
		}

		[Fact]
		public void StartAfter_ParaOProgramaComUmaSerieEmErro()
		{
			var db = Db;
			// The series says its current number is 1 while a document in it has number 2. The
			// finally block deletes both rows so other tests never meet this series.
			long serie = (long)db.Scalar("insert into tipodocumentoserie (nome, numeroactual) values ('Série errada', 1) returning id");
			db.Execute("insert into documento (reftipodocumentoserie, numero) values (@p0, 2)", serie);
			var mensagens = new List<string>();
			try
			{
				Ui.Run(() => new ProgramaDeTeste().Arranque(), Ui.Mensagem(mensagens));
				Assert.True(CalteviaApplicationBase.Stopped);
				Assert.Single(mensagens);
			}
			finally
			{
				db.Execute("delete from documento where reftipodocumentoserie = @p0", serie);
				db.Execute("delete from tipodocumentoserie where id = @p0", serie);
			}
		}
	}
}
