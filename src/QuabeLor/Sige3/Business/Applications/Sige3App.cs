/*
 * Base for SIGE3 applications: after login it loads the system parameters, then calls the
 * AfterUpdate hook with the application's name, which is the class name by default.
 */
using QuabeLor.Business;

namespace QuabeLor.Sige3.Business.Applications
{
	/// <summary>Aplicação SIGE3: carrega os parâmetros depois do login.</summary>
	public abstract class Sige3App : Sige3AppBase
	{
		public static bool CertificacaoObrigatoria { get; set; }

		public virtual int Aplicacao { get { return 0; } }

		public virtual string Name { get { return GetType().Name; } }

		public virtual void AfterUpdate(string nome)
		{
		}

		protected override void AfterLogin()
		{
			Parametros.Load(Database);
			AfterUpdate(Name);
		}
	}
}
