using System.Collections.Generic;
using QuabeLor.DebitosDirectos.Data;

namespace QuabeLor.BusinessLayer.Enums
{
	public static partial class EnumList
	{
		/// <summary>Os tipos de processamento do débito directo: um débito por cliente ou um por documento.</summary>
		public static List<EnumItem> DDTipoProcessamentoCleinte
		{
			get
			{
				return new List<EnumItem>
				{
					new EnumItem("Um débito por cliente", DDBusiness.TipoProcessamentoCleinte.PorCliente),
					new EnumItem("Um débito por documento", DDBusiness.TipoProcessamentoCleinte.PorDocumento)
				};
			}
		}
	}
}
