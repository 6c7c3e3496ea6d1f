using System.Windows.Forms;
using QuabeLor.Business.Documentos;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
	/// <summary>Editor de uma linha de documento, aberto pela janela principal quando a grelha pede a edição da linha.</summary>
	public interface IfrmEditorLinha
	{
		/// <summary>A linha editada.</summary>
		DocumentoLinha Linha { get; }

		/// <summary>Uma linha de débito a juntar ao documento depois da edição (ou null).</summary>
		DocumentoLinha LinhaDebito { get; }

		DialogResult ShowDialog();
	}
}
