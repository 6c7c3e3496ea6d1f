/*
 * A fixed-size login dialog that asks for an operator name and password; Enter presses Entrar and
 * Escape presses Cancelar. Clicking Entrar checks the pair against the database through
 * Operador.Login. On success it stores the operator in CalteviaApplication.Operador and closes
 * with DialogResult.OK; on failure it warns the user, clears the password and stays open.
 */
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Forms.SIGE3
{
	/// <summary>Entrada do operador: nome e palavra-passe verificados na tabela de operadores.</summary>
	public class frmLogin : Form
	{
		internal readonly TextBox txtNome = new TextBox { Location = new Point(110, 20), Width = 180 };
		/// <summary>
		/// UseSystemPasswordChar hides the typed characters.
		/// </summary>
		internal readonly TextBox txtPassword = new TextBox { Location = new Point(110, 52), Width = 180, UseSystemPasswordChar = true };
		internal readonly Button btnOk = new Button { Text = "Entrar", Location = new Point(134, 90), Width = 75 };
		readonly Button btnCancel = new Button { Text = "Cancelar", Location = new Point(215, 90), Width = 75, DialogResult = DialogResult.Cancel };

		public frmLogin(AplicacaoTipos aplicacao)
		{
			Text = "SIGE3 - " + aplicacao;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(310, 130);
			Controls.Add(new Label { Text = "Utilizador", Location = new Point(20, 23), AutoSize = true });
			Controls.Add(new Label { Text = "Palavra-passe", Location = new Point(20, 55), AutoSize = true });
			Controls.AddRange(new Control[] { txtNome, txtPassword, btnOk, btnCancel });
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			btnOk.Click += (s, e) => Entrar();
		}

		/// <summary>Entra se o nome e a palavra-passe estão certos; senão avisa e fica aberta.</summary>
		internal void Entrar()
		{
			// A null result is the only failure this method handles: wrong name or password.
			Operador op = Operador.Login(Sige3AppBase.Database, txtNome.Text, txtPassword.Text);
			if (op == null)
			{
				MsgBox.Go(MsgTipo.Erro, "Utilizador ou palavra-passe errados.", MsgBots.Ok);
				txtPassword.Text = "";
				txtPassword.Focus();
				return;
			}
			// The operator is stored before DialogResult is set, because setting it closes the
			// modal form and the caller reads the operator once the dialog returns OK.
			CalteviaApplication.Operador = op;
			DialogResult = DialogResult.OK;
		}
	}
}
