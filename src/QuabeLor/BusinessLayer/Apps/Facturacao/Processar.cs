using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.CalteviaApplication;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
	/// <summary>Progresso do processamento, de 0 a 1.</summary>
	public delegate void EventProcessarProgress(double percent);
	public delegate void EventProcessarError(ProcessarErrors error);
	/// <summary>O que está a ser processado (o nome do utilizador).</summary>
	public delegate void EventProcessarProgressMsg(string msg);

	public enum ProcessarErrors
	{
		/// <summary>Um ou mais utilizadores já foram processados no mês.</summary>
		JaProcessado,
		/// <summary>Falta a série do processamento.</summary>
		SemSerie,
		/// <summary>Um ou mais utilizadores não foram processados por um erro (ver ErrorMessage).</summary>
		Erro
	}

	/// <summary>
	/// O processamento mensal: para cada utilizador ainda não processado no mês de Data, cria em
	/// rascunho (Status Created, sem série nem número) o documento do seu cliente com as avenças do
	/// mês e as compras do cesto por facturar; as linhas negativas vão para uma nota de crédito.
	/// </summary>
	public class Processar
	{
		public Processar(Sige3Database db)
		{
			Database = db;
			Data = Sige3AppBase.Now.Date;
			Utilizadores = new UtilizadorList(db);
		}

		public Sige3Database Database { get; private set; }
		/// <summary>A série das faturas do processamento (tem de existir).</summary>
		public TipoDocumentoSerie Serie { get; set; }
		public UtilizadorList Utilizadores { get; set; }
		public ProcessamentoPrevioTipos ProcessamentoTipo { get; set; }
		/// <summary>A data dos documentos; o seu mês é o mês processado.</summary>
		public DateTime Data { get; set; }

		public event EventProcessarProgress OnProgress;
		public event EventProcessarError OnError;
		public event EventProcessarProgressMsg OnProgressMsg;

		/// <summary>
		/// Processa os Utilizadores: devolve o processamento criado, ou null se nenhum utilizador ficou
		/// processado (então não fica gravado). transaccao: cada utilizador é gravado na sua transacção
		/// (um erro desfaz só esse utilizador). cestoAte: factura as compras do cesto até essa data
		/// (antes de 1900: nenhuma).
		/// </summary>
		public Processamento ProcessarDocumentos(bool transaccao, string descricao, DateTime cestoAte)
		{
			if (Serie == null)
			{
				Erro(ProcessarErrors.SemSerie);
				return null;
			}
			bool comCesto = cestoAte.Year >= 1900;
			var proc = new Processamento(Database)
			{
				Nome = descricao,
				Data = Data.Date,
				Tipo = ProcessamentoTipo,
				DataCesto = comCesto ? cestoAte.Date : (DateTime?)null
			};
			proc.Insert();

			bool jaProcessado = false, erro = false;
			int processados = 0;
			for (int i = 0; i < Utilizadores.Count; i++)
			{
				Utilizador u = Utilizadores[i];
				if (OnProgressMsg != null) OnProgressMsg(u.Nome);
				if (OnProgress != null) OnProgress((double)i / Utilizadores.Count);

				var pu = new ProcessamentoUtilizador(Database) { refProcessamento = proc.ID, refUtilizador = u.ID };
				string anterior = ProcessadoEm(u, proc);
				if (anterior != null)
				{
					pu.ErrorMessage = "Já processado no mês (" + anterior + ").";
					pu.Insert();
					jaProcessado = true;
					continue;
				}

				bool trans = Database.StartTransactionIfStartedByMe(transaccao);
				try
				{
					pu.ErrorMessage = ProcessarUtilizador(proc, pu, u, comCesto, cestoAte);
					pu.Processado = pu.ErrorMessage == null;
					if (pu.ID == 0) pu.Insert(); else pu.Update();
					Database.CommitIfStartedByMe(trans);
					if (pu.Processado) processados++;
				}
				catch (Exception e)
				{
					Database.RollbackIfStartedByMe(trans);
					pu.ID = 0;
					pu.Processado = false;
					pu.ErrorMessage = e.Message;
					pu.Insert();
					erro = true;
				}
			}
			if (OnProgress != null) OnProgress(1);

			if (processados == 0)
			{
				proc.Delete();
				proc = null;
			}
			if (jaProcessado) Erro(ProcessarErrors.JaProcessado);
			if (erro) Erro(ProcessarErrors.Erro);
			return proc;
		}

		void Erro(ProcessarErrors e)
		{
			if (OnError != null) OnError(e);
		}

		/// <summary>O nome de outro processamento (não apagado) do mesmo mês em que o utilizador ficou processado, ou null.</summary>
		string ProcessadoEm(Utilizador u, Processamento proc)
		{
			object nome = Database.Scalar(
				"select coalesce(p.nome, '') from processamentoutilizador pu join processamento p on p.id = pu.refprocessamento " +
				"where pu.deleted = 0 and p.deleted = 0 and pu.processado and pu.refutilizador = @p0 and p.id <> @p1 " +
				"and date_trunc('month', p.data) = date_trunc('month', @p2::timestamp) order by p.id limit 1",
				u.ID, proc.ID, proc.Data);
			return nome == null || nome is DBNull ? null : (string)nome;
		}

		/// <summary>Cria os documentos do utilizador; devolve null, ou porque não foi processado.</summary>
		string ProcessarUtilizador(Processamento proc, ProcessamentoUtilizador pu, Utilizador u, bool comCesto, DateTime cestoAte)
		{
			Dependente dep = u.Dependentes.FirstOrDefault(d => d.Terceiro != null);
			if (dep == null) return "O utilizador não tem cliente.";

			var linhas = LinhasAvencas(u, proc.Data);
			var cesto = new CestoCompraProdutosList(Database);
			if (comCesto)
			{
				cesto.SelectPorFacturar(u.ID, cestoAte);
				foreach (CestoCompraProdutos c in cesto) linhas.Add(LinhaCesto(c, u));
			}
			if (linhas.Count == 0) return "Nada a facturar no mês.";

			pu.Insert();
			bool desconto = ProcessamentoTipo == ProcessamentoPrevioTipos.Desconto || CalteviaApplication.SIGE.Facturacao.Params.AvencaNegativaDesconto;
			if (desconto)
				CriarDocumento(proc, pu, u, dep.Terceiro, linhas);
			else
			{
				CriarDocumento(proc, pu, u, dep.Terceiro, linhas.Where(l => l.TotalComIva >= 0).ToList());
				CriarDocumento(proc, pu, u, dep.Terceiro, linhas.Where(l => l.TotalComIva < 0).ToList());
			}

			foreach (CestoCompraProdutos c in cesto)
			{
				c.Facturado = true;
				c.refProcessamento = proc.ID;
				c.Update();
			}
			return null;
		}

		/// <summary>Uma linha por avença do utilizador com algo a cobrar no mês de mes.</summary>
		List<DocumentoLinha> LinhasAvencas(Utilizador u, DateTime mes)
		{
			var linhas = new List<DocumentoLinha>();
			var avencas = new UtilizadorAvencaList(Database);
			avencas.SelectByUtilizadorMes(u.ID, mes);
			foreach (UtilizadorAvenca a in avencas)
			{
				// A periódica cobra a sua quantidade nos meses da periodicidade; a proporcional, por
				// cada dia da semana marcado do mês entre o início e o fim.
				DateTime ini, fim;
				bool proporcional = a.Tipo == Sige3EnumTipoAvenca.Proporcional;
				if (!a.PeriodoNoMes(mes, out ini, out fim) || (!proporcional && !a.MesDaPeriodicidade(mes))) continue;
				var l = new DocumentoLinha(Database);
				l.Produto = a.Produto;
				if (!string.IsNullOrEmpty(a.Descricao)) l.Descricao = a.Descricao;
				l.PrecoUnitario = a.PrecoUnitario;
				l.DescontoTaxa = a.DescontoTotal;
				l.refUtilizador = u.ID;
				l.MarcacaoInicio = ini;
				l.MarcacaoFim = fim;
				l.Quant = a.Quant;
				if (proporcional)
				{
					l.MarcacaoSeg = a.Seg; l.MarcacaoTer = a.Ter; l.MarcacaoQua = a.Qua; l.MarcacaoQui = a.Qui;
					l.MarcacaoSex = a.Sex; l.MarcacaoSab = a.Sab; l.MarcacaoDom = a.Dom;
					l.Quant = a.Quant * l.Marcacao.DiasUteis.Count;
				}
				if (l.Quant == 0) continue;
				l.MarcacaoActiva = true;
				linhas.Add(l);
			}
			return linhas;
		}

		/// <summary>A linha de uma compra do cesto: o seu valor unitário é com IVA.</summary>
		DocumentoLinha LinhaCesto(CestoCompraProdutos c, Utilizador u)
		{
			var l = new DocumentoLinha(Database);
			l.Produto = QuabeLor.Business.Referencias.Get<Produto>(Database, c.refProduto);
			if (!string.IsNullOrEmpty(c.Obs)) l.Descricao = (l.Descricao + " " + c.Obs).Trim();
			l.Quant = c.Quantidade;
			l.PrecoUnitario = Math.Round(c.Valor / (1 + l.IvaTaxa), 6, MidpointRounding.AwayFromZero);
			l.refUtilizador = u.ID;
			l.MarcacaoInicio = c.Data;
			l.MarcacaoFim = c.Data;
			return l;
		}

		/// <summary>
		/// Grava em rascunho o documento das linhas: fatura se o total não é negativo, senão nota de
		/// crédito com as linhas de sinal trocado.
		/// </summary>
		void CriarDocumento(Processamento proc, ProcessamentoUtilizador pu, Utilizador u, Terceiro cliente, List<DocumentoLinha> linhas)
		{
			if (linhas.Count == 0) return;
			bool notaCredito = linhas.Sum(l => l.TotalComIva) < 0;
			if (notaCredito)
				foreach (var l in linhas) l.PrecoUnitario = -l.PrecoUnitario;

			var doc = new Documento(Database);
			doc.FillTerceiro(null, proc.Data, cliente);
			doc.Utilizador = u;
			if (CalteviaApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador)
			{
				doc.Nome = u.Nome;
				doc.NIF = u.NContribuinte;
			}
			doc.Status = DocumentoStatus.Created;
			doc.Obs = proc.Nome;
			foreach (var l in linhas) doc.Linhas.Add(l);
			doc.Total = doc.Totais.TotalComIva;
			doc.InsertTemp();
			for (int i = 0; i < linhas.Count; i++)
			{
				linhas[i].Documento = doc;
				linhas[i].Ordem = i;
				linhas[i].Insert();
			}
			new ProcessamentoDocumento(Database)
			{
				refProcessamento = proc.ID,
				refProcessamentoUtilizador = pu.ID,
				refDocumento = doc.ID,
				NotaCredito = notaCredito
			}.Insert();
		}
	}
}
