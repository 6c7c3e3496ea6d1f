using System;
using System.ComponentModel;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos.FechosCaixa
{
	public enum FechoCaixaTipos { Abertura = 0, Fecho = 1 }

	/// <summary>
	/// Uma abertura ou um fecho da caixa. Abertura: Valor é o dinheiro com que abre e UltimoDocumento o
	/// último documento já feito. Fecho: Valor é o que o sistema conta (abertura + vendas a dinheiro),
	/// Vendas essas vendas, ValorContado o dinheiro contado, Diferenca = contado - Valor, Fundo o que fica.
	/// </summary>
	public partial class FechoCaixa : DBEntityBase<Sige3Database>
	{
		public FechoCaixa(Sige3Database db) : base(db) { }

		public FechoCaixaTipos Tipo { get; set; }
		public DateTime Data { get; set; }
		public long refOperador { get; set; }
		public long refPosto { get; set; }
		public decimal Valor { get; set; }
		public decimal Vendas { get; set; }
		public decimal ValorContado { get; set; }
		public decimal Diferenca { get; set; }
		public decimal Fundo { get; set; }
		public long UltimoDocumento { get; set; }
		public string Obs { get; set; }

		Operador _operador;
		public string OperadorNome
		{
			get { var o = Referencias.Get(Database, refOperador, ref _operador); return o == null ? "" : o.Nome; }
		}

		public string TipoNome
		{
			get { return Tipo == FechoCaixaTipos.Abertura ? "Abertura" : "Fecho"; }
		}

		FechoCaixaNumerarioList _numerario;
		/// <summary>O dinheiro contado no fecho, por valor de nota ou moeda.</summary>
		[Browsable(false)]
		public FechoCaixaNumerarioList Numerario
		{
			get
			{
				if (_numerario == null)
				{
					_numerario = new FechoCaixaNumerarioList(Database);
					if (ID != 0) _numerario.SelectByFechoCaixa(ID);
				}
				return _numerario;
			}
		}

		/// <summary>
		/// Fecha a caixa: regista o que o sistema conta (valor), as vendas a dinheiro desde a abertura, o
		/// dinheiro contado (numerario; sem contagem conta-se valor) e o fundo que fica para a abertura
		/// seguinte. obrigaAberta: recusa se a caixa não está aberta.
		/// </summary>
		public static FechoCaixaResult Executa(bool transStart, Caixa caixa, decimal fundo, decimal valor, DateTime data, Operador op,
			FechoCaixaNumerarioList numerario, bool obrigaAberta, string obs, Posto posto)
		{
			if (obrigaAberta && !caixa.IsInCaixaAberta()) return FechoCaixaResult.Erro("A caixa não está aberta.");
			var f = new FechoCaixa(caixa.Database);
			f.Tipo = FechoCaixaTipos.Fecho;
			f.Data = data;
			f.refOperador = op == null ? 0 : op.ID;
			f.refPosto = posto == null ? 0 : posto.ID;
			f.Valor = valor;
			f.Vendas = caixa.Vendas;
			f.ValorContado = numerario == null ? valor : numerario.GetTotal();
			f.Diferenca = f.ValorContado - valor;
			f.Fundo = fundo;
			f.Obs = obs;
			return Gravar(transStart, f, numerario);
		}

		/// <summary>
		/// Abre a caixa; diferenca é o saldo da caixa menos o dinheiro com que abre (o fundo contado), como o
		/// frmAbrirFecharCaixa a passa: abre com caixa.Saldo - diferenca. Recusa se já está aberta.
		/// </summary>
		public static FechoCaixaResult ExecutaAbertura(bool transStart, Caixa caixa, DateTime data, Operador op, decimal diferenca)
		{
			if (caixa.IsInCaixaAberta()) return FechoCaixaResult.Erro("A caixa já está aberta.");
			var f = new FechoCaixa(caixa.Database);
			f.Tipo = FechoCaixaTipos.Abertura;
			f.Data = data;
			f.refOperador = op == null ? 0 : op.ID;
			f.refPosto = QuabeLor.CalteviaApplication.PostoPC == null ? 0 : QuabeLor.CalteviaApplication.PostoPC.ID;
			f.Valor = caixa.Saldo - diferenca;
			f.UltimoDocumento = Convert.ToInt64(caixa.Database.Scalar("select coalesce(max(id), 0) from documento"));
			return Gravar(transStart, f, null);
		}

		static FechoCaixaResult Gravar(bool transStart, FechoCaixa f, FechoCaixaNumerarioList numerario)
		{
			bool trans = f.Database.StartTransactionIfStartedByMe(transStart);
			try
			{
				f.Insert();
				if (numerario != null)
					foreach (FechoCaixaNumerario n in numerario)
					{
						if (n.Quantidade == 0) continue;
						n.refFechoCaixa = f.ID;
						n.ID = 0;
						n.Insert();
					}
				f.Database.CommitIfStartedByMe(trans);
				return new FechoCaixaResult { Ok = true, FechoCaixa = f };
			}
			catch (Exception e)
			{
				f.Database.RollbackIfStartedByMe(trans);
				return FechoCaixaResult.Erro(e.Message);
			}
		}
	}

	public partial class FechoCaixaList : Sige3List<FechoCaixa>
	{
		public FechoCaixaList(Sige3Database db) : base(db) { }

		/// <summary>As aberturas e os fechos, do mais recente para o mais antigo.</summary>
		public override void SelectAll()
		{
			base.SelectAll();
			Reverse();
		}

		public static FechoCaixaList GetAll()
		{
			var l = new FechoCaixaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
			l.SelectAll();
			return l;
		}
	}

	/// <summary>O resultado de abrir ou fechar a caixa.</summary>
	public class FechoCaixaResult
	{
		public bool Ok { get; set; }
		public string Message { get; set; }
		public FechoCaixa FechoCaixa { get; set; }

		public static FechoCaixaResult Erro(string mensagem)
		{
			return new FechoCaixaResult { Ok = false, Message = mensagem };
		}
	}
}
