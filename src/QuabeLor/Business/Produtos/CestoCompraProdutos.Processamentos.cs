using System;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos
{
	public partial class CestoCompraProdutos
	{
		/// <summary>O processamento que facturou a compra (0: nenhum).</summary>
		public long refProcessamento { get; set; }
	}

	public partial class CestoCompraProdutosList
	{
		/// <summary>As compras por facturar de um utilizador até à data (inclusive), por data.</summary>
		public void SelectPorFacturar(long refUtilizador, DateTime ate)
		{
			Clear();
			SelectWhere("refutilizador = @p0 and not facturado and data::date <= @p1::date", refUtilizador, ate.Date);
			Sort((a, b) => a.Data != b.Data ? a.Data.CompareTo(b.Data) : a.ID.CompareTo(b.ID));
		}
	}
}
