/*
 * Edits one document line in a modal dialog. The user picks a sellable product from a grid and
 * enters quantity, discount and price. For meal products (Refeicao) or periodic and proportional
 * fees (Avenca), the user also picks weekdays, a date range and a dependant in one of two panels
 * that sit on top of each other. Load runs InitMe, which fills the grid and combos from the line
 * and third party and then wires change handlers; those handlers call CalculaMarcacao or
 * CalculaAvenca, which write the choices into the line's Marcacao and put the working-day count
 * into the quantity field. Ok, registered with OkTest as its tester, copies the fields back into
 * the line and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuabeLor;
using QuabeLor.Forms;
using QuabeLor.Multilanguage;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Documentos;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
    public partial class frmEditaLinhaNormal : FormCalteviaBase, IfrmEditorLinha
    {
        /// <summary>
        /// The line being edited, changed in place by Ok and the calculations; Linha hands this
        /// same object back to the caller after the dialog closes.
        /// </summary>
        private DocumentoLinha _linha = null;
        /// <summary>
        /// Source of the dependants offered in both user combos; when it is null, ut stays null and
        /// the combos stay unbound.
        /// </summary>
        private Terceiro _terceiro = null;
        /// <summary>
        /// Bound to cmbPeriodo by ProdPeriodoID, so choosing a period only sets the id; Ok and
        /// CalculaMarcacao reload it with Select before attaching it to the Marcacao.
        /// </summary>
        private Periodo Periodo = null;
        private List<object> ListaDependentes;
        private List<object> ListaPeriodos;
        /// <summary>
        /// Bound to both user combos by UtilizadorID in the same way as Periodo, and reloaded with
        /// Select before it becomes the Marcacao's user.
        /// </summary>
        private Utilizador ut = null;


        public DocumentoLinha Linha
        {
            get { return _linha; }
        }
        
        public frmEditaLinhaNormal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor leaves _linha null; only this one gives InitMe a line to
        /// load.
        /// </summary>
        public frmEditaLinhaNormal(DocumentoLinha linha, Terceiro terceiro)
        {
            InitializeComponent();
            _linha = linha;
            _terceiro = terceiro;
        }

        /// <summary>
        /// The product calculation runs before txtQtd is read, because CalculaMarcacao and
        /// CalculaAvenca rewrite that field. The saved quantity is therefore the working-day count
        /// for meals and fees, 1 for a meal line whose unit is "UnicaDiaria", and the typed value
        /// for other products.
        /// </summary>
        private void Ok(object sender, object tag)
        {
            if (_linha == null) return;
            if (dgProduto.SelectedRows.Count == 0) return;
            Produto produto = dgProduto.SelectedRows[0].DataBoundItem as Produto;
            _linha.Produto = produto;

            if (_linha.Produto.Tipo == ProdutoTipos.Refeicao)
            {
                CalculaMarcacao();
            }
            else if (_linha.Produto.Tipo == ProdutoTipos.AvencaPeriodica || _linha.Produto.Tipo == ProdutoTipos.AvencaProporcional)
            {
                CalculaAvenca();
            }
            else 
                _linha.Marcacao.MarcacaoAutomatica = false;

            // The field holds a percentage, so "10" is saved as a rate of 0.1; InitMe multiplies
            // by 100 again when it shows the value.
            _linha.DescontoTaxa = CalteviaConv.ToDouble(txtDesc.Text) / 100.0;
            _linha.PrecoUnitario = CalteviaConv.ToDecimal(txtPreco.Text);
            _linha.Quant = CalteviaConv.ToDouble(txtQtd.Text);
            
            if (_linha.Produto != null)
            {
                // Only the panel that matches the product type is read, so weekdays left set in
                // the hidden panel are not saved.
                if (Linha.Produto.Tipo == ProdutoTipos.AvencaProporcional || Linha.Produto.Tipo == ProdutoTipos.AvencaPeriodica)
                {
                    _linha.MarcacaoInicio = cbInicio.Value;
                    _linha.MarcacaoFim = cbFim.Value;

                    _linha.MarcacaoSeg = chkSegA.Checked;
                    _linha.MarcacaoTer = chkTerA.Checked;
                    _linha.MarcacaoQua = chkQuaA.Checked;
                    _linha.MarcacaoQui = chkQuiA.Checked;
                    _linha.MarcacaoSex = chkSexA.Checked;
                    _linha.MarcacaoSab = chkSabA.Checked;
                    _linha.MarcacaoDom = chkDomA.Checked;
                }
                else if (Linha.Produto.Tipo == ProdutoTipos.Refeicao)
                {
                    _linha.MarcacaoInicio = dtpInicio.Value;
                    _linha.MarcacaoFim = dtpFim.Value;

                    _linha.MarcacaoSeg = chkSeg.Checked;
                    _linha.MarcacaoTer = chkTer.Checked;
                    _linha.MarcacaoQua = chkQua.Checked;
                    _linha.MarcacaoQui = chkQui.Checked;
                    _linha.MarcacaoSex = chkSex.Checked;
                    _linha.MarcacaoSab = chkSab.Checked;
                    _linha.MarcacaoDom = chkDom.Checked;

                    Periodo.Select(Periodo.ProdPeriodoID);
                    _linha.Marcacao.Periodo = Periodo;
                }

                // Without a third party ut is null, and the line keeps its previous refUtilizador.
                if (ut != null)
                    _linha.refUtilizador = ut.ID;
            }
            
            // Setting DialogResult closes the modal form with OK, which tells the caller the line
            // was changed.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Tester for the Ok command. It needs a positive quantity and a selected product. For a
        /// meal product it also needs a chosen period and user, a start date on or before the end
        /// date (times ignored), and both records loadable. The index checks come first, so ut is
        /// not dereferenced while the user combo has no selection.
        /// </summary>
        private bool OkTest()
        {
            if (CalteviaConv.ToDouble(txtQtd.Text) <= 0) return false;
            if (dgProduto.SelectedRows.Count == 0) return false;
            if ((dgProduto.SelectedRows[0].DataBoundItem as Produto).Tipo == ProdutoTipos.Refeicao)
            {
                if (cmbPeriodo.SelectedIndex == -1 || cmbUtilizador.SelectedIndex == -1) return false;
                if (dtpInicio.Value.Date.CompareTo(dtpFim.Value.Date) > 0) return false;
                if (!ut.Select(ut.UtilizadorID)) return false;
                if (!Periodo.Select(Periodo.ProdPeriodoID)) return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the meal panel into the line's Marcacao and refreshes the quantity. It is called
        /// from the meal panel's handlers, from the user and period combos, from product selection
        /// and from Ok.
        /// </summary>
        private void CalculaMarcacao()
        {
            if (!initEnd) return;
            _linha.Marcacao.Seg = chkSeg.Checked;
            _linha.Marcacao.Ter = chkTer.Checked;
            _linha.Marcacao.Qua = chkQua.Checked;
            _linha.Marcacao.Qui = chkQui.Checked;
            _linha.Marcacao.Sex = chkSex.Checked;
            _linha.Marcacao.Sab = chkSab.Checked;
            _linha.Marcacao.Dom = chkDom.Checked;
            _linha.Marcacao.MarcacaoAutomatica = chkMarcar.Checked;
            _linha.Marcacao.Inicio = dtpInicio.Value;
            _linha.Marcacao.Fim = dtpFim.Value;

            // Opened without a third party there is no dependant (ut): the days are still counted,
            // but nothing is taken from a dependant.
            if (ut != null) ut.Select(ut.UtilizadorID);
            _linha.Marcacao.Utilizador = ut;

            // The class's cycle is taken only when the line has none, so a cycle already on the
            // line is kept.
            if (ut != null && ut.Turma != null && _linha.refCiclo == 0)
            {
                _linha.refCiclo = ut.Turma.refCiclo;
            }

            // The Marcacao keeps an existing canteen, while the line's own refRefeitorio below is
            // always replaced by the dependant's, when there is one.
            if (ut != null && _linha.Marcacao.refRefeitorio == 0) _linha.Marcacao.refRefeitorio = ut.refRefeitorio;

            Periodo.Select(Periodo.ProdPeriodoID);
            _linha.Marcacao.Periodo = Periodo;
            if (ut != null) _linha.refRefeitorio = ut.refRefeitorio;
            // The quantity shown is the Count that DiasUteis gives when read after being cleared,
            // once the days, dates, user and period above are in place; a unit of "UnicaDiaria"
            // shows 1 instead.
            _linha.Marcacao.DiasUteis = null;

            if (_linha.Unidade == "UnicaDiaria")
                txtQtd.Text = "1";
            else
                txtQtd.Text = _linha.Marcacao.DiasUteis.Count.ToString();
            // Re-runs the command testers so that the Ok button follows the new quantity.
            Commands.RunTester();
        }

        /// <summary>
        /// False until InitMe ends, and it stays false when the form has no line. While it is
        /// false, CalculaMarcacao and CalculaAvenca return at once, so setting controls during
        /// loading leaves the line untouched.
        /// </summary>
        private bool initEnd = false;

        private void frmEditaLinhaNormal_Load(object sender, EventArgs e)
        {
            // Opened through Run there is no line, and the form stays empty; Ok does nothing then.
            if (_linha != null) InitMe();
            InitCommands();
        }

        /// <summary>
        /// Key "1" matches the CommandKey that the designer gives the Ok button.
        /// </summary>
        private void InitCommands()
        {
            Commands.Set("1", new EventHandlerCommand(Ok));
            Commands.AddTester("1", new EventHandlerCommandTester(OkTest));
        }

        /// <summary>
        /// Fills the form from _linha and needs a non-null line. The meal handlers are attached
        /// only after LoadMarcacao has set those controls, and initEnd is set last, so loading
        /// values does not recalculate the line.
        /// </summary>
        private void InitMe()
        {
            dgProduto.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgProduto.MultiSelect = false;
            dgProduto.Show_integrated_search = true;
            dgProduto.Height = 197;
            // Both panels share one spot; dgProduto_SelectionChanged shows only the one that fits
            // the product.
            gbAvencas.Top = gbRef.Top;
            gbAvencas.Left = gbRef.Left;
            
            DataGridViewRow row;

            ProdutoList lProd = new ProdutoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            lProd.SelectProdutosByTipoDoc(Linha.Documento);
            // Drops the products whose PodeVender is false from those chosen for the document's
            // type.
            lProd.RemoveAll(delegate(Produto p) { return !p.PodeVender; });

            // Set before DataSource so that the grid shows only the two columns added below; in
            // Fill mode their FillWeights of 10 and 90 split the width one to nine.
            dgProduto.AutoGenerateColumns = false;

            dgProduto.DataSource = new QuabeLor.Forms.Data.SortableBindingList<Produto>(lProd);

            DataGridViewTextBoxColumn textColumn1 = new DataGridViewTextBoxColumn();
            textColumn1.DataPropertyName = "Codigo";
            textColumn1.HeaderText = Translate.Key("Referência");
            textColumn1.FillWeight = 10;
            dgProduto.Columns.Add(textColumn1);

            DataGridViewTextBoxColumn textColumn2 = new DataGridViewTextBoxColumn();
            textColumn2.DataPropertyName = "Descricao";
            textColumn2.HeaderText = Translate.Key("Nome");
            textColumn2.FillWeight = 90;
            dgProduto.Columns.Add(textColumn2);
            

            dgProduto.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;


            #region calcula linha correspondente ao produto da linha

			// Matches by ProdutoID, so a product object from outside this list still finds its
			// row; a product that is not listed, or no product at all, leaves no row selected.
			row = GetRowFromProduto(_linha.Produto);


			if (row != null)
			{
				if (row.Index >= 0)
					dgProduto.FirstDisplayedScrollingRowIndex = row.Index;
				row.Selected = true;
			} 
            #endregion

            // Default for new lines; for a meal line, LoadMarcacao overwrites it from
            // MarcacaoActiva.
            chkMarcar.Checked = true;
            
            if (_linha != null)
            {
                // These run CalculaAvenca alongside the designer's own handlers on the same
                // checkboxes and date pickers, so one change there runs it twice;
                // cbUtilizadorAvencas has only this handler.
                chkDomA.CheckedChanged += new EventHandler(chkdias_CheckedChanged);
                chkSegA.CheckedChanged += new EventHandler(chkdias_CheckedChanged);
                chkTerA.CheckedChanged += new EventHandler(chkdias_CheckedChanged);
                chkQuaA.CheckedChanged += new EventHandler(chkdias_CheckedChanged);
                chkQuiA.CheckedChanged += new EventHandler(chkdias_CheckedChanged);
                chkSexA.CheckedChanged += new EventHandler(chkdias_CheckedChanged);
                chkSabA.CheckedChanged += new EventHandler(chkdias_CheckedChanged);
                cbInicio.ValueChanged += new EventHandler(chkdias_CheckedChanged);
                cbFim.ValueChanged += new EventHandler(chkdias_CheckedChanged);
                cbUtilizadorAvencas.SelectedIndexChanged += new EventHandler(chkdias_CheckedChanged);

                txtDesc.Text = CalteviaConv.ToStr(_linha.DescontoTaxa * 100.0);
                txtPreco.Text = CalteviaConv.ToStr(_linha.PrecoUnitario);
                // A stored quantity of 0 is shown as 1.
                txtQtd.Text = _linha.Quant == 0 ? "1" : _linha.Quant.ToString();

                if (_terceiro != null)
                {
                    // carrega lista de dependentes
                    ListaDependentes = _terceiro.DependentesAlunos.AsGeneric;
                    // carregar util
                    ut = new Utilizador(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                    // A line that already has a user keeps it: both user combos are locked to that
                    // dependant.
                    if (_linha.refUtilizador != 0)
                    {
                        ut.UtilizadorID = _linha.refUtilizador;
                        cmbUtilizador.Enabled = false;
                        cbUtilizadorAvencas.Enabled = false;
                    }
                    // Both combos write the chosen UtilizadorID into the same ut object.
                    cmbUtilizador.DataBind(ut, "UtilizadorID", ListaDependentes,"Nome", "UtilizadorID");
                    cbUtilizadorAvencas.DataBind(ut, "UtilizadorID", ListaDependentes, "Nome", "UtilizadorID");
                }
                
                // carregar períodos
                ProdPeriodoList lPer = new ProdPeriodoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                lPer.SelectAll();

                Periodo = new Periodo(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                ListaPeriodos = lPer.AsGeneric;
                cmbPeriodo.DataBind(Periodo, "ProdPeriodoID", ListaPeriodos, "Nome", "ProdPeriodoID");


                // Runs before the meal handlers below are attached and while initEnd is false, so
                // the checkboxes and dates it sets do not trigger a recalculation.
                LoadMarcacao();

                chkDom.CheckedChanged += new EventHandler(chkDom_CheckedChanged);
                chkSeg.CheckedChanged += new EventHandler(chkDom_CheckedChanged);
                chkTer.CheckedChanged += new EventHandler(chkDom_CheckedChanged);
                chkQua.CheckedChanged += new EventHandler(chkDom_CheckedChanged);
                chkQui.CheckedChanged += new EventHandler(chkDom_CheckedChanged);
                chkSex.CheckedChanged += new EventHandler(chkDom_CheckedChanged);
                chkSab.CheckedChanged += new EventHandler(chkDom_CheckedChanged);
                dtpInicio.ValueChanged += new EventHandler(chkDom_CheckedChanged);
                dtpFim.ValueChanged += new EventHandler(chkDom_CheckedChanged);
                cmbUtilizador.SelectedIndexChanged += new EventHandler(cmbUtilizador_SelectedIndexChanged);
                cmbPeriodo.SelectedIndexChanged += new EventHandler(cmbUtilizador_SelectedIndexChanged);

                dgProduto.SelectionChanged += new EventHandler(dgProduto_SelectionChanged);
                // A null EventArgs marks this first call, which keeps the line's own price and
                // product instead of taking the selected product's base price; the calculations
                // inside it still return early because initEnd is false.
                dgProduto_SelectionChanged(this, null);
            }

            initEnd = true;
            // Runs after initEnd is set. A proportional fee's quantity comes only from the working
            // days, so it can't be typed. A line with no product leaves the field enabled, and
            // dgProduto_SelectionChanged sets it again for each product chosen.
            if (_linha.Produto?.Tipo == ProdutoTipos.AvencaProporcional)
                txtQtd.Enabled = false;
        }

        private void chkdias_CheckedChanged(object sender, EventArgs e)
        {
            CalculaAvenca();
        }

        /// <summary>
        /// Writes the fee panel into the line's Marcacao and its dates, sets the quantity to the
        /// working-day count and attaches the selected product again. It returns early before
        /// initEnd is set or when no product row is selected.
        /// </summary>
        private void CalculaAvenca()
        {
            if (!initEnd) return;
            if (dgProduto.SelectedRows.Count == 0) return;
            Produto Prod = dgProduto.SelectedRows[0].DataBoundItem as Produto;
            if (Prod == null) return;

            _linha.Marcacao.Active = true;
            _linha.Marcacao.Seg = chkSegA.Checked;
            _linha.Marcacao.Ter = chkTerA.Checked;
            _linha.Marcacao.Qua = chkQuaA.Checked;
            _linha.Marcacao.Qui = chkQuiA.Checked;
            _linha.Marcacao.Sex = chkSexA.Checked;
            _linha.Marcacao.Sab = chkSabA.Checked;
            _linha.Marcacao.Dom = chkDomA.Checked;
            // Unlike CalculaMarcacao, this writes the dates to the line's own MarcacaoInicio and
            // MarcacaoFim, not to the Marcacao's Inicio and Fim.
            _linha.MarcacaoInicio = cbInicio.Value;
            _linha.MarcacaoFim = cbFim.Value;

            // This path has no "UnicaDiaria" case: the quantity is always the count that DiasUteis
            // gives after being cleared.
            _linha.Marcacao.DiasUteis = null;
            txtQtd.Text = _linha.Marcacao.DiasUteis.Count.ToString();

            _linha.Produto = dgProduto.SelectedRows[0].DataBoundItem as Produto;
            
            if (ut != null) ut.Select(ut.UtilizadorID);
            _linha.Marcacao.Utilizador = ut;

            Commands.RunTester();
        }

        private void cbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
      
        }

        /// <summary>
        /// A start that passes the end moves the end to it; for example, a start on day 10 with an
        /// end on day 5 makes the end day 10. That change fires cbFim_ValueChanged, which
        /// calculates as well.
        /// </summary>
        private void cbInicio_ValueChanged(object sender, EventArgs e)
        {
            // Obter o número de dias uteis no período
            if (CalteviaCompare.Dates(cbInicio.Value, cbFim.Value) > 0) cbFim.Value = cbInicio.Value;
            CalculaAvenca();

        }

        private void chkFim_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Serves both the user and the period combo of the meal panel, and recalculates for the
        /// line's current product type.
        /// </summary>
        private void cmbUtilizador_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_linha.Produto != null)
            {
                if (_linha.Produto.Tipo == ProdutoTipos.Refeicao)
                {
                    CalculaMarcacao();
                }
                else if (_linha.Produto.Tipo == ProdutoTipos.AvencaPeriodica || _linha.Produto.Tipo == ProdutoTipos.AvencaProporcional)
                {
                    CalculaAvenca();
                }
                else _linha.Marcacao.MarcacaoAutomatica = false;
            }
            Commands.RunTester();
        }

        /// <summary>
        /// Copies the stored weekday flags and dates into the panel that matches the product type,
        /// then loads the price, user and period. Without a line or a product it does nothing.
        /// </summary>
        private void LoadMarcacao()
        {
            if (_linha == null || _linha.Produto == null) return;
            if (_linha.Produto.Tipo == ProdutoTipos.Refeicao)
            {
                chkSeg.Checked = _linha.MarcacaoSeg;
                chkTer.Checked = _linha.MarcacaoTer;
                chkQua.Checked = _linha.MarcacaoQua;
                chkQui.Checked = _linha.MarcacaoQui;
                chkSex.Checked = _linha.MarcacaoSex;
                chkSab.Checked = _linha.MarcacaoSab;
                chkDom.Checked = _linha.MarcacaoDom;
                chkMarcar.Checked = _linha.MarcacaoActiva;

                dtpInicio.Value = _linha.MarcacaoInicio;
                dtpFim.Value = _linha.MarcacaoFim;
            }
            else if (_linha.Produto.Tipo == ProdutoTipos.AvencaPeriodica || _linha.Produto.Tipo == ProdutoTipos.AvencaProporcional)
            {
                chkSegA.Checked = _linha.MarcacaoSeg;
                chkTerA.Checked = _linha.MarcacaoTer;
                chkQuaA.Checked = _linha.MarcacaoQua;
                chkQuiA.Checked = _linha.MarcacaoQui;
                chkSexA.Checked = _linha.MarcacaoSex;
                chkSabA.Checked = _linha.MarcacaoSab;
                chkDomA.Checked = _linha.MarcacaoDom;

                cbInicio.Value = _linha.MarcacaoInicio;
                cbFim.Value = _linha.MarcacaoFim;
            }


            // When a grid row is selected, the first call to dgProduto_SelectionChanged replaces
            // this text with the same price formatted by ToStr.
            txtPreco.Text = CalteviaConv.MoneyToStr(_linha.PrecoUnitario);

            if (_linha.Marcacao.Utilizador != null)
                ut = Utilizador.GetByID(_linha.refUtilizador);
            // Only the id is copied: cmbPeriodo stays bound to this Periodo, so a period chosen
            // later is the one Ok saves.
            if (_linha.Marcacao.Periodo != null)
                Periodo.ProdPeriodoID = _linha.Marcacao.Periodo.ProdPeriodoID;

            ProdPeriodoList lPeriodo = new ProdPeriodoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            lPeriodo.SelectAll();

            // If IndexOf returns -1, no period is selected, and OkTest then rejects a meal
            // product.
            cmbPeriodo.SelectedIndex = lPeriodo.IndexOf(Periodo);
        }

        private void chkDom_CheckedChanged(object sender, EventArgs e)
        {
            CalculaMarcacao();
        }

        /// <summary>
        /// Linear scan of the grid rows; returns null for a null product or when no row's ProdutoID
        /// matches.
        /// </summary>
        private DataGridViewRow GetRowFromProduto(Produto prod)
		{
			if (prod != null)
			{
				for (int i = 0; i < dgProduto.Rows.Count; i++)
				{
					if (prod.ProdutoID == (dgProduto.Rows[i].DataBoundItem as Produto).ProdutoID) return dgProduto.Rows[i];
				}
			}
            return null;
		}

        /// <summary>
        /// Shows the panel for the selected product's type and refreshes the price and the
        /// calculation. A product that is neither a meal nor a fee gets the meal panel shown but
        /// disabled. Only a user's selection (non-null e) takes the product's PrecoBase and stores
        /// the product on the line.
        /// </summary>
        private void dgProduto_SelectionChanged(object sender, EventArgs e)
        {
            if (dgProduto.SelectedRows.Count > 0)
            {
                Produto prod = dgProduto.SelectedRows[0].DataBoundItem as Produto;
                if (e == null)
                    txtPreco.Text = CalteviaConv.ToStr(Linha.PrecoUnitario);
                else
                    txtPreco.Text = CalteviaConv.ToStr(prod.PrecoBase);
                if (prod.Tipo == ProdutoTipos.Refeicao)
                {
                    SetRefeicaoInterface(true);
                    SetProlongamentoInterface(false);
                }
                else if (prod.Tipo == ProdutoTipos.AvencaPeriodica || prod.Tipo == ProdutoTipos.AvencaProporcional)
                {
                    SetRefeicaoInterface(false);
                    SetProlongamentoInterface(true);
                }
                else
                {
                    SetRefeicaoInterface(true);
                    SetProlongamentoInterface(false);
                    gbRef.Enabled = false;
                }
                txtQtd.Enabled = prod.Tipo != ProdutoTipos.AvencaProporcional;

                if (e != null) _linha.Produto = prod;
                if (_linha.Produto != null)
                {
                    if (_linha.Produto.Tipo == ProdutoTipos.Refeicao)
                    {
                        CalculaMarcacao();
                    }
                    else if (_linha.Produto.Tipo == ProdutoTipos.AvencaPeriodica || _linha.Produto.Tipo == ProdutoTipos.AvencaProporcional)
                    {
                        CalculaAvenca();
                    }
                    else _linha.Marcacao.MarcacaoAutomatica = false;
                }
            }
            Commands.RunTester();
        }

        private void SetRefeicaoInterface(bool visible)
        {
            gbRef.Visible = visible;
            gbRef.Enabled = visible;
        }

        private void SetProlongamentoInterface(bool visible)
        {
            gbAvencas.Visible = visible;
            gbAvencas.Enabled = visible;
        }

        /// <summary>
        /// The using block disposes the dialog when it closes, and the result is not returned.
        /// </summary>
        public static void Run()
        {
            using (frmEditaLinhaNormal frm = new frmEditaLinhaNormal())
                frm.ShowDialog();
        }

        private void chkDomA_CheckedChanged(object sender, EventArgs e)
        {
            CalculaAvenca();
        }

        private void chkSegA_CheckedChanged(object sender, EventArgs e)
        {
            CalculaAvenca();
        }

        private void chkTerA_CheckedChanged(object sender, EventArgs e)
        {
            CalculaAvenca();
        }

        private void chkQuaA_CheckedChanged(object sender, EventArgs e)
        {
            CalculaAvenca();
        }

        private void chkQuiA_CheckedChanged(object sender, EventArgs e)
        {
            CalculaAvenca();
        }

        private void chkSexA_CheckedChanged(object sender, EventArgs e)
        {
            CalculaAvenca();
        }

        private void chkSabA_CheckedChanged(object sender, EventArgs e)
        {
            CalculaAvenca();
        }

        private void cbFim_ValueChanged(object sender, EventArgs e)
        {
            CalculaAvenca();
        }

        /// <summary>
        /// Flips a negative entry, so "-3" becomes "3", then re-runs the testers because OkTest
        /// checks the quantity.
        /// </summary>
        private void txtQtd_KeyUp(object sender, KeyEventArgs e)
        {
            if (CalteviaConv.ToDouble(txtQtd.Text) < 0) txtQtd.Text = CalteviaConv.ToStr(-CalteviaConv.ToDouble(txtQtd.Text));
            Commands.RunTester();
        }

        private void txtPreco_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Same flip for the discount, so "-5" becomes "5"; no tester runs here because OkTest does
        /// not look at the discount.
        /// </summary>
        private void txtDesc_KeyUp(object sender, KeyEventArgs e)
        {
            if (CalteviaConv.ToDouble(txtDesc.Text) < 0) txtDesc.Text = CalteviaConv.ToStr(-CalteviaConv.ToDouble(txtDesc.Text));
        }

        #region IfrmEditorLinha Members


        /// <summary>
        /// This editor produces no debit line, so it always returns null.
        /// </summary>
        public DocumentoLinha LinhaDebito
        {
            get { return null; }
        }

        /// <summary>
        /// Explicit interface member that passes the call to Form.ShowDialog, so callers holding an
        /// IfrmEditorLinha get the modal result.
        /// </summary>
        DialogResult IfrmEditorLinha.ShowDialog()
        {
            return this.ShowDialog();
        }

        #endregion
    }
}
