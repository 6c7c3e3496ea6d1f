/*
 * Describes one column of a list grid: bound property, header text, column kind and fill weight.
 * ListBase.SetGridColumns turns each entry into a DataGridViewColumn with FillWeight set to max(1,
 * weight × 100).
 */
using System.Collections.Generic;

namespace QuabeLor.Forms.GridCilumns
{
	/// <summary>Coluna de uma grelha de lista: propriedade, cabeçalho, tipo e peso da largura (fracção).</summary>
	public class DataGridColumn
	{
		public enum ColumnTypes { Text, Boolean, CheckBox, Image, SmallImage }

		/// <summary>
		/// Uses the property name as the header and Text as the kind. For example, weight 0.25
		/// becomes FillWeight 25, and weight 0 becomes 1.
		/// </summary>
		public DataGridColumn(string propertyName, float colFillWeight)
			: this(propertyName, propertyName, ColumnTypes.Text, colFillWeight) { }

		public DataGridColumn(string propertyName, string name, float colFillWeight)
			: this(propertyName, name, ColumnTypes.Text, colFillWeight) { }

		public DataGridColumn(string propertyName, string name, ColumnTypes columnType, float colFillWeight)
		{
			PropertyName = propertyName;
			Name = name;
			ColumnType = columnType;
			ColFillWeight = colFillWeight;
		}

		public string PropertyName { get; set; }
		public string Name { get; set; }
		public ColumnTypes ColumnType { get; set; }
		public float ColFillWeight { get; set; }
	}

	public class DataGridColumnList : List<DataGridColumn>
	{
	}
}
