/*
 * Groups meal records under one product and period pair, and returns the subset that still has
 * marked meals.
 */
using QuabeLor.Business.Produtos.Refeicoes;
using System.Collections.Generic;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public class Marcacao
    {
        public long refProduto { get; set; }

        public long refPeriodo { get; set; }

        public List<Refeicao> Lista { get; set; }

        internal RefeicaoList GetParaAnular()
        {
            RefeicaoList lista = new RefeicaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);

            lista.AddRange(this.Lista);

            // Keeps only records with at least one marked meal, so records with counts 2, 0 and -1
            // leave one.
            lista.RemoveAll(p => p.RefeicoesMarcadas <= 0);

            return lista;
        }
    }
}
