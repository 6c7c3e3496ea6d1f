using System;
using System.ComponentModel;
using System.Linq;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Terceiros.CondicoesPagamentos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Documentos
{
	/// <summary>
	/// Um documento (fatura, recibo, nota de crédito...) com as suas linhas e os seus pagamentos.
	/// Um rascunho (InsertTemp) não tem número; ao ser gravado pela primeira vez recebe o próximo
	/// número da série (numeroactual + 1, escrito na série na mesma transacção).
	/// </summary>
	public partial class Documento : DBEntityBase<Sige3Database>
	{
		public Documento(Sige3Database db) : base(db) { }

		public long DocumentoID { get { return ID; } set { ID = value; } }

		public int Numero { get; set; }
		public DateTime Data { get; set; }
		public DateTime DataVencimento { get; set; }
		public DocumentoStatus Status { get; set; }
		public string NIF { get; set; }
		public string Nome { get; set; }
		public string Conta { get; set; }
		public string Obs { get; set; }
		/// <summary>Total com IVA (recalculado das linhas ao gravar).</summary>
		public decimal Total { get; set; }
		public int DiasJurosMora { get; set; }
		/// <summary>Num estorno: o documento que ele estorna.</summary>
		public long refDocumentoOrigem { get; set; }
		/// <summary>Datas do deferimento do proveito do documento.</summary>
		public DateTime? DeferimentoInicio { get; set; }
		public DateTime? DeferimentoFim { get; set; }

		/// <summary>O número que o documento vai ter (mostrado no novo documento; não se grava).</summary>
		[Browsable(false)]
		public int NumTemp { get; set; }

		#region referências

		TipoDocumentoSerie _serie;
		public long refTipoDocumentoSerie { get; set; }

		[Browsable(false)]
		public TipoDocumentoSerie Serie
		{
			get { return Referencias.Get(Database, refTipoDocumentoSerie, ref _serie); }
			set { _serie = value; refTipoDocumentoSerie = value == null ? 0 : value.ID; }
		}

		/// <summary>O tipo de documento, o da série.</summary>
		[Browsable(false)]
		public TipoDocumento TipoDocumento
		{
			get { return Serie == null ? null : Serie.TipoDocumento; }
		}

		[Browsable(false)]
		public TiposDocumento TipoDocumentoTipo
		{
			get { return TipoDocumento == null ? 0 : TipoDocumento.Tipo; }
		}

		Terceiro _terceiro;
		public long refTerceiro { get; set; }

		/// <summary>O cliente do documento (null se não tem).</summary>
		[Browsable(false)]
		public Terceiro Terceiro
		{
			get { return Referencias.Get(Database, refTerceiro, ref _terceiro); }
			set { _terceiro = value; refTerceiro = value == null ? 0 : value.ID; }
		}

		Utilizador _utilizador;
		public long refUtilizador { get; set; }

		/// <summary>O utilizador (dependente) a quem o documento é emitido (null se nenhum).</summary>
		[Browsable(false)]
		public Utilizador Utilizador
		{
			get { return Referencias.Get(Database, refUtilizador, ref _utilizador); }
			set { _utilizador = value; refUtilizador = value == null ? 0 : value.ID; }
		}

		CondicaoPagamento _condicao;
		public long refCondicaoPagamento { get; set; }

		[Browsable(false)]
		public CondicaoPagamento CondicaoPagamento
		{
			get { return Referencias.Get(Database, refCondicaoPagamento, ref _condicao); }
			set { _condicao = value; refCondicaoPagamento = value == null ? 0 : value.ID; }
		}

		#endregion

		#region linhas, pagamentos, totais

		DocumentoLinhaList _linhas;
		[Browsable(false)]
		public DocumentoLinhaList Linhas
		{
			get
			{
				if (_linhas == null)
				{
					_linhas = new DocumentoLinhaList(Database) { Documento = this };
					if (ID != 0) _linhas.SelectByDocumento(this);
				}
				return _linhas;
			}
		}

		DocumentoPagamentoList _pagamentos;
		/// <summary>Como o documento é pago: valor por modo de pagamento.</summary>
		[Browsable(false)]
		public DocumentoPagamentoList Pagamentos
		{
			get
			{
				if (_pagamentos == null)
				{
					_pagamentos = new DocumentoPagamentoList(Database);
					if (ID != 0) _pagamentos.SelectByDocumento(ID);
				}
				return _pagamentos;
			}
		}

		/// <summary>Os totais do documento, calculados das linhas no momento.</summary>
		[Browsable(false)]
		public DocumentoTotais Totais
		{
			get { return new DocumentoTotais(Linhas); }
		}

		/// <summary>Avisa que as linhas mudaram e os totais têm de ser mostrados de novo.</summary>
		public event EventHandler OnTotaisChanged;

		public void RaiseOnTotaisChanged()
		{
			if (OnTotaisChanged != null) OnTotaisChanged(this, EventArgs.Empty);
		}

		/// <summary>O valor retido na fonte: o simétrico das linhas de retenção.</summary>
		public decimal ValorRetencao()
		{
			return -Linhas.Where(l => l.refRetencaoFonte != 0).Sum(l => l.TotalComIva);
		}

		#endregion

		#region texto

		/// <summary>Por exemplo "FA S1/12": código do tipo, sigla da série e número.</summary>
		public string Descricao
		{
			get
			{
				string tipo = TipoDocumento == null ? "" : TipoDocumento.Codigo;
				string serie = Serie == null ? "" : Serie.Sigla;
				return (tipo + " " + serie).Trim() + "/" + Numero;
			}
		}

		public string NumAsStr { get { return Numero.ToString(); } }
		public string DataAsStr { get { return Data.ToShortDateString(); } }
		public string TipoDocumentoNome { get { return TipoDocumento == null ? "" : TipoDocumento.Nome; } }
		public string SerieNome { get { return Serie == null ? "" : Serie.Nome; } }

		public override string ToString()
		{
			return Descricao;
		}

		#endregion

		#region terceiro

		/// <summary>Põe o cliente no documento, com o seu nome e NIF.</summary>
		public void SetTerceiroFill(Terceiro terceiro)
		{
			Terceiro = terceiro;
			if (terceiro == null) return;
			NIF = terceiro.NIF;
			Nome = terceiro.Nome;
		}

		/// <summary>Prepara um documento novo: série, data, cliente e, pela condição de pagamento do cliente, o vencimento.</summary>
		public void FillTerceiro(TipoDocumentoSerie serie, DateTime data, Terceiro terceiro)
		{
			Serie = serie;
			Data = data;
			SetTerceiroFill(terceiro);
			CondicaoPagamento = terceiro == null ? null : terceiro.CondicaoPagamento;
			DataVencimento = data.AddDays(CondicaoPagamento == null ? 0 : CondicaoPagamento.Dias);
		}

		#endregion

		#region ler e gravar

		public override bool Select(long id)
		{
			_linhas = null;
			_pagamentos = null;
			return base.Select(id);
		}

		/// <summary>O documento com este ID, ou null.</summary>
		public static Documento GetByID(Sige3Database db, long id)
		{
			if (id == 0) return null;
			var d = new Documento(db);
			return d.Select(id) ? d : null;
		}

		/// <summary>
		/// Grava o documento, as suas linhas (as vazias não) e os pagamentos, numa transacção. Sem
		/// número ainda, o documento recebe o próximo da série, que fica gravado na série.
		/// </summary>
		public override bool Update()
		{
			bool trans = Database.StartTransactionIfStartedByMe(true);
			int numero = Numero;
			Deleteds estado = deleted;
			long id = ID;
			var novas = Linhas.Where(l => l.ID == 0).ToList();
			try
			{
				if (Numero == 0 && refTipoDocumentoSerie != 0)
				{
					Numero = Convert.ToInt32(Database.Scalar(
						"update tipodocumentoserie set numeroactual = numeroactual + 1 where id = @p0 returning numeroactual", refTipoDocumentoSerie));
					if (_serie != null) _serie.NumeroActual = Numero;
				}
				Total = Totais.TotalComIva;
				bool ok = base.Update();
				GuardarLinhas();
				GuardarPagamentos();
				Database.CommitIfStartedByMe(trans);
				return ok;
			}
			catch
			{
				Database.RollbackIfStartedByMe(trans);
				Numero = numero;
				deleted = estado;
				ID = id;
				foreach (var l in novas) l.ID = 0;
				throw;
			}
		}

		void GuardarLinhas()
		{
			var guardadas = new System.Collections.Generic.List<long>();
			int ordem = 0;
			foreach (DocumentoLinha l in Linhas)
			{
				if (l.Vazia) continue;
				l.Documento = this;
				l.Ordem = ordem++;
				l.Update();
				guardadas.Add(l.ID);
			}
			// As linhas que saíram do documento ficam apagadas.
			foreach (var row in Database.Query("select id from documentolinha where refdocumento = @p0 and deleted = 0", ID))
			{
				long id = Convert.ToInt64(row["id"]);
				if (!guardadas.Contains(id))
					Database.Execute("update documentolinha set deleted = @p0 where id = @p1", Deleteds.Deleted, id);
			}
		}

		void GuardarPagamentos()
		{
			if (_pagamentos == null) return;
			Database.Execute("delete from documentopagamento where refdocumento = @p0", ID);
			foreach (DocumentoPagamento p in _pagamentos)
			{
				p.refDocumento = ID;
				p.ID = 0;
				p.Insert();
			}
		}

		/// <summary>
		/// Grava o documento e integra-o (fica Integrado; os do POS ficam PosShadow). TransStart: abre
		/// a sua transacção se ainda não há nenhuma. Um erro vem no resultado e nada fica gravado.
		/// </summary>
		public InsertAndIntegrateResult UpdateAndIntegrate(bool TransStart, object opcoes = null)
		{
			var r = new InsertAndIntegrateResult();
			if (refTipoDocumentoSerie == 0 || Serie == null)
			{
				r.ErrorMsg = "O documento não tem série.";
				return r;
			}
			if (Linhas.All(l => l.Vazia))
			{
				r.ErrorMsg = "O documento não tem linhas.";
				return r;
			}
			DocumentoStatus status = Status;
			bool trans = Database.StartTransactionIfStartedByMe(TransStart);
			try
			{
				if (Status != DocumentoStatus.PosShadow) Status = DocumentoStatus.Integrado;
				Update();
				Database.CommitIfStartedByMe(trans);
			}
			catch (Exception e)
			{
				Database.RollbackIfStartedByMe(trans);
				Status = status;
				r.ErrorMsg = e.Message;
			}
			return r;
		}

		#endregion
	}

	/// <summary>Os totais de um documento, somados das suas linhas.</summary>
	public class DocumentoTotais
	{
		public DocumentoTotais(DocumentoLinhaList linhas)
		{
			foreach (DocumentoLinha l in linhas)
			{
				TotalSemIva += l.TotalSemIva;
				TotalIva += l.ValorIva;
				TotalComIva += l.TotalComIva;
			}
		}

		public decimal TotalSemIva { get; private set; }
		public decimal TotalIva { get; private set; }
		public decimal TotalComIva { get; private set; }
	}
}
