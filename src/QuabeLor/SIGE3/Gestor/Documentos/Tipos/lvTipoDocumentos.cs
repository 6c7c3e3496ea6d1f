using System.Windows.Forms;
using WindowsApplication4.Forms;

namespace QuabeLor.SIGE3.Gestor.Documentos.Tipos
{
	/// <summary>Os tipos de documento e as suas séries: abre frmTiposDocs.</summary>
	public static class lvTipoDocumentos
	{
		public static DialogResult ShowAll()
		{
			using (var f = new frmTiposDocs())
				return f.ShowDialog();
		}
	}
}
