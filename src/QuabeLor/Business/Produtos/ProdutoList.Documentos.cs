using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Produtos
{
	public partial class ProdutoList
	{
		/// <summary>
		/// Os produtos que se podem pôr numa linha do documento. Não há dados que liguem produtos a
		/// tipos de documento, por isso são todos os produtos (não apagados), por código.
		/// </summary>
		public void SelectProdutosByTipoDoc(Documento doc)
		{
			SelectAll();
			Sort((a, b) => string.Compare(a.Codigo, b.Codigo, System.StringComparison.CurrentCultureIgnoreCase));
		}
	}
}
