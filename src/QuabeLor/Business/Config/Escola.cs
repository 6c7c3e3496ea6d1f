using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config
{
	/// <summary>A escola: a empresa que usa o programa, com os dados que os documentos impressos levam.</summary>
	public static class Escola
	{
		/// <summary>A entidade actual da base de dados (o segundo argumento não é usado).</summary>
		public static Entidade Get(Sige3Database db, object filtro)
		{
			return db.EntidadeActual;
		}
	}
}
