/*
 * Small modal dialog with a multi-line text box. Run returns the typed text, or an empty string on
 * cancel, so a caller can't tell a cancel from an empty entry.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
	/// <summary>Pede uma observação.</summary>
	public class frmObs : QuabeLor.Forms.FormCalteviaBase
	{
		readonly TextBox tObs = new TextBox { Name = "tObs", Multiline = true, ScrollBars = ScrollBars.Vertical };

		public frmObs()
		{
			Text = "Observações";
			ClientSize = new Size(400, 200);
			StartPosition = FormStartPosition.CenterParent;
			var ok = new Button { Name = "btnOk", Text = "Ok", DialogResult = DialogResult.OK, Bounds = new Rectangle(214, 166, 85, 26) };
			var cancelar = new Button { Name = "btnCancelar", Text = "Cancelar", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(307, 166, 85, 26) };
			tObs.SetBounds(8, 8, 384, 150);
			Controls.AddRange(new Control[] { tObs, ok, cancelar });
			AcceptButton = ok;
			CancelButton = cancelar;
		}

		/// <summary>A observação escrita ("" se cancelou).</summary>
		public static string Run()
		{
			using (var f = new frmObs())
				return f.ShowDialog() == DialogResult.OK ? f.tObs.Text : "";
		}
	}
}
