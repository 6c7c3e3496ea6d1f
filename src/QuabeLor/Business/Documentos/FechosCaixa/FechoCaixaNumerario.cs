using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos.FechosCaixa
{
	/// <summary>Quantas notas ou moedas de um valor se contaram no fecho da caixa.</summary>
	public partial class FechoCaixaNumerario : DBEntityBase<Sige3Database>
	{
		public FechoCaixaNumerario(Sige3Database db) : base(db) { }

		public long refFechoCaixa { get; set; }
		public decimal Valor { get; set; }
		public int Quantidade { get; set; }

		public decimal Total { get { return Valor * Quantidade; } }
	}

	public partial class FechoCaixaNumerarioList : Sige3List<FechoCaixaNumerario>
	{
		static readonly decimal[] Valores = { 500m, 200m, 100m, 50m, 20m, 10m, 5m, 2m, 1m, 0.50m, 0.20m, 0.10m, 0.05m, 0.02m, 0.01m };

		public FechoCaixaNumerarioList(Sige3Database db) : base(db) { }

		/// <summary>Uma linha por nota e moeda do euro, com quantidade 0.</summary>
		public static FechoCaixaNumerarioList Novo(Sige3Database db)
		{
			var l = new FechoCaixaNumerarioList(db);
			foreach (decimal v in Valores) l.Add(new FechoCaixaNumerario(db) { Valor = v });
			return l;
		}

		public void SelectByFechoCaixa(long refFechoCaixa)
		{
			Clear();
			SelectWhere("reffechocaixa = @p0", refFechoCaixa);
		}

		/// <summary>O dinheiro contado: soma de valor × quantidade.</summary>
		public decimal GetTotal()
		{
			return this.Sum(n => n.Total);
		}
	}
}
