/*
 * Builds a two-level grouping. AddToProcessar finds or creates the MarcacoesParaAnular for the
 * record's user, then passes the record to that user's MarcacaoList to be grouped by product and
 * period.
 */
using QuabeLor.Business.Produtos.Refeicoes;
using System.Collections.Generic;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public class MarcacoesParaAnularList : List<MarcacoesParaAnular>
    {
        internal void AddToProcessar(Refeicao rm)
        {
            MarcacoesParaAnular mpa;

            int index = IndexOfUserID(rm.refUtilizador);

            if (index == -1)
            {
                mpa = new MarcacoesParaAnular();
                mpa.UserID = rm.refUtilizador;
                mpa.Marcacoes = new MarcacaoList();

                this.Add(mpa);
            }
            else mpa = this[index];

            mpa.Marcacoes.AddToList(rm);
        }

        /// <summary>
        /// Scans linearly and returns the first entry with this user ID, or -1 so that
        /// AddToProcessar creates one.
        /// </summary>
        private int IndexOfUserID(long userID)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].UserID == userID)
                    return i;
            }

            return -1;
        }
    }
}
