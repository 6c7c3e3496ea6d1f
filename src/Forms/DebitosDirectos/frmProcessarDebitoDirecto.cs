namespace QuabeLor.SIGE3.Facturacao.Forms.DebitosDirectos
{
	/// <summary>O nome com que o menu abre frmProcessamentoDDEnviar (a mesma janela).</summary>
	internal class frmProcessarDebitoDirecto : frmProcessamentoDDEnviar
	{
	}
}
