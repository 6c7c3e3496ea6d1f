/*
 * Edits the deferral start and end dates of a saved document. Run gets the document from
 * PesquisaDocumento and shows the dialog; only when the dialog returns OK does it call Update,
 * showing any exception in an error box. The dialog itself changes only the document in memory,
 * leaving the save to Run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Forms;
using QuabeLor.Forms.NewForms;
using QuabeLor.SIGE3.Facturacao.Forms;

namespace QuabeLor.SIGE3.Gestor.Documentos.Deferimentos
{
	/// <summary>Muda as datas de deferimento de um documento gravado (início e fim do período do proveito).</summary>
	public class frmAlterarDeferimentos : Dialog
	{
		readonly Documento _doc;
		readonly DateTimePicker dtpInicio = new DateTimePicker();
		readonly DateTimePicker dtpFim = new DateTimePicker();
		readonly Button btnOk = new Button();
		readonly Button btnCancel = new Button();

		public frmAlterarDeferimentos(Documento doc)
		{
			_doc = doc;
			Text = "Deferimento - " + doc.Descricao;
			ClientSize = new Size(320, 130);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			var lInicio = new Label { Text = "Início", Bounds = new Rectangle(12, 16, 60, 20) };
			var lFim = new Label { Text = "Fim", Bounds = new Rectangle(12, 50, 60, 20) };
			dtpInicio.SetBounds(80, 12, 228, 22);
			dtpFim.SetBounds(80, 46, 228, 22);
			dtpInicio.Format = dtpFim.Format = DateTimePickerFormat.Short;
			// A missing date defaults to the document date with its time removed.
			dtpInicio.Value = doc.DeferimentoInicio ?? doc.Data.Date;
			dtpFim.Value = doc.DeferimentoFim ?? doc.Data.Date;
			btnOk.Text = "OK";
			btnOk.SetBounds(146, 92, 75, 26);
			btnOk.Click += btnOk_Click;
			btnCancel.Text = "Cancelar";
			btnCancel.SetBounds(233, 92, 75, 26);
			btnCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lInicio, dtpInicio, lFim, dtpFim, btnOk, btnCancel });
		}

		void btnOk_Click(object sender, EventArgs e)
		{
			// Only dates are compared, so equal start and end dates are accepted. A start on the
			// 10th with an end on the 9th is refused, and the dialog stays open.
			if (dtpFim.Value.Date < dtpInicio.Value.Date)
			{
				MsgBox.Go(MsgTipo.Atencao, "O fim do deferimento não pode ser antes do início.", MsgBots.Ok);
				return;
			}
			// The document is changed only after validation passes; setting DialogResult then
			// closes the dialog.
			_doc.DeferimentoInicio = dtpInicio.Value.Date;
			_doc.DeferimentoFim = dtpFim.Value.Date;
			DialogResult = DialogResult.OK;
		}

		/// <summary>Escolhe um documento, pede as datas e grava-o.</summary>
		public static void Run()
		{
			Documento doc = PesquisaDocumento.Run();
			if (doc == null) return;
			using (var f = new frmAlterarDeferimentos(doc))
				if (f.ShowDialog() != DialogResult.OK) return;
			try
			{
				doc.Update();
			}
			catch (Exception e)
			{
				MsgBox.ShowError(e);
			}
		}
	}
}
