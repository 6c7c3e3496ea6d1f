// Stand-in for the report renderer and printers (not part of this program): the A4 document
// report. PrintPDF writes the document's own data (header, lines, totals, Multibanco reference)
// to a small PDF; PrintDoc "prints" the same page to a file in the print folder (QuabeLor.Print.Impressao).
using System;
using System.Collections.Generic;
using System.Globalization;
using QuabeLor.Business.Config;
using QuabeLor.Business.Documentos;
using QuabeLor.Print;

namespace QuabeLor.SIGE3.Reports.Financeiros.Documentos
{
	/// <summary>O relatório A4 de um documento.</summary>
	public static partial class NewDocumento_Print
	{
		/// <summary>Escreve o documento num PDF em path.</summary>
		public static void PrintPDF(Documento doc, string path, TipoEmpressao tipo)
		{
			PdfTexto.Escrever(path, Conteudo(doc, tipo, false), false);
		}

		/// <summary>Imprime o documento na impressora das definições (um ficheiro na pasta de impressão).</summary>
		public static void PrintDoc(Documento doc, ReportSettings settings, bool preVisualizar, TipoEmpressao tipo)
		{
			Impressao.Imprimir(doc.Descricao, settings, Conteudo(doc, tipo, false), false);
		}

		/// <summary>
		/// Junta às linhas do documento a sua referência Multibanco, quando a tem (escrito pela área
		/// Multibanco num ficheiro seu desta classe parcial).
		/// </summary>
		static partial void Multibanco(Documento doc, List<string> linhas);

		static readonly CultureInfo Pt = CultureInfo.GetCultureInfo("pt-PT");

		static string Valor(decimal v) { return v.ToString("#,##0.00", Pt); }

		/// <summary>
		/// As linhas de texto do documento: empresa, via, documento, cliente, linhas, totais e
		/// Multibanco; em A5 a coluna da descrição é mais estreita.
		/// </summary>
		internal static List<string> Conteudo(Documento doc, TipoEmpressao tipo, bool a5)
		{
			int d = a5 ? 32 : 50;
			string formato = "{0,-" + d + "} {1,8} {2,12} {3,6} {4,12}", total = "{0," + (d + 29) + "} {1,12}";
			var l = new List<string>();
			var escola = Escola.Get(doc.Database, null);
			if (escola != null)
			{
				l.Add(escola.Nome + (string.IsNullOrEmpty(escola.NIF) ? "" : "   NIF " + escola.NIF));
				string morada = (escola.Morada + " " + escola.CodigoPostal + " " + escola.Localidade).Trim();
				if (morada != "") l.Add(morada);
			}
			l.Add("");
			l.Add(tipo == TipoEmpressao.UltimoDuplicado ? "DUPLICADO" : "ORIGINAL");
			l.Add(doc.TipoDocumentoNome + " " + doc.Descricao);
			l.Add("Data: " + doc.Data.ToString("dd-MM-yyyy") + "   Vencimento: " + doc.DataVencimento.ToString("dd-MM-yyyy"));
			var t = doc.Terceiro;
			if (t != null)
			{
				l.Add("Cliente: " + t.Codigo + " " + doc.Nome + (string.IsNullOrEmpty(doc.NIF) ? "" : "   NIF " + doc.NIF));
				string morada = (t.Morada + " " + t.CodigoPostal + " " + t.Localidade).Trim();
				if (morada != "") l.Add("         " + morada);
			}
			l.Add("");
			l.Add(string.Format(formato, "Descrição", "Qtd.", "Preço", "IVA%", "Total"));
			l.Add(new string('-', d + 42));
			foreach (DocumentoLinha linha in doc.Linhas)
			{
				if (linha.Vazia) continue;
				string desc = linha.Descricao ?? "";
				if (linha.Tipo == DocumentoLinhaTipos.Texto) { l.Add(desc); continue; }
				l.Add(string.Format(formato,
					desc.Length > d ? desc.Substring(0, d) : desc,
					linha.Quant.ToString("0.##", Pt), Valor(linha.PrecoUnitario),
					(linha.IvaTaxa * 100).ToString("0.##", Pt), Valor(linha.TotalComIva)));
			}
			l.Add(new string('-', d + 42));
			var totais = doc.Totais;
			l.Add(string.Format(total, "Total sem IVA:", Valor(totais.TotalSemIva)));
			l.Add(string.Format(total, "IVA:", Valor(totais.TotalIva)));
			l.Add(string.Format(total, "Total:", Valor(totais.TotalComIva)));
			Multibanco(doc, l);
			return l;
		}
	}
}
