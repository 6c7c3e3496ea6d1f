/*
 * Allots available credit to documents still owing. A lump total plus each credit document's
 * outstanding amount form a pool of entries. The pool is spent, entry by entry, against each
 * non-credit document in list order until that document's outstanding amount is covered.
 * GetByDocumentos builds these per-document allotments. GetCreditos then sums the allotments by
 * credit document ID, and GetCreditosNull sums those drawn from the lump total, which carries a
 * null Doc.
 */
using System.Collections.Generic;
using QuabeLor.Business.Documentos;

namespace QuabeLor.SIGE3.Facturacao.Forms.DebitosDirectos
{
    public class DDList : List<DD>
    {
        /// <summary>
        /// Returns the first entry whose Doc has that ID, or -1; entries with a null Doc are skipped.
        /// </summary>
        internal int IndexOfID(long id)
        {
            for (int i = 0; i < base.Count; i++)
            {
                if (base[i].Doc != null && base[i].Doc.ID == id) return i;
            }
            return -1;
        }
    }

    public class DD
    {

        public Documento Doc
        {
            get;
            set;
        }

        public decimal Valor
        {
            get;
            set;
        }
    }

    public class DDProcessarList : List<DDProcessar>
    {
        /// <summary>
        /// Greedy, in order: for example, with total 50, one credit whose GetPorPagar is -30, A
        /// owing 60 and B owing 40, A takes 50 from the total and 10 from the credit, and B takes
        /// the remaining 20, ending with ValorCreditar 20.
        /// </summary>
        internal static DDProcessarList GetByDocumentos(DocumentoList origem, decimal total)
        {
            DD dd;
            DDProcessarList list = new DDProcessarList();
            DDList creditos = new DDList();
            // The lump total is added first, with a null Doc, so it is spent before any credit
            // document.
            dd = new DD();
            dd.Doc = null;
            dd.Valor = total;
            creditos.Add(dd);

            for (int i = 0; i < origem.Count; i++)
            {
                if (origem[i].IsCredito())
                {
                    dd = new DD();
                    dd.Doc = origem[i];
                    // GetPorPagar de um crédito é negativo: o crédito disponível é o seu simétrico.
                    dd.Valor = -origem[i].GetPorPagar();
                    creditos.Add(dd);
                }
                else
                {
                    DDProcessar ddp = new DDProcessar();
                    ddp.Factura = origem[i];
                    ddp.Creditos = new DDList();
                    list.Add(ddp);
                }
            }

            for (int i = 0; i < list.Count; i++)
            {
                for (int j = 0; j < creditos.Count; j++)
                {
                    // Checked again for each pool entry because ValorCreditar grows; once the
                    // document is covered, the remaining entries are skipped.
                    if (list[i].Factura.GetPorPagar() > list[i].ValorCreditar)
                    {
                        if (creditos[j].Valor > 0)
                        {
                            decimal valor = 0;
                            // Takes the smaller of what is still owed and what this pool entry has
                            // left.
                            if (list[i].Factura.GetPorPagar() - list[i].ValorCreditar >= creditos[j].Valor)
                                valor = creditos[j].Valor;
                            else
                                valor = list[i].Factura.GetPorPagar() - list[i].ValorCreditar;

                            list[i].ValorCreditar += valor;
                            creditos[j].Valor -= valor;

                            // The allotment keeps the pool entry's Doc, which is null for the lump
                            // total, so the sums below can tell the two kinds apart.
                            dd = new DD();
                            dd.Doc = creditos[j].Doc;
                            dd.Valor = valor;
                            list[i].Creditos.Add(dd);
                        }
                    }

                }
            }
            return list;
        }

        internal DDList GetCreditos()
        {
            DD dd;
            DDList list = new DDList();
            foreach (DDProcessar ddp in this)
            {
                if (ddp.Creditos.Count > 0)
                {
                    for (int j = 0; j < ddp.Creditos.Count; j++)
                    {
                        if (ddp.Creditos[j].Doc != null)
                        {
                            // Merges by Doc.ID, so a credit spread over several documents yields
                            // one entry with the summed Valor.
                            int index = list.IndexOfID(ddp.Creditos[j].Doc.ID);
                            if (index == -1)
                            {
                                dd = new DD();
                                dd.Doc = ddp.Creditos[j].Doc;
                                list.Add(dd);
                            }
                            else dd = list[index];
                            // A new DD starts with Valor 0, so the same addition serves both new
                            // and existing entries.
                            dd.Valor += ddp.Creditos[j].Valor;
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns a DD with a null Doc holding how much of the lump total was allotted, with Valor
        /// 0 if none was.
        /// </summary>
        internal DD GetCreditosNull()
        {
            DD dd = new DD();
            dd.Valor = 0;
            foreach (DDProcessar ddp in this)
            {
                if (ddp.Creditos.Count > 0)
                {
                    foreach (DD d in ddp.Creditos)
                    {
                        if (d.Doc == null)
                            dd.Valor += d.Valor;
                    }
                }
            }
            return dd;
        }
    }
}
