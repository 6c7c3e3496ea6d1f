/*
 * Picks a saved document, edits its payment modes in frmModoPagamento against the total with VAT,
 * then saves it; cancelling the search or the dialog saves nothing.
 */
using System;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Forms;
using QuabeLor.SIGE3.Facturacao.Forms;
using QuabeLor.SIGE3.Facturacao.Forms.Main;

namespace QuabeLor.SIGE3.Gestor.Documentos.DocumentosPagamento
{
	/// <summary>Muda os modos de pagamento de um documento gravado: escolhe-o, edita-os e grava-o.</summary>
	public static class frmAlterarDocumentoPagamentos
	{
		public static void Run()
		{
			Documento doc = PesquisaDocumento.Run();
			if (doc == null) return;
			using (var frm = new frmModoPagamento(doc))
			{
				frm.ValorTotal = doc.Totais.TotalComIva;
				if (frm.ShowDialog() != DialogResult.OK) return;
				doc.Obs = frm.Observacoes;
			}
			try
			{
				// Runs after the dialog is disposed; a failed save is shown to the user and not
				// rethrown.
				doc.Update();
			}
			catch (Exception e)
			{
				MsgBox.ShowError(e);
			}
		}
	}
}
