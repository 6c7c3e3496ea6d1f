using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos
{
	/// <summary>Um produto no cesto de compras de um utilizador, ainda por facturar (o processamento mensal factura-o).</summary>
	public partial class CestoCompraProdutos : DBEntityBase<Sige3Database>
	{
		public CestoCompraProdutos(Sige3Database db) : base(db) { }

		public long refUtilizador { get; set; }
		public long refProduto { get; set; }
		public bool Facturado { get; set; }
		public DateTime Data { get; set; }
		public double Quantidade { get; set; }
		/// <summary>O valor unitário com IVA.</summary>
		public decimal Valor { get; set; }
		public string Obs { get; set; }
	}

	public partial class CestoCompraProdutosList : Sige3List<CestoCompraProdutos>
	{
		public CestoCompraProdutosList(Sige3Database db) : base(db) { }
	}
}
