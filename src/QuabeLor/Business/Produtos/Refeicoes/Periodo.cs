/*
 * Stores a meal period by name. ProdPeriodoID reads and writes the entity ID, and the name is what
 * the period shows wherever it becomes text.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Refeicoes
{
	/// <summary>Período de refeição (pequeno-almoço, almoço, lanche...).</summary>
	public partial class Periodo : DBEntityBase<Sige3Database>
	{
		public Periodo(Sige3Database db) : base(db) { }

		public long ProdPeriodoID { get { return ID; } set { ID = value; } }

		public string Nome { get; set; }

		public override string ToString()
		{
			return Nome;
		}
	}

	public partial class ProdPeriodoList : Sige3List<Periodo>
	{
		public ProdPeriodoList(Sige3Database db) : base(db) { }
	}
}
