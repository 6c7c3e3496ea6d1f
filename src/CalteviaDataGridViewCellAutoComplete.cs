using System;
using System.Windows.Forms;

namespace QuabeLor.SIGE3.Facturacao
{
    /// <summary>
    /// This class works in conjunction with the custom CalteviaCalteviaDataGridViewAutoCompleteColumn
    /// column class to turn the autocomplete feature on or off for a standard DataGridViewCell.
    /// </summary>
    public class CalteviaDataGridViewCellAutoComplete : DataGridViewTextBoxCell
    {
        public delegate void CellEditedValueChangeDelegate(DataGridViewCell cell);

        /// <summary>
        /// Alert forms to a change in the cell value
        /// </summary>
        public event CellEditedValueChangeDelegate CellEditedValueChange;

        /// <summary>
        /// Set per cell and on by default. It only has effect when the owning column also has a
        /// list.
        /// </summary>
        private bool _ShowAutoComplete = true;

        public bool ShowAutoComplete
        {
            get
            {
                return this._ShowAutoComplete;
            }
            set
            {
                _ShowAutoComplete = value;
            }
        }

        /// <summary>
        /// Kept so DetachEditingControl can remove the TextChanged handler added while editing. A
        /// handler left on the reused control would keep raising events for this cell.
        /// </summary>
        TextBox ctl; // needed to unwire the TextChanged event
        /// <summary>
        /// Overridden.  Modifies the editing control according to the
        /// settings specified in the CalteviaCalteviaDataGridViewAutoCompleteColumn
        /// </summary>
        public override void InitializeEditingControl(int rowIndex,
                                             object initialFormattedValue,
                                             DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex,
                          initialFormattedValue,
                          dataGridViewCellStyle);
            // The grid reuses one editing control for all cells. So either condition being false
            // turns autocomplete off, or the control would keep the suggestions set for the
            // previous cell.
            if (((CalteviaCalteviaDataGridViewAutoCompleteColumn)this.OwningColumn).AutoCompleteList != null && _ShowAutoComplete == true)
            {
                ctl = this.DataGridView.EditingControl as TextBox;
                ctl.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                ctl.AutoCompleteSource = AutoCompleteSource.CustomSource;
                ctl.AutoCompleteCustomSource = ((CalteviaCalteviaDataGridViewAutoCompleteColumn)this.OwningColumn).AutoCompleteList;
                ctl.TextChanged += new EventHandler(ctl_TextChanged);
            }
            else
            {
                ctl = this.DataGridView.EditingControl as TextBox;
                ctl.AutoCompleteMode = AutoCompleteMode.None;
            }
        }

        public override void DetachEditingControl()
        {
            if (ctl != null)
                ctl.TextChanged -= new EventHandler(ctl_TextChanged);

            base.DetachEditingControl();
        }

        /// <summary>
        /// Raised on every text change in the editing control while suggestions are on. It passes
        /// this cell so subscribers can find its row and column.
        /// </summary>
        void ctl_TextChanged(object sender, EventArgs e)
        {
            if (this.CellEditedValueChange != null)
                this.CellEditedValueChange(this);
        }
    }

    /// <summary>
    /// Text box column whose cells use CalteviaDataGridViewCellAutoComplete and
    /// offer the given list as autocomplete suggestions.
    /// </summary>
    public class CalteviaCalteviaDataGridViewAutoCompleteColumn : DataGridViewTextBoxColumn
    {
        AutoCompleteStringCollection _AutoCompleteList;
        public CalteviaCalteviaDataGridViewAutoCompleteColumn(AutoCompleteStringCollection AutoCompleteList)
        {
            _AutoCompleteList = AutoCompleteList;
            // Cells in new rows are cloned from this template, so every cell gets the
            // ShowAutoComplete switch.
            CellTemplate = new CalteviaDataGridViewCellAutoComplete();
        }

        public CalteviaCalteviaDataGridViewAutoCompleteColumn()
        {
            CellTemplate = new CalteviaDataGridViewCellAutoComplete();
        }

        public AutoCompleteStringCollection AutoCompleteList
        {
            get
            {
                return _AutoCompleteList;
            }
            set
            {
                _AutoCompleteList = value;
            }
        }
    }

   
}
