// Stand-in for the report renderer's PDF output, which is not part of this program: a tiny PDF
// writer of plain text pages (one monospaced font, no images), enough to hold a document's data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace QuabeLor.Print
{
	/// <summary>Escreve linhas de texto num PDF simples, em páginas A4 ou A5 (Courier).</summary>
	public static class PdfTexto
	{
		/// <summary>Escreve as linhas no ficheiro; as longas partem-se à largura da página e as páginas seguem-se.</summary>
		public static void Escrever(string path, IEnumerable<string> linhas, bool a5)
		{
			double largura = a5 ? 420 : 595, altura = a5 ? 595 : 842, margem = a5 ? 28 : 40;
			double tamanho = a5 ? 8 : 9, entrelinha = tamanho * 1.3;
			int colunas = (int)((largura - 2 * margem) / (tamanho * 0.6));
			int porPagina = (int)((altura - 2 * margem) / entrelinha);

			var paginas = new List<List<string>> { new List<string>() };
			foreach (string l in linhas)
			{
				string resto = (l ?? "").Replace("\t", "    ");
				do
				{
					if (paginas[paginas.Count - 1].Count == porPagina) paginas.Add(new List<string>());
					string parte = resto.Length > colunas ? resto.Substring(0, colunas) : resto;
					resto = resto.Substring(parte.Length);
					paginas[paginas.Count - 1].Add(parte);
				} while (resto.Length > 0);
			}

			var objs = new List<byte[]>();
			// 1 catálogo, 2 árvore de páginas, 3 tipo de letra; depois, por página, a página e o seu conteúdo.
			var kids = new StringBuilder();
			for (int i = 0; i < paginas.Count; i++) kids.Append(4 + 2 * i).Append(" 0 R ");
			objs.Add(Bytes("<< /Type /Catalog /Pages 2 0 R >>"));
			objs.Add(Bytes("<< /Type /Pages /Kids [" + kids + "] /Count " + paginas.Count + " >>"));
			objs.Add(Bytes("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"));
			for (int i = 0; i < paginas.Count; i++)
			{
				objs.Add(Bytes("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(largura) + " " + Num(altura) + "] " +
					"/Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>"));
				var s = new MemoryStream();
				Put(s, "BT /F1 " + Num(tamanho) + " Tf " + Num(entrelinha) + " TL " + Num(margem) + " " + Num(altura - margem - tamanho) + " Td\n");
				foreach (string l in paginas[i])
				{
					Put(s, "(");
					byte[] b = Texto(l);
					s.Write(b, 0, b.Length);
					Put(s, ") Tj T*\n");
				}
				Put(s, "ET\n");
				var o = new MemoryStream();
				Put(o, "<< /Length " + s.Length + " >>\nstream\n");
				s.WriteTo(o);
				Put(o, "endstream");
				objs.Add(o.ToArray());
			}

			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			using (var f = new MemoryStream())
			{
				Put(f, "%PDF-1.4\n");
				var pos = new List<long>();
				for (int i = 0; i < objs.Count; i++)
				{
					pos.Add(f.Position);
					Put(f, (i + 1) + " 0 obj\n");
					f.Write(objs[i], 0, objs[i].Length);
					Put(f, "\nendobj\n");
				}
				long xref = f.Position;
				Put(f, "xref\n0 " + (objs.Count + 1) + "\n0000000000 65535 f \n");
				foreach (long p in pos) Put(f, p.ToString("0000000000") + " 00000 n \n");
				Put(f, "trailer\n<< /Size " + (objs.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
				File.WriteAllBytes(path, f.ToArray());
			}
		}

		/// <summary>O texto de uma linha em WinAnsi, com \ ( ) escapados; o que não cabe no WinAnsi fica '?'.</summary>
		static byte[] Texto(string l)
		{
			var b = new List<byte>();
			foreach (char c in l)
			{
				if (c == '\\' || c == '(' || c == ')') { b.Add((byte)'\\'); b.Add((byte)c); }
				else if ((c >= 0x20 && c < 0x7F) || (c >= 0xA0 && c <= 0xFF)) b.Add((byte)c);
				else if (c == '€') b.Add(0x80);
				else b.Add((byte)'?');
			}
			return b.ToArray();
		}

		static byte[] Bytes(string s) { return Encoding.ASCII.GetBytes(s); }

		static void Put(Stream s, string t)
		{
			byte[] b = Bytes(t);
			s.Write(b, 0, b.Length);
		}

		static string Num(double v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }
	}
}
