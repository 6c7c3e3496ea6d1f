using System;
using System.Linq;
using QuabeLor.Business.Documentos.Extornos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Terceiros;
using QuabeLor.Types.Enums;

namespace QuabeLor.Business.Documentos.Extornos
{
	/// <summary>O resultado de um estorno: IsOk, ou a mensagem do erro.</summary>
	public class ExtornoResult
	{
		public string ErrorMsg { get; set; }

		public bool IsOk()
		{
			return string.IsNullOrEmpty(ErrorMsg);
		}
	}
}

namespace QuabeLor.Business.Documentos
{
	public partial class Documento
	{
		/// <summary>Uma cópia do documento (o mesmo ID); as linhas lêem-se de novo.</summary>
		public Documento Clone()
		{
			var d = new Documento(Database);
			foreach (var p in Mapped()) p.SetValue(d, p.GetValue(this));
			d.ID = ID;
			d.deleted = deleted;
			return d;
		}

		/// <summary>Lê de novo as linhas gravadas.</summary>
		public void LinhasRefresh()
		{
			Linhas.SelectByDocumento(this);
		}

		/// <summary>O cliente do documento, ou null se não tem.</summary>
		public Terceiro GetTerceiroBase()
		{
			return Terceiro;
		}

		/// <summary>O que ainda se pode estornar: o total menos os estornos já feitos.</summary>
		public decimal ValorAEstornar
		{
			get
			{
				var estornos = new DocumentoList(Database);
				estornos.SelectEstornosDe(this);
				return Total - estornos.Sum(e => Math.Abs(e.Total));
			}
		}

		/// <summary>
		/// Estorna o documento com uma nota de crédito (série de notas de crédito na data), com as linhas
		/// deste objecto tal como estão ou, com extornoTotal, as linhas gravadas. As refeições que as linhas
		/// estornadas marcaram ficam desmarcadas. TransStart: abre a sua transacção se ainda não há nenhuma.
		/// </summary>
		public ExtornoResult Extornar(bool TransStart, out Documento extorno, DateTime data, bool extornoTotal)
		{
			extorno = null;
			var r = new ExtornoResult();
			if (extornoTotal) LinhasRefresh();
			var serie = QuabeLor.Business.CalteviaApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.ProcessamentoNotaCredito);
			if (serie == null)
			{
				r.ErrorMsg = "Não há série de notas de crédito para " + data.ToShortDateString() + ".";
				return r;
			}
			var linhas = Linhas.Where(l => !l.Vazia).ToList();
			if (linhas.Count == 0)
			{
				r.ErrorMsg = "O documento não tem linhas a estornar.";
				return r;
			}
			var nc = new Documento(Database);
			nc.FillTerceiro(serie, data, Terceiro);
			nc.NIF = NIF;
			nc.Nome = Nome;
			nc.refUtilizador = refUtilizador;
			nc.refDocumentoOrigem = ID;
			nc.Obs = Descricao;
			foreach (var l in linhas) nc.Linhas.Add(l.CopiaPara(nc));

			bool trans = Database.StartTransactionIfStartedByMe(TransStart);
			try
			{
				var ir = nc.UpdateAndIntegrate(false);
				if (!ir.IsOk())
				{
					Database.RollbackIfStartedByMe(trans);
					r.ErrorMsg = ir.GetErrorMessage();
					return r;
				}
				foreach (var l in linhas)
					if (l.Produto != null && l.Produto.Tipo == ProdutoTipos.Refeicao) RefeicaoList.Desmarcar(l);
				Database.CommitIfStartedByMe(trans);
			}
			catch (Exception e)
			{
				Database.RollbackIfStartedByMe(trans);
				r.ErrorMsg = e.Message;
				return r;
			}
			extorno = nc;
			return r;
		}
	}
}
