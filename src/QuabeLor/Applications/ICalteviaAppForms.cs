using System.Windows.Forms;

namespace QuabeLor.Applications
{
	/// <summary>As janelas que uma aplicação dá ao arranque.</summary>
	public interface ICalteviaAppForms
	{
		Form GetFormSplash();
		Form GetFormMain();
		Form GetFormLogin();
		void DuringSplash();
		string SecurityName { get; }
	}
}
