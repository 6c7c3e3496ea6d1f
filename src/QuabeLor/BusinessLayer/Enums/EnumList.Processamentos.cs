/*
 * Builds a fresh list on every read, pairing a display text with each of the two
 * ProcessamentoPrevioTipos values, so a caller can change the returned list without affecting
 * later reads.
 */
using System.Collections.Generic;

namespace QuabeLor.BusinessLayer.Enums
{
	public static partial class EnumList
	{
		/// <summary>Os tipos de processamento (o que fazer às avenças negativas).</summary>
		public static List<EnumItem> ProcessamentoPrevioTipos
		{
			get
			{
				return new List<EnumItem>
				{
					new EnumItem("Negativos em nota de crédito", QuabeLor.Business.Documentos.Processamentos.ProcessamentoPrevioTipos.NotaCredito),
					new EnumItem("Negativos descontados no documento", QuabeLor.Business.Documentos.Processamentos.ProcessamentoPrevioTipos.Desconto)
				};
			}
		}
	}
}
