using QuabeLor.Data;

namespace QuabeLor.Business.Documentos.Tipos
{
	public partial class TipoDocumento
	{
		/// <summary>
		/// Um tipo já guardado como rascunho (InsertTemp, para lhe juntar séries antes de o gravar)
		/// é fechado com Update em vez de ser inserido outra vez.
		/// </summary>
		public override bool Insert()
		{
			return ID != 0 && deleted == Deleteds.Temp ? Update() : base.Insert();
		}
	}
}
