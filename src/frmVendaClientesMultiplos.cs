/*
 * Collects a list of products and a list of users, a document type, series, issue date and due
 * date, and passes them to one shared VendaMultipla object that processes the sale. The
 * constructor must create that object before the other inits, because the type, series and date
 * handlers write to it directly. Changing the type or the date rebuilds the series combo from the
 * database. Processing reports progress and errors back through VendaMultipla events, which update
 * the progress bar or show a message box.
 */
using System;
using System.Windows.Forms;
using QuabeLor.Forms;
using QuabeLor.Forms.Common;
using QuabeLor.Business.Documentos.Tipos;
using System.Collections.Generic;
using QuabeLor.Business.Produtos;
using QuabeLor.BusinessLayer.Apps.Facturacao;
using QuabeLor.SIGE3.Facturacao.Forms;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Facturacao
{
    /// <summary>
    /// Form de Venda de vários produtos por varios clientes.
    /// </summary>
    public partial class frmVendaClientesMultiplos : FormCalteviaBase
    {
        /// <summary>
        /// Holds the picker dialog that is currently open, so the shared commit handler can
        /// unsubscribe from it and close it.
        /// </summary>
        frmEscolheBase FormEscolha;
        VendaMultipla venda;
        /// <summary>
        /// Loaded in the same order as the combo items, so a combo index is also an index into this
        /// list.
        /// </summary>
        TipoDocumentoList tipos;
        TipoDocumentoSerieList series;

        #region inits

        public frmVendaClientesMultiplos()
        {
            InitializeComponent();

            ProcessInit();
            FecharInit();
            DocumentoInit();
            ProdutosInit();
            UtilizadoresInit();

            // Sets the due-date picker; when this changes its value, cbDataVenc_ValueChanged
            // copies it into venda.DataVencimento.
            cbDataVenc.Value = DateTime.Today;
        }

        private void ProcessInit()
        {
            // Every other init and handler dereferences venda, so it is created first.
            venda = new VendaMultipla(Sige3AppBase.Database);
            venda.OnError += new BusinessLayer.Apps.Facturacao.EventVendaMultiplaError(venda_OnError);
            venda.OnProgress += new BusinessLayer.Apps.Facturacao.EventVendaMultiplaProgress(venda_OnProgress);
        }

        void venda_OnProgress(int percent)
        {
            Progress.Value = percent;
        }

        void venda_OnError(ErrorsVendaMultipla error)
        {
            MsgBox.Go(MsgTipo.Erro, "Erro a Processar Venda Múltipla:\n" + error.ToString(), MsgBots.Ok);
        }
       
        #endregion

        #region FechaButton

        private void FecharInit()
        {
            // Key "2" is btnCancel's CommandKey, so the Cancel button closes the form through this
            // command rather than through a Click handler.
            Commands.Set("2", new EventHandlerCommand(Fechar));
            Commands.AddTester("2", new EventHandlerCommandTester(FecharTest));
        }

        private void Fechar(object sender, object tag)
        {
            this.Close();
        }

        private bool FecharTest()
        {
            // Closing is never blocked.
            return true;
        }

        #endregion

        #region Tipos, séries e data doc.

        private void DocumentoInit()
        {
            TipoInit();
            SerieInit();
            DataInit();
        }

        #region Tipo de Documento

        private void TipoInit()
        {
            //CARR TODOS OS TIPOS.
            tipos = new TipoDocumentoList(Sige3AppBase.Database);
            // The loop below keeps list order, which TipoSelect relies on when it maps a combo
            // index back to a type.
            tipos.SelectAll();

            //POR CADA TIPO NA LISTA
            cbTipo.Items.Clear();
            for (int i = 0; i < tipos.Count; i++)
            {
                //ADICIONAR OP NOME DOS TIPOS.
                cbTipo.Items.Add(tipos[i].Nome);
            }

            //SELECIONAR o prim. (sem tipos, a venda fica sem tipo)
            if (cbTipo.Items.Count > 0)
                cbTipo.SelectedIndex = 0;
        }

        private void TipoSelect(int index)
        {
            // A SelectedIndex of -1, or any out-of-range value, leaves the sale with no document
            // type.
            if (index < 0 || index >= tipos.Count)
                venda.TipoDocumento = null;
            else
                venda.TipoDocumento = tipos[index];

            //COMO O TIPO MUDOU, TEMOS DE INICIALIZAR O COMBO DAS SÉRIES.
            SerieInit();
        }

        private void cbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            TipoSelect(cbTipo.SelectedIndex);
        }

        #endregion

        #region Série Documento

        /// <summary>
        /// Runs after every type change and every date change, and DocumentoInit also calls it
        /// directly during construction.
        /// </summary>
        private void SerieInit()
        {
            //CARREGAR TODAS AS SÉRIES PARA ESTE TIPO DE DOCUMENTO.
            series = new TipoDocumentoSerieList(Sige3AppBase.Database);
            // Series are filtered by the current type and venda.Data, so they must be reloaded
            // whenever the type or the date changes.
            series.SelectByTipoDocumentoActivo(venda.TipoDocumento, venda.Data);

            //POR CADA SÉRIE.
            cbSerie.Items.Clear();
            for (int i = 0; i < series.Count; i++)
            {
                //ADICIONAR OP NOME DOS TIPOS.
                cbSerie.Items.Add(series[i].Nome);
            }

            //SELECIONAR o prim. Sem séries, a venda fica sem série.
            if (cbSerie.Items.Count > 0)
                cbSerie.SelectedIndex = 0;
            else
                SerieSelect(-1);
    }

        private void SerieSelect(int index)
        {
            if (index < 0 || index >= series.Count)
                venda.Serie = null;
            else
                venda.Serie = series[index];
        }

        private void cbSerie_SelectedIndexChanged(object sender, EventArgs e)
        {
            SerieSelect(cbSerie.SelectedIndex);
        }


        #endregion

        #region Data do documento

        private void DataInit()
        {
            // Copies the picker's starting value into venda.Data and reloads the series that are
            // active on that date.
            DataSelect(cbData.Value);
        }

        private void DataSelect(DateTime data)
        {
            venda.Data = data;

            //COMO A DATA MUDOU, AS SÉRIES ACTIVAS PODEM SER OUTRAS.
            SerieInit();
        }

        private void cbData_ValueChanged(object sender, EventArgs e)
        {
            DataSelect(cbData.Value);
        }

        #endregion

        #endregion

        #region Produtos

        private void ProdutosInit()
        {

        }

        private void btnProdutodAdd_Click(object sender, EventArgs e)
        {
            // A new picker is created on every click and replaces the previous one in FormEscolha.
            FormEscolha = new frmEscolheBase();
            ProdutoList lista = new ProdutoList(Sige3AppBase.Database);

            // Subscribed before ShowDialog because the commit arrives while the modal dialog is
            // still open.
            FormEscolha.EVSelectionComited += new frmEscolheBase.EHSelectionComited(FormEscolha_EVSelectionComited);
            
            lista.SelectAll();

            FormEscolha.ItemsList = lista;
            FormEscolha.DisplayMember = "Descricao";
            FormEscolha.RefMember = "Codigo";
            FormEscolha.ShowDialog();
            // Reached once the commit handler has closed the dialog or the user has dismissed it.
            FormEscolha.Dispose();

            //DE MOMENTO A SELEÇÃO MÚLTIPLA ESTA A DAR MESMO PROBLEMAS, 
            //...TEMOS DE FAZER ISTO
            lbProdutos.DisplayMember = "Descricao";
        }


        #endregion

        #region Utilizadores

        private void UtilizadoresInit()
        {

        }

        private void btnUserAdd_Click(object sender, EventArgs e)
        {
            FormEscolha = new frmEscolheBase();
            UtilizadorList lista = new UtilizadorList(Sige3AppBase.Database);

            FormEscolha.EVSelectionComited += new frmEscolheBase.EHSelectionComited(FormEscolha_EVSelectionComited);

            lista.SelectAll();
            // Users are sorted by name before they are shown.
            lista.SortByNome();

            FormEscolha.ItemsList = lista;
            FormEscolha.DisplayMember = "Nome";
            FormEscolha.RefMember = "Processo";
            FormEscolha.ShowDialog();
            FormEscolha.Dispose();

            //DE MOMENTO A SELEÇÃO MÚLTIPLA ESTA A DAR MESMO PROBLEMAS, 
            //...TEMOS DE FAZER ISTO
            lbUsers.DisplayMember = "Nome";
        }

        /// <summary>
        /// Shared by both pickers: each item goes by its exact runtime type, so a Produto goes to
        /// lbProdutos, a Utilizador goes to lbUsers, and any other type, subclasses included, is
        /// dropped. Afterwards it unsubscribes and closes the picker, which ends ShowDialog in the
        /// click handler.
        /// </summary>
        void FormEscolha_EVSelectionComited(object[] SelectedItemns)
        {
            FormEscolha.EVSelectionComited -= new frmEscolheBase.EHSelectionComited(FormEscolha_EVSelectionComited);

            for (int i = 0; i < SelectedItemns.Length; i++)
            {
                if (SelectedItemns[i].GetType() == typeof(Produto))
                    lbProdutos.Items.Add(SelectedItemns[i]);
                else if (SelectedItemns[i].GetType() == typeof(Utilizador))
                    lbUsers.Items.Add(SelectedItemns[i]);
            }

            FormEscolha.Close();
        }

        private void btnProdutodDel_Click(object sender, EventArgs e)
        {
            // Walks backwards because each removal shrinks SelectedItems; for example, with three
            // selected items it removes index 2, then 1, then 0, so no index shifts before it is
            // used.
            for (int i = lbProdutos.SelectedItems.Count - 1; i >= 0; i--)
            {
                lbProdutos.Items.Remove(lbProdutos.SelectedItems[i]);
            }
        }

        private void btnUserDel_Click(object sender, EventArgs e)
        {
            for (int i = lbUsers.SelectedItems.Count - 1; i >= 0; i--)
            {
                lbUsers.Items.Remove(lbUsers.SelectedItems[i]);
            }
        }

        #endregion

        /// <summary>
        /// Appends every listed product with quantity 1 and every listed user to the sale's own
        /// collections.
        /// </summary>
        private void LoadVendasMultiplas()
        {
            //POR CADA PRODUTO CARREGAR AS QUANTIDADES
            for (int i = 0; i < lbProdutos.Items.Count; i++)
                venda.Produtos.AddRow((Produto)lbProdutos.Items[i], 1);

            for (int i = 0; i < lbUsers.Items.Count; i++)
                venda.Utilizadores.Add((Utilizador)lbUsers.Items[i]);

        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            LoadVendasMultiplas();

            //VAMOS TENTAR PROCESSAR...
            if (venda.Processar(true))
            {
                MsgBox.Go(MsgTipo.Informacao, "Processamento de Venda Múltipla Concluído.", MsgBots.Ok);
            }
        }

        private void cbDataVenc_ValueChanged(object sender, EventArgs e)
        {
            // Each change of the picker is copied into the sale straight away.
            venda.DataVencimento = cbDataVenc.Value;
        }
    }
}
