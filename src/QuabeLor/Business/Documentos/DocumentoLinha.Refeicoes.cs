using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Data;

namespace QuabeLor.Business.Documentos
{
	public partial class DocumentoLinha
	{
		/// <summary>Grava a linha; numa linha de refeições com "Marcar" de um documento emitido (não de crédito), marca as refeições.</summary>
		public override bool Update()
		{
			bool ok = base.Update();
			var d = Documento;
			if (ok && MarcacaoActiva && refUtilizador != 0 && Produto != null && Produto.Tipo == ProdutoTipos.Refeicao && d != null
				&& d.deleted == Deleteds.NotDeleted && !d.IsCredito()
				&& (d.Status == DocumentoStatus.Integrado || d.Status == DocumentoStatus.Processado || d.Status == DocumentoStatus.PosShadow))
				RefeicaoList.Marcar(this);
			return ok;
		}

		/// <summary>Uma cópia nova (sem ID) da linha, no documento doc.</summary>
		public DocumentoLinha CopiaPara(Documento doc)
		{
			var l = new DocumentoLinha(Database);
			foreach (var p in Mapped()) p.SetValue(l, p.GetValue(this));
			l.Documento = doc;
			return l;
		}
	}
}
