/*
 * A borderless, white, centred window that stays out of the taskbar. One large label fills it with
 * "SIGE3 - " and the application type, plus Application.ProductVersion when mostrarVersao is true.
 */
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Forms.SIGE3
{
	/// <summary>A janela que se vê enquanto a aplicação arranca.</summary>
	public class frmSplash : Form
	{
		public frmSplash(AplicacaoTipos aplicacao, bool mostrarVersao)
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			Size = new Size(360, 160);
			BackColor = Color.White;
			ShowInTaskbar = false;
			Controls.Add(new Label
			{
				Text = "SIGE3 - " + aplicacao + (mostrarVersao ? " " + Application.ProductVersion : ""),
				Dock = DockStyle.Fill,
				TextAlign = ContentAlignment.MiddleCenter,
				Font = new Font(FontFamily.GenericSansSerif, 16f)
			});
		}
	}
}
