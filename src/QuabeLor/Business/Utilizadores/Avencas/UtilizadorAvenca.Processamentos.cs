using System;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores.Avencas
{
	public partial class UtilizadorAvenca
	{
		/// <summary>O primeiro dia em que a avença conta no mês de mes (null se não conta nesse mês).</summary>
		DateTime? InicioNoMes(DateTime mes, out DateTime fim)
		{
			DateTime primeiro = new DateTime(mes.Year, mes.Month, 1);
			DateTime ultimo = primeiro.AddMonths(1).AddDays(-1);
			DateTime ini = Inicio.Date > primeiro ? Inicio.Date : primeiro;
			fim = FimActive && Fim.Date < ultimo ? Fim.Date : ultimo;
			return ini <= fim ? ini : (DateTime?)null;
		}

		/// <summary>Os dias da semana marcados em que se cobra (proporcional).</summary>
		public bool CobraDia(DayOfWeek d)
		{
			switch (d)
			{
				case DayOfWeek.Monday: return Seg;
				case DayOfWeek.Tuesday: return Ter;
				case DayOfWeek.Wednesday: return Qua;
				case DayOfWeek.Thursday: return Qui;
				case DayOfWeek.Friday: return Sex;
				case DayOfWeek.Saturday: return Sab;
				default: return Dom;
			}
		}

		/// <summary>
		/// Quantas unidades a avença cobra no mês de mes: a periódica, a sua quantidade nos meses da
		/// sua periodicidade (contados do mês de início) em que está activa; a proporcional, a sua
		/// quantidade por cada dia da semana marcado do mês entre o início e o fim. 0: nada a cobrar.
		/// </summary>
		public double QuantNoMes(DateTime mes, out DateTime inicio, out DateTime fim)
		{
			DateTime? ini = InicioNoMes(mes, out fim);
			inicio = ini ?? mes;
			if (ini == null) return 0;
			if (Tipo == Sige3EnumTipoAvenca.Proporcional)
			{
				int dias = 0;
				for (DateTime d = ini.Value; d <= fim; d = d.AddDays(1))
					if (CobraDia(d.DayOfWeek)) dias++;
				return dias * Quant;
			}
			int meses = Periodicidade == null ? 1 : Periodicidade.Meses;
			int decorridos = (mes.Year - Inicio.Year) * 12 + mes.Month - Inicio.Month;
			return decorridos % meses == 0 ? Quant : 0;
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
