/*
 * Wraps plain strings as CAEInfo items that expose the same text as both Valor and DisplayName.
 * GetByCaes builds a CAEInfoList from a list of strings.
 */
using System.Collections.Generic;

namespace QuabeLor.SIGE3.Facturacao.Forms.Main
{
    public class CAEInfo
    {
        public string Valor { get; set; }

        public string DisplayName
        {
            get { return Valor; }
        }

        public CAEInfo() { }
    }

    public class CAEInfoList : List<CAEInfo>
    {
        /// <summary>
        /// Adds one CAEInfo per input string, keeping order and duplicates. An empty input gives an
        /// empty list.
        /// </summary>
        internal static CAEInfoList GetByCaes(List<string> list)
        {
            CAEInfoList caes = new CAEInfoList();

            for (int i = 0; i < list.Count; i++)
            {
                CAEInfo caeInfo = new CAEInfo();
                caeInfo.Valor = list[i];
                caes.Add(caeInfo);
            }

            return caes;
        }
    }
}
