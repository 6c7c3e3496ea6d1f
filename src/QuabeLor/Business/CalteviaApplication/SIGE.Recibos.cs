using QuabeLor.Business;

namespace QuabeLor.Business.CalteviaApplication
{
	public partial class FacturacaoParams
	{
		/// <summary>Taxa anual dos juros de mora, em fracção (0,04 = 4% ao ano; parâmetro TaxaJurosMora). Zero: sem juros.</summary>
		public decimal TaxaJurosMora { get { return Parametros.GetDecimal("TaxaJurosMora"); } }
	}
}
