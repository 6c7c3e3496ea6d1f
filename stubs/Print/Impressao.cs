// Stand-in for the printers, which are not part of this program: paper printing writes the page
// (a small PDF, see PdfTexto) to a file in the print folder named by the parameter PastaImpressao.
using System;
using System.Collections.Generic;
using System.IO;
using QuabeLor.Business;

namespace QuabeLor.Print
{
	/// <summary>"Impressão" em papel: um ficheiro por impressão na pasta de impressão.</summary>
	public static class Impressao
	{
		/// <summary>A pasta de impressão: o parâmetro PastaImpressao, ou Facturacao/Impressao na pasta temporária.</summary>
		public static string Pasta
		{
			get
			{
				string p = Parametros.GetString("PastaImpressao");
				return string.IsNullOrEmpty(p) ? Path.Combine(Path.GetTempPath(), "Facturacao", "Impressao") : p;
			}
		}

		/// <summary>
		/// Imprime as linhas na impressora das definições: escreve-as, com a impressora e as cópias à
		/// cabeça, em "nome.pdf" na pasta de impressão (nome.2.pdf... se já existe). Devolve o ficheiro.
		/// </summary>
		public static string Imprimir(string nome, ReportSettings settings, IList<string> linhas, bool a5)
		{
			var ps = settings != null ? settings.PrinterSettings : null;
			var todas = new List<string>();
			todas.Add("Impressora: " + (ps != null ? ps.PrinterName : "") + "   Cópias: " + (ps != null ? ps.Copies : 1));
			todas.Add("");
			todas.AddRange(linhas);

			string baseNome = NomeFicheiro(nome);
			string path = Path.Combine(Pasta, baseNome + ".pdf");
			for (int i = 2; File.Exists(path); i++)
				path = Path.Combine(Pasta, baseNome + "." + i + ".pdf");
			PdfTexto.Escrever(path, todas, a5);
			return path;
		}

		/// <summary>O nome sem os caracteres que um nome de ficheiro não aceita (ex.: "FA 2/15" dá "FA 2_15").</summary>
		public static string NomeFicheiro(string nome)
		{
			if (string.IsNullOrEmpty(nome)) nome = "impressao";
			foreach (char c in Path.GetInvalidFileNameChars()) nome = nome.Replace(c, '_');
			return nome.Replace('\\', '_').Replace('/', '_');
		}
	}
}
