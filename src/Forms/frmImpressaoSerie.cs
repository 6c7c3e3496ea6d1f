/*
 * Runs a two-page print wizard: the first page picks a document type and then one of its series,
 * and the second lists that series' processed documents. Picking a series refills the grid, and
 * the grid's selection decides whether Next is enabled. Pressing Next on the documents page prints
 * every selected row, either to a printer chosen in a print dialog or to one PDF file per document
 * in a chosen folder. Progress from the print list is shown in the label and progress bar under
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Terceiros.CondicoesPagamentos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Config;
using QuabeLor.Forms;
using QuabeLor.SIGE3.Reports.Financeiros.Documentos;
using System.Linq;
using QuabeLor.BusinessLayer;
using QuabeLor.Forms.Databind;
using QuabeLor.Forms.Containers;
using QuabeLor.Data;
using QuabeLor.Business.CalteviaApplication;
using QuabeLor.Print;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
    public partial class frmImpressaoSerie : FormCalteviaBase
    {
        /// <summary>
        /// Document last loaded by RepPrinter_OnNewDoc, which also points the binding sources at
        /// its parts.
        /// </summary>
        Documento _doc = null;

        /// <summary>
        /// InitializeComponent must run first because InitPesquisa and the lines after it use the
        /// designer-created controls.
        /// </summary>
        public frmImpressaoSerie()
        {
            InitializeComponent();
            InitPesquisa();
            // Makes the grid taller than the designer's 47 pixels so that several documents are
            // visible.
            gridDocumentos.Height = 175;
            header1.Image = Properties.Resources.icon_documento.ToBitmap();
        }

        /// <summary>
        /// Binds the type combo to all document types except miscellaneous operations and
        /// non-billing types, and binds the series combo to every series. It then hooks the change
        /// handlers and builds the four grid columns by hand.
        /// </summary>
        void InitPesquisa()
        {
            MaximizeBox = false;
            MinimizeBox = false;
            TipoDocumento td = new TipoDocumento(Sige3AppBase.Database);
            TipoDocumentoList tdl = new TipoDocumentoList(Sige3AppBase.Database);
            tdl.SelectAllSemOperacoesDiversas();
            tdl.FilterNotFacturacao();
            TipoDocumentoSerie tds = new TipoDocumentoSerie(Sige3AppBase.Database);
            TipoDocumentoSerieList tsl = new TipoDocumentoSerieList(Sige3AppBase.Database);
            tsl.SelectAll();

            cmbTipoDoc.DataBind(td, "TipoDocumentoID", tdl.AsGeneric, "Nome", "TipoDocumentoID");
            cmbSerie.DataBind(tds, "TipoDocumentoSerieID", tsl.AsGeneric, "Nome", "TipoDocumentoSerieID");
            DataGridViewTextBoxColumn dgvc = new DataGridViewTextBoxColumn();

            // The handlers are hooked after both DataBind calls, so they only react to selections
            // made once the lists are bound.
            cmbTipoDoc.SelectedIndexChanged += new EventHandler(cmbTipoDoc_SelectedIndexChanged);
            cmbSerie.SelectedIndexChanged += new EventHandler(cmbSerie_SelectedIndexChanged);
            gridDocumentos.AutoGenerateColumns = false;
            // In Fill mode each column's width follows its FillWeight; the weights 0.3, 0.2, 0.2
            // and 0.3 give type and date about 30% of the width each, and series and number about
            // 20% each.
            gridDocumentos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvc = new DataGridViewTextBoxColumn();
            dgvc.HeaderText = "Tipo Documento";
            dgvc.DataPropertyName = "TipoDocumentoNome";
            dgvc.FillWeight = 0.3f;
            gridDocumentos.Columns.Add(dgvc);
            dgvc = new DataGridViewTextBoxColumn();
            dgvc.HeaderText = "Série";
            dgvc.DataPropertyName = "SerieNome";
            dgvc.FillWeight = 0.2f;
            gridDocumentos.Columns.Add(dgvc);
            dgvc = new DataGridViewTextBoxColumn();
            dgvc.HeaderText = "Núm.";
            dgvc.DataPropertyName = "NumAsStr";
            dgvc.FillWeight = 0.2f;
            gridDocumentos.Columns.Add(dgvc);
            dgvc = new DataGridViewTextBoxColumn();
            dgvc.HeaderText = "Data";
            dgvc.DataPropertyName = "Data";
            dgvc.FillWeight = 0.3f;
            gridDocumentos.Columns.Add(dgvc);
            gridDocumentos.Show_integrated_search = false;
            gridDocumentos.SelectionChanged += new EventHandler(gridDocumentos_SelectionChanged);
            // Next stays off until a series has been chosen and at least one document is selected.
            wizard1.NextEnabled = false;
            // Printing runs when the user leaves the documents page with Next, not through a
            // separate button.
            pageDocumentos.CloseFromNext += new QuabeLor.Forms.Wizard.PageEventHandler(pageDocumentos_CloseFromNext);
        }

        void pageDocumentos_CloseFromNext(object sender, QuabeLor.Forms.Wizard.PageEventArgs e)
        {
            Imprimir();
        }

        void gridDocumentos_SelectionChanged(object sender, EventArgs e)
        {
            wizard1.NextEnabled = gridDocumentos.SelectedRows.Count != 0;
        }

        void cmbTipoDoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With a null sender the series list is left as it is and only Next is disabled. The
            // selected item must be a ComboItem whose value is a long id.
            if (sender != null)
            {
                TipoDocumento tipo = new TipoDocumento(Sige3AppBase.Database);
                tipo.Select((long)((ComboItem)cmbTipoDoc.SelectedItem).GetValue());

                TipoDocumentoSerieList l = new TipoDocumentoSerieList(Sige3AppBase.Database);
                // Only series active at the current moment are offered for the chosen type.
                l.SelectByTipoDocumentoActivo(tipo,DateTime.Now);
                cmbSerie.ListBindRefresh(l.AsGeneric);
            }
            // Next stays off after a type change until a series change refills the grid and
            // selects a row.
            wizard1.NextEnabled = false;

        }

        void cmbSerie_SelectedIndexChanged(object sender, EventArgs e)
        {

            TipoDocumentoSerie serie = new TipoDocumentoSerie(Sige3AppBase.Database);
            serie.Select((long)((ComboItem)cmbSerie.SelectedItem).GetValue());
            DocumentoList list = new DocumentoList(Sige3AppBase.Database);
            list.SelectBySerie(serie);
            // Runs backwards so RemoveAt does not shift rows not yet checked; with three documents
            // where only the last is Processado, index 2 is kept, then 1 and 0 are removed.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i].Status != DocumentoStatus.Processado)
                    list.RemoveAt(i);
            }

            gridDocumentos.SetDataSource(list.AsGeneric);
            // Selecting the first row lets the user press Next at once whenever the series has
            // processed documents.
            if (gridDocumentos.Rows.Count > 0)
                gridDocumentos.Rows[0].Selected = true;
            wizard1.NextEnabled = gridDocumentos.SelectedRows.Count != 0;
        }

        /// <summary>
        /// Splits the selected documents by whether their third party receives invoices by email,
        /// then prints both groups. Documents without a third party are treated as non-email. A
        /// cancelled dialog returns without printing, and any exception is shown in an error
        /// message box.
        /// </summary>
        void Imprimir()
        {
            try
            {
                DocumentoList docsEmail = new DocumentoList(Sige3AppBase.Database);
                DocumentoList docsToPrint = new DocumentoList(Sige3AppBase.Database);
                docsToPrint.OnPrintProgress += new CalteviaEventProgress(DocsToPrint_OnPrintProgress);

                for (int i = 0; i < gridDocumentos.SelectedRows.Count; i++)
                {
                    var doc = (Documento)gridDocumentos.SelectedRows[i].DataBoundItem;
                    if (doc.Terceiro != null)
                    {
                        if (doc.Terceiro.ReceberFacturasEmail)
                            docsEmail.Add(doc);
                        else
                            docsToPrint.Add(doc);
                    }
                    else
                        docsToPrint.Add(doc);
                }
                // When the checkbox is ticked, documents are printed as UltimoDuplicado; otherwise
                // they are printed as Original.
                TipoEmpressao te;
                if (chkImprimirOriginalemail.Checked)
                    te = TipoEmpressao.UltimoDuplicado;
                else
                    te = TipoEmpressao.Original;


                // Email-recipient documents are appended after the others, so every selected
                // document is still printed, with the email ones last.
                docsToPrint.AddRange(docsEmail);

                if (rbNormal.Checked)
                {

                    PrintDialog pd = new PrintDialog();
                    // Maximum 100 matches the progress handler, which scales its fraction by 100.
                    printProgress.Maximum = 100;
                    DialogResult dr = pd.ShowDialog();
                    if (dr != DialogResult.OK)
                        return;

                    for (int i = 0; i < docsToPrint.Count; i++)
                    {
                        // The A5 parameter picks the layout for each document; every document uses
                        // the same printer settings from the dialog.
                        if (QuabeLor.Business.CalteviaApplication.SIGE.Params.Documento.DocumentPrintA5)
                            NewDocumento_PrintA5.PrintDoc(docsToPrint[i],
                              new ReportSettings(pd.PrinterSettings, false, SettingsTipos.Normal), false, te);
                        else
                            NewDocumento_Print.PrintDoc(docsToPrint[i],
                               new ReportSettings(pd.PrinterSettings, false, SettingsTipos.Normal), false, te);
                    }
                    // Setting DialogResult closes a modally shown form; the PDF branch leaves the
                    // form open.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // An empty path means the folder dialog was cancelled.
                    string path = SaveDialog();
                    if (string.IsNullOrEmpty(path))
                        return;
                    for (int i = 0; i < docsToPrint.Count; i++)
                    {
                        // Slashes in the description are replaced with underscores because '/' is
                        // a path separator; a description "FT A/15" becomes "FT A_15.pdf".
                        if (QuabeLor.Business.CalteviaApplication.SIGE.Params.Documento.DocumentPrintA5)
                            NewDocumento_PrintA5.PrintPDF(docsToPrint[i], System.IO.Path.Combine(path, docsToPrint[i].Descricao.Replace('/', '_') + ".pdf"), te);
                        else
                            NewDocumento_Print.PrintPDF(docsToPrint[i], System.IO.Path.Combine(path, docsToPrint[i].Descricao.Replace('/', '_') + ".pdf"), te);
                    }
                }
            }
            catch (Exception exp)
            {
                MsgBox.Go(MsgTipo.Erro, exp.Message, MsgBots.Ok);
            }
        }

        /// <summary>
        /// Returns the chosen folder, or an empty string when the dialog is not confirmed.
        /// </summary>
        public static string SaveDialog()
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                return folderDialog.SelectedPath;
            else
                return "";

        }

        void DocsToPrint_OnPrintProgress(string pass, double percent)
        {
            txtProgress.Text = pass;
            // The percent is treated as a fraction, so 0.42 shows as 42 on the 0 to 100 bar.
            printProgress.Value = (int)(percent * 100);
        }

        /// <summary>
        /// Uses i as an index into the grid's selected rows. It loads that document and points the
        /// school, document, lines, series, payment condition and third-party binding sources at
        /// it, showing any error in a message box.
        /// </summary>
        void RepPrinter_OnNewDoc(int i)
        {
            try
            {
                _doc = (Documento)gridDocumentos.SelectedRows[i].DataBoundItem;
                EscolaBindingSource.DataSource = Escola.Get(Sige3AppBase.Database, null);
                DocumentoBindingSource.DataSource = _doc;
                LinhasBindingSource.DataSource = _doc.Linhas;
                TipoDocumentoSerieBindingSource.DataSource = _doc.Serie;
                CondicaoPagamentoBindingSource.DataSource = _doc.CondicaoPagamento;
                TerceiroBindingSource.DataSource = _doc.Terceiro;
            }
            catch (Exception exp)
            {
                MsgBox.Go(MsgTipo.Erro, exp.Message, MsgBots.Ok);
            }
        }


    }
}
