namespace QuabeLor.Data.Sige3
{
	/// <summary>Base das linhas de documento: a ordem da linha no documento.</summary>
	public partial class tblDocumentoLinha : DBEntityBase<Sige3Database>
	{
		public tblDocumentoLinha(Sige3Database db) : base(db) { }

		public int Ordem { get; set; }
	}
}
