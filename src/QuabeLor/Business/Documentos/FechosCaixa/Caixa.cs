using System;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos.FechosCaixa
{
	/// <summary>
	/// A caixa: aberta quando o seu último movimento é uma abertura. As vendas contadas são os pagamentos
	/// em numerário (o modo de pagamento do parâmetro ModoPagamentoNumerario) dos documentos feitos desde a
	/// abertura (ID acima de UltimoDocumento), gravados e não anulados.
	/// </summary>
	public class Caixa
	{
		readonly Func<Sige3Database> _db;

		public Caixa(Func<Sige3Database> db)
		{
			_db = db;
		}

		public Sige3Database Database { get { return _db(); } }

		/// <summary>O último movimento (abertura ou fecho), ou null.</summary>
		public FechoCaixa UltimoMovimento
		{
			get
			{
				var rows = Database.Query("select * from fechocaixa where deleted = 0 order by id desc limit 1");
				if (rows.Count == 0) return null;
				var f = new FechoCaixa(Database);
				f.Fill(rows[0]);
				return f;
			}
		}

		public bool IsInCaixaAberta()
		{
			var u = UltimoMovimento;
			return u != null && u.Tipo == FechoCaixaTipos.Abertura;
		}

		/// <summary>As vendas a dinheiro desde a abertura (0 com a caixa fechada).</summary>
		public decimal Vendas
		{
			get
			{
				var u = UltimoMovimento;
				if (u == null || u.Tipo != FechoCaixaTipos.Abertura) return 0;
				return Convert.ToDecimal(Database.Scalar("select coalesce(sum(p.valor), 0) from documentopagamento p " +
					"join documento d on d.id = p.refdocumento where p.deleted = 0 and d.deleted = 0 and d.id > @p0 " +
					"and d.status not in (@p1, @p2) and p.refmodopagamento = @p3",
					u.UltimoDocumento, DocumentoStatus.Processo, DocumentoStatus.Annuled, Parametros.GetLong("ModoPagamentoNumerario")));
			}
		}

		/// <summary>O dinheiro que devia estar na caixa: aberta, a abertura mais as vendas; fechada, o fundo do último fecho.</summary>
		public decimal Saldo
		{
			get
			{
				var u = UltimoMovimento;
				if (u == null) return 0;
				return u.Tipo == FechoCaixaTipos.Abertura ? u.Valor + Vendas : u.Fundo;
			}
		}
	}
}
