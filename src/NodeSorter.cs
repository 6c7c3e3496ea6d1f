/*
 * Compares TreeNodes: when both Tags hold a Documento, the later Data sorts first; in every other
 * case nodes sort by Text, longer first, with ties broken by reversed string order.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;

namespace QuabeLor.SIGE3.Facturacao
{
    public class NodeSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            TreeNode tx = x as TreeNode;
            TreeNode ty = y as TreeNode;

            Documento dx = tx.Tag as Documento;
            Documento dy = ty.Tag as Documento;

            if (dx != null && dy != null)
            {
                return DateTime.Compare(dy.Data, dx.Data);
            }
            else
            {
                // Example: "10" against "9" gives 1 - 2 = -1, so "10" comes first; texts of equal
                // length fall through to the reversed string compare.
                if (tx.Text.Length != ty.Text.Length)
                    return ty.Text.Length - tx.Text.Length;

                return string.Compare(ty.Text, tx.Text);
            }
        }
    }
}
