using QuabeLor.Business.Multibanco;

namespace QuabeLor.Business.Documentos
{
	/// <summary>As referências Multibanco dos documentos (usado pelo envio de documentos por e-mail).</summary>
	public static class DocumentoMultibancoList
	{
		/// <summary>A referência Multibanco em vigor ligada ao documento, ou null.</summary>
		public static MBReferencia GetByDocumento(Documento doc)
		{
			return MBReferencia.GetByDocumento(doc.Database, doc.ID);
		}
	}
}
