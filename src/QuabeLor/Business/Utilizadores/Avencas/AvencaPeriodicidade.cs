using System.Collections.Generic;

namespace QuabeLor.Business.Utilizadores.Avencas
{
	/// <summary>De quantos em quantos meses se cobra uma avença (lista fixa; refAvencaPeriodicidade guarda o ID).</summary>
	public class AvencaPeriodicidade
	{
		public long ID { get; private set; }
		public string Nome { get; private set; }
		public int Meses { get; private set; }

		AvencaPeriodicidade(long id, string nome, int meses)
		{
			ID = id;
			Nome = nome;
			Meses = meses;
		}

		/// <summary>As periodicidades que se podem escolher.</summary>
		public static readonly List<AvencaPeriodicidade> Todas = new List<AvencaPeriodicidade>
		{
			new AvencaPeriodicidade(1, "Mensal", 1),
			new AvencaPeriodicidade(2, "Trimestral", 3),
			new AvencaPeriodicidade(3, "Semestral", 6),
			new AvencaPeriodicidade(4, "Anual", 12)
		};

		/// <summary>A periodicidade com este ID, ou null.</summary>
		public static AvencaPeriodicidade GetByID(long id)
		{
			return Todas.Find(p => p.ID == id);
		}

		public override string ToString()
		{
			return Nome;
		}
	}
}
