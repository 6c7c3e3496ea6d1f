/*
 * Holds one user's marcações and flattens them into a single RefeicaoList of records with marked
 * meals, appending each Marcacao's filtered list in Marcacoes order.
 */
using QuabeLor.Business.Produtos.Refeicoes;
using System.Collections.Generic;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public class MarcacoesParaAnular
    {
        public long UserID { get; set; }

        public MarcacaoList Marcacoes { get; set; }

        internal RefeicaoList GetListaParaAnular()
        {
            RefeicaoList lista = new RefeicaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);

            for (int i = 0; i < Marcacoes.Count; i++)
            {
                lista.AddRange(Marcacoes[i].GetParaAnular());
            }

            return lista;
        }
    }
}
