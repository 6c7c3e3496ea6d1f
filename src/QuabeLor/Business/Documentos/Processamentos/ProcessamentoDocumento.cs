using System;
using System.ComponentModel;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Data;
using QuabeLor.Types.Enums;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos.Processamentos
{
	/// <summary>
	/// Um documento criado por um processamento. Enquanto rascunho (Status Created) não tem série nem
	/// número: NotaCredito diz de que série ele será quando for facturado.
	/// </summary>
	public partial class ProcessamentoDocumento : DBEntityBase<Sige3Database>
	{
		public ProcessamentoDocumento(Sige3Database db) : base(db) { }

		public long refProcessamento { get; set; }
		public long refProcessamentoUtilizador { get; set; }
		public long refDocumento { get; set; }
		/// <summary>Vai para a série de notas de crédito do processamento.</summary>
		public bool NotaCredito { get; set; }

		Documento _documento;
		[Browsable(false)]
		public Documento Documento
		{
			get
			{
				if (_documento == null || _documento.ID != refDocumento) _documento = Documento.GetByID(Database, refDocumento);
				return _documento;
			}
			set
			{
				_documento = value;
				refDocumento = value == null ? 0 : value.ID;
			}
		}

		public string DataAsString
		{
			get { return Documento == null ? "" : Documento.Data.ToString("dd-MM-yyyy"); }
		}

		public string ClienteCodigo
		{
			get { return Documento == null || Documento.Terceiro == null ? "" : Documento.Terceiro.Codigo; }
		}

		public string ClienteNome
		{
			get { return Documento == null ? "" : Documento.Nome; }
		}

		/// <summary>O documento facturado ("FA S1/3"); um rascunho ainda não tem número.</summary>
		public string Numero
		{
			get { return Documento == null || Documento.Numero == 0 ? "" : Documento.Descricao; }
		}

		public string DocumentoNome
		{
			get
			{
				if (Documento == null) return "";
				return Documento.Numero != 0 ? Documento.Descricao : (NotaCredito ? "Nota de crédito" : "Fatura") + " (rascunho)";
			}
		}

		/// <summary>Total com IVA (positivo também nas notas de crédito).</summary>
		public decimal Valor
		{
			get { return Documento == null ? 0 : Documento.Total; }
		}

		public string Estado
		{
			get
			{
				if (Documento == null) return "";
				switch (Documento.Status)
				{
					case DocumentoStatus.Created: return "Rascunho";
					case DocumentoStatus.Annuled: return "Anulado";
					default: return "Facturado";
				}
			}
		}

		/// <summary>O documento já foi facturado.</summary>
		public bool Processado
		{
			get { return Documento != null && Documento.Status != DocumentoStatus.Created && Documento.Status != DocumentoStatus.Annuled; }
		}

		/// <summary>
		/// Factura o rascunho na data: fica na série do processamento (ou das suas notas de crédito)
		/// activa nessa data, com o seu próximo número, e integrado.
		/// </summary>
		public InsertAndIntegrateResult Facturar(DateTime data)
		{
			Documento doc = Documento;
			if (doc == null || doc.Status != DocumentoStatus.Created)
				return new InsertAndIntegrateResult { ErrorMsg = "O documento não é um rascunho." };
			TipoDocumentoSerie serie = QuabeLor.Business.CalteviaApplication.SIGE.Params.Serie.GetSerie(data,
				NotaCredito ? TipoConfiguracaoSerie.ProcessamentoNotaCredito : TipoConfiguracaoSerie.Processamento, null);
			if (serie == null)
				return new InsertAndIntegrateResult { ErrorMsg = "Falta a série de " + (NotaCredito ? "notas de crédito" : "faturas") + " do processamento em " + data.ToString("dd-MM-yyyy") + "." };
			// FillTerceiro põe o nome e NIF do cliente: ficam os do rascunho.
			string nome = doc.Nome, nif = doc.NIF;
			doc.FillTerceiro(serie, data.Date, doc.Terceiro);
			doc.Nome = nome;
			doc.NIF = nif;
			return doc.UpdateAndIntegrate(true);
		}
	}

	public partial class ProcessamentoDocumentoList : Sige3List<ProcessamentoDocumento>
	{
		public ProcessamentoDocumentoList(Sige3Database db) : base(db) { }

		public void SelectByProcessamento(Processamento p)
		{
			Clear();
			SelectWhere("refprocessamento = @p0", p == null ? 0 : p.ID);
		}

		public void SelectByProcessamentoUtilizador(ProcessamentoUtilizador pu)
		{
			Clear();
			SelectWhere("refprocessamentoutilizador = @p0", pu.ID);
		}
	}
}
