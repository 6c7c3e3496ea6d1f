using System;
using System.ComponentModel;
using QuabeLor.Business.Terceiros.CondicoesPagamentos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Terceiros
{
	/// <summary>Um terceiro: cliente (quem paga pelos seus dependentes) ou fornecedor.</summary>
	public partial class Terceiro : DBEntityBase<Sige3Database>
	{
		/// <summary>Um terceiro novo é um cliente activo.</summary>
		public Terceiro(Sige3Database db) : base(db)
		{
			Tipo = TerceiroTipos.Cliente;
		}

		[Browsable(false)]
		public long TerceiroID { get { return ID; } set { ID = value; } }

		public string Codigo { get; set; }
		public string Nome { get; set; }
		public string NIF { get; set; }
		public string Morada { get; set; }
		public string CodigoPostal { get; set; }
		public string Localidade { get; set; }
		public string email { get; set; }
		public TerceiroTipos Tipo { get; set; }
		public TerceiroEstados Estado { get; set; }
		public bool ReceberFacturasEmail { get; set; }
		[Browsable(false)]
		public long refCondicaoPagamento { get; set; }
		public long refRetencaoFonte { get; set; }

		/// <summary>Dados do débito directo (SEPA): conta do devedor e mandato.</summary>
		public string IBAN { get; set; }
		public string BIC { get; set; }
		public string MandatoReferencia { get; set; }
		public DateTime MandatoData { get; set; }

		CondicaoPagamento _condicao;
		/// <summary>A condição de pagamento de refCondicaoPagamento, lida quando é pedida (null se não tem).</summary>
		[Browsable(false)]
		public CondicaoPagamento CondicaoPagamento
		{
			get { return Referencias.Get(Database, refCondicaoPagamento, ref _condicao); }
		}

		UtilizadorList _dependentes;
		/// <summary>Os utilizadores por quem este cliente paga (lidos uma vez; a lista pode ser alterada pelo chamador).</summary>
		[Browsable(false)]
		public UtilizadorList Dependentes
		{
			get { return _dependentes ?? (_dependentes = GetDependentes()); }
		}

		/// <summary>Os dependentes lidos de novo da base de dados.</summary>
		public UtilizadorList GetDependentes()
		{
			var l = new UtilizadorList(Database);
			l.SelectByTerceiro(this);
			return l;
		}

		/// <summary>Os dependentes que são alunos (grupo do tipo Aluno).</summary>
		[Browsable(false)]
		public UtilizadorList DependentesAlunos
		{
			get
			{
				var l = GetDependentes();
				l.RemoveAll(u => u.Grupo == null || u.Grupo.Tipo != UtilizadorGrupo.GrupoTipos.Aluno);
				return l;
			}
		}

		public override bool Select(long id)
		{
			_dependentes = null;
			_condicao = null;
			return base.Select(id);
		}

		public override string ToString()
		{
			return Nome;
		}
	}

	public partial class TerceiroList : Sige3List<Terceiro>
	{
		public TerceiroList(Sige3Database db) : base(db) { }

		public override void SelectAll()
		{
			Clear();
			SelectWhere(null);
			SortByNome();
		}

		/// <summary>Os terceiros de um tipo (clientes ou fornecedores), por nome.</summary>
		public void SelectByTipo(TerceiroTipos tipo)
		{
			Clear();
			SelectWhere("tipo = @p0", tipo);
			SortByNome();
		}

		public static TerceiroList GetByTipo(TerceiroTipos tipo)
		{
			var l = new TerceiroList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
			l.SelectByTipo(tipo);
			return l;
		}

		void SortByNome()
		{
			Sort((a, b) => string.Compare(a.Nome, b.Nome, StringComparison.CurrentCultureIgnoreCase));
		}
	}
}
