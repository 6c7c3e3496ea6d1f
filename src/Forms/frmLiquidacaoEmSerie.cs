using System.Linq;
using QuabeLor.Business.Documentos;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
	/// <summary>
	/// Liquidação em série: os clientes escolhidos que têm créditos e dívidas em aberto recebem, cada um, um
	/// recibo de total 0 que abate os créditos às dívidas (as mais antigas primeiro).
	/// </summary>
	public class frmLiquidacaoEmSerie : frmReciboEmSerie
	{
		public static new void Run()
		{
			using (frmLiquidacaoEmSerie f = new frmLiquidacaoEmSerie())
				f.ShowDialog();
		}

		public frmLiquidacaoEmSerie()
		{
			// Uma liquidação não recebe dinheiro: não tem modo de pagamento.
			lModo.Visible = false;
			cModo.Visible = false;
		}

		protected override string Titulo { get { return "Liquidação em série"; } }

		/// <summary>Mostra o cliente quando tem créditos e dívidas em aberto.</summary>
		protected override bool Mostrar(DocumentoList abertos)
		{
			return abertos.Any(d => d.GetPorPagarEcludingExtornos() > 0) && abertos.Any(d => d.GetPorPagarEcludingExtornos() < 0);
		}

		protected override bool SoCompensar { get { return true; } }
	}
}
