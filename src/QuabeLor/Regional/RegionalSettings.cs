/*
 * Wraps a culture chosen by code. FindBySigla falls back to pt-PT when the code is empty or
 * unknown. Assigning SelectedLanguage applies that culture as both the formatting culture and the
 * UI culture of the calling thread only; assigning null is stored but changes no culture.
 */
using System.Globalization;
using System.Threading;

namespace QuabeLor.Regional
{
	/// <summary>A língua e formatos regionais em uso.</summary>
	public class RegionalSettings
	{
		public string Sigla { get; private set; }
		public CultureInfo Cultura { get; private set; }

		static RegionalSettings _selected;

		public static RegionalSettings SelectedLanguage
		{
			get { return _selected; }
			set
			{
				_selected = value;
				if (value != null)
				{
					Thread.CurrentThread.CurrentCulture = value.Cultura;
					Thread.CurrentThread.CurrentUICulture = value.Cultura;
				}
			}
		}

		public static RegionalSettings FindBySigla(string sigla)
		{
			CultureInfo c;
			try { c = CultureInfo.GetCultureInfo(string.IsNullOrEmpty(sigla) ? "pt-PT" : sigla); }
			catch (CultureNotFoundException) { c = CultureInfo.GetCultureInfo("pt-PT"); }
			return new RegionalSettings { Sigla = c.Name, Cultura = c };
		}
	}
}
