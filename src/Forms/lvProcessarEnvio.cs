/*
 * Lists documents awaiting email dispatch for the current establishment and lets the user send
 * them, ignore them or switch between pending and sent entries. The filter reads a date range, a
 * document type, a posto and an optional payment mode. It stores the first four in fields and
 * loads the pending documents. The Enviados and PorEnviar commands reuse those fields to reload
 * the grid. Processar opens frmEnviarEmail with the selection and Ignorar marks the selection
 * through DocumentoEnvioList.Ignorar. After either one, the grid is refreshed and its first row is
 * selected.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Reporting;
using QuabeLor.Business;
using QuabeLor.Business.Artigos;
using QuabeLor.Business.Calculator;
using QuabeLor.Business.Config;
using QuabeLor.Business.Config.Locais;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Config.Series;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Conversores;
using QuabeLor.Business.Documentos.Pagamentos;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Sales;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Utilizadores.Sessões;
using QuabeLor.Business.Wiki;
using QuabeLor.Data;
using QuabeLor.Forms;
using QuabeLor.Forms.Documentos;
using QuabeLor.Forms.NewForms;
using QuabeLor.Forms.NewForms.CommonControls;
using QuabeLor.Forms.SIGE3;
using QuabeLor.Reports;
using QuabeLor.Reports.Extensions.Documents;
using QuabeLor.Resources.Properties;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Reports;
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;
using QuabeLor.Emails;

namespace QuabeLor.SIGE3.Facturacao.Forms
	{
	public class lvProcessarEnvio : ListViewer
		{
		/// <summary>
		/// Set by FilterTipoDocumento and read by Historico and Novos, so those commands follow the
		/// last filter run; while _tipo is null they load the unfiltered lists instead.
		/// </summary>
		private DateTime _datai;
		private DateTime _dataf;
		private TipoDocumento _tipo;
		private Posto _posto;

		public lvProcessarEnvio()
			{
			components = null;
			InitializeComponent();

			Title = CalteviaResources.Documentos;

			HideEdit = true;
			HideNew = true;
			HideApagar = true;
            // Processar acts on the whole selection. The other three are item commands, each
            // paired with a tester: Ignorar with TesterHistorico, Enviados with TesterEnviados and
            // PorEnviar with TesterNovos.
            AddCommand<DocumentoEnvio>( CalteviaResources.Processar, QuabeLor.Resources.Properties.Resources.icon_exportar, Processar, "", "" ).ItemCommand = false;
			AddCommand<DocumentoEnvio>( CalteviaResources.Ignorar, QuabeLor.Resources.Properties.Resources.icon_ignore, Ignorar, TesterHistorico, "", "" ).ItemCommand = true;
			AddCommand<DocumentoEnvio>( CalteviaResources.Enviados, QuabeLor.Resources.Properties.Resources.icon_history, Historico, TesterEnviados, "", "" ).ItemCommand = true;
			AddCommand<DocumentoEnvio>( CalteviaResources.PorEnviar, QuabeLor.Resources.Properties.Resources.MensagemEnviar, Novos, TesterNovos, "", "" ).ItemCommand = true;
			
			TipoDocumentoList tipos = TipoDocumentoList.GetAll();
			// Walks backwards so each RemoveAt leaves the indexes still to be checked in place.
			// Only the eight listed invoice, receipt, order, transport guide and credit note types
			// stay in the Tipos combo.
			for( int i = tipos.Count - 1; i >= 0 ; i-- )
				if (tipos[i].Tipo != TiposDocumento.FaturaRecibo &&
					tipos[i].Tipo != TiposDocumento.Fatura &&
					tipos[i].Tipo != TiposDocumento.Recibo &&
					tipos[i].Tipo != TiposDocumento.FaturaPedido &&
					tipos[i].Tipo != TiposDocumento.Pedido &&
					tipos[i].Tipo != TiposDocumento.GuiaTransporte &&
					tipos[i].Tipo != TiposDocumento.NotaCredito &&
					tipos[i].Tipo != TiposDocumento.FaturaAdiantamento)
					tipos.RemoveAt( i );
			
			TipoDocumentoList tiposComplete = new TipoDocumentoList( Sige3AppBase.Database );
			tiposComplete.Add( new TipoDocumento( Sige3AppBase.Database ) { Nome = "[Todos]" } );
			tiposComplete.AddRange( tipos );

			PostoList postosComplete = new PostoList( Sige3AppBase.Database );
			postosComplete.Add( new Posto( Sige3AppBase.Database ) { Nome = "[Todos]" } );
			postosComplete.AddRange( PostoList.GetByEstabelecimento( Sige3AppBase.EstabelecimentoID ) );
			
			// Five parameters are added. The payment mode controls sit at ParameterControls
			// indexes 8 and 9 and start hidden until a type that uses them is filtered.
			Filter.AddParameterDateTime( CalteviaResources.De, DateTime.Now );
			Filter.AddParameterDateTime( CalteviaResources.A, DateTime.Now );
			Filter.AddParameter( CalteviaResources.Tipos, new TipoDocumento( Sige3AppBase.Database ) { Nome = "[Todos]" }, tiposComplete, "Nome" );
			Filter.AddParameter( CalteviaResources.Posto, new Posto( Sige3AppBase.Database ) { Nome = "[Todos]" }, postosComplete, "Nome" );
			Filter.AddParameter( CalteviaResources.ModoPagamento, null, ModoPagamentoList.GetAll(), "Nome" );
			Filter.Method = FilterTipoDocumento;
			Filter.ParameterControls[8].Visible = false;
			Filter.ParameterControls[9].Visible = false;
			}

		private System.ComponentModel.IContainer components;

        private IEnumerable FilterTipoDocumento( object[] parameters )
			{
			_datai = DateTime.Now;
			if( parameters[0] != null )
				_datai = (DateTime)parameters[0];

			_dataf = DateTime.Now;
			if( parameters[1] != null )
				_dataf = (DateTime)parameters[1];
			
			_tipo = (parameters[2] as TipoDocumento);
			if( _tipo == null )
				return null;

			_posto = parameters[3] as Posto;

			// Only FaturaRecibo, Fatura, Recibo and FaturaAdiantamento show and apply the payment
			// mode filter; for any other type, a payment mode left selected is ignored.
			bool filtraModoPagamento = _tipo.Tipo == TiposDocumento.FaturaRecibo ||
				_tipo.Tipo == TiposDocumento.Fatura ||
				_tipo.Tipo == TiposDocumento.Recibo ||
				_tipo.Tipo == TiposDocumento.FaturaAdiantamento;
			
			Filter.ParameterControls[8].Visible = filtraModoPagamento;
			Filter.ParameterControls[9].Visible = filtraModoPagamento;

			// The dates are widened to whole days: a De of 14:30 becomes 00:00:00 of that day, and
			// an A of 09:10 becomes 23:59:59 of its day, so both end days are included.
			DocumentoEnvioList list = DocumentoEnvioList.GetPorEnviar( _tipo, new DateTime( _datai.Year, _datai.Month, _datai.Day, 0, 0, 0 ), new DateTime( _dataf.Year, _dataf.Month, _dataf.Day, 23, 59, 59 ), _posto );

			ModoPagamento modoP = parameters[4] as ModoPagamento;
			if (filtraModoPagamento && modoP != null)
				list.RemoveAll( m => !m.Documento.Pagamentos.Exists( e => e.refModoPagamento == modoP.ID ) );

				return list;
			}

		/// <summary>
		/// TesterEnviados and TesterHistorico both return true only for entries not yet sent;
		/// TesterNovos returns the reverse.
		/// </summary>
		protected bool TesterEnviados( DocumentoEnvio de )
			{
			if( de.Enviado )
				return false;

			return true;
			}

		protected bool TesterNovos( DocumentoEnvio de )
			{
			if( de.Enviado )
				return true;

			return false;
			}

		protected bool TesterHistorico( DocumentoEnvio de )
			{
			if( de.Enviado )
				return false;

			return true;
			}

		protected bool Historico( DocumentoEnvio de )
			{
			Title = CalteviaResources.Documentos + " - " + CalteviaResources.Enviados;

			if( _tipo == null )
				Grid.List = DocumentoEnvioList.GetEnviados();
			else
				Grid.List = DocumentoEnvioList.GetEnviados( _tipo, new DateTime( _datai.Year, _datai.Month, _datai.Day, 0, 0, 0 ), new DateTime( _dataf.Year, _dataf.Month, _dataf.Day, 23, 59, 59 ), _posto );
			if( Grid.Rows.Count > 0 )
				Grid.Rows[0].Selected = true;

			return true;
			}

		protected bool Novos( DocumentoEnvio de )
			{
			Title = CalteviaResources.Documentos + " - " + CalteviaResources.PorEnviar;
			if( _tipo == null )
				Grid.List = DocumentoEnvioList.GetPorEnviar();
			else
				Grid.List = DocumentoEnvioList.GetPorEnviar( _tipo, new DateTime( _datai.Year, _datai.Month, _datai.Day, 0, 0, 0 ), new DateTime( _dataf.Year, _dataf.Month, _dataf.Day, 23, 59, 59 ), _posto );
			if( Grid.Rows.Count > 0 )
				Grid.Rows[0].Selected = true;

			return true;
			}

		protected bool Ignorar( DocumentoEnvio de )
			{
			// The result of Ignorar is returned after the grid is refreshed and its first row is
			// reselected.
			DocumentoEnvioList list = Grid.GetSelectionAs<DocumentoEnvioList>();
            bool b = list.Ignorar();
            
			Refresh();
			if( Grid.Rows.Count > 0 )
				Grid.Rows[0].Selected = true;

            return b;
			}

		protected bool Processar( DocumentoEnvio de )
			{
			DocumentoEnvioList list = Grid.GetSelectionAs<DocumentoEnvioList>();

            frmEnviarEmail.Run(list, EmailTipos.NovoDocumento);
			Refresh();
			if( Grid.RowCount > 0 )
				Grid.Rows[0].Selected = true;
			return true;
			}

		protected override void DataBind()
			{
			base.DataBind();

			AddColumn( "DocumentoData", "Data", 15 );
			AddColumn( "DocumentoNome", "Designação", 30 );
			AddColumn( "TerceiroNome", "Cliente", 45 );
			AddColumn( "DocumentoTotal", "Total", 10 );
			}

		public static DialogResult ShowAll()
			{
			// The loader is passed to Show as a method group rather than as an already loaded
			// list.
			return Show<lvProcessarEnvio>( DocumentoEnvioList.GetPorEnviar, null, "" );
			}

		protected override void Dispose( bool disposing )
			{
			// The constructor sets components to null and InitializeComponent never creates it, so
			// only the base disposal runs.
			if( disposing && components != null )
				{
				components.Dispose();
				}
			base.Dispose( disposing );
			}

		private void InitializeComponent()
			{
			SuspendLayout();
			groupBox1.Location = new Point( 5, 441 );
			groupBox1.Size = new Size( 890, 54 );
			Filter.Size = new Size( 890, 28 );
			AutoScaleDimensions = new SizeF( 6F, 13F );
			AutoScaleMode = AutoScaleMode.Font;
			Name = "lvProcessarEnvio";
			Size = new Size( 900, 500 );
			ResumeLayout( false );
			PerformLayout();
			}
		}
	}
