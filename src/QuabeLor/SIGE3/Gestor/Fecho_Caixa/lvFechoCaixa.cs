/*
 * Lists the till openings and closings. The generic New, Edit and Delete are hidden, so the only
 * action is the command that opens or closes the till.
 */
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Forms.NewForms;
using QuabeLor.SIGE3.Facturacao.Forms.Main;

namespace QuabeLor.SIGE3.Gestor.Fecho_Caixa
{
	/// <summary>As aberturas e os fechos da caixa; daqui abre-se ou fecha-se a caixa.</summary>
	public class lvFechoCaixa : ListViewer
	{
		public lvFechoCaixa()
		{
			HideNew = true;
			HideEdit = true;
			HideApagar = true;
			AddCommand<FechoCaixa>("Abrir / fechar caixa", QuabeLor.Resources.Resources.GetIcon("caixa"), f =>
			{
				// The list is reloaded after the dialog so the change shows at once; the command
				// returns the dialog's result.
				bool ok = frmAbrirFecharCaixa.Run();
				Refresh();
				return ok;
			}, "caixa", "Abrir ou fechar a caixa");
		}

		protected override void DataBind()
		{
			base.DataBind();
			AddColumn("TipoNome", "Movimento", 10);
			AddColumn("Data", "Data", 14);
			AddColumn("OperadorNome", "Operador", 14);
			AddColumn("Valor", "Valor do caixa", 10);
			AddColumn("Vendas", "Vendas", 10);
			AddColumn("ValorContado", "Contado", 10);
			AddColumn("Diferenca", "Diferença", 10);
			AddColumn("Fundo", "Fundo", 10);
		}

		public static void ShowAll()
		{
			Show<lvFechoCaixa>(() => FechoCaixaList.GetAll(), null, "Fecho de caixa");
		}
	}
}
