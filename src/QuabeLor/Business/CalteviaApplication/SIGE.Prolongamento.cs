using System;

namespace QuabeLor.Business.CalteviaApplication
{
	public partial class FacturacaoParams
	{
		/// <summary>Minutos de prolongamento que não se cobram (parâmetro ProlongamentoToleranciaSaida).</summary>
		public int ProlongamentoToleranciaSaida { get { return Parametros.GetInt("ProlongamentoToleranciaSaida"); } }

		/// <summary>A hora a que começa o prolongamento (parâmetro ProlongamentoHoraInicial, "HH:mm").</summary>
		public TimeSpan ProlongamentoHoraInicial
		{
			get
			{
				TimeSpan t;
				return TimeSpan.TryParse(Parametros.GetString("ProlongamentoHoraInicial"), out t) ? t : TimeSpan.Zero;
			}
		}
	}
}
