using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLor.Forms.NewForms
{
	/// <summary>Diálogo do programa (janela fixa, ao centro).</summary>
	public class Dialog : FormCalteviaBase
	{
		public Dialog()
		{
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
		}
	}

	/// <summary>Mostra o texto que se está a procurar numa grelha.</summary>
	public class DisplaySearch : UserControl
	{
		readonly Label _texto = new Label();

		public DisplaySearch()
		{
			_texto.Dock = DockStyle.Fill;
			_texto.TextAlign = ContentAlignment.MiddleLeft;
			Controls.Add(_texto);
		}

		public string ShearchString
		{
			get { return _texto.Text; }
			set { _texto.Text = value; }
		}
	}
}
