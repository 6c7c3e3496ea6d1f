namespace QuabeLor.Business.Documentos.Tipos
{
	public partial class TipoDocumentoSerieList
	{
		/// <summary>Todas as séries de um tipo de documento, activas ou não (as do editor do tipo).</summary>
		public void SelectByTipoDocumento(TipoDocumento tipo)
		{
			Clear();
			SelectWhere("reftipodocumento = @p0", tipo == null ? 0 : tipo.ID);
		}
	}
}
