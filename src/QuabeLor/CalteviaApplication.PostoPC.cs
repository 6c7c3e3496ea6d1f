using System.Configuration;
using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE.Postos;

namespace QuabeLor
{
	public static partial class CalteviaApplication
	{
		/// <summary>O posto deste computador: o ID na definição PostoPC do App.config (null sem ela).</summary>
		public static Posto PostoPC
		{
			get
			{
				long id;
				long.TryParse(ConfigurationManager.AppSettings["PostoPC"], out id);
				return Referencias.Get<Posto>(QuabeLor.Sige3.Business.Sige3AppBase.Database, id);
			}
		}
	}
}
