using System.ComponentModel;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Terceiros
{
	public partial class Terceiro
	{
		/// <summary>Os documentos do cliente ainda em aberto, sem os estornos (lidos de novo em cada chamada).</summary>
		[Browsable(false)]
		public DocumentoList DocumentosEmAbertoExcludingEstornos
		{
			get
			{
				var l = new DocumentoList(Database);
				l.SelectAbertosByTerceiroExcludingExtornos(this);
				return l;
			}
		}
	}
}
