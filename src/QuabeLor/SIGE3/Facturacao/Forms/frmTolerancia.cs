using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Forms;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
	/// <summary>Pede a tolerância, em dias depois do vencimento, para os e-mails de dívida.</summary>
	public class frmTolerancia : FormCalteviaBase
	{
		readonly NumericUpDown numDias;

		public frmTolerancia()
		{
			Text = "Tolerância";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(300, 90);

			var lbl = new Label { Text = "Dias de tolerância depois do vencimento:", AutoSize = true, Location = new Point(12, 16) };
			numDias = new NumericUpDown { Name = "numDias", Minimum = 0, Maximum = 3650, Value = 0, Location = new Point(12, 40), Width = 80 };
			var ok = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(210, 52) };
			Controls.AddRange(new Control[] { lbl, numDias, ok });
			AcceptButton = ok;
		}

		/// <summary>Os dias escolhidos (fechar a janela aceita o valor mostrado).</summary>
		public static int Run()
		{
			using (var f = new frmTolerancia())
			{
				f.ShowDialog();
				return (int)f.numDias.Value;
			}
		}
	}
}
