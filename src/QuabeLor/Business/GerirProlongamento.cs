using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business
{
	/// <summary>
	/// Um prolongamento: o utilizador saiu (HoraSaida) depois do início do prolongamento, que é a mais tarde
	/// de ProlongamentoHoraInicial, o fim das suas aulas (FimAula) e o fim das aulas dos irmãos (FimAulaIrmao).
	/// Lido das saídas do dia (tabela saidautilizador).
	/// </summary>
	public class GerirProlongamento
	{
		public long refutilizador { get; set; }
		public DateTime Data { get; set; }
		public long Processo { get; set; }
		public string Nome { get; set; }
		public TimeSpan FimAula { get; set; }
		/// <summary>O fim de aulas mais tarde dos irmãos (dependentes do mesmo cliente) nesse dia, se algum saiu.</summary>
		public TimeSpan? FimAulaIrmao { get; set; }
		public TimeSpan HoraSaida { get; set; }
		/// <summary>O tempo de prolongamento: da hora de início à hora de saída.</summary>
		public TimeSpan Tempo { get; set; }
	}

	public class GerirProlongamentoList : List<GerirProlongamento>
	{
		/// <summary>
		/// Os prolongamentos do dia: saídas depois da hora de início com mais de tolerancia minutos de
		/// prolongamento (contados a partir da hora de início, do fim das aulas ou do fim das aulas dos irmãos).
		/// </summary>
		public static GerirProlongamentoList GetByDataHoraInicioTolerancia(DateTime data, int tolerancia, TimeSpan horaInicial)
		{
			var l = new GerirProlongamentoList();
			var rows = Sige3AppBase.Database.Query(
				"select s.refutilizador, u.processo, u.nome, s.fimaula, s.horasaida, " +
				"(select max(s2.fimaula) from saidautilizador s2 join dependente d2 on d2.refutilizador = s2.refutilizador and d2.deleted = 0 " +
				"join dependente d on d.refterceiro = d2.refterceiro and d.deleted = 0 " +
				"where d.refutilizador = s.refutilizador and s2.refutilizador <> s.refutilizador and s2.data = s.data and s2.deleted = 0) as fimaulairmao " +
				"from saidautilizador s join utilizador u on u.id = s.refutilizador " +
				"where s.deleted = 0 and s.data = @p0 order by u.nome", data.Date);
			foreach (var r in rows)
			{
				var p = new GerirProlongamento
				{
					refutilizador = Convert.ToInt64(r["refutilizador"]),
					Data = data.Date,
					Processo = Convert.ToInt64(r["processo"]),
					Nome = r["nome"] as string,
					FimAula = r["fimaula"] == null ? TimeSpan.Zero : (TimeSpan)r["fimaula"],
					FimAulaIrmao = r["fimaulairmao"] as TimeSpan?,
					HoraSaida = (TimeSpan)r["horasaida"]
				};
				TimeSpan inicio = horaInicial;
				if (p.FimAula > inicio) inicio = p.FimAula;
				if (p.FimAulaIrmao.HasValue && p.FimAulaIrmao.Value > inicio) inicio = p.FimAulaIrmao.Value;
				p.Tempo = p.HoraSaida - inicio;
				if (p.Tempo.TotalMinutes > tolerancia) l.Add(p);
			}
			return l;
		}

		/// <summary>Tira os prolongamentos já postos no cesto de compras nesse dia (linha com "Tempo - ...").</summary>
		public void RemoveProlongamentosPagos(DateTime data)
		{
			var pagos = new HashSet<long>();
			foreach (var r in Sige3AppBase.Database.Query("select refutilizador from cestocompraprodutos where deleted = 0 and data = @p0 and obs like @p1",
				data.Date, QuabeLor.Strings.CalteviaResources.Tempo + " - %"))
				pagos.Add(Convert.ToInt64(r["refutilizador"]));
			RemoveAll(p => pagos.Contains(p.refutilizador));
		}
	}
}
