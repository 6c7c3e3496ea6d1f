// Stand-in for the report engine's print kinds (the renderer is not part of this program).
namespace QuabeLor.SIGE3.Reports.Financeiros.Documentos
{
	/// <summary>Via que se imprime: o original, o último duplicado, ou o original sem diálogos (PDF para e-mail).</summary>
	public enum TipoEmpressao { Original, UltimoDuplicado, ModoSilencioso }
}
