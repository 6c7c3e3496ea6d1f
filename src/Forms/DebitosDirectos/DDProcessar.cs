/*
 * Holds one non-credit document, the credit entries allotted to it and the running total of those
 * allotments.
 */
using QuabeLor.Business.Documentos;

namespace QuabeLor.SIGE3.Facturacao.Forms.DebitosDirectos
{
    public class DDProcessar
    {
        public Documento Factura
        {
            get;
            set;
        }

        public DDList Creditos
        {
            get; set;
        }

        public decimal ValorCreditar
        {
            get;
            set;
        }
    }
}
