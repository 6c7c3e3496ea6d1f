using System.ComponentModel;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos.Processamentos
{
	/// <summary>
	/// Um utilizador num processamento: Processado quando os seus documentos foram criados; senão
	/// ErrorMessage diz porquê (já processado no mês, sem cliente, erro ao gravar).
	/// </summary>
	public partial class ProcessamentoUtilizador : DBEntityBase<Sige3Database>
	{
		public ProcessamentoUtilizador(Sige3Database db) : base(db) { }

		[Browsable(false)]
		public long ProcessamentoUtilizadorID { get { return ID; } }

		public long refProcessamento { get; set; }
		public long refUtilizador { get; set; }
		public bool Processado { get; set; }
		public string ErrorMessage { get; set; }

		Utilizador _utilizador;
		[Browsable(false)]
		public Utilizador Utilizador
		{
			get { return Referencias.Get(Database, refUtilizador, ref _utilizador); }
		}

		public string UtilizadorNome
		{
			get { return Utilizador == null ? "" : Utilizador.Nome; }
		}

		public long Processo
		{
			get { return Utilizador == null ? 0 : Utilizador.Processo; }
		}

		ProcessamentoDocumentoList _documentos;
		/// <summary>Os documentos criados para este utilizador.</summary>
		[Browsable(false)]
		public ProcessamentoDocumentoList Documentos
		{
			get
			{
				if (_documentos == null)
				{
					_documentos = new ProcessamentoDocumentoList(Database);
					if (ID != 0) _documentos.SelectByProcessamentoUtilizador(this);
				}
				return _documentos;
			}
		}

		public override bool Select(long id)
		{
			_documentos = null;
			_utilizador = null;
			return base.Select(id);
		}

		/// <summary>Uma cópia (o editor altera a cópia).</summary>
		public ProcessamentoUtilizador Clone()
		{
			return (ProcessamentoUtilizador)MemberwiseClone();
		}
	}

	public partial class ProcessamentoUtilizadorList : Sige3List<ProcessamentoUtilizador>
	{
		public ProcessamentoUtilizadorList(Sige3Database db) : base(db) { }

		public void SelectByProcessamento(Processamento p)
		{
			Clear();
			SelectWhere("refprocessamento = @p0", p == null ? 0 : p.ID);
		}
	}
}
