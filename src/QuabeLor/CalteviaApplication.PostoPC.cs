using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE.Postos;

namespace QuabeLor
{
	public static partial class CalteviaApplication
	{
		/// <summary>O posto deste computador (parâmetro PostoID, o mesmo que os documentos guardam), ou null.</summary>
		public static Posto PostoPC
		{
			get { return Referencias.Get<Posto>(QuabeLor.Sige3.Business.Sige3AppBase.Database, Parametros.GetLong("PostoID")); }
		}
	}
}
