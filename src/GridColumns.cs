/*
 * Fixed column indexes 0 to 6 for the list view's seven columns, from reference through
 * description, quantity, unit price, VAT and discount to total price.
 */
using System.Windows.Forms;
using QuabeLor.Forms;

namespace QuabeLor.SIGE3.Facturacao
{
    /// <summary>
    /// Global column for listview
    /// </summary>
    public static class GridColumns
    {
        /// <summary>
        /// Reference column is 0
        /// </summary>
        public static readonly int Referencia = 0;
        /// <summary>
        /// Indexes are consecutive with no gaps, so PrecoTotal at 6 is the last column.
        /// </summary>
        public static readonly int Descricao = 1;
        public static readonly int Quantidade = 2;
        public static readonly int PrecoUnitario = 3;
        public static readonly int IVA = 4;
        public static readonly int Desconto = 5;
        public static readonly int PrecoTotal = 6;
    }
}
