/*
 * Plain data holder for one document line: the owning document, ProdutoID, AvencaID and LinhaID,
 * plus reference, name, quantity, unit and total prices, with discount and VAT kept as text.
 */
using BL = QuabeLor.Business.Documentos;
namespace QuabeLor.SIGE3.Facturacao.UserControls
{
	class LinhaDocumento
	{
		public BL.Documento Documento { get; set; }
		public long ProdutoID { get; set; }
		public long AvencaID { get; set; }
		public long LinhaID { get; set; }
		public string Referencia { get; set; }
		public string NomeProduto { get; set; }
		public double Quantidade { get; set; }
		public decimal PrecoUnitario { get; set; }
		public decimal PrecoTotal { get; set; }
		public string Desconto { get; set; }
		public string IVA { get; set; }
	}
}
