using System;
using System.ComponentModel;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Documentos.Tipos
{
	/// <summary>
	/// Série de numeração de um tipo de documento, de uma entidade, activa entre DataInicio e DataFim
	/// (sem DataFim não acaba). NumeroActual é o último número usado.
	/// </summary>
	public partial class TipoDocumentoSerie : DBEntityBase<Sige3Database>
	{
		public TipoDocumentoSerie(Sige3Database db) : base(db) { }

		public long TipoDocumentoSerieID { get { return ID; } set { ID = value; } }

		public string Nome { get; set; }
		public string Sigla { get; set; }
		public long refTipoDocumento { get; set; }
		public long refEntidade { get; set; }
		public DateTime DataInicio { get; set; }
		public DateTime? DataFim { get; set; }
		public int NumeroActual { get; set; }

		TipoDocumento _tipo;
		/// <summary>O tipo de documento de refTipoDocumento; atribuir muda refTipoDocumento.</summary>
		[Browsable(false)]
		public TipoDocumento TipoDocumento
		{
			get { return Referencias.Get(Database, refTipoDocumento, ref _tipo); }
			set
			{
				_tipo = value;
				refTipoDocumento = value == null ? 0 : value.ID;
			}
		}

		/// <summary>O número que o próximo documento da série vai ter.</summary>
		public int GetNextNum()
		{
			return NumeroActual + 1;
		}

		/// <summary>Uma série nova sem entidade fica da entidade actual.</summary>
		protected override bool DoInsert()
		{
			if (refEntidade == 0) refEntidade = Database.EntidadeActual.ID;
			return base.DoInsert();
		}

		public override string ToString()
		{
			return Nome;
		}
	}

	public partial class TipoDocumentoSerieList : Sige3List<TipoDocumentoSerie>
	{
		public TipoDocumentoSerieList(Sige3Database db) : base(db) { }

		const string Activa = "(datainicio is null or datainicio::date <= @p1::date) and (datafim is null or datafim::date >= @p1::date)";

		/// <summary>As séries de um tipo de documento activas nesta data.</summary>
		public void SelectByTipoDocumentoActivo(TipoDocumento tipo, DateTime data)
		{
			Clear();
			SelectWhere("reftipodocumento = @p0 and " + Activa, tipo == null ? 0 : tipo.ID, data);
		}

		/// <summary>As séries activas nesta data dos tipos de documento que são deste TiposDocumento.</summary>
		public void SelectByTipoDocumentoTipoActivo(TiposDocumento tipo, DateTime data)
		{
			Clear();
			SelectWhere("reftipodocumento in (select t.id from tipodocumento t where t.deleted = 0 and t.tipo = @p0) and " + Activa, tipo, data);
		}
	}
}
