/*
 * Base for PropertyGrid drop-downs that pick an object. A derived class supplies Valores, and the
 * list offered is null followed by those values, with no free typing. Text and object convert
 * through ToString: null shows as an empty string, and text is matched back to the first value
 * with the same ToString.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace QuabeLor.Forms.NewForms
{
	/// <summary>
	/// Na PropertyGrid do editor genérico, uma propriedade que aponta para outro registo escolhe-se
	/// de uma lista (Valores, mais "nenhum"); o texto mostrado é o ToString do registo.
	/// </summary>
	public abstract class EscolhaConverter : TypeConverter
	{
		/// <summary>
		/// Called again on each GetStandardValues and each ConvertFrom.
		/// </summary>
		protected abstract IEnumerable Valores();

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// The leading null is the "none" entry, shown as "" by ConvertTo.
			var l = new ArrayList { null };
			foreach (object o in Valores()) l.Add(o);
			return new StandardValuesCollection(l);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			var s = value as string;
			if (s == null) return base.ConvertFrom(context, culture, value);
			if (s.Length == 0) return null;
			// Exact ordinal match, so if two values have the same text the first one wins. Text
			// that matches nothing gives null, the same as "none".
			return Valores().Cast<object>().FirstOrDefault(o => o.ToString() == s);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string)) return value == null ? "" : value.ToString();
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
