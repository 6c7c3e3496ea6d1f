/*
 * Payment-terms list with code, name and days columns; new items are CondicaoPagamento objects on
 * the application database.
 */
using System.Windows.Forms;
using QuabeLor.Business.Terceiros.CondicoesPagamentos;
using QuabeLor.Forms.NewForms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor.Terceiros
{
	/// <summary>A lista das condições de pagamento; Novo, Editar e Apagar pelo editor genérico.</summary>
	public class lvCondicaoPagamento : ListViewer
	{
		public lvCondicaoPagamento()
		{
			Title = "Condições de pagamento";
			CreateItem = () => new CondicaoPagamento(Sige3AppBase.Database);
		}

		protected override void DataBind()
		{
			base.DataBind();
			AddColumn("Codigo", "Código", 15);
			AddColumn("Nome", "Nome", 50);
			AddColumn("Dias", "Dias", 10);
		}

		public static DialogResult ShowAll()
		{
			return Show<lvCondicaoPagamento>(() =>
			{
				// The loader builds and fills a new list each time it is called, with every row
				// that SelectAll reads.
				var l = new CondicaoPagamentoList(Sige3AppBase.Database);
				l.SelectAll();
				return l;
			}, null, null);
		}
	}
}
