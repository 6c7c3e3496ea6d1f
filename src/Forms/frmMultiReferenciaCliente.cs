/*
 * Creates or renews a Multibanco reference for each customer picked in the wizard grid, and links
 * it to that customer's open documents. Entering the options page captures the selected rows into
 * tl and builds the _referencia template, which the option controls then keep updated. Next is
 * enabled only while the template passes CanUpdate and at least one customer is selected. Leaving
 * that page through Next runs Processar, which calls SetReferenciaCliente for each captured
 * customer and reports overall success or failure.
 */
using System;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Multibanco;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Forms.Wizard;
using QuabeLor.Sige3.Business;
using QuabeLor.Business;
using QuabeLor.Forms;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
    public partial class frmMultiReferenciaCliente : FormBase
    {
        
        /// <summary>
        /// Template built when the options page opens; its name and dates are copied into each
        /// customer's new reference.
        /// </summary>
        private MBReferencia _referencia;
        /// <summary>
        /// Customers selected in the grid, captured each time the options page is entered; null
        /// when nothing was selected.
        /// </summary>
        TerceiroList tl;

        public frmMultiReferenciaCliente()
        {
            InitializeComponent();
            InitPages();
        }
        internal void InitPages()
        {
            calteviaPageOpcoes.ShowFromNext += new EventHandler(calteviaPageOpcoes_ShowFromNext);
            calteviaPageOpcoes.CloseFromNext += new PageEventHandler(calteviaPageOpcoes_CloseFromNext);
            
        }
        private void calteviaPageOpcoes_CloseFromNext(object sender, PageEventArgs e)
        {
            // Back is disabled before any reference is written.
            calteviaWizard1.BackEnabled = false;
            if (Processar())
                MsgBox.Go(MsgTipo.Info, "Operação efetuada com sucesso!", MsgBots.Ok);
            else
                MsgBox.Go(MsgTipo.Error, "Não foi possível gravar a referência de todos os clientes.", MsgBots.Ok);
        }
        private bool Processar()
        {
            if (tl == null) return false;
            bool ok = true;
            // A failure does not stop the loop: every customer is attempted, and ok only records
            // that at least one failed.
            for (int i = 0; i < tl.Count; i++)
            {
                if (!SetReferenciaCliente(tl[i])) ok = false;
            }
            return ok;
        }
        private bool SetReferenciaCliente(Terceiro t)
        {
            MBReferenciaDocumento rd;
            MBReferenciaDocumentoList rdl = new MBReferenciaDocumentoList(Sige3AppBase.Database);
            MBReferencia r = new MBReferencia(Sige3AppBase.Database);
            r.InsertTemp();

            r.deleted = Deleteds.NotDeleted;
            // A customer without a reference gets a new number. Otherwise the old number is reused
            // and, once the new record is saved, the old one is marked deleted, so the customer
            // keeps one live reference.
            if (t.MBReferencia == null)
            {
                r.GeraReferencia(CalteviaApplication.SIGE.Params.Multibanco.UsaCheckReferencia);
            }
            else
            {
                r.Referencia = t.MBReferencia.Referencia;
            }
            r.DataInicio = _referencia.DataInicio;
            r.DataLimite = _referencia.DataLimite;
            r.MontanteMaximo = GetMontanteMax(t);
            r.MontanteMinimo = GetMontanteMax(t);
            r.Nome = _referencia.Nome;
            r.refUtilizador = 0;
            r.refTerceiro = t.TerceiroID;
            // The old reference is marked deleted, and documents are linked, only when the new
            // reference was saved.
            if (r.Update())
            {
                if (t.MBReferencia != null)
                {
                    t.MBReferencia.deleted = Deleteds.Deleted;
                    t.MBReferencia.Update();
                }
                // Existing links for this reference ID are loaded so each open document is linked
                // at most once; only documents not yet in rdl get a new MBReferenciaDocumento.
                rdl.SelectByReferencia(r.ID);
                for (int i = 0; i < t.DocumentosEmAberto.Count; i++)
                {
                    if (rdl.IndexOfDocumentoID(t.DocumentosEmAberto[i].DocumentoID) == -1)
                    {
                        rd = new MBReferenciaDocumento(Sige3AppBase.Database);
                        rd.refDocumento = t.DocumentosEmAberto[i].DocumentoID;
                        rd.refMBReferencia = r.ID;
                        rd.Insert();
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sums GetPorPagar over the customer's open documents: two documents owing 50.00 and 25.50
        /// give 75.50, and none give 0.
        /// </summary>
        private decimal GetMontanteMax(Terceiro t)
        {
            decimal d = 0;
            foreach (Documento doc in t.DocumentosEmAberto)
            {
                d += doc.GetPorPagar();
            }
            return d;
        }
        private void calteviaPageOpcoes_ShowFromNext(object sender, EventArgs e)
        {
            // Rebuilt on every entry from Next, so going back and changing the grid selection
            // takes effect.
            tl = GetTerceiroList();
            _referencia = new MBReferencia(Sige3AppBase.Database);
            _referencia.MontanteMaximo = 1;
            _referencia.Nome = tbNome.Text;
            // _referencia must exist before these assignments, because a changed picker value
            // raises the ValueChanged handlers, which write into it.
            dpInicio.Value = _referencia.DataInicio;
            dpFim.Value = _referencia.DataLimite;
            // Same rule as the three change handlers: a template that passes CanUpdate and at
            // least one selected customer.
            calteviaWizard1.NextEnabled = _referencia.CanUpdate() && tl != null && tl.Count > 0;
        }
        private TerceiroList GetTerceiroList()
        {
            TerceiroList l;
            // No selection gives null rather than an empty list; Processar and the Next rule both
            // treat it as nothing to do.
            if (grid.SelectedRows.Count == 0) return null;
            l = new TerceiroList(Sige3AppBase.Database);
            for (int i = 0; i < grid.SelectedRows.Count; i++)
            {
                l.Add((Terceiro)grid.SelectedRows[i].DataBoundItem);
            }
            return l;
        }
        internal void InitUserSelect()
        {
            TerceiroList t = new TerceiroList(Sige3AppBase.Database);
            t.SelectByClienteDocAbertos();
            
            grid.SetDataSource(t.AsGeneric);
        }
        public static void Run()
        {
            // Grid data is loaded by InitUserSelect, not by the constructor, so it must run before
            // ShowDialog.
            frmMultiReferenciaCliente frm = new frmMultiReferenciaCliente();
            frm.InitUserSelect();
            frm.ShowDialog();
        }

        private void tbNome_TextChanged(object sender, EventArgs e)
        {
            // Each edit on the options page writes its value into the template and re-checks
            // whether Next may be enabled.
            _referencia.Nome = tbNome.Text;
            calteviaWizard1.NextEnabled = _referencia.CanUpdate() && tl != null && tl.Count > 0;
        }

        private void dpInicio_ValueChanged(object sender, EventArgs e)
        {
            _referencia.DataInicio = dpInicio.Value;
            calteviaWizard1.NextEnabled = _referencia.CanUpdate() && tl != null && tl.Count > 0;
        }

        private void dpFim_ValueChanged(object sender, EventArgs e)
        {
            _referencia.DataLimite = dpFim.Value;
            calteviaWizard1.NextEnabled = _referencia.CanUpdate() && tl != null && tl.Count > 0;
        }
    }
}
