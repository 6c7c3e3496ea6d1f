using System.Windows.Forms;
using WindowsApplication4.Forms;

namespace QuabeLor.SIGE3.Gestor.Iva
{
	/// <summary>A tabela das taxas de IVA: abre frmTabelaIvas.</summary>
	public static class lvIva
	{
		public static DialogResult ShowAll()
		{
			using (var f = new frmTabelaIvas())
				return f.ShowDialog();
		}
	}
}
