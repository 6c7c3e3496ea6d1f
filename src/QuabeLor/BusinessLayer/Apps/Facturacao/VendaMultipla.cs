using System;
using System.Collections.Generic;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;

namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
	public delegate void EventVendaMultiplaError(ErrorsVendaMultipla error);
	public delegate void EventVendaMultiplaProgress(int percent);

	/// <summary>Um erro da venda múltipla: a mensagem e, se o erro é de um utilizador, esse utilizador.</summary>
	public class ErrorsVendaMultipla
	{
		public ErrorsVendaMultipla(string mensagem, Utilizador utilizador = null)
		{
			Mensagem = mensagem;
			Utilizador = utilizador;
		}

		public string Mensagem { get; private set; }
		public Utilizador Utilizador { get; private set; }

		public override string ToString()
		{
			return Utilizador == null ? Mensagem : Utilizador.Nome + ": " + Mensagem;
		}
	}

	/// <summary>Um produto da venda e a sua quantidade.</summary>
	public class VendaMultiplaProduto
	{
		public Produto Produto { get; set; }
		public double Quant { get; set; }
	}

	public class VendaMultiplaProdutoList : List<VendaMultiplaProduto>
	{
		public void AddRow(Produto produto, double quant)
		{
			Add(new VendaMultiplaProduto { Produto = produto, Quant = quant });
		}
	}

	/// <summary>
	/// Venda dos mesmos produtos a vários utilizadores: um documento por utilizador (cliente: o primeiro
	/// que paga por ele), do tipo e série escolhidos, com as datas escolhidas, gravado e integrado.
	/// </summary>
	public class VendaMultipla
	{
		readonly Sige3Database _db;

		public VendaMultipla(Sige3Database db)
		{
			_db = db;
			Produtos = new VendaMultiplaProdutoList();
			Utilizadores = new UtilizadorList(db);
			Data = DateTime.Today;
			DataVencimento = DateTime.Today;
		}

		public event EventVendaMultiplaError OnError;
		public event EventVendaMultiplaProgress OnProgress;

		public TipoDocumento TipoDocumento { get; set; }
		public TipoDocumentoSerie Serie { get; set; }
		public DateTime Data { get; set; }
		public DateTime DataVencimento { get; set; }
		public VendaMultiplaProdutoList Produtos { get; private set; }
		public UtilizadorList Utilizadores { get; private set; }

		bool Erro(string mensagem, Utilizador u = null)
		{
			if (OnError != null) OnError(new ErrorsVendaMultipla(mensagem, u));
			return false;
		}

		/// <summary>
		/// Cria os documentos. Com TransStart, numa só transacção: ao primeiro erro nada fica gravado.
		/// Devolve se todos foram criados. Os produtos e utilizadores dados servem só este processamento.
		/// </summary>
		public bool Processar(bool TransStart)
		{
			try { return ProcessarDocumentos(TransStart); }
			finally { Produtos.Clear(); Utilizadores.Clear(); }
		}

		bool ProcessarDocumentos(bool TransStart)
		{
			if (Serie == null) return Erro("Falta escolher a série.");
			if (Produtos.Count == 0) return Erro("Falta escolher os produtos.");
			if (Utilizadores.Count == 0) return Erro("Falta escolher os utilizadores.");
			bool trans = _db.StartTransactionIfStartedByMe(TransStart);
			try
			{
				for (int i = 0; i < Utilizadores.Count; i++)
				{
					Utilizador u = Utilizadores[i];
					if (u.Dependentes.Count == 0 || u.Dependentes[0].Terceiro == null)
					{
						_db.RollbackIfStartedByMe(trans);
						return Erro("não tem cliente.", u);
					}
					var doc = new Documento(_db);
					doc.FillTerceiro(Serie, Data, u.Dependentes[0].Terceiro);
					doc.DataVencimento = DataVencimento;
					doc.Utilizador = u;
					foreach (var p in Produtos)
						doc.Linhas.Add(new DocumentoLinha(_db)
						{
							Documento = doc,
							Produto = p.Produto,
							Quant = p.Quant,
							PrecoUnitario = p.Produto.PrecoBase,
							refUtilizador = u.ID
						});
					var r = doc.UpdateAndIntegrate(false);
					if (!r.IsOk())
					{
						_db.RollbackIfStartedByMe(trans);
						return Erro(r.GetErrorMessage(), u);
					}
					if (OnProgress != null) OnProgress((i + 1) * 100 / Utilizadores.Count);
				}
				_db.CommitIfStartedByMe(trans);
				return true;
			}
			catch (Exception ex)
			{
				_db.RollbackIfStartedByMe(trans);
				return Erro(ex.Message);
			}
		}
	}
}
