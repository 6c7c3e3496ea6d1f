using System;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores.Avencas
{
	public partial class UtilizadorAvenca
	{
		/// <summary>Os dias do mês de mes entre o início e o fim da avença (false se nenhum).</summary>
		public bool PeriodoNoMes(DateTime mes, out DateTime inicio, out DateTime fim)
		{
			DateTime primeiro = new DateTime(mes.Year, mes.Month, 1);
			DateTime ultimo = primeiro.AddMonths(1).AddDays(-1);
			inicio = Inicio.Date > primeiro ? Inicio.Date : primeiro;
			fim = FimActive && Fim.Date < ultimo ? Fim.Date : ultimo;
			return inicio <= fim;
		}

		/// <summary>O mês de mes é um mês da periodicidade (contada do mês de início; sem ela, todos).</summary>
		public bool MesDaPeriodicidade(DateTime mes)
		{
			int meses = Periodicidade == null ? 1 : Periodicidade.Meses;
			return ((mes.Year - Inicio.Year) * 12 + mes.Month - Inicio.Month) % meses == 0;
		}

		/// <summary>O preço unitário sem IVA: o próprio da avença ou o do produto.</summary>
		public decimal PrecoUnitario
		{
			get { return UsaPrecoProprio ? PrecoProprio : (Produto == null ? 0 : Produto.PrecoBase); }
		}

		/// <summary>O desconto da linha, em fracção: o da avença mais o de irmãos (no máximo 100%).</summary>
		public double DescontoTotal
		{
			get { return Math.Min(1, Desconto + DescontoIrmaos); }
		}
	}

	public partial class UtilizadorAvencaList
	{
		/// <summary>As avenças de um utilizador que se cruzam com o mês de mes.</summary>
		public void SelectByUtilizadorMes(long refUtilizador, DateTime mes)
		{
			DateTime primeiro = new DateTime(mes.Year, mes.Month, 1);
			Clear();
			SelectWhere("refutilizador = @p0 and inicio::date <= @p1::date and (not fimactive or fim::date >= @p2::date)",
				refUtilizador, primeiro.AddMonths(1).AddDays(-1), primeiro);
		}
	}
}
