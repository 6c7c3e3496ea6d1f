using System;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.CalteviaApplication
{
	public partial class SIGEParams
	{
		public SerieParams Serie { get; } = new SerieParams();
	}

	/// <summary>As séries que cada operação usa.</summary>
	public class SerieParams
	{
		/// <summary>
		/// A série activa na data, da entidade actual, do tipo de documento que a configuração usa
		/// (as séries sem entidade servem qualquer uma; faturas e processamentos: fatura; recebimentos: recibo; notas de crédito do processamento:
		/// nota de crédito; adiantamentos: recibo de adiantamento). Null se não há nenhuma.
		/// </summary>
		public TipoDocumentoSerie GetSerie(DateTime data, TipoConfiguracaoSerie config, object ignorado = null)
		{
			TiposDocumento tipo;
			switch (config)
			{
				case TipoConfiguracaoSerie.Faturas:
				case TipoConfiguracaoSerie.Processamento: tipo = TiposDocumento.Fatura; break;
				case TipoConfiguracaoSerie.Recebimento: tipo = TiposDocumento.Recibo; break;
				case TipoConfiguracaoSerie.ProcessamentoNotaCredito: tipo = TiposDocumento.NotaCredito; break;
				case TipoConfiguracaoSerie.AdiantamentoCliente: tipo = TiposDocumento.RecibosAdiantamentoCliente; break;
				default: return null;
			}
			var l = new TipoDocumentoSerieList(Sige3AppBase.Database);
			l.SelectByTipoDocumentoTipoActivo(tipo, data);
			long entidade = Sige3AppBase.Database.EntidadeActual.ID;
			return l.Find(s => s.refEntidade == entidade) ?? l.Find(s => s.refEntidade == 0);
		}
	}

	public partial class ContabilidadeParams
	{
		/// <summary>A série cujos documentos se mostram sem IVA (parâmetro SerieImpressaoSemIva = id), ou null.</summary>
		public TipoDocumentoSerie SerieImpressaoSemIva
		{
			get { return Referencias.Get<TipoDocumentoSerie>(Sige3AppBase.Database, Parametros.GetLong("SerieImpressaoSemIva")); }
		}
	}

	public partial class FacturacaoParams
	{
		/// <summary>O produto facturado nos prolongamentos (parâmetro ProdutoFacturacaoProlongamento = id), ou null.</summary>
		public Produto ProdutoFacturacaoProlongamento
		{
			get { return Referencias.Get<Produto>(Sige3AppBase.Database, Parametros.GetLong("ProdutoFacturacaoProlongamento")); }
		}
	}
}
