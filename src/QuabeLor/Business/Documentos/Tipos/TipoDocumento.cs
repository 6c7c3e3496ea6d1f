using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Documentos.Tipos
{
	/// <summary>Um tipo de documento (fatura, recibo, nota de crédito...), com o seu TiposDocumento.</summary>
	public partial class TipoDocumento : DBEntityBase<Sige3Database>
	{
		public TipoDocumento(Sige3Database db) : base(db) { }

		public long TipoDocumentoID { get { return ID; } set { ID = value; } }

		public string Codigo { get; set; }
		public string Nome { get; set; }
		public TiposDocumento Tipo { get; set; }

		public override string ToString()
		{
			return Nome;
		}
	}

	public partial class TipoDocumentoList : Sige3List<TipoDocumento>
	{
		public TipoDocumentoList(Sige3Database db) : base(db) { }

		/// <summary>Os tipos que a Facturação emite (documentos de venda a clientes e os seus recibos).</summary>
		static readonly TiposDocumento[] Facturacao =
		{
			TiposDocumento.Fatura, TiposDocumento.FaturaRecibo, TiposDocumento.Recibo, TiposDocumento.NotaCredito,
			TiposDocumento.FacturacaoNotaDebito, TiposDocumento.AdiantamentoCliente, TiposDocumento.RecibosAdiantamentoCliente,
			TiposDocumento.Avenca_alimeda, TiposDocumento.FacturacaoTalaoAviso, TiposDocumento.FacturacaoVendaDinheiro,
			TiposDocumento.FacturaSimplificada
		};

		public static TipoDocumentoList GetAll()
		{
			var l = new TipoDocumentoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
			l.SelectAll();
			return l;
		}

		/// <summary>Todos os tipos menos o de operações diversas.</summary>
		public void SelectAllSemOperacoesDiversas()
		{
			Clear();
			SelectWhere("tipo <> @p0", TiposDocumento.OperacoesDiversas);
		}

		/// <summary>Tira da lista os tipos que não são de facturação.</summary>
		public void FilterNotFacturacao()
		{
			RemoveAll(t => Array.IndexOf(Facturacao, t.Tipo) < 0);
		}
	}
}
