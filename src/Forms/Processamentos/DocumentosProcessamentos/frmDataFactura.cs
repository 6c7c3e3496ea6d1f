/*
 * Asks for an invoice date and, if it is confirmed, invoices each draft in the given processing
 * list on that date, one at a time. A failure doesn't stop the loop: each one is collected with
 * the client's name and reported together with the count at the end.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Forms;
using QuabeLor.Forms.NewForms;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos.DocumentosProcessamentos
{
	/// <summary>Pede a data das faturas e factura os rascunhos de um processamento nessa data.</summary>
	public class frmDataFactura : Dialog
	{
		readonly DateTimePicker dtData = new DateTimePicker { Name = "dtData", Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy", Width = 110 };
		readonly Button btnOk = new Button { Name = "btnOk", Text = "Facturar", DialogResult = DialogResult.OK };
		readonly Button btnCancelar = new Button { Name = "btnCancelar", Text = "Cancelar", DialogResult = DialogResult.Cancel };

		public frmDataFactura()
		{
			Text = "Data das faturas";
			ClientSize = new Size(280, 90);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Controls.Add(new Label { Text = "Data:", Location = new Point(12, 17), AutoSize = true });
			dtData.Location = new Point(70, 14);
			// Defaults to the application's current date, without a time part.
			dtData.Value = QuabeLor.Sige3.Business.Sige3AppBase.Now.Date;
			btnOk.SetBounds(104, 52, 80, 26);
			btnCancelar.SetBounds(190, 52, 80, 26);
			Controls.AddRange(new Control[] { dtData, btnOk, btnCancelar });
			AcceptButton = btnOk;
			CancelButton = btnCancelar;
		}

		/// <summary>Factura os rascunhos da lista na data escolhida; devolve quantos ficaram facturados.</summary>
		public static int Run(ProcessamentoDocumentoList lista)
		{
			DateTime data;
			using (var f = new frmDataFactura())
			{
				// Cancelling invoices nothing and returns 0.
				if (f.ShowDialog() != DialogResult.OK) return 0;
				// Read before the using block disposes the form; only the date part is kept.
				data = f.dtData.Value.Date;
			}

			int feitos = 0;
			var erros = new StringBuilder();
			foreach (ProcessamentoDocumento pd in lista)
			{
				InsertAndIntegrateResult r = pd.Facturar(data);
				// A failed draft is recorded and the loop goes on. For example, 10 drafts with 2
				// failures returns 8 and lists both failures.
				if (r.IsOk()) feitos++;
				else erros.AppendLine(pd.ClienteNome + ": " + r.GetErrorMessage());
			}
			if (erros.Length > 0)
				MsgBox.Go(MsgTipo.Erro, feitos + " documento(s) facturado(s). Não foram facturados:\n" + erros, MsgBots.Ok);
			else
				MsgBox.Go(MsgTipo.Informacao, feitos + " documento(s) facturado(s).", MsgBots.Ok);
			return feitos;
		}
	}
}
