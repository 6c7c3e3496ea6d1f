/*
 * A modal dialog that sends one email template, chosen from the configurations for a given email
 * type, to each entry of a list passed in by the caller. Run builds the form and calls Init, which
 * stores the list and type and loads the matching templates. The Start button then walks the list
 * on the UI thread, pausing between items and advancing the progress bar after each one. Document
 * lists get a silently printed PDF attached and their send status saved per entry; debt lists get
 * placeholders filled in per recipient; plain third-party lists get the template as is. Recipients
 * without an email, and some failures, are collected into one text shown at the end.
 */
using System;
using QuabeLor.Business.Documentos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Emails;
using QuabeLor.Forms;
using QuabeLor.SIGE3.Reports.Financeiros.Documentos;
using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using System.IO;
using System.Collections.Generic;
using QuabeLor.Business;
using System.Threading;
using QuabeLor.Business.Terceiros;
using QuabeLor.Strings;
using QuabeLor.Resources;
using QuabeLor.Forms.Containers;
using QuabeLor.Forms.Common;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Facturacao.Forms
{

    public class frmEnviarEmail : System.Windows.Forms.Form
    {
        #region ------ Members ------
        /// <summary>
        /// Set once in Init; it picks which of the three loops in btComecar_Click runs.
        /// </summary>
        private EmailTipos _tipo;
        /// <summary>
        /// Held as object. The click handler casts it to DocumentoEnvioList,
        /// TerceiroValoresDividaList or TerceiroList according to _tipo, so the caller must pass
        /// the list type that matches the email type.
        /// </summary>
        private object _lista;

        private delegate void RefreshDelegate(int valor);
        #endregion 

        #region ------ Constructor ------
        /// <summary>
        /// The Start button icon set after InitializeComponent replaces the one loaded from the
        /// form resources.
        /// </summary>
        public frmEnviarEmail()
        {
            InitializeComponent();
            btComecar.Icone = QuabeLor.Resources.Resources.GetIcon("MensagensEnviada");
            Shown += frmEnviarEmail_Shown;
        }

        private void frmEnviarEmail_Shown(object sender, EventArgs e)
        {
        }
        #endregion

        #region ------ Methods ------
        /// <summary>
        /// Shows progress as "current de total": for example, 3 of 10 items gives "3 de 10". When
        /// called off the bar's thread, it re-invokes itself on that thread through
        /// RefreshDelegate.
        /// </summary>
        private void RefreshPGBar(int valor)
        {
            if (pb.InvokeRequired)
            {
                pb.Invoke(new RefreshDelegate(RefreshPGBar), valor);
            }
            pb.Value = valor;
            lbInfo.Text = valor+" de "+pb.Maximum;
        }

        /// <summary>
        /// Builds the PDF file name from a document description by turning spaces and slashes into
        /// underscores, so "FA 1/7" becomes "FA_1_7".
        /// </summary>
        private string GetNomeDoc(string descricao)
        {
            descricao = descricao.Replace(' ', '_');
            descricao = descricao.Replace('/', '_');
            return descricao;
        }
        #endregion

        #region ------ Public methods ------
        /// <summary>
        /// Entry point. The dialog blocks the caller until it is closed, and Init must run before
        /// ShowDialog so the template combo is filled when the form appears.
        /// </summary>
        public static void Run(object lista, EmailTipos tipo)
        {
            frmEnviarEmail f = new frmEnviarEmail();
            f.Init(lista, tipo);
            f.ShowDialog();
        }

        private void Init(object lista, EmailTipos tipo)
        {
            btComecar.Enabled = true;
            botOk.Enabled = false;
            _lista = lista;
            _tipo = tipo;

            // Display and value members are set before DataSource so the combo binds Assunto as
            // text and ID as value from the start.
            cbMensagem.DisplayMember = "Assunto";
            cbMensagem.ValueMember = "ID";
            cbMensagem.DataSource = ConfigEmailList.GetAllByTipo(_tipo);

            pb.Value = 0;
        }
        #endregion

        #region ------ Events ------
        /// <summary>
        /// Start is disabled for the whole run so it cannot be restarted mid-loop; both buttons are
        /// enabled again at the end.
        /// </summary>
        private void btComecar_Click(object sender, EventArgs e)
        {
            btComecar.Enabled = false;
            Documento documento;
            string path = "";
            string myPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            ConfigEmail configEmail = (ConfigEmail)cbMensagem.SelectedItem;
            // With no selected template or no configured server, nothing is sent and the dialog
            // closes after the warning.
            if (configEmail == null || configEmail.Server == null)
            {
                btComecar.Enabled = true;
                botOk.Enabled = true;
                MsgBox.Go(MsgTipo.Warning, "Falta configurar o email server", MsgBots.Ok);
                Close();
                return;
            }
            // The sender is configured from the template's server once, before any of the loops
            // call EmSendNoThread.
            EmailSend.SetByServer(configEmail.Server);
            List<Anexos> anexos;
            string erros = "";
            #region email documentos
            if (_tipo == EmailTipos.Documento)
            {
                DocumentoEnvioList lista = _lista as DocumentoEnvioList;

                // Progress runs from 0 to the list count, and each item advances it by one whether
                // it was sent, skipped or null.
                pb.Maximum = lista.Count;
                for (int x = 0; x < lista.Count; x++)
                {
                    // EnvioEmailIntervalo is in seconds, and the pause comes before every item,
                    // including the first. With 5 seconds and 20 items the loop sleeps at least
                    // 100 seconds, and the form is frozen during each sleep.
                    if (CalteviaApplication.SIGE.Facturacao.Params.EnvioEmailIntervalo > 0)
                        Thread.Sleep(CalteviaApplication.SIGE.Facturacao.Params.EnvioEmailIntervalo * 1000);

                    // Lets the form repaint and process input between items, since the loop runs
                    // on the UI thread.
                    CalteviaApplication.DoEvents();

                    documento = lista[x].Documento;
                    if (documento != null && documento.Terceiro != null)
                    {
                        // The PDF goes into the local application data folder and is printed
                        // before the email address is checked, so a file is written even for
                        // recipients that end up in the error list.
                        path = Path.Combine(myPath, GetNomeDoc(documento.Descricao) + ".pdf");
                        NewDocumento_Print.PrintPDF(documento, path, TipoEmpressao.ModoSilencioso);
                        anexos = new List<Anexos>();
                        Anexos anexo = Anexos.SetAnexo(path, "application/pdf");
                        anexos.Add(anexo);
                        if (string.IsNullOrEmpty(documento.Terceiro.email))
                        {
                            erros += documento.Terceiro.Nome + "\n";
                        }
                        else if (documento.TipoDocumentoTipo == TiposDocumento.FA &&
                            CalteviaApplication.SIGE.Params.Multibanco.MBGeraReferenciaFactura &&
                            ((!CalteviaApplication.SIGE.Params.Documento.ImprimeDividaCliente && documento.GetPorPagar() > 0) || (CalteviaApplication.SIGE.Params.Documento.ImprimeDividaCliente && documento.GetPorPagar() + documento.Saldo > 0)) &&
                            DocumentoMultibancoList.GetByDocumento(documento) == null &&
                            documento.DataVencimento.Date > Sige3AppBase.Now.Date)
                        {
                            // Reached for an FA invoice when all of these hold: Multibanco
                            // references are generated, an amount is still due (GetPorPagar, or
                            // GetPorPagar plus Saldo when ImprimeDividaCliente is set), no
                            // Multibanco record exists yet, and the due date is after today. Such
                            // documents are neither sent nor updated.
                            erros += documento.Terceiro.Nome + ": Não foi possível emitir referência.\n";
                        }
                        else
                        {
                            // Only this branch sends with the PDF attachment; the result is stored
                            // on the list entry rather than added to erros.
                            Result result = EmailSend.EmSendNoThread(
                                documento.Terceiro.email,
                                configEmail.Assunto,
                                configEmail.GetMensagemToEmail,
                                anexos);
                            if (result.Ok)
                            {
                                lista[x].DataEnvio = Sige3AppBase.Now;
                                lista[x].Enviado = true;
                            }
                            else
                            {
                                lista[x].Mensagem = result.Message;
                            }
                            // Update saves the entry on success and on failure alike, so Mensagem
                            // keeps the error text of a failed send.
                            lista[x].Update();
                        }
                    }
                    RefreshPGBar(x + 1);
                }
            }
            #endregion




            #region emails terceiros com divida
            else if (_tipo == EmailTipos.TerceirosDivida)
            {
                TerceiroValoresDividaList lista = _lista as TerceiroValoresDividaList;

                pb.Maximum = lista.Count;
                for (int x = 0; x < lista.Count; x++)
                {
                    if (CalteviaApplication.SIGE.Facturacao.Params.EnvioEmailIntervalo > 0)
                        Thread.Sleep(CalteviaApplication.SIGE.Facturacao.Params.EnvioEmailIntervalo * 1000);

                    CalteviaApplication.DoEvents();

                    TerceiroValoresDivida terceiro = lista[x];
                    if (terceiro != null)
                    {
                        // The template is reread for each recipient so placeholders filled for one
                        // person do not carry over to the next.
                        string mensagem = configEmail.GetMensagemToEmail;
                        if (string.IsNullOrEmpty(terceiro.Terceiro.email))
                        {
                            // Uses the entry's own Nome, while #Nome# below takes the name from
                            // the linked Terceiro.
                            erros += terceiro.Nome + "\n";
                        }
                        else
                        {
                            if (mensagem.IndexOf("#Nome#") != -1)
                            {
                                mensagem = mensagem.Replace("#Nome#", terceiro.Terceiro.Nome);
                            }
                            if (mensagem.IndexOf("#Dependente#") != -1)
                            {
                                // #Dependente# and #Processo# use only the first dependent and
                                // become empty when there are none.
                                mensagem = mensagem.Replace("#Dependente#", terceiro.Terceiro.Dependentes.Count > 0 ? terceiro.Terceiro.Dependentes[0].Nome : "");
                            }
                            if (mensagem.IndexOf("#TotalDivida#") != -1)
                            {
                                mensagem = mensagem.Replace("#TotalDivida#", CalteviaConv.ToStr(terceiro.Divida));
                            }
                            if (mensagem.IndexOf("#ListaDocsDivida#") != -1)
                            {
                                // The open documents are selected by the entry's Dias and
                                // TerceiroID. Each becomes one HTML line of date, description and
                                // amount due excluding reversals, ending in <br>.
                                DocumentoList documentos = new DocumentoList(Sige3AppBase.Database);
                                documentos.SelectDocumentosAbertosRowByTerceiro(terceiro.Dias, terceiro.TerceiroID);
                                string docs = "<br>";
                                foreach (Documento doc in documentos)
                                {
                                    docs += doc.DataAsStr + " " + doc.Descricao + " -> " + CalteviaConv.ToStr(doc.GetPorPagarEcludingExtornos())+ "<br>";
                                }

                                mensagem = mensagem.Replace("#ListaDocsDivida#",docs);
                            }
                            if (mensagem.IndexOf("#Processo#") != -1) mensagem = mensagem.Replace("#Processo#", terceiro.Terceiro.Dependentes.Count > 0 ? terceiro.Terceiro.Dependentes[0].Processo.ToString() : "");
                            // No send status is kept for debt or contact mails; a failure is
                            // reported at the end.
                            Result result = EmailSend.EmSendNoThread(
                                terceiro.Terceiro.email,
                                configEmail.Assunto,
                                mensagem,
                                null);
                            if (!result.Ok) erros += terceiro.Nome + ": " + result.Message + "\n";
                        }
                    }
                    RefreshPGBar(x + 1);
                }
            }
            #endregion






            else
            {
                // Any type other than Documento and TerceirosDivida lands here and sends the
                // template unchanged, without attachments.
                TerceiroList lista = _lista as TerceiroList;
                pb.Maximum = lista.Count;
                for (int x = 0; x < lista.Count; x++)
                {
                    if (CalteviaApplication.SIGE.Facturacao.Params.EnvioEmailIntervalo > 0)
                        Thread.Sleep(CalteviaApplication.SIGE.Facturacao.Params.EnvioEmailIntervalo * 1000);

                    CalteviaApplication.DoEvents();

                    Terceiro terceiro = lista[x];
                    if (terceiro != null)
                    {
                        if (string.IsNullOrEmpty(terceiro.email))
                        {
                            erros += terceiro.Nome + "\n";
                        }
                        else
                        {
                            Result result = EmailSend.EmSendNoThread(
                                terceiro.email,
                                configEmail.Assunto,
                                configEmail.GetMensagemToEmail,
                                null);
                            if (!result.Ok) erros += terceiro.Nome + ": " + result.Message + "\n";
                        }
                    }
                    RefreshPGBar(x + 1);
                }
            }
            // One message box lists every collected entry, one per line: names alone for missing
            // addresses, name plus reason for failures and skipped invoices.
            if (!string.IsNullOrEmpty(erros)) System.Windows.Forms.MessageBox.Show(CalteviaResources.Ocorreram_erros_a_mensagem + " " + erros);
            botOk.Enabled = true;
            btComecar.Enabled = true;
        }
        #endregion
        #region ------ Cmponents ------

        private CalteviaProgressBar pb;
        private QuabeLor.Forms.Containers.CalteviaGroupBox calteviaGroupBox2;
        private QuabeLor.Forms.Common.CalteviaBotao botOk;
        private QuabeLor.Forms.Common.CalteviaLabel lbInfo;
        private System.ComponentModel.IContainer components = null;
        private void calteviaGroupBox2_Enter(object sender, EventArgs e)
        {

        }
        private CalteviaBotao btComecar;
        private CalteviaComboBox cbMensagem;
        private CalteviaLabel lbMensagem;
        #endregion

        #region ------ IDispose ------
        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer layout. botOk carries DialogResult Cancel, so pressing it closes the modal
        /// dialog and returns control to Run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnviarEmail));
            this.pb = new QuabeLor.Forms.Common.CalteviaProgressBar();
            this.calteviaGroupBox2 = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.botOk = new QuabeLor.Forms.Common.CalteviaBotao();
            this.lbInfo = new QuabeLor.Forms.Common.CalteviaLabel();
            this.btComecar = new QuabeLor.Forms.Common.CalteviaBotao();
            this.cbMensagem = new QuabeLor.Forms.Common.CalteviaComboBox();
            this.lbMensagem = new QuabeLor.Forms.Common.CalteviaLabel();
            this.calteviaGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(12, 66);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(392, 18);
            this.pb.TabIndex = 0;
            // 
            // calteviaGroupBox2
            // 
            this.calteviaGroupBox2.Controls.Add(this.btComecar);
            this.calteviaGroupBox2.Controls.Add(this.botOk);
            this.calteviaGroupBox2.DoNotTranslate = false;
            this.calteviaGroupBox2.Location = new System.Drawing.Point(12, 98);
            this.calteviaGroupBox2.Name = "calteviaGroupBox2";
            this.calteviaGroupBox2.Size = new System.Drawing.Size(392, 46);
            this.calteviaGroupBox2.TabIndex = 5;
            this.calteviaGroupBox2.TabStop = false;
            this.calteviaGroupBox2.Enter += new System.EventHandler(this.calteviaGroupBox2_Enter);
            // 
            // botOk
            // 
            this.botOk.CheckPermission = true;
            this.botOk.CommandID = ((long)(0));
            this.botOk.CommandKey = "";
            this.botOk.DefaultButton = true;
            this.botOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.botOk.Enabled2 = true;
            this.botOk.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.botOk.Hash = null;
            this.botOk.Icone = ((System.Drawing.Icon)(resources.GetObject("botOk.Icone")));
            this.botOk.IconKey = null;
            this.botOk.Image = ((System.Drawing.Image)(resources.GetObject("botOk.Image")));
            this.botOk.IsTranslated = false;
            this.botOk.Location = new System.Drawing.Point(311, 12);
            this.botOk.Name = "botOk";
            this.botOk.ShortcutText = "";
            this.botOk.ShowShortcut = false;
            this.botOk.Size = new System.Drawing.Size(75, 28);
            this.botOk.TabIndex = 0;
            this.botOk.Text = "Fechar";
            this.botOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.botOk.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.WithAction;
            this.botOk.UseVisualStyleBackColor = true;
            // 
            // lbInfo
            // 
            this.lbInfo.AutoEllipsis = true;
            this.lbInfo.AutoSize = true;
            this.lbInfo.DoNotTranslate = false;
            this.lbInfo.IsTranslated = false;
            this.lbInfo.Location = new System.Drawing.Point(12, 38);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(0, 13);
            this.lbInfo.TabIndex = 6;
            // 
            // btComecar
            // 
            this.btComecar.CheckPermission = true;
            this.btComecar.CommandID = ((long)(0));
            this.btComecar.CommandKey = "";
            this.btComecar.DefaultButton = true;
            this.btComecar.Enabled2 = true;
            this.btComecar.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.btComecar.Hash = null;
            this.btComecar.Icone = ((System.Drawing.Icon)(resources.GetObject("btComecar.Icone")));
            this.btComecar.IconKey = null;
            this.btComecar.Image = ((System.Drawing.Image)(resources.GetObject("btComecar.Image")));
            this.btComecar.IsTranslated = false;
            this.btComecar.Location = new System.Drawing.Point(213, 12);
            this.btComecar.Name = "btComecar";
            this.btComecar.ShortcutText = "";
            this.btComecar.ShowShortcut = false;
            this.btComecar.Size = new System.Drawing.Size(75, 28);
            this.btComecar.TabIndex = 1;
            this.btComecar.Text = "Iniciar";
            this.btComecar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btComecar.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.WithAction;
            this.btComecar.UseVisualStyleBackColor = true;
            this.btComecar.Click += new System.EventHandler(this.btComecar_Click);
            // 
            // cbMensagem
            // 
            this.cbMensagem.AutoSort = true;
            this.cbMensagem.DoNotTranslate = true;
            this.cbMensagem.DoNotTranslateEnums = false;
            this.cbMensagem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMensagem.FormattingEnabled = true;
            this.cbMensagem.IsTranslated = false;
            this.cbMensagem.Location = new System.Drawing.Point(102, 12);
            this.cbMensagem.Name = "cbMensagem";
            this.cbMensagem.SearchCriteriaSTR = "Critério Pesquisa:";
            this.cbMensagem.ShowSearchToolTip = true;
            this.cbMensagem.Size = new System.Drawing.Size(172, 21);
            this.cbMensagem.Sorter = null;
            this.cbMensagem.TabIndex = 8;
            // 
            // lbMensagem
            // 
            this.lbMensagem.AutoEllipsis = true;
            this.lbMensagem.AutoSize = true;
            this.lbMensagem.DoNotTranslate = false;
            this.lbMensagem.IsTranslated = false;
            this.lbMensagem.Location = new System.Drawing.Point(16, 15);
            this.lbMensagem.Name = "lbMensagem";
            this.lbMensagem.Size = new System.Drawing.Size(62, 13);
            this.lbMensagem.TabIndex = 9;
            this.lbMensagem.Text = "Mensagem:";
            // 
            // frmEnviarEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 156);
            this.Controls.Add(this.lbMensagem);
            this.Controls.Add(this.cbMensagem);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.calteviaGroupBox2);
            this.Controls.Add(this.pb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnviarEmail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enviar Email";
            this.calteviaGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
