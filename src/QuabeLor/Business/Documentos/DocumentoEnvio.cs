using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos
{
	/// <summary>
	/// O envio de um documento por e-mail ao seu cliente. Está por enviar todo o documento integrado
	/// ou facturado de um cliente que recebe as facturas por e-mail, enquanto não foi enviado nem
	/// ignorado; o registo grava-se na primeira tentativa de envio (com o erro, se falhou) ou ao ignorar.
	/// </summary>
	public partial class DocumentoEnvio : DBEntityBase<Sige3Database>
	{
		public DocumentoEnvio(Sige3Database db) : base(db) { }

		public long refDocumento { get; set; }
		public bool Enviado { get; set; }
		public DateTime DataEnvio { get; set; }
		public bool Ignorado { get; set; }
		public string Mensagem { get; set; }

		Documento _documento;
		[Browsable(false)]
		public Documento Documento
		{
			get { return Referencias.Get(Database, refDocumento, ref _documento); }
			set { _documento = value; refDocumento = value == null ? 0 : value.ID; }
		}

		public DateTime DocumentoData { get { return Documento == null ? DateTime.MinValue : Documento.Data; } }
		public string DocumentoNome { get { return Documento == null ? "" : Documento.Descricao; } }
		public string TerceiroNome { get { return Documento == null ? "" : Documento.Nome; } }
		public decimal DocumentoTotal { get { return Documento == null ? 0 : Documento.Total; } }
	}

	public partial class DocumentoEnvioList : Sige3List<DocumentoEnvio>
	{
		public DocumentoEnvioList() { }

		public DocumentoEnvioList(Sige3Database db) : base(db) { }

		/// <summary>Todos os documentos por enviar, por data.</summary>
		public static DocumentoEnvioList GetPorEnviar()
		{
			return GetPorEnviar(null, DateTime.MinValue, DateTime.MaxValue, null);
		}

		/// <summary>
		/// Os documentos por enviar com data entre inicio e fim, de um tipo e de um posto (um tipo ou
		/// posto null ou sem ID quer dizer todos), por data.
		/// </summary>
		public static DocumentoEnvioList GetPorEnviar(TipoDocumento tipo, DateTime inicio, DateTime fim, Posto posto)
		{
			var l = new DocumentoEnvioList(Sige3AppBase.Database);
			var args = new List<object> { DocumentoStatus.Integrado, DocumentoStatus.Processado };
			string where = "d.deleted = 0 and d.status in (@p0, @p1) and t.receberfacturasemail" +
				" and not exists (select 1 from documentoenvio e where e.refdocumento = d.id and e.deleted = 0 and (e.enviado or e.ignorado))" +
				Filtros(tipo, inicio, fim, posto, args);
			var envios = l.Database.Query("select d.id, (select max(e.id) from documentoenvio e where e.refdocumento = d.id and e.deleted = 0) as envio" +
				" from documento d join terceiro t on t.id = d.refterceiro join tipodocumentoserie s on s.id = d.reftipodocumentoserie" +
				" where " + where + " order by d.data, d.id", args.ToArray());
			foreach (var row in envios)
			{
				var e = new DocumentoEnvio(l.Database);
				if (row["envio"] == null || !e.Select(Convert.ToInt64(row["envio"])))
					e.refDocumento = Convert.ToInt64(row["id"]);
				l.Add(e);
			}
			return l;
		}

		/// <summary>Todos os documentos enviados, por data de envio.</summary>
		public static DocumentoEnvioList GetEnviados()
		{
			return GetEnviados(null, DateTime.MinValue, DateTime.MaxValue, null);
		}

		/// <summary>Os documentos enviados, com os filtros de GetPorEnviar, por data de envio.</summary>
		public static DocumentoEnvioList GetEnviados(TipoDocumento tipo, DateTime inicio, DateTime fim, Posto posto)
		{
			var l = new DocumentoEnvioList(Sige3AppBase.Database);
			var args = new List<object>();
			string sql = "select e.* from documentoenvio e join documento d on d.id = e.refdocumento" +
				" join tipodocumentoserie s on s.id = d.reftipodocumentoserie" +
				" where e.deleted = 0 and e.enviado" + Filtros(tipo, inicio, fim, posto, args) + " order by e.dataenvio, e.id";
			foreach (var row in l.Database.Query(sql, args.ToArray()))
			{
				var e = new DocumentoEnvio(l.Database);
				e.Fill(row);
				l.Add(e);
			}
			return l;
		}

		static string Filtros(TipoDocumento tipo, DateTime inicio, DateTime fim, Posto posto, List<object> args)
		{
			string w = "";
			if (inicio > DateTime.MinValue) { w += " and d.data >= @p" + args.Count; args.Add(inicio); }
			if (fim < DateTime.MaxValue) { w += " and d.data <= @p" + args.Count; args.Add(fim); }
			if (tipo != null && tipo.ID != 0) { w += " and s.reftipodocumento = @p" + args.Count; args.Add(tipo.ID); }
			if (posto != null && posto.ID != 0) { w += " and d.refposto = @p" + args.Count; args.Add(posto.ID); }
			return w;
		}

		/// <summary>Marca os documentos da lista como ignorados: saem dos por enviar sem serem enviados.</summary>
		public bool Ignorar()
		{
			bool ok = true;
			foreach (DocumentoEnvio e in this)
			{
				e.Ignorado = true;
				ok &= e.Update();
			}
			return ok;
		}
	}
}
