/*
 * Makes the client's payment condition selectable in the generic list editor: reading returns the
 * loaded CondicaoPagamento, and setting stores only its ID.
 */
using System.ComponentModel;
using QuabeLor.Business.Terceiros.CondicoesPagamentos;
using QuabeLor.Forms.NewForms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Terceiros
{
	/// <summary>A condição de pagamento do terceiro, escolhida no editor genérico da lista.</summary>
	public partial class Terceiro
	{
		[DisplayName("Condição de pagamento"), TypeConverter(typeof(EscolhaCondicao))]
		public CondicaoPagamento CondicaoEscolhida
		{
			get { return CondicaoPagamento; }
			// A null choice clears the reference by storing 0.
			set { refCondicaoPagamento = value == null ? 0 : value.ID; }
		}

		class EscolhaCondicao : EscolhaConverter
		{
			protected override System.Collections.IEnumerable Valores()
			{
				// Reads every condition from the application-wide database, not from this
				// Terceiro's Database.
				var l = new CondicaoPagamentoList(Sige3AppBase.Database);
				l.SelectAll();
				return l;
			}
		}
	}
}
