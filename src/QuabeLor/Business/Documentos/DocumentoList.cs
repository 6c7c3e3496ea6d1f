using System.Linq;
using QuabeLor.Business.Terceiros;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos
{
	/// <summary>Listas de documentos gravados (os rascunhos e os apagados não entram).</summary>
	public partial class DocumentoList : Sige3List<Documento>
	{
		public DocumentoList(Sige3Database db) : base(db) { }

		/// <summary>Os documentos de um cliente (não anulados) em que GetPorPagar não é 0, por data.</summary>
		public void SelectAbertosByTerceiro(long refTerceiro)
		{
			Clear();
			SelectWhere("refterceiro = @p0 and status <> @p1", refTerceiro, DocumentoStatus.Annuled);
			RemoveAll(d => d.GetPorPagar() == 0);
			SortByData();
		}

		/// <summary>Os documentos de um cliente em que GetPorPagarEcludingExtornos não é 0 (sem os estornos), por data.</summary>
		public void SelectAbertosByTerceiroExcludingExtornos(Terceiro terceiro)
		{
			Clear();
			SelectWhere("refterceiro = @p0 and status <> @p1", terceiro.ID, DocumentoStatus.Annuled);
			RemoveAll(d => d.GetPorPagarEcludingExtornos() == 0);
			SortByData();
		}

		/// <summary>Os estornos (não anulados) de um documento.</summary>
		public void SelectEstornosDe(Documento origem)
		{
			Clear();
			SelectWhere("refdocumentoorigem = @p0 and status <> @p1", origem.ID, DocumentoStatus.Annuled);
			RemoveAll(d => !d.IsExtorno());
		}

		/// <summary>Os documentos gravados, do mais recente para o mais antigo.</summary>
		public override void SelectAll()
		{
			base.SelectAll();
			Sort((a, b) => b.Data != a.Data ? b.Data.CompareTo(a.Data) : b.ID.CompareTo(a.ID));
		}

		/// <summary>Por data (e pela ordem de gravação), do mais antigo para o mais recente.</summary>
		public void SortByData()
		{
			Sort((a, b) => a.Data != b.Data ? a.Data.CompareTo(b.Data) : a.ID.CompareTo(b.ID));
		}
	}
}
