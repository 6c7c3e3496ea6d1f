/*
 * Gives a client its open documents in two lists, one with reversals and one without, each read
 * from the database on first access.
 */
using System.ComponentModel;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Terceiros
{
	/// <summary>Os documentos em aberto do cliente (lidos uma vez por objecto).</summary>
	public partial class Terceiro
	{
		DocumentoList _emAberto, _emAbertoSemEstornos;

		[Browsable(false)]
		public DocumentoList DocumentosEmAberto
		{
			get
			{
				// After the first read the list is kept for the object's life, so later payments
				// or new documents appear only on a new Terceiro object.
				if (_emAberto == null)
				{
					_emAberto = new DocumentoList(Database);
					_emAberto.SelectAbertosByTerceiro(ID);
				}
				return _emAberto;
			}
		}

		[Browsable(false)]
		public DocumentoList DocumentosEmAbertoExcludingEstornos
		{
			get
			{
				if (_emAbertoSemEstornos == null)
				{
					_emAbertoSemEstornos = new DocumentoList(Database);
					_emAbertoSemEstornos.SelectAbertosByTerceiroExcludingExtornos(this);
				}
				return _emAbertoSemEstornos;
			}
		}
	}
}
