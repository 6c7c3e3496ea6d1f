/*
 * GroupBox and Panel subclasses; only the group box adds a setting.
 */
using System.Windows.Forms;

namespace QuabeLor.Forms.Containers
{
	public class CalteviaGroupBox : GroupBox
	{
		public bool DoNotTranslate { get; set; }
	}

	public class CalteviaPanel : Panel
	{
	}
}
