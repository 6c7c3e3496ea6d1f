using System;
using System.Collections.Generic;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Documentos
{
	/// <summary>
	/// A marcação de uma linha de documento (refeições ou avença): datas, dias da semana, utilizador e
	/// período. Lê e escreve nas colunas Marcacao* da própria linha. DiasUteis são os dias entre Inicio e
	/// Fim que caem nos dias da semana marcados; atribuir null volta a contá-los.
	/// </summary>
	public class DocumentoLinhaMarcacao
	{
		readonly DocumentoLinha _linha;

		public DocumentoLinhaMarcacao(DocumentoLinha linha)
		{
			_linha = linha;
		}

		public bool Seg { get { return _linha.MarcacaoSeg; } set { _linha.MarcacaoSeg = value; } }
		public bool Ter { get { return _linha.MarcacaoTer; } set { _linha.MarcacaoTer = value; } }
		public bool Qua { get { return _linha.MarcacaoQua; } set { _linha.MarcacaoQua = value; } }
		public bool Qui { get { return _linha.MarcacaoQui; } set { _linha.MarcacaoQui = value; } }
		public bool Sex { get { return _linha.MarcacaoSex; } set { _linha.MarcacaoSex = value; } }
		public bool Sab { get { return _linha.MarcacaoSab; } set { _linha.MarcacaoSab = value; } }
		public bool Dom { get { return _linha.MarcacaoDom; } set { _linha.MarcacaoDom = value; } }
		public DateTime Inicio { get { return _linha.MarcacaoInicio; } set { _linha.MarcacaoInicio = value; } }
		public DateTime Fim { get { return _linha.MarcacaoFim; } set { _linha.MarcacaoFim = value; } }

		/// <summary>A linha marca refeições automaticamente (a caixa "Marcar").</summary>
		public bool MarcacaoAutomatica { get { return _linha.MarcacaoActiva; } set { _linha.MarcacaoActiva = value; } }

		/// <summary>A marcação está activa (o mesmo valor que MarcacaoAutomatica).</summary>
		public bool Active { get { return _linha.MarcacaoActiva; } set { _linha.MarcacaoActiva = value; } }

		public long refRefeitorio { get { return _linha.refRefeitorio; } set { _linha.refRefeitorio = value; } }

		/// <summary>O utilizador da linha (refUtilizador).</summary>
		public Utilizador Utilizador
		{
			get { return _linha.refUtilizador == 0 ? null : Utilizador.GetByID(_linha.refUtilizador); }
			set { _linha.refUtilizador = value == null ? 0 : value.ID; }
		}

		Periodo _periodo;
		/// <summary>O período das refeições (refPeriodo da linha).</summary>
		public Periodo Periodo
		{
			get { return Referencias.Get(_linha.Database, _linha.refPeriodo, ref _periodo); }
			set
			{
				_periodo = value;
				_linha.refPeriodo = value == null ? 0 : value.ID;
			}
		}

		List<DateTime> _diasUteis;
		public List<DateTime> DiasUteis
		{
			get
			{
				if (_diasUteis == null)
				{
					_diasUteis = new List<DateTime>();
					if (Inicio != DateTime.MinValue && Fim != DateTime.MinValue)
						for (DateTime d = Inicio.Date; d <= Fim.Date; d = d.AddDays(1))
							if (Marcado(d.DayOfWeek)) _diasUteis.Add(d);
				}
				return _diasUteis;
			}
			set { _diasUteis = value; }
		}

		bool Marcado(DayOfWeek d)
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
	}
}
