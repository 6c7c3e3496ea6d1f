/*
 * Groups meal records into Marcacao entries keyed by product and period. AddToList looks for the
 * matching entry with a linear scan. If there is none, it creates an entry with an empty
 * RefeicaoList and appends it, then adds the record to that entry.
 */
using QuabeLor.Business.Produtos.Refeicoes;
using System.Collections.Generic;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public class MarcacaoList : List<Marcacao>
    {
        internal void AddToList(Refeicao rm)
        {
            Marcacao marcacao;

            // A result of -1 means no entry has this product and period yet, so a new group is
            // started below.
            int index = IndexOfProdutoPeriodo(rm.refProduto, rm.refPeriodo);

            if (index == -1)
            {
                marcacao = new Marcacao();
                marcacao.refProduto = rm.refProduto;
                marcacao.refPeriodo = rm.refPeriodo;
                marcacao.Lista = new RefeicaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);

                this.Add(marcacao);
            }
            else marcacao = this[index];

            marcacao.Lista.Add(rm);
        }

        /// <summary>
        /// Returns the first index that matches both product and period, or -1 after checking every
        /// entry.
        /// </summary>
        private int IndexOfProdutoPeriodo(long refProduto, long refPeriodo)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refProduto == refProduto && this[i].refPeriodo == refPeriodo)
                    return i;
            }

            return -1;
        }
    }
}
