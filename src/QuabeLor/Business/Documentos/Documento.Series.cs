using System;
using QuabeLor.Business;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos
{
	/// <summary>Facturação, integração em série e posto de um documento.</summary>
	public partial class Documento
	{
		long _refPosto = Parametros.GetLong("PostoID");
		/// <summary>O posto onde o documento foi feito: num documento novo, o do parâmetro PostoID.</summary>
		public long refPosto
		{
			get { return _refPosto; }
			set { _refPosto = value; }
		}

		/// <summary>
		/// Factura um documento integrado na sua Data: o vencimento passa a contar dessa data (pela
		/// condição de pagamento) e o documento fica Processado (pronto a imprimir e enviar).
		/// </summary>
		public InsertAndIntegrateResult Facturar()
		{
			var r = new InsertAndIntegrateResult();
			if (Status != DocumentoStatus.Integrado)
			{
				r.ErrorMsg = Descricao + ": só se factura um documento integrado.";
				return r;
			}
			DateTime vencimento = DataVencimento;
			DataVencimento = Data.AddDays(CondicaoPagamento == null ? 0 : CondicaoPagamento.Dias);
			Status = DocumentoStatus.Processado;
			try
			{
				Update();
			}
			catch (Exception e)
			{
				Status = DocumentoStatus.Integrado;
				DataVencimento = vencimento;
				r.ErrorMsg = e.Message;
			}
			return r;
		}

		/// <summary>Tira um documento integrado da integração: volta a rascunho (Created), se nada foi pago.</summary>
		public InsertAndIntegrateResult Desintegrar()
		{
			var r = new InsertAndIntegrateResult();
			if (Status != DocumentoStatus.Integrado)
				r.ErrorMsg = Descricao + ": não está integrado.";
			else if (ValorPago() != 0)
				r.ErrorMsg = Descricao + ": já tem pagamentos.";
			else
			{
				Status = DocumentoStatus.Created;
				try { Update(); }
				catch (Exception e) { Status = DocumentoStatus.Integrado; r.ErrorMsg = e.Message; }
			}
			return r;
		}
	}

	/// <summary>Progresso de uma tarefa: o passo e a fracção feita (0 a 1).</summary>
	public delegate void CalteviaEventProgress(string pass, double fraction);

	public partial class DocumentoList
	{
		/// <summary>Progresso da impressão da lista.</summary>
		public event CalteviaEventProgress OnPrintProgress;

		/// <summary>Os documentos de uma série, por número.</summary>
		public void SelectBySerie(QuabeLor.Business.Documentos.Tipos.TipoDocumentoSerie serie)
		{
			Clear();
			SelectWhere("reftipodocumentoserie = @p0", serie.ID);
			Sort((a, b) => a.Numero.CompareTo(b.Numero));
		}

		/// <summary>Os documentos de uma série com data do dia de inicio ao dia de fim (dias inteiros), por número.</summary>
		public void SelectBySerieDatas(QuabeLor.Business.Documentos.Tipos.TipoDocumentoSerie serie, DateTime inicio, DateTime fim)
		{
			Clear();
			SelectWhere("reftipodocumentoserie = @p0 and data >= @p1 and data < @p2", serie.ID, inicio.Date, fim.Date.AddDays(1));
			Sort((a, b) => a.Numero.CompareTo(b.Numero));
		}

		/// <summary>
		/// Os documentos em aberto de um cliente (integrados ou facturados, com valor por pagar sem
		/// os estornos) vencidos há mais de dias dias, por data.
		/// </summary>
		public void SelectDocumentosAbertosRowByTerceiro(int dias, long refTerceiro)
		{
			Clear();
			SelectWhere("refterceiro = @p0 and status in (@p1, @p2) and datavencimento < @p3", refTerceiro,
				DocumentoStatus.Integrado, DocumentoStatus.Processado, Sige3AppBase.Now.Date.AddDays(-dias));
			RemoveAll(d => d.GetPorPagarEcludingExtornos() == 0);
			SortByData();
		}
	}
}
