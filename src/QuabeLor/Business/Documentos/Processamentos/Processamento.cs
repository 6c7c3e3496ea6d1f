using System;
using System.ComponentModel;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos.Processamentos
{
	/// <summary>Como o processamento trata as avenças negativas de um utilizador.</summary>
	public enum ProcessamentoPrevioTipos
	{
		/// <summary>As linhas negativas vão para uma nota de crédito à parte.</summary>
		NotaCredito = 0,
		/// <summary>As linhas negativas abatem no documento; se o total dá negativo, o documento é nota de crédito.</summary>
		Desconto = 1
	}

	/// <summary>
	/// Um processamento mensal de avenças: a data (o mês processado), a descrição e os documentos em
	/// rascunho que criou, um por utilizador (ProcessamentoUtilizador / ProcessamentoDocumento).
	/// </summary>
	public partial class Processamento : DBEntityBase<Sige3Database>
	{
		/// <summary>Progresso de Delete: percentagem (0 a 100), fase e mensagem.</summary>
		public delegate void DeleteProgress(int Percentagem, string Fase, string Message);

		public event DeleteProgress OnDeleteProgress;

		public Processamento(Sige3Database db) : base(db)
		{
			Data = QuabeLor.Sige3.Business.Sige3AppBase.Now.Date;
			DataCriacao = QuabeLor.Sige3.Business.Sige3AppBase.Now;
			Nome = "";
		}

		[Browsable(false)]
		public long ProcessamentoID { get { return ID; } }

		/// <summary>Descrição (por omissão o mês, "MMMM-yyyy").</summary>
		public string Nome { get; set; }
		/// <summary>A data dos documentos; o seu mês é o mês processado.</summary>
		public DateTime Data { get; set; }
		public ProcessamentoPrevioTipos Tipo { get; set; }
		/// <summary>As compras do cesto até esta data foram facturadas (null: nenhuma).</summary>
		public DateTime? DataCesto { get; set; }
		public DateTime DataCriacao { get; set; }

		[Browsable(false)]
		public CalteviaErros Error { get; private set; }

		[Browsable(false)]
		public string ErrorMessage { get; private set; }

		public string DataAsString
		{
			get { return Data.ToString("dd-MM-yyyy"); }
		}

		/// <summary>O nome do tipo, o da lista de tipos.</summary>
		public string TipoNome
		{
			get
			{
				var item = QuabeLor.BusinessLayer.Enums.EnumList.ProcessamentoPrevioTipos.Find(i => Equals(i.Value, Tipo));
				return item == null ? Tipo.ToString() : item.Nome;
			}
		}

		/// <summary>O mês processado, como texto ("MM-yyyy").</summary>
		public string Mes
		{
			get { return Data.ToString("MM-yyyy"); }
		}

		/// <summary>Os documentos do processamento, lidos de novo.</summary>
		[Browsable(false)]
		public ProcessamentoDocumentoList Documentos
		{
			get
			{
				var l = new ProcessamentoDocumentoList(Database);
				l.SelectByProcessamento(this);
				return l;
			}
		}

		void Progresso(int percentagem, string fase, string msg)
		{
			if (OnDeleteProgress != null) OnDeleteProgress(Math.Max(0, Math.Min(100, percentagem)), fase, msg);
		}

		/// <summary>
		/// Apaga o processamento com os seus documentos em rascunho (ou anulados), os seus utilizadores,
		/// e volta a pôr por facturar as compras do cesto que facturou. Não apaga se já tem documentos
		/// facturados (Error / ErrorMessage dizem porquê).
		/// </summary>
		public override bool Delete()
		{
			Error = CalteviaErros.None;
			ErrorMessage = null;

			ProcessamentoDocumentoList docs = ID == 0 ? new ProcessamentoDocumentoList(Database) : Documentos;
			int facturados = docs.Count(d => d.Documento != null && d.Documento.Status != DocumentoStatus.Created && d.Documento.Status != DocumentoStatus.Annuled);
			if (facturados > 0)
			{
				Error = CalteviaErros.Erro;
				ErrorMessage = "O processamento \"" + Nome + "\" tem " + facturados + " documento(s) já facturado(s): não pode ser apagado.";
				return false;
			}

			Deleteds estado = deleted;
			bool trans = Database.StartTransactionIfStartedByMe(true);
			try
			{
				for (int i = 0; i < docs.Count; i++)
				{
					Progresso(i * 90 / Math.Max(1, docs.Count), "Documentos", docs[i].ClienteNome);
					if (docs[i].Documento != null) docs[i].Documento.Delete();
					docs[i].Delete();
				}
				Progresso(90, "Cesto de compras", "");
				Database.Execute("update cestocompraprodutos set facturado = false, refprocessamento = 0 where refprocessamento = @p0", ID);
				Progresso(95, "Utilizadores", "");
				Database.Execute("update processamentoutilizador set deleted = @p0 where refprocessamento = @p1", Deleteds.Deleted, ID);
				base.Delete();
				Database.CommitIfStartedByMe(trans);
				Progresso(100, "Concluído", Nome);
				return true;
			}
			catch (Exception e)
			{
				Database.RollbackIfStartedByMe(trans);
				deleted = estado;
				Error = CalteviaErros.Erro;
				ErrorMessage = e.Message;
				return false;
			}
		}

		public override string ToString()
		{
			return Nome;
		}
	}

	public partial class ProcessamentoList : Sige3List<Processamento>
	{
		public ProcessamentoList(Sige3Database db) : base(db) { }

		/// <summary>Todos, do mais recente para o mais antigo.</summary>
		public override void SelectAll()
		{
			base.SelectAll();
			Sort((a, b) => b.Data != a.Data ? b.Data.CompareTo(a.Data) : b.ID.CompareTo(a.ID));
		}
	}
}
