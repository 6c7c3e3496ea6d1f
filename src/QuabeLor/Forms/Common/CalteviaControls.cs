/*
 * Thin subclasses of the WinForms label, check box, radio button, date picker, list box and
 * progress bar that only add stored settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuabeLor.Forms.Common
{
	/// <summary>Etiqueta do programa.</summary>
	public class CalteviaLabel : Label
	{
		public bool DoNotTranslate { get; set; }
		public bool IsTranslated { get; set; }
	}

	public class CalteviaCheckBox : CheckBox
	{
	}

	/// <summary>Opção com um valor inteiro associado.</summary>
	public class CalteviaRadioButton : RadioButton
	{
		/// <summary>
		/// Value is only stored; nothing here links it to Checked.
		/// </summary>
		public int Value { get; set; }
	}

	public class CalteviaDateTimePicker : DateTimePicker
	{
	}

	public class CalteviaListBox : ListBox
	{
	}

	public class CalteviaProgressBar : ProgressBar
	{
	}
}
