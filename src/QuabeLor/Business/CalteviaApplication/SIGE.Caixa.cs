using QuabeLor.Business.Documentos.FechosCaixa;

namespace QuabeLor.Business.CalteviaApplication
{
	public partial class SIGEParams
	{
		/// <summary>A caixa (na base de dados da aplicação).</summary>
		public Caixa Caixa { get; } = new Caixa(() => QuabeLor.Sige3.Business.Sige3AppBase.Database);
	}
}
