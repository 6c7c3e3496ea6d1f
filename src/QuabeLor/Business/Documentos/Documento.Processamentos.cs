using System;

namespace QuabeLor.Business.Documentos
{
	/// <summary>A anulação de um documento (os rascunhos de um processamento anulam-se).</summary>
	public partial class Documento
	{
		public bool Anulado { get; set; }
		public DateTime? DataAnulacao { get; set; }
	}
}
