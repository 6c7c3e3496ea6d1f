/*
 * Exposes application parameters grouped by area through static singletons whose partial classes
 * collect properties from several files. Every getter calls Parametros on each access; these
 * objects store nothing themselves.
 */
using QuabeLor.Business;

namespace QuabeLor.Business.CalteviaApplication
{
	/// <summary>Os parâmetros do SIGE, por área, lidos da tabela parametro.</summary>
	public class SIGE
	{
		/// <summary>
		/// Created once with the class's static state, so every caller shares the same instances.
		/// </summary>
		public static SIGEParams Params { get; } = new SIGEParams();
		public static FacturacaoApp Facturacao { get; } = new FacturacaoApp();
		public static SistemaApp Sistema { get; } = new SistemaApp();
	}

	public partial class SIGEParams
	{
		public DocumentoParams Documento { get; } = new DocumentoParams();
		public MultibancoParams Multibanco { get; } = new MultibancoParams();
		public ContabilidadeParams Contabilidade { get; } = new ContabilidadeParams();
	}

	public partial class DocumentoParams
	{
		/// <summary>
		/// Each bool reads the named parameter through Parametros.GetBool; the string passed must
		/// match the parameter's key.
		/// </summary>
		public bool ImprimeDividaCliente { get { return Parametros.GetBool("ImprimeDividaCliente"); } }
		public bool DocumentPrintA5 { get { return Parametros.GetBool("DocumentPrintA5"); } }
	}

	public partial class MultibancoParams
	{
		public bool MBGeraReferenciaFactura { get { return Parametros.GetBool("MBGeraReferenciaFactura"); } }
		public bool UsaCheckReferencia { get { return Parametros.GetBool("UsaCheckReferencia"); } }
	}

	public partial class ContabilidadeParams
	{
		public bool ObrigaObsCredito { get { return Parametros.GetBool("ObrigaObsCredito"); } }
	}

	/// <summary>
	/// FacturacaoApp and SistemaApp only wrap a Params object, so calls read as
	/// SIGE.Facturacao.Params.X.
	/// </summary>
	public class FacturacaoApp
	{
		public FacturacaoParams Params { get; } = new FacturacaoParams();
	}

	public partial class FacturacaoParams
	{
		public int EnvioEmailIntervalo { get { return Parametros.GetInt("EnvioEmailIntervalo"); } }
		public bool EmitirAvencaParaOUtilizador { get { return Parametros.GetBool("EmitirAvencaParaOUtilizador"); } }
		public bool UmDocumentoPorDependente { get { return Parametros.GetBool("UmDocumentoPorDependente"); } }
		public bool PermiteAlterarLinhas { get { return Parametros.GetBool("PermiteAlterarLinhas"); } }
		public bool AvencaNegativaDesconto { get { return Parametros.GetBool("AvencaNegativaDesconto"); } }
	}

	public class SistemaApp
	{
		public SistemaParams Params { get; } = new SistemaParams();
	}

	public partial class SistemaParams
	{
		public bool CarregamentoSocial { get { return Parametros.GetBool("CarregamentoSocial"); } }
	}
}
