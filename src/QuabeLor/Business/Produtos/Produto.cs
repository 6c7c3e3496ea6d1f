using System;
using System.ComponentModel;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos
{
	/// <summary>Tipos de produto; os nomes que querem dizer o mesmo partilham um valor.</summary>
	public enum ProdutoTipos
	{
		Normal = 0,
		Servicos = 1,
		Refeicao = 2, SocialRefeicao = 2,
		AvencaPeriodica = 3,
		AvencaProporcional = 4
	}

	/// <summary>Um produto ou serviço que se vende, com o seu preço base (sem IVA) e o IVA.</summary>
	public partial class Produto : DBEntityBase<Sige3Database>
	{
		/// <summary>Um produto novo pode ser vendido.</summary>
		public Produto(Sige3Database db) : base(db)
		{
			PodeVender = true;
		}

		[Browsable(false)]
		public long ProdutoID { get { return ID; } set { ID = value; } }

		public string Codigo { get; set; }
		public string Descricao { get; set; }
		public ProdutoTipos Tipo { get; set; }
		public string Unidade { get; set; }
		public decimal PrecoBase { get; set; }
		/// <summary>A descrição pode ser mudada na linha do documento.</summary>
		public bool NomeLivre { get; set; }
		/// <summary>O preço pode ser mudado na linha do documento.</summary>
		public bool PrecoVariavel { get; set; }
		public bool PodeVender { get; set; }
		[Browsable(false)]
		public long refIva { get; set; }

		Iva _iva;
		/// <summary>O IVA de refIva (null se não tem).</summary>
		[Browsable(false)]
		public Iva Iva
		{
			get { return Referencias.Get(Database, refIva, ref _iva); }
		}

		/// <summary>O preço base com o IVA, arredondado aos cêntimos.</summary>
		public decimal PrecoBaseComIva
		{
			get { return Math.Round(PrecoBase * (1 + (Iva == null ? 0 : Iva.Taxa)), 2, MidpointRounding.AwayFromZero); }
		}

		public override string ToString()
		{
			return Descricao;
		}
	}

	public partial class ProdutoList : Sige3List<Produto>
	{
		public ProdutoList(Sige3Database db) : base(db) { }

		public static ProdutoList GetAll()
		{
			var l = new ProdutoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
			l.SelectAll();
			return l;
		}

		/// <summary>Os produtos de um tipo.</summary>
		public static ProdutoList SelectByTipo(Sige3Database db, ProdutoTipos tipo)
		{
			var l = new ProdutoList(db);
			l.SelectWhere("tipo = @p0", tipo);
			return l;
		}

		/// <summary>A posição do produto com este código (sem distinguir maiúsculas), ou -1.</summary>
		public int IndexByCodigo(string codigo)
		{
			codigo = (codigo ?? "").Trim();
			return FindIndex(p => string.Equals((p.Codigo ?? "").Trim(), codigo, StringComparison.OrdinalIgnoreCase));
		}
	}
}
