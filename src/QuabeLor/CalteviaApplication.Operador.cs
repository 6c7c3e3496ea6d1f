using QuabeLor.Business.Config.Operadores;

namespace QuabeLor
{
	public static partial class CalteviaApplication
	{
		/// <summary>O operador que entrou no programa.</summary>
		public static Operador Operador { get; set; }
	}
}
