/*
 * Lets the generic list editor show and set a product's VAT rate, offering the rates
 * IvaList.SelectAll reads as the choices.
 */
using System.ComponentModel;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Forms.NewForms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Produtos
{
	/// <summary>O IVA do produto, escolhido no editor genérico da lista.</summary>
	public partial class Produto
	{
		[DisplayName("IVA"), TypeConverter(typeof(EscolhaIva))]
		public Iva IvaEscolhido
		{
			get { return Iva; }
			// Choosing no rate sets refIva to 0, so Iva then returns null.
			set { refIva = value == null ? 0 : value.ID; }
		}

		class EscolhaIva : EscolhaConverter
		{
			protected override System.Collections.IEnumerable Valores()
			{
				var l = new IvaList(Sige3AppBase.Database);
				l.SelectAll();
				return l;
			}
		}
	}
}
