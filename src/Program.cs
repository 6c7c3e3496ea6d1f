/*
 * Entry point and host for the invoicing application. Main wires report lookup and display
 * delegates into ReportsBusiness, then hands a Program instance to CalteviaApplicationBase.Run,
 * which gets the splash, login and main forms from it. Startup stops when the database reports
 * document series with errors. After an update, translations and the system language are reloaded
 * and the certification requirement is recomputed.
 */
using System;
using Fa = QuabeLor.Forms.SIGE3;
using Mi = QuabeLor.Forms;
using QuabeLor.Types.Enums2;
using System.Windows.Forms;
using BL = QuabeLor.Business;
using QuabeLor.SIGE3.Reports.FormFilter;
using QuabeLor.Business.Relatorios;
using QuabeLor.Applications;
using QuabeLor.Sige3.Business.Applications;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Licences;
using QuabeLor.Multilanguage;
using QuabeLor.Strings;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.CalteviaApplication;
using QuabeLor.Business.RelatorioContextos;
using QuabeLor.Regional;


namespace QuabeLor.SIGE3.Facturacao
{
	class Program : Sige3App, ICalteviaAppForms, ISige3Hardware
	{
		[STAThread]
		static void Main(string[] Args)
		{
            // These are assigned before Run, so they are already in place for any report request
            // made while the application runs.
            ReportsBusiness.GetReportsByLocal = RelatorioContextoList.GetByLocal;
            ReportsBusiness.ShowRelatorio = (x, j) => frmReports.Run(x, j);
			CalteviaApplicationBase.Run(new Program());
		}



		public Form GetFormSplash()
		{
			return new Fa.frmSplash(AplicacaoTipos.Facturacao, false);
		}

		public Form GetFormMain()
		{
			return new Main();
		}

		public void DuringSplash()
		{
		}

		protected override void StartAfter()
		{
			object oResult = Sige3App.Database.PropertiesProvider.GetSerriesComErro();
			// The provider's result may be null or DBNull. Only a positive count blocks startup: 2
			// shows the error and stops, while 0 or null continues.
			if (oResult != null && oResult != DBNull.Value
				&& (int)oResult > 0)
			{
				Mi.MsgBox.Go(Mi.MsgTipo.Erro, Strings.CalteviaResources.ErroSistemaSerieDocumentoInconsistente, Mi.MsgBots.Ok, true);
				CalteviaApplicationBase.Stop();
			}
			else
				base.StartAfter();
		}

		#region ISige3Aplicacao Members

		public Form GetFormLogin()
		{
            return new Fa.frmLogin(AplicacaoTipos.Facturacao);
		}

        public override void AfterUpdate(string nome)
        {
            Translator.FillFromDB();
            RegionalSettings.SelectedLanguage = RegionalSettings.FindBySigla(Params.IdiomaSistema);
            // The base update receives the application type's name, not the nome argument.
            base.AfterUpdate(AplicacaoTipos.Facturacao.ToString());
		
            PostoAplicacaoList pas = new PostoAplicacaoList(Sige3App.Database);
            // Certification is required only when the posts record sales and the licence is either
            // not foreign or in the Angola region; a foreign licence elsewhere gives false even
            // with sales.
            Sige3App.CertificacaoObrigatoria = pas.TemVendas() && (!Licenca.IsEstrangeiro || Licenca.Regiao == RegiaoTipos.Angola);
        }

		public override int Aplicacao
		{
            get { return (int)AplicacaoTipos.Facturacao; }
		}

		#endregion

		#region ISige3Hardware Members


		/// <param name="Message"></param>
		/// <param name="Continue"></param>
		public bool ShowError(string Message, bool Continue)
		{
			return Mi.MsgBox.ShowError(Message, Continue);
		}

		#endregion

		public override string Name
		{
			get { return "Facturação"; }
		}

		public string SecurityName
		{
			get { return "AppFacturacao"; }
		}
	}
}
