using System;
using System.Linq;
using QuabeLor.Business.Documentos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Refeicoes
{
	/// <summary>
	/// As refeições marcadas a um utilizador num dia, por uma linha de documento (refDocumentoLinha).
	/// Gravar o documento marca um dia por cada dia útil da marcação da linha; um estorno desmarca.
	/// </summary>
	public partial class Refeicao : DBEntityBase<Sige3Database>
	{
		public Refeicao(Sige3Database db) : base(db) { }

		public long refUtilizador { get; set; }
		public long refProduto { get; set; }
		public long refPeriodo { get; set; }
		public long refDocumentoLinha { get; set; }
		public DateTime Data { get; set; }
		public int RefeicoesMarcadas { get; set; }

		/// <summary>A marcação (a linha de documento) que marcou esta refeição, ou null se a linha já não existe.</summary>
		public RefeicaoMarcacao GetMarcacao()
		{
			var l = new DocumentoLinha(Database);
			if (refDocumentoLinha == 0 || !l.Select(refDocumentoLinha) || l.deleted != Deleteds.NotDeleted || l.Documento == null) return null;
			return new RefeicaoMarcacao(l);
		}
	}

	/// <summary>A marcação de uma refeição: a linha de documento que a marcou.</summary>
	public class RefeicaoMarcacao
	{
		public RefeicaoMarcacao(DocumentoLinha linha)
		{
			DocumentoLinha = linha;
		}

		public DocumentoLinha DocumentoLinha { get; private set; }

		public object GetDocumento()
		{
			return DocumentoLinha.Documento;
		}
	}

	public partial class RefeicaoList : Sige3List<Refeicao>
	{
		public RefeicaoList(Sige3Database db) : base(db) { }

		/// <summary>As refeições marcadas num dia.</summary>
		public void SelectByData(DateTime data)
		{
			Clear();
			SelectWhere("data = @p0", data.Date);
		}

		/// <summary>
		/// Marca as refeições de uma linha gravada: uma por cada dia útil da sua marcação que ainda não
		/// tenha refeição desta linha.
		/// </summary>
		public static void Marcar(DocumentoLinha linha)
		{
			var marcadas = new RefeicaoList(linha.Database);
			marcadas.SelectWhere("refdocumentolinha = @p0", linha.ID);
			linha.Marcacao.DiasUteis = null;
			foreach (DateTime dia in linha.Marcacao.DiasUteis.Where(d => !marcadas.Exists(r => r.Data.Date == d)))
				new Refeicao(linha.Database)
				{
					refUtilizador = linha.refUtilizador, refProduto = linha.refProduto, refPeriodo = linha.refPeriodo,
					refDocumentoLinha = linha.ID, Data = dia, RefeicoesMarcadas = 1
				}.Insert();
		}

		/// <summary>
		/// Desmarca o que uma linha estornada (com a marcação e a quantidade estornadas) tinha marcado: em
		/// cada dia útil da marcação tira a quantidade a dividir pelos dias.
		/// </summary>
		public static void Desmarcar(DocumentoLinha linha)
		{
			linha.Marcacao.DiasUteis = null;
			var dias = linha.Marcacao.DiasUteis;
			if (dias.Count == 0) return;
			int porDia = (int)Math.Round(linha.Quant / dias.Count, MidpointRounding.AwayFromZero);
			foreach (DateTime dia in dias)
				linha.Database.Execute("update refeicao set refeicoesmarcadas = greatest(0, refeicoesmarcadas - @p0) " +
					"where deleted = 0 and refdocumentolinha = @p1 and data = @p2", porDia, linha.ID, dia);
		}
	}
}
