namespace QuabeLor.DebitosDirectos.Data
{
	/// <summary>Os tipos do débito directo.</summary>
	public static class DDBusiness
	{
		/// <summary>Como se juntam os documentos de um cliente: num só débito ou um débito por documento.</summary>
		public enum TipoProcessamentoCleinte { PorCliente = 0, PorDocumento = 1 }
	}
}
