using System;
using System.ComponentModel;
using System.Globalization;
using QuabeLor.Business.Produtos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos
{
	/// <summary>
	/// Uma linha de documento. Valor sem IVA = Quant x PrecoUnitario x (1 - DescontoTaxa), arredondado aos
	/// cêntimos (negativo nas linhas de desconto financeiro, zero nas de texto e subtotal); IVA = esse valor x
	/// IvaTaxa, arredondado aos cêntimos. Os dados da marcação (refeições, avenças) ficam nas colunas Marcacao*.
	/// </summary>
	public partial class DocumentoLinha : tblDocumentoLinha
	{
		public DocumentoLinha(Sige3Database db) : base(db) { }

		public long DocumentoLinhaID { get { return ID; } set { ID = value; } }

		public long refDocumento { get; set; }
		public DocumentoLinhaTipos Tipo { get; set; }
		public long refProduto { get; set; }
		public string Referencia { get; set; }
		public string Descricao { get; set; }
		public string Unidade { get; set; }
		public double Quant { get; set; }
		/// <summary>Preço unitário sem IVA.</summary>
		public decimal PrecoUnitario { get; set; }
		/// <summary>Desconto em fracção (0,15 = 15%).</summary>
		public double DescontoTaxa { get; set; }
		/// <summary>Taxa de IVA em fracção (0,23 = 23%), a do produto quando foi escolhido.</summary>
		public decimal IvaTaxa { get; set; }
		public long refUtilizador { get; set; }
		public long refCiclo { get; set; }
		public long refRefeitorio { get; set; }
		public long refRetencaoFonte { get; set; }
		/// <summary>Numa linha de recibo: o documento que a linha paga.</summary>
		public long RecRefDocumento { get; set; }
		public long refPeriodo { get; set; }

		public DateTime MarcacaoInicio { get; set; }
		public DateTime MarcacaoFim { get; set; }
		public bool MarcacaoSeg { get; set; }
		public bool MarcacaoTer { get; set; }
		public bool MarcacaoQua { get; set; }
		public bool MarcacaoQui { get; set; }
		public bool MarcacaoSex { get; set; }
		public bool MarcacaoSab { get; set; }
		public bool MarcacaoDom { get; set; }
		public bool MarcacaoActiva { get; set; }

		/// <summary>Linha de débito que a edição desta linha pede para juntar (nenhum editor actual a cria).</summary>
		[Browsable(false)]
		public DocumentoLinha LinhaDebito { get; set; }

		Documento _documento;
		/// <summary>O documento da linha; atribuir muda refDocumento.</summary>
		[Browsable(false)]
		public Documento Documento
		{
			get
			{
				if (_documento == null && refDocumento != 0) _documento = Documento.GetByID(Database, refDocumento);
				return _documento;
			}
			set
			{
				_documento = value;
				if (value != null) refDocumento = value.ID;
			}
		}

		Produto _produto;
		/// <summary>
		/// O produto da linha. Escolher outro produto traz o seu código, descrição, unidade e taxa de IVA;
		/// null tira o produto (e o IVA) à linha.
		/// </summary>
		[Browsable(false)]
		public Produto Produto
		{
			get { return Referencias.Get(Database, refProduto, ref _produto); }
			set
			{
				if (value == null)
				{
					_produto = null;
					refProduto = 0;
					Referencia = "";
					IvaTaxa = 0;
					return;
				}
				bool outro = value.ID != refProduto || string.IsNullOrEmpty(Descricao);
				_produto = value;
				refProduto = value.ID;
				if (outro)
				{
					Referencia = value.Codigo;
					Descricao = value.Descricao;
					Unidade = value.Unidade;
					IvaTaxa = value.Iva == null ? 0 : value.Iva.Taxa;
				}
			}
		}

		/// <summary>A descrição foi mudada em relação à do produto.</summary>
		[Browsable(false)]
		public bool DescricaoChanged
		{
			get { return Produto != null && Descricao != Produto.Descricao; }
		}

		public double DescontoTaxa100
		{
			get { return DescontoTaxa * 100.0; }
		}

		public string IvaTaxa100AsStr
		{
			get { return (IvaTaxa * 100).ToString("0.##", CultureInfo.CurrentCulture); }
		}

		/// <summary>Valor sem IVA, com o desconto da linha.</summary>
		public decimal Total1SemIva
		{
			get
			{
				if (Tipo == DocumentoLinhaTipos.Texto || Tipo == DocumentoLinhaTipos.SubTotal) return 0;
				decimal v = Math.Round((decimal)Quant * PrecoUnitario * (1 - (decimal)DescontoTaxa), 2, MidpointRounding.AwayFromZero);
				return Tipo == DocumentoLinhaTipos.DescontoFinanceiro ? -Math.Abs(v) : v;
			}
		}

		public decimal ValorIva
		{
			get { return Math.Round(Total1SemIva * IvaTaxa, 2, MidpointRounding.AwayFromZero); }
		}

		public decimal Total1ComIva
		{
			get { return Total1SemIva + ValorIva; }
		}

		public decimal TotalSemIva
		{
			get { return Total1SemIva; }
		}

		public decimal TotalComIva
		{
			get { return Total1ComIva; }
		}

		/// <summary>Linha sem nada preenchido (a linha em branco que a grelha junta no fim); não se grava.</summary>
		[Browsable(false)]
		public bool Vazia
		{
			get
			{
				switch (Tipo)
				{
					case DocumentoLinhaTipos.Normal: return refProduto == 0 && string.IsNullOrEmpty(Descricao) && PrecoUnitario == 0;
					case DocumentoLinhaTipos.Texto:
					case DocumentoLinhaTipos.SubTotal: return string.IsNullOrEmpty(Descricao);
					case DocumentoLinhaTipos.RetencaoFonte: return false;
					default: return string.IsNullOrEmpty(Descricao) && PrecoUnitario == 0;
				}
			}
		}

		DocumentoLinhaMarcacao _marcacao;
		/// <summary>A marcação da linha (dias e datas das refeições ou da avença).</summary>
		[Browsable(false)]
		public DocumentoLinhaMarcacao Marcacao
		{
			get { return _marcacao ?? (_marcacao = new DocumentoLinhaMarcacao(this)); }
		}
	}

	public partial class DocumentoLinhaList : Sige3List<DocumentoLinha>
	{
		public DocumentoLinhaList(Sige3Database db) : base(db) { }

		/// <summary>O documento a que as linhas pertencem.</summary>
		public Documento Documento { get; set; }

		/// <summary>As linhas gravadas de um documento, pela sua ordem.</summary>
		public void SelectByDocumento(Documento doc)
		{
			Clear();
			Documento = doc;
			SelectWhere("refdocumento = @p0", doc.ID);
			Sort((a, b) => a.Ordem != b.Ordem ? a.Ordem.CompareTo(b.Ordem) : a.ID.CompareTo(b.ID));
			foreach (var l in this) l.Documento = doc;
		}

		/// <summary>As linhas de recibos (gravados e não anulados) que pagam o documento.</summary>
		public void SelectRecibosDe(long refDocumento)
		{
			Clear();
			SelectWhere("recrefdocumento = @p0 and refdocumento in (select d.id from documento d where d.deleted = 0 and d.status <> @p1)",
				refDocumento, DocumentoStatus.Annuled);
		}

		/// <summary>Junta uma linha de recibo que paga valor do documento pago (negativo num documento de crédito).</summary>
		public DocumentoLinha AddRecibo(Documento pago, decimal valor)
		{
			var l = new DocumentoLinha(Database)
			{
				Tipo = DocumentoLinhaTipos.ValorFinanceiro,
				Descricao = pago.Descricao,
				Quant = 1,
				PrecoUnitario = valor,
				RecRefDocumento = pago.ID,
				refUtilizador = pago.refUtilizador
			};
			if (Documento != null) l.Documento = Documento;
			Add(l);
			return l;
		}
	}
}
