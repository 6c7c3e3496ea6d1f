using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Data.Sige3;
using QuabeLor.SIGE3.Facturacao.Forms.DebitosDirectos;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;

namespace QuabeLor.DebitosDirectos.Data
{
	/// <summary>
	/// O ficheiro de débitos directos SEPA (pain.008.001.02, esquema CORE, sequência RCUR) dos clientes
	/// com IBAN e mandato, pelos seus documentos em aberto: cada fatura vale o que deve menos as notas de
	/// crédito do cliente que lhe cabem (DDProcessarList.GetByDocumentos). O credor é a entidade actual
	/// (nome, IBAN, BIC) com o identificador de credor SEPA do parâmetro DDIdentificacaoCredor.
	/// </summary>
	public static class DDProcessamento
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		/// <summary>Um débito: um devedor, o valor e os documentos que paga.</summary>
		public class Debito
		{
			public Terceiro Terceiro;
			public List<Documento> Documentos = new List<Documento>();
			public decimal Valor;
		}

		/// <summary>O antigo ficheiro PS2 (SIBS) já não se faz: os bancos recebem o SEPA.</summary>
		public static Result Processar(DDBusiness.TipoProcessamentoCleinte tipo, string file)
		{
			return Result.Error("O ficheiro PS2 já não é aceite pelos bancos: use o ficheiro SEPA.");
		}

		/// <summary>Escreve em file o ficheiro SEPA dos débitos a cobrar na data data.</summary>
		public static Result ProcessarSEPA(DDBusiness.TipoProcessamentoCleinte tipo, string file, DateTime data)
		{
			var db = Sige3AppBase.Database;
			var credor = db.EntidadeActual;
			string credorID = Parametros.GetString("DDIdentificacaoCredor");
			if (string.IsNullOrWhiteSpace(credor.IBAN) || string.IsNullOrWhiteSpace(credorID))
				return Result.Error("Faltam o IBAN da entidade ou o identificador de credor SEPA (parâmetro DDIdentificacaoCredor).");
			List<Debito> debitos;
			try
			{
				debitos = GetDebitos(db, tipo);
			}
			catch (Exception e)
			{
				return Result.Error(e.Message);
			}
			if (debitos.Count == 0) return Result.Error("Não há débitos a processar.");
			try
			{
				Escrever(file, debitos, credor, credorID, data);
			}
			catch (Exception e)
			{
				return Result.Error(e.Message);
			}
			return Result.NewOk();
		}

		/// <summary>
		/// Os débitos dos clientes com IBAN e mandato: por cliente, um débito com a soma das faturas
		/// (abatidos os créditos); por documento, um débito por fatura. Os de valor 0 não entram.
		/// </summary>
		public static List<Debito> GetDebitos(Sige3Database db, DDBusiness.TipoProcessamentoCleinte tipo)
		{
			var debitos = new List<Debito>();
			var clientes = new TerceiroList(db);
			clientes.SelectByTipo(TerceiroTipos.Cliente);
			foreach (Terceiro t in clientes)
			{
				if (string.IsNullOrWhiteSpace(t.IBAN) || string.IsNullOrWhiteSpace(t.MandatoReferencia)) continue;
				var docs = t.DocumentosEmAberto;
				if (docs.Count == 0) continue;
				Debito porCliente = null;
				foreach (DDProcessar p in DDProcessarList.GetByDocumentos(docs, 0))
				{
					decimal valor = p.Factura.GetPorPagar() - p.ValorCreditar;
					if (valor <= 0) continue;
					if (tipo == DDBusiness.TipoProcessamentoCleinte.PorDocumento || porCliente == null)
					{
						porCliente = new Debito { Terceiro = t };
						debitos.Add(porCliente);
					}
					porCliente.Documentos.Add(p.Factura);
					porCliente.Valor += valor;
				}
			}
			return debitos;
		}

		static string Max(string s, int n)
		{
			s = (s ?? "").Trim();
			return s.Length > n ? s.Substring(0, n) : s;
		}

		/// <summary>Só os caracteres que o SEPA aceita nos identificadores (letras, algarismos, / - ? : ( ) . , ' + e espaço).</summary>
		static string Id(string s, int n)
		{
			var sb = new StringBuilder();
			foreach (char c in s ?? "")
				sb.Append((c < 128 && (char.IsLetterOrDigit(c) || "/-?:().,'+ ".IndexOf(c) >= 0)) ? c : '-');
			return Max(sb.ToString(), n);
		}

		static string Valor(decimal v)
		{
			return Math.Round(v, 2).ToString("0.00", Inv);
		}

		static string Iban(string s)
		{
			return (s ?? "").Replace(" ", "").ToUpperInvariant();
		}

		static void Escrever(string file, List<Debito> debitos, Entidade credor, string credorID, DateTime data)
		{
			DateTime agora = Sige3AppBase.Now;
			string msgId = "DD" + agora.ToString("yyyyMMddHHmmss");
			string total = Valor(debitos.Sum(d => Math.Round(d.Valor, 2)));
			var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
			using (var w = XmlWriter.Create(file, settings))
			{
				w.WriteStartDocument();
				w.WriteStartElement("Document", "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02");
				w.WriteStartElement("CstmrDrctDbtInitn");

				w.WriteStartElement("GrpHdr");
				w.WriteElementString("MsgId", msgId);
				w.WriteElementString("CreDtTm", agora.ToString("yyyy-MM-ddTHH:mm:ss"));
				w.WriteElementString("NbOfTxs", debitos.Count.ToString(Inv));
				w.WriteElementString("CtrlSum", total);
				w.WriteStartElement("InitgPty");
				w.WriteElementString("Nm", Max(credor.Nome, 70));
				w.WriteEndElement();
				w.WriteEndElement();

				w.WriteStartElement("PmtInf");
				w.WriteElementString("PmtInfId", msgId + "-1");
				w.WriteElementString("PmtMtd", "DD");
				w.WriteElementString("NbOfTxs", debitos.Count.ToString(Inv));
				w.WriteElementString("CtrlSum", total);
				w.WriteStartElement("PmtTpInf");
				w.WriteStartElement("SvcLvl"); w.WriteElementString("Cd", "SEPA"); w.WriteEndElement();
				w.WriteStartElement("LclInstrm"); w.WriteElementString("Cd", "CORE"); w.WriteEndElement();
				w.WriteElementString("SeqTp", "RCUR");
				w.WriteEndElement();
				w.WriteElementString("ReqdColltnDt", data.ToString("yyyy-MM-dd"));
				w.WriteStartElement("Cdtr"); w.WriteElementString("Nm", Max(credor.Nome, 70)); w.WriteEndElement();
				w.WriteStartElement("CdtrAcct"); w.WriteStartElement("Id"); w.WriteElementString("IBAN", Iban(credor.IBAN)); w.WriteEndElement(); w.WriteEndElement();
				Agente(w, "CdtrAgt", credor.BIC);
				w.WriteElementString("ChrgBr", "SLEV");
				w.WriteStartElement("CdtrSchmeId"); w.WriteStartElement("Id"); w.WriteStartElement("PrvtId"); w.WriteStartElement("Othr");
				w.WriteElementString("Id", credorID.Trim());
				w.WriteStartElement("SchmeNm"); w.WriteElementString("Prtry", "SEPA"); w.WriteEndElement();
				w.WriteEndElement(); w.WriteEndElement(); w.WriteEndElement(); w.WriteEndElement();

				int n = 0;
				foreach (Debito d in debitos)
				{
					n++;
					Terceiro t = d.Terceiro;
					w.WriteStartElement("DrctDbtTxInf");
					w.WriteStartElement("PmtId");
					w.WriteElementString("EndToEndId", Id(d.Documentos.Count == 1 ? d.Documentos[0].Descricao : msgId + "-" + n, 35));
					w.WriteEndElement();
					w.WriteStartElement("InstdAmt");
					w.WriteAttributeString("Ccy", "EUR");
					w.WriteString(Valor(d.Valor));
					w.WriteEndElement();
					w.WriteStartElement("DrctDbtTx"); w.WriteStartElement("MndtRltdInf");
					w.WriteElementString("MndtId", Id(t.MandatoReferencia, 35));
					w.WriteElementString("DtOfSgntr", t.MandatoData.ToString("yyyy-MM-dd"));
					w.WriteEndElement(); w.WriteEndElement();
					Agente(w, "DbtrAgt", t.BIC);
					w.WriteStartElement("Dbtr"); w.WriteElementString("Nm", Max(t.Nome, 70)); w.WriteEndElement();
					w.WriteStartElement("DbtrAcct"); w.WriteStartElement("Id"); w.WriteElementString("IBAN", Iban(t.IBAN)); w.WriteEndElement(); w.WriteEndElement();
					w.WriteStartElement("RmtInf");
					w.WriteElementString("Ustrd", Max(string.Join(", ", d.Documentos.Select(x => x.Descricao)), 140));
					w.WriteEndElement();
					w.WriteEndElement();
				}

				w.WriteEndElement();
				w.WriteEndElement();
				w.WriteEndElement();
				w.WriteEndDocument();
			}
		}

		/// <summary>O banco pelo BIC, ou "NOTPROVIDED" sem ele.</summary>
		static void Agente(XmlWriter w, string elemento, string bic)
		{
			w.WriteStartElement(elemento);
			w.WriteStartElement("FinInstnId");
			if (string.IsNullOrWhiteSpace(bic))
			{
				w.WriteStartElement("Othr"); w.WriteElementString("Id", "NOTPROVIDED"); w.WriteEndElement();
			}
			else w.WriteElementString("BIC", bic.Trim().ToUpperInvariant());
			w.WriteEndElement();
			w.WriteEndElement();
		}
	}
}
