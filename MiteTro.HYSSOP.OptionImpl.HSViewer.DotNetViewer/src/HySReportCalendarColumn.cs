using System;
using System.Windows.Forms;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Grid column of dates: its cells are edited with a date picker and hold the date as short
    /// date text (empty until a date is chosen).
    /// </summary>
    public class HySReportCalendarColumn : DataGridViewColumn
    {
        /// <summary>A column of date cells.</summary>
        public HySReportCalendarColumn() : base(new HySReportCalendarCell())
        {
        }
    }

    /// <summary>Date cell of HySReportCalendarColumn (the value is short date text).</summary>
    public class HySReportCalendarCell : DataGridViewTextBoxCell
    {
        /// <summary>Edited with HySReportCalendarEditingControl.</summary>
        public override Type EditType
        {
            get { return typeof(HySReportCalendarEditingControl); }
        }

        /// <summary>The picker starts at the cell's date, or today when the cell is empty or not a date.</summary>
        public override void InitializeEditingControl(int iRowIndex, object csInitialValue, DataGridViewCellStyle csStyle)
        {
            base.InitializeEditingControl(iRowIndex, csInitialValue, csStyle);
            HySReportCalendarEditingControl csPicker = DataGridView.EditingControl as HySReportCalendarEditingControl;
            DateTime dtValue;
            csPicker.Value = (Value != null && DateTime.TryParse(Value.ToString(), out dtValue)) ? dtValue : DateTime.Today;
        }
    }

    /// <summary>Date picker editing a HySReportCalendarCell.</summary>
    public class HySReportCalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        /// <summary>A short date picker.</summary>
        public HySReportCalendarEditingControl()
        {
            Format = DateTimePickerFormat.Short;
        }

        /// <inheritdoc/>
        public DataGridView EditingControlDataGridView { get; set; }
        /// <inheritdoc/>
        public int EditingControlRowIndex { get; set; }
        /// <inheritdoc/>
        public bool EditingControlValueChanged { get; set; }
        /// <inheritdoc/>
        public object EditingControlFormattedValue
        {
            get { return Value.ToShortDateString(); }
            set
            {
                DateTime dtValue;
                if (value != null && DateTime.TryParse(value.ToString(), out dtValue))
                {
                    Value = dtValue;
                }
            }
        }
        /// <inheritdoc/>
        public Cursor EditingPanelCursor { get { return Cursor; } }
        /// <inheritdoc/>
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        /// <inheritdoc/>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts eContext)
        {
            return EditingControlFormattedValue;
        }

        /// <inheritdoc/>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle csStyle)
        {
            Font = csStyle.Font;
        }

        /// <summary>The picker keeps the arrow, page and home/end keys.</summary>
        public bool EditingControlWantsInputKey(Keys eKey, bool bGridWantsInput)
        {
            switch (eKey & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return !bGridWantsInput;
            }
        }

        /// <inheritdoc/>
        public void PrepareEditingControlForEdit(bool bSelectAll)
        {
        }

        /// <summary>Tells the grid the date changed.</summary>
        protected override void OnValueChanged(EventArgs eventargs)
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
            base.OnValueChanged(eventargs);
        }
    }
}
