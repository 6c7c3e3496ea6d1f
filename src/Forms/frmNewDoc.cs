/*
 * Runs a two-page wizard that fills in a new Documento for either a client (terceiro) or a user,
 * then its document type, series and next number. InitMe loads each list, binds it to a combo and
 * wires the handlers; the chained handlers then keep Documento in step with the selections. A
 * third-party change reloads its dependants, payment condition and document types; a type change
 * reloads series; a series change sets the next number and whether Next is enabled. Showing page
 * two from Next checks page one and steps back if something is missing.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Forms;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.Databind;
using QuabeLor.Forms.NewForms;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Terceiros.CondicoesPagamentos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.SIGE3.Facturacao.Properties;
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
	/// <summary>
	/// Form para os new docs (das avenças)
	/// </summary>
	public partial class frmNewDoc : FormCalteviaBase
	{
		#region member
		private Documento doc;
		/// <summary>
		/// Set by InitMe when no invoice series is configured; OnLoad reads it and closes the form
		/// once it has loaded.
		/// </summary>
		private bool CloseMe = false;
		#endregion member

		#region construct
		public frmNewDoc()
		{
			InitializeComponent();
			InitMe();
			
			header1.Image = BitmapCache.GetBitmap(Properties.Resources.icon_documento);
		}
		private void InitMe()
		{
			//resolver o tema das series
			var now = Sige3AppBase.Now;
			// The series is looked up for the application's current time; if it is null, InitMe
			// returns before any list is bound or handler wired, and the form closes on load.
			var serie = CalteviaApplication.SIGE.Params.Serie.GetSerie(now, Types.Enums.TipoConfiguracaoSerie.Faturas);
			if (serie == null) { System.Windows.Forms.MessageBox.Show("Falta configurar série das faturas", CalteviaResources.Facturacao, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); CloseMe = true; return; }


			// Both radio buttons share one handler, which only reads chkCliente.Checked to decide
			// the mode.
			chkCliente.CheckedChanged += chkCliente_CheckedChanged;
			chkUtilizador.CheckedChanged += chkCliente_CheckedChanged;

			//Terceiros
			var tList = new TerceiroList(Sige3AppBase.Database);
			// chkCliente starts checked in the designer, so this loads clients, minus inactive
			// ones.
			tList.SelectByTipo(chkCliente.Checked ? TerceiroTipos.Cliente : TerceiroTipos.Fornecedor);
			tList.RemoveAll(p => p.Estado == Types.Enums.TerceiroEstados.Inativo);

			var l = tList.AsGeneric;
			cbwrTerceiro.DataBind(Documento.Terceiro, "TerceiroID", l, "Nome", "TerceiroID", "Codigo");
			cbwrTerceiro.SelectedValueChanged += cbwrTerceiro_SelectedValueChanged;

			var tlDUti = new TipoDocumentoSerieList(Sige3AppBase.Database);
			cmbUtilizadorDependente.DataBind(Documento.Utilizador, "UtilizadorID", tlDUti.AsGeneric, "Nome", "UtilizadorID");
			cmbUtilizadorDependente.SelectedValueChanged += cmbUtilizadorDependente_SelectedValueChanged;
			// The dependant-user combo is shown only when the avença-for-user parameter is on;
			// chkCliente_CheckedChanged applies the same rule.
			if (CalteviaApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador == false)
			{
				cmbUtilizadorDependente.Visible = false;
				lblDep.Visible = false;
			}

			//Series
			cbwrSerie.SelectedValueChanged += cbwrSerie_SelectedValueChanged;

			//Utilizadores
			var uList = new UtilizadorList(Sige3AppBase.Database);
			uList.SelectAll();
			l = uList.AsGeneric;
			cbbUtilizador.DataBind(Documento.Utilizador, "UtilizadorID", l, "Nome", "UtilizadorID");

			//CondPag
			var cpList = new CondicaoPagamentoList(Sige3AppBase.Database);
			cpList.SelectAll();
			l = cpList.AsGeneric;
			// A fresh object is assigned so the combo binds to a non-null payment condition before
			// the first one is selected.
			Documento.CondicaoPagamento = new CondicaoPagamento(Sige3AppBase.Database);
			cbwrCondPag.DataBind(Documento.CondicaoPagamento, "CondicaoPagamentoID", l, "Nome", "CondicaoPagamentoID", "Codigo");
			cbwrCondPag.SelectedValueChanged += cbwrCondPag_SelectedValueChanged;
			// The handler is already wired, so selecting the first condition also sets the due
			// date.
			cbwrCondPag.SelectFirstIfExists();

			//Series Document
			Documento.Serie = new TipoDocumentoSerie(Sige3AppBase.Database);
			Documento.Serie = serie;
			var tlSerie = new TipoDocumentoSerieList(Sige3AppBase.Database);
			// Uses DateTime.Now here, while dates written to the document use Sige3AppBase.Now.
			tlSerie.SelectByTipoDocumentoActivo(serie.TipoDocumento, DateTime.Now);
			cbwrSerie.DataBind(Documento.Serie, "TipoDocumentoSerieID", tlSerie.AsGeneric, "Nome", "TipoDocumentoSerieID", "Sigla");

			var tldtp = new TipoDocumentoList(Sige3AppBase.Database);
			tldtp.SelectAll();
			tldtp.FilterNotFacturacao();
			cbwrTipoDoc.DataBind(Documento.TipoDocumento, "TipoDocumentoID", tldtp.AsGeneric, "Nome", "TipoDocumentoID", "Codigo");
			cbwrTipoDoc.SelectedValueChanged += cbwrTipoDoc_SelectedValueChanged;
			// Selecting the first type runs cbwrTipoDoc_SelectedValueChanged, which loads the
			// series, fills txtNum and sets NextEnabled.
			cbwrTipoDoc.SelectFirstIfExists();

			wizardPage2.ShowFromNext += wizardPage2_ShowFromNext;
		}

		/// <summary>
		/// A real dependant (ID not 0) supplies the document's NIF, name and user reference. The
		/// ID-0 placeholder added at the top of the list, or no selection, restores the selected
		/// terceiro's data instead.
		/// </summary>
		private void cmbUtilizadorDependente_SelectedValueChanged(object sender, EventArgs e)
		{
			ComboItem selected = (sender as CalteviaComboBox).SelectedItem as ComboItem;
			if (selected != null && selected.Item != null && selected.Item is Utilizador && (selected.Item as Utilizador).ID != 0)
			{
				Utilizador u = selected.Item as Utilizador;
				Documento.NIF = u.NContribuinte;
				Documento.Nome = u.Nome;
				Documento.refUtilizador = u.UtilizadorID;
			}
			else
			{
				if (cbwrTerceiro.SelectedItem != null && cbwrTerceiro.SelectedItem is ComboItem && (cbwrTerceiro.SelectedItem as ComboItem).Item != null)
				{
					Documento.SetTerceiroFill((cbwrTerceiro.SelectedItem as ComboItem).Item as Terceiro);
				}
			}
		}
		#endregion construct

		#region propertys
		/// <summary>
		/// Every read has side effects: it copies the due date and txtNum into the document and
		/// resets dtEmissao and Data to Sige3AppBase.Now. txtNum must hold an integer, or int.Parse
		/// throws; the designer's "0" gives NumTemp 0.
		/// </summary>
		public Documento Documento
		{
			get
			{
				if (doc == null)
				{
					doc = new Documento(Sige3AppBase.Database);
				}
				doc.DataVencimento = dtpDataVenc.Value;
				doc.NumTemp = int.Parse(txtNum.Text);

				dtEmissao.Value = Sige3AppBase.Now;
				doc.Data = dtEmissao.Value;
				return doc;
			}
			set { doc = value; }
		}
		#endregion propertys

		#region methods
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (CloseMe) Close();
		}
		/// <summary>
		/// In user mode the selected user supplies Utilizador and Conta, and its first dependant
		/// supplies the terceiro; with no dependant the wizard goes back to page one. In client
		/// mode the page only requires a selected terceiro.
		/// </summary>
		private void wizardPage2_ShowFromNext(object sender, EventArgs e)
		{
			if (chkUtilizador.Checked)
			{
				Utilizador ut = new Utilizador(Sige3AppBase.Database);
				if (cbbUtilizador.SelectedItem != null)
				{
					ut.Select((long)(cbbUtilizador.SelectedItem as ComboItem).GetValue());
					Documento.Utilizador = ut;
					Documento.Conta = ut.Conta;
				}
				if (ut.Dependentes.Count > 0) Documento.SetTerceiroFill(ut.Dependentes[0].Terceiro);
				else 
				{
					MsgBox.Go(MsgTipo.Atencao, "Não tem terceiro associado!", MsgBots.Ok);
					wizard1.Back();
				}
			}
			else
			{
				if (cbwrTerceiro.SelectedItem == null)
				{
					MsgBox.Go(MsgTipo.Atencao, "Tem de selecionar um terceiro!", MsgBots.Ok);
					wizard1.Back();
				}
			}
		}

		/// <summary>
		/// Handlers here treat sender as the selected ComboItem. The due date is now plus the
		/// condition's Dias, so 30 days gives a date thirty days after Sige3AppBase.Now.
		/// </summary>
		private void cbwrCondPag_SelectedValueChanged(object sender, EventArgs e)
		{
			CondicaoPagamento cp = null;

			cp = new CondicaoPagamento(Sige3AppBase.Database);
			if (sender != null)
			{
				cp.Select((long)(sender as ComboItem).GetValue());
				Documento.CondicaoPagamento = cp;
				dtpDataVenc.Value = Sige3AppBase.Now.AddDays(cp.Dias);
				Documento.DataVencimento = dtpDataVenc.Value;
			}
		}

		/// <summary>
		/// SetTerceiroFill runs even when Select finds no row.
		/// </summary>
		private void cbwrTerceiro_SelectedValueChanged(object sender, EventArgs e)
		{
			Terceiro terceiro = new Terceiro(Sige3AppBase.Database);

			if (sender != null)
			{
				bool encontrado = terceiro.Select((long)(sender as ComboItem).GetValue());
				Documento.SetTerceiroFill(terceiro);
				List<object> l = null;
				if (encontrado) l = terceiro.GetDependentes().AsGeneric;
				else l = new List<object>();
				// The blank Utilizador at index 0 gives the dependant combo a "no dependant"
				// choice with ID 0.
				l.Insert(0, new Utilizador(Sige3AppBase.Database));
				cmbUtilizadorDependente.ListBindRefresh(l);
				// Setting the terceiro's own condition can change the due date through
				// cbwrCondPag_SelectedValueChanged.
				cbwrCondPag.SelectedItem = terceiro.CondicaoPagamento;

				var tl = new TipoDocumentoList(Sige3AppBase.Database);
				tl.SelectAll();
				tl.FilterNotFacturacao();
				cbwrTipoDoc.ListBindRefresh(tl.AsGeneric);
			}
		}

		/// <summary>
		/// A null sender leaves Documento.Serie null, which disables Next. If Select fails, txtNum
		/// keeps its old value but Serie is still set.
		/// </summary>
		private void cbwrSerie_SelectedValueChanged(object sender, EventArgs e)
		{
			TipoDocumentoSerie serie = null;

			if (sender != null)
			{
				serie = new TipoDocumentoSerie(Sige3AppBase.Database);

				if (serie.Select((long)(sender as ComboItem).GetValue()))
				{
					txtNum.Text = serie.GetNextNum().ToString();
				}
			}

			Documento.Serie = serie;
			wizard1.NextEnabled = CanEnd();
		}

		/// <summary>
		/// Next stays enabled only while a series object is assigned.
		/// </summary>
		private bool CanEnd()
		{
			return Documento.Serie != null;
		}

		private void cbwrTipoDoc_SelectedValueChanged(object sender, EventArgs e)
		{
			TipoDocumento tipo = null;

			if (sender != null)
			{
				tipo = new TipoDocumento(Sige3AppBase.Database);
				tipo.Select((long)(sender as ComboItem).GetValue());

				var tlSerie = new TipoDocumentoSerieList(Sige3AppBase.Database);
				tlSerie.SelectByTipoDocumentoActivo(tipo, DateTime.Now);
				// With more than one entity, only series of the current entity are offered.
				if (Sige3AppBase.Entidades.Count > 1)
					tlSerie.RemoveAll(o => o.refEntidade != Sige3AppBase.Database.EntidadeActual.ID);

				cbwrSerie.ListBindRefresh(tlSerie.AsGeneric);
				cbwrSerie.SelectFirstIfExists();
			}

			wizard1.NextEnabled = CanEnd();
			// The handler is called directly with the current item. An empty series list then
			// yields null, which disables Next.
			cbwrSerie_SelectedValueChanged(cbwrSerie.SelectedItem, null);
		}

		/// <summary>
		/// Client mode shows the terceiro controls, plus the dependant ones when the parameter
		/// allows, and reloads active clients. User mode shows only the user combo. DoEvents lets
		/// the visibility changes repaint before the query. Both modes reload document types.
		/// </summary>
		private void chkCliente_CheckedChanged(object sender, EventArgs e)
		{
			List<object> l = null;
			TerceiroList tList = new TerceiroList(Sige3AppBase.Database);
			UtilizadorList uList = new UtilizadorList(Sige3AppBase.Database);


			if (chkCliente.Checked)
			{
				lblTerc.Visible = true;
				cbwrTerceiro.Visible = true;
				if (CalteviaApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador)
				{
					cmbUtilizadorDependente.Visible = true;
					lblDep.Visible = true;
				}
				lblUt.Visible = false;
				cbbUtilizador.Visible = false;
				CalteviaApplication.DoEvents();
				tList.SelectByTipo(TerceiroTipos.Cliente);
				tList.RemoveAll(p => p.Estado == Types.Enums.TerceiroEstados.Inativo);
				l = tList.AsGeneric;
				cbwrTerceiro.ListBindRefresh(l);
			}
			else
			{
				lblTerc.Visible = false;
				cbwrTerceiro.Visible = false;
				cmbUtilizadorDependente.Visible = false;
				lblDep.Visible = false;
				lblUt.Visible = true;
				cbbUtilizador.Visible = true;
				CalteviaApplication.DoEvents();
			}

			var tl = new TipoDocumentoList(Sige3AppBase.Database);
			tl.SelectAll();
			tl.FilterNotFacturacao();
			cbwrTipoDoc.ListBindRefresh(tl.AsGeneric);
		}
		#endregion methods
	}
}
