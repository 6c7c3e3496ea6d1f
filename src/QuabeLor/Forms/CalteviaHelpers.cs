using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;

namespace QuabeLor.Forms
{
	/// <summary>Conversões de e para texto no formato português (vírgula decimal).</summary>
	public static class CalteviaConv
	{
		static readonly CultureInfo Pt = CultureInfo.GetCultureInfo("pt-PT");

		static string Normalizar(string s)
		{
			if (string.IsNullOrWhiteSpace(s)) return "0";
			s = s.Replace("€", "").Replace(" ", "").Replace("\u00a0", "").Trim();
			// Aceita ponto como separador decimal quando não há vírgula.
			if (s.IndexOf(',') < 0 && s.IndexOf('.') >= 0 && s.IndexOf('.') == s.LastIndexOf('.')) s = s.Replace('.', ',');
			else s = s.Replace(".", "");
			return s;
		}

		public static double ToDouble(string s)
		{
			double d;
			return double.TryParse(Normalizar(s), NumberStyles.Number, Pt, out d) ? d : 0;
		}

		public static decimal ToDecimal(string s)
		{
			decimal d;
			return decimal.TryParse(Normalizar(s), NumberStyles.Number, Pt, out d) ? d : 0m;
		}

		public static string ToStr(double d)
		{
			return d.ToString("0.##", Pt);
		}

		public static string ToStr(decimal d)
		{
			return d.ToString("0.00", Pt);
		}

		/// <summary>Valor monetário com duas casas e separador de milhares.</summary>
		public static string MoneyToStr(decimal d)
		{
			return d.ToString("#,##0.00", Pt);
		}
	}

	public static class CalteviaCompare
	{
		/// <summary>Compara só as datas (sem horas): negativo, zero ou positivo.</summary>
		public static int Dates(DateTime a, DateTime b)
		{
			return a.Date.CompareTo(b.Date);
		}
	}

	public static class CalteviaEnv
	{
		/// <summary>Verdadeiro dentro do desenhador do Visual Studio.</summary>
		public static bool InDesignMode
		{
			get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime || _devenv; }
		}

		static readonly bool _devenv = Process.GetCurrentProcess().ProcessName == "devenv";
	}

	public static class BitmapCache
	{
		/// <summary>O ícone como imagem.</summary>
		public static Image GetBitmap(Icon icon)
		{
			return icon == null ? null : icon.ToBitmap();
		}
	}
}
