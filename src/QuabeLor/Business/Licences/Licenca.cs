namespace QuabeLor.Business.Licences
{
	/// <summary>Os dados da licença que o programa lê dos parâmetros: a região e se é estrangeira.</summary>
	public static class Licenca
	{
		public static bool IsEstrangeiro { get { return Parametros.GetBool("LicencaEstrangeiro"); } }

		public static int Regiao { get { return Parametros.GetInt("LicencaRegiao"); } }
	}
}
