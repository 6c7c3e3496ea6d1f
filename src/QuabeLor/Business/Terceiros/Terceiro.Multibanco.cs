using System.ComponentModel;
using QuabeLor.Business.Multibanco;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Terceiros
{
	/// <summary>A referência Multibanco do cliente.</summary>
	public partial class Terceiro
	{
		MBReferencia _mbReferencia;
		bool _mbLida;

		/// <summary>A referência em vigor do cliente (a mais recente), ou null; lida uma vez por objecto.</summary>
		[Browsable(false)]
		public MBReferencia MBReferencia
		{
			get
			{
				if (!_mbLida)
				{
					var l = new MBReferenciaList(Database);
					l.SelectByTerceiro(ID);
					_mbReferencia = l.Count == 0 ? null : l[l.Count - 1];
					_mbLida = true;
				}
				return _mbReferencia;
			}
		}
	}

	public partial class TerceiroList
	{
		/// <summary>Os clientes com documentos em aberto, por nome.</summary>
		public void SelectByClienteDocAbertos()
		{
			Clear();
			SelectWhere("tipo = @p0 and id in (select refterceiro from documento where deleted = 0)", TerceiroTipos.Cliente);
			RemoveAll(t => t.DocumentosEmAberto.Count == 0);
			Sort((a, b) => string.Compare(a.Nome, b.Nome, System.StringComparison.CurrentCultureIgnoreCase));
		}
	}
}
