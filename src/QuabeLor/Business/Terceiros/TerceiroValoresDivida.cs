using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.Documentos;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Terceiros
{
	/// <summary>Um cliente com dívida vencida há mais de Dias dias, e o valor dessa dívida.</summary>
	public class TerceiroValoresDivida
	{
		public Terceiro Terceiro { get; set; }
		public long TerceiroID { get { return Terceiro == null ? 0 : Terceiro.ID; } }
		public string Codigo { get { return Terceiro == null ? "" : Terceiro.Codigo; } }
		public string Nome { get { return Terceiro == null ? "" : Terceiro.Nome; } }
		/// <summary>A soma do que falta pagar nos documentos vencidos (os créditos abatem).</summary>
		public decimal Divida { get; set; }
		/// <summary>A tolerância em dias com que a dívida foi contada.</summary>
		public int Dias { get; set; }
	}

	public class TerceiroValoresDividaList : List<TerceiroValoresDivida>
	{
		/// <summary>
		/// Os clientes cujos documentos em aberto vencidos há mais de tolerancia dias somam uma dívida
		/// (DocumentoList.SelectDocumentosAbertosRowByTerceiro), por nome.
		/// </summary>
		public static TerceiroValoresDividaList GetByTolerancia(int tolerancia)
		{
			var db = Sige3AppBase.Database;
			var l = new TerceiroValoresDividaList();
			var rows = db.Query("select distinct d.refterceiro from documento d join terceiro t on t.id = d.refterceiro" +
				" where d.deleted = 0 and t.deleted = 0 and t.tipo = @p0 and d.status in (@p1, @p2) and d.datavencimento < @p3",
				TerceiroTipos.Cliente, DocumentoStatus.Integrado, DocumentoStatus.Processado, Sige3AppBase.Now.Date.AddDays(-tolerancia));
			foreach (var row in rows)
			{
				var docs = new DocumentoList(db);
				docs.SelectDocumentosAbertosRowByTerceiro(tolerancia, Convert.ToInt64(row["refterceiro"]));
				decimal divida = docs.Sum(d => d.GetPorPagarEcludingExtornos());
				if (divida <= 0) continue;
				var t = new Terceiro(db);
				t.Select(Convert.ToInt64(row["refterceiro"]));
				l.Add(new TerceiroValoresDivida { Terceiro = t, Divida = divida, Dias = tolerancia });
			}
			l.Sort((a, b) => string.Compare(a.Nome, b.Nome, StringComparison.CurrentCultureIgnoreCase));
			return l;
		}
	}
}
