/*
 * A modal dialog lists the entries GerirProlongamentoList returns for the chosen date, using the
 * configured exit tolerance and start hour and dropping those RemoveProlongamentosPagos removes.
 * Each selected row is turned into an unbilled basket line for one product. That product comes
 * from the billing parameters when one is set; otherwise the user picks it from a combo of service
 * products. Changing the date reloads the grid, and a successful click on Processar moves the date
 * forward a day, which reloads it again.
 */
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos;
using QuabeLor.Data.Sige3;
using QuabeLor.Forms.NewForms;
using QuabeLor.Forms.NewForms.CommonControls;
using QuabeLor.Forms.Validate;
using QuabeLor.Resources;
using QuabeLor.Business;
using System;
using System.Windows.Forms;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public partial class frmGerirProlongamento : Form
    {
        public frmGerirProlongamento()
        {
            InitializeComponent();

            lData.Text = CalteviaResources.Data;
            lProduto.Text = CalteviaResources.Produto;
            cProcessar.Text = CalteviaResources.Processar;
            cCancelar.Text = CalteviaResources.Cancel;
            this.Load += new EventHandler(frmGerirProlongamento_Load);
            // Set before the ValueChanged handler is attached, so this assignment does not call
            // RefreshGrid; the first load happens in the Load handler.
            cData.Value = DateTime.Now;

            grid.AutoGenerateColumns = false;
            cData.ValueChanged += new EventHandler(cData_ValueChanged);

        }

        void cData_ValueChanged(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        void frmGerirProlongamento_Load(object sender, EventArgs e)
        {
            // With no configured product the combo is filled for the user to choose; otherwise it
            // is hidden and Processar uses the configured product.
            if (CalteviaApplication.SIGE.Facturacao.Params.ProdutoFacturacaoProlongamento == null)
            {
                cProduto.ValueMember = "ProdutoID";
                cProduto.DisplayMember = "Descricao";
                cProduto.DataSource = ProdutoList.SelectByTipo(Sige3AppBase.Database, ProdutoTipos.Servicos);
            }
            else
            {
                cProduto.Visible = false;
            }
            RefreshGrid();
        }

        private void RefreshGrid()
        {
            GerirProlongamentoList lst = GerirProlongamentoList.GetByDataHoraInicioTolerancia(cData.Value, CalteviaApplication.SIGE.Facturacao.Params.ProlongamentoToleranciaSaida, 
                CalteviaApplication.SIGE.Facturacao.Params.ProlongamentoHoraInicial);

            lst.RemoveProlongamentosPagos(cData.Value);
            
            grid.DataSource = lst;
        }

        public static void Run()
        {
            using frmGerirProlongamento frm = new frmGerirProlongamento();
            frm.ShowDialog();
        }

        private void Processar()
        {
            Produto produto = null;

            if (CalteviaApplication.SIGE.Facturacao.Params.ProdutoFacturacaoProlongamento == null)
            {
                produto = cProduto.GetSelected<Produto>();
            }
            else
            {
                produto = CalteviaApplication.SIGE.Facturacao.Params.ProdutoFacturacaoProlongamento;
            }

            // Only the selected rows are processed; with none selected the loop does nothing, yet
            // the success message still shows.
            GerirProlongamentoList lst = grid.GetSelectionAs<GerirProlongamentoList>();


            // Each row gives one line with quantity 1, the product's VAT-inclusive base price, the
            // row's Data and a note holding its Tempo.
            foreach (GerirProlongamento gp in lst)
            {
                CestoCompraProdutos ccp = new CestoCompraProdutos(Sige3AppBase.Database);
                ccp.refUtilizador = gp.refutilizador;
                ccp.refProduto = produto.ID;
                ccp.Facturado = false;
                ccp.Data = gp.Data;
                ccp.Quantidade = 1;
                ccp.Valor = produto.PrecoBaseComIva;
                ccp.Obs = CalteviaResources.Tempo + " - " + gp.Tempo;

                ccp.Insert();
            }


            MessageBox.Show(CalteviaResources.ProcessamentoEfectuadoSucesso);
        }

        private void cProcessar_Click(object sender, EventArgs e)
        {
            Processar();
            // Advancing the date fires cData_ValueChanged, so the grid reloads for the next day.
            cData.Value = cData.Value.AddDays(1);
        }

    }
}
