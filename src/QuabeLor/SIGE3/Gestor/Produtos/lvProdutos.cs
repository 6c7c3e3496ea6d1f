/*
 * Product list with code, description, type and price columns; new items are Produto objects on
 * the application database, edited through the generic editor.
 */
using System.Windows.Forms;
using QuabeLor.Business.Produtos;
using QuabeLor.Forms.NewForms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor.Produtos
{
	/// <summary>A lista dos produtos; Novo, Editar e Apagar pelo editor genérico.</summary>
	public class lvProdutos : ListViewer
	{
		public lvProdutos()
		{
			Title = "Produtos";
			CreateItem = () => new Produto(Sige3AppBase.Database);
		}

		protected override void DataBind()
		{
			base.DataBind();
			AddColumn("Codigo", "Código", 15);
			AddColumn("Descricao", "Descrição", 50);
			AddColumn("Tipo", "Tipo", 15);
			AddColumn("PrecoBase", "Preço", 12);
		}

		public static DialogResult ShowAll()
		{
			// The loader passed to Show reads all products.
			return Show<lvProdutos>(() => ProdutoList.GetAll(), null, null);
		}
	}
}
