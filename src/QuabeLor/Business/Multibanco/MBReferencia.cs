using System;
using System.ComponentModel;
using QuabeLor.Business.Terceiros;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Multibanco
{
	/// <summary>
	/// Uma referência Multibanco de um cliente: a entidade e a subentidade são as dos parâmetros
	/// IFThen; o montante (mínimo = máximo) é o que os documentos ligados (MBReferenciaDocumento) devem.
	/// </summary>
	public partial class MBReferencia : DBEntityBase<Sige3Database>
	{
		/// <summary>Uma referência nova vale de hoje a 30 dias.</summary>
		public MBReferencia(Sige3Database db) : base(db)
		{
			DataInicio = DateTime.Today;
			DataLimite = DateTime.Today.AddDays(30);
		}

		public string Nome { get; set; }
		/// <summary>Os 9 algarismos da referência.</summary>
		public string Referencia { get; set; }
		public DateTime DataInicio { get; set; }
		public DateTime DataLimite { get; set; }
		public decimal MontanteMinimo { get; set; }
		public decimal MontanteMaximo { get; set; }
		public long refUtilizador { get; set; }
		public long refTerceiro { get; set; }

		Terceiro _terceiro;
		[Browsable(false)]
		public Terceiro Terceiro
		{
			get { return Referencias.Get(Database, refTerceiro, ref _terceiro); }
		}

		public string TerceiroNome
		{
			get { return Terceiro == null ? "" : Terceiro.Nome; }
		}

		/// <summary>A entidade Multibanco (parâmetro IFThenEntidade, 5 algarismos).</summary>
		public static string Entidade
		{
			get { return Algarismos(QuabeLor.CalteviaApplication.Params.IFThenEntidade, 5); }
		}

		MBReferenciaDocumentoList _documentos;
		/// <summary>As ligações aos documentos que a referência paga.</summary>
		[Browsable(false)]
		public MBReferenciaDocumentoList Documentos
		{
			get
			{
				if (_documentos == null)
				{
					_documentos = new MBReferenciaDocumentoList(Database);
					if (ID != 0) _documentos.SelectByReferencia(ID);
				}
				return _documentos;
			}
		}

		/// <summary>Gravável com nome, datas por ordem e montantes (mínimo até máximo, máximo acima de 0).</summary>
		public bool CanUpdate()
		{
			return !string.IsNullOrWhiteSpace(Nome) && DataInicio.Date <= DataLimite.Date
				&& MontanteMaximo > 0 && MontanteMinimo <= MontanteMaximo;
		}

		/// <summary>
		/// Dá à referência (já com ID, ver InsertTemp) o seu número: subentidade (3) + ID (4) + dois
		/// algarismos de controlo; sem controlo, subentidade (3) + ID (6).
		/// </summary>
		public void GeraReferencia(bool checkDigits)
		{
			string sub = Algarismos(QuabeLor.CalteviaApplication.Params.IFThenSubEntidade, 3);
			if (!checkDigits)
			{
				Referencia = sub + (ID % 1000000).ToString("000000");
				return;
			}
			string id = (ID % 10000).ToString("0000");
			Referencia = sub + id + CheckDigits(Entidade + sub + id);
		}

		/// <summary>
		/// Os dois algarismos de controlo (módulo 97): c = 98 - (número × 100 mod 97), de modo que o
		/// número seguido de c dá resto 1 na divisão por 97. Ex.: "11111" + "222" + "0001".
		/// </summary>
		public static string CheckDigits(string numero)
		{
			int resto = 0;
			foreach (char c in numero + "00") resto = (resto * 10 + (c - '0')) % 97;
			return (98 - resto).ToString("00");
		}

		/// <summary>Só os algarismos de s, com zeros à esquerda até n (os últimos n se forem mais).</summary>
		static string Algarismos(string s, int n)
		{
			string a = "";
			foreach (char c in s ?? "") if (c >= '0' && c <= '9') a += c;
			a = a.PadLeft(n, '0');
			return a.Substring(a.Length - n);
		}

		/// <summary>A referência em vigor (não apagada) com este número, ou null.</summary>
		public static MBReferencia GetByReferencia(Sige3Database db, string referencia)
		{
			return Primeira(db, "select * from mbreferencia where deleted = 0 and referencia = @p0 order by id desc limit 1", referencia);
		}

		/// <summary>A referência em vigor ligada ao documento, ou null.</summary>
		public static MBReferencia GetByDocumento(Sige3Database db, long refDocumento)
		{
			return Primeira(db, "select r.* from mbreferencia r join mbreferenciadocumento l on l.refmbreferencia = r.id " +
				"where l.refdocumento = @p0 and l.deleted = 0 and r.deleted = 0 order by r.id desc limit 1", refDocumento);
		}

		static MBReferencia Primeira(Sige3Database db, string sql, object arg)
		{
			var rows = db.Query(sql, arg);
			if (rows.Count == 0) return null;
			var r = new MBReferencia(db);
			r.Fill(rows[0]);
			return r;
		}

		/// <summary>A referência com espaços a cada três algarismos, como se escreve no multibanco.</summary>
		public string ReferenciaAsStr
		{
			get
			{
				string r = Referencia ?? "";
				return r.Length == 9 ? r.Substring(0, 3) + " " + r.Substring(3, 3) + " " + r.Substring(6) : r;
			}
		}
	}

	public partial class MBReferenciaList : Sige3List<MBReferencia>
	{
		public MBReferenciaList(Sige3Database db) : base(db) { }

		/// <summary>As referências em vigor dos clientes, por nome do cliente.</summary>
		public void SelectByTerceiros()
		{
			Clear();
			SelectWhere("refterceiro <> 0");
			Sort((a, b) => string.Compare(a.TerceiroNome, b.TerceiroNome, StringComparison.CurrentCultureIgnoreCase));
		}

		/// <summary>As referências em vigor de um cliente, da mais antiga para a mais recente.</summary>
		public void SelectByTerceiro(long refTerceiro)
		{
			Clear();
			SelectWhere("refterceiro = @p0", refTerceiro);
		}
	}
}
