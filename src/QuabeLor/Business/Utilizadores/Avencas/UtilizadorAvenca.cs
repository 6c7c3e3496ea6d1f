using System;
using System.ComponentModel;
using QuabeLor.Business.Produtos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores.Avencas
{
	/// <summary>Tipo de avença.</summary>
	public enum Sige3EnumTipoAvenca
	{
		NaoEspecificado = 0,
		/// <summary>Cobra a quantidade da avença em cada período.</summary>
		Periodica = 1,
		/// <summary>Cobra pelos dias úteis (dias da semana marcados) do período.</summary>
		Proporcional = 2
	}

	/// <summary>A avença de um utilizador: um produto cobrado com a periodicidade escolhida, entre Inicio e Fim (se FimActive).</summary>
	public partial class UtilizadorAvenca : DBEntityBase<Sige3Database>
	{
		public UtilizadorAvenca(Sige3Database db) : base(db)
		{
			Inicio = DateTime.Today;
			Fim = DateTime.Today;
			Quant = 1;
			Descricao = "";
		}

		public long UtilizadorAvencaID { get { return ID; } set { ID = value; } }

		public long refUtilizador { get; set; }
		public long refProduto { get; set; }
		public double Quant { get; set; }
		public string Descricao { get; set; }
		public Sige3EnumTipoAvenca Tipo { get; set; }
		public long refAvencaPeriodicidade { get; set; }
		/// <summary>Desconto em fracção (0,1 = 10%).</summary>
		public double Desconto { get; set; }
		/// <summary>Desconto de irmãos em fracção.</summary>
		public double DescontoIrmaos { get; set; }
		public bool UsaPrecoProprio { get; set; }
		public decimal PrecoProprio { get; set; }
		public DateTime Inicio { get; set; }
		public DateTime Fim { get; set; }
		/// <summary>A avença acaba em Fim; sem isto não tem fim.</summary>
		public bool FimActive { get; set; }
		public bool Seg { get; set; }
		public bool Ter { get; set; }
		public bool Qua { get; set; }
		public bool Qui { get; set; }
		public bool Sex { get; set; }
		public bool Sab { get; set; }
		public bool Dom { get; set; }

		/// <summary>A periodicidade de refAvencaPeriodicidade (null se não tem).</summary>
		[Browsable(false)]
		public AvencaPeriodicidade Periodicidade
		{
			get { return AvencaPeriodicidade.GetByID(refAvencaPeriodicidade); }
		}

		Produto _produto;
		/// <summary>O produto de refProduto (null se não tem).</summary>
		[Browsable(false)]
		public Produto Produto
		{
			get { return Referencias.Get(Database, refProduto, ref _produto); }
		}

		Utilizador _utilizador;
		/// <summary>O utilizador de refUtilizador (null se não tem).</summary>
		[Browsable(false)]
		public Utilizador Utilizador
		{
			get { return Referencias.Get(Database, refUtilizador, ref _utilizador); }
		}

		/// <summary>Retira a avença a partir de fim: acaba nesse dia, ou é apagada se ainda não tinha começado.</summary>
		public bool Retirar(DateTime fim)
		{
			if (Inicio.Date > fim.Date) return Delete();
			Fim = fim.Date;
			FimActive = true;
			return Update();
		}
	}

	public partial class UtilizadorAvencaList : Sige3List<UtilizadorAvenca>
	{
		public UtilizadorAvencaList(Sige3Database db) : base(db) { }

		/// <summary>
		/// As avenças do mesmo utilizador e produto que a avença dada, cujo período se cruza com o dela
		/// (uma avença sem fim cruza-se com tudo o que acaba depois do seu início).
		/// </summary>
		public void SelectByUtilizadorAvenca(UtilizadorAvenca ua)
		{
			Clear();
			SelectWhere("refutilizador = @p0 and refproduto = @p1 and id <> @p2 and (not fimactive or fim >= @p3)" +
				(ua.FimActive ? " and inicio <= @p4" : ""), ua.refUtilizador, ua.refProduto, ua.ID, ua.Inicio.Date, ua.Fim.Date);
		}

		/// <summary>As avenças de um produto que ainda não acabaram em data.</summary>
		public void SelectActivasByProduto(long refProduto, DateTime data)
		{
			Clear();
			SelectWhere("refproduto = @p0 and (not fimactive or fim > @p1)", refProduto, data.Date);
		}
	}
}
