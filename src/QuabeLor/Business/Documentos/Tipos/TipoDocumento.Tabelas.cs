namespace QuabeLor.Business.Documentos.Tipos
{
	public partial class TipoDocumento
	{
		/// <summary>
		/// Um tipo já gravado (o editor do tipo grava-o ao juntar-lhe a primeira série) é actualizado
		/// em vez de ser inserido outra vez.
		/// </summary>
		public override bool Insert()
		{
			return ID != 0 ? Update() : base.Insert();
		}
	}
}
